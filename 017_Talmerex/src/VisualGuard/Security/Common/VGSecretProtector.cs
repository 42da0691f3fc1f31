/*
 * Encrypts a text with AES under a Base64 key and returns Base64 of a fresh IV followed by the
 * ciphertext. Unprotect reads the IV back from the front and decrypts the rest. The key must
 * decode to a length AES accepts (16, 24 or 32 bytes), or setting Key throws.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>Protects secrets kept in a repository (directory passwords) with AES under the repository's key.</summary>
    public static class VGSecretProtector
    {
        public static string Protect(string secret, string base64Key)
        {
            if (secret == null)
            {
                return null;
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(base64Key);
                aes.GenerateIV();
                using (MemoryStream output = new MemoryStream())
                {
                    // The IV is written in the clear ahead of the ciphertext so Unprotect can read
                    // it back. A new IV per call makes equal secrets give different texts.
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(secret);
                        crypto.Write(bytes, 0, bytes.Length);
                    }
                    // ToArray runs after the CryptoStream is disposed, which writes the final
                    // padded block. With the default padding, "abc" gives 16 IV bytes plus one
                    // 16-byte block, which is 44 Base64 characters.
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        public static string Unprotect(string protectedSecret, string base64Key)
        {
            if (string.IsNullOrEmpty(protectedSecret))
            {
                return null;
            }
            byte[] data = Convert.FromBase64String(protectedSecret);
            using (Aes aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(base64Key);
                // AES has a 128-bit block, so the first 16 bytes are taken as the IV. Array.Copy
                // throws when the data is shorter than that.
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (MemoryStream input = new MemoryStream(data, iv.Length, data.Length - iv.Length))
                using (CryptoStream crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (StreamReader reader = new StreamReader(crypto, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
