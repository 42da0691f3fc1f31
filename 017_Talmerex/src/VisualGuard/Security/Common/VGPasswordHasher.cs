/*
 * Derives a password hash with Rfc2898DeriveBytes from the password and a Base64 salt made by
 * CreateSalt. A password is checked by hashing it again with the same salt and comparing the two
 * byte arrays. Hash and Verify must get the salt text CreateSalt returned: text that is not Base64
 * makes Convert.FromBase64String throw.
 */
using System;
using System.Security.Cryptography;

namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>
    /// Salted password hashes (PBKDF2, 10000 iterations, 16-byte random salt), kept in the
    /// repository as Base64 text; the plain password is never stored.
    /// </summary>
    public static class VGPasswordHasher
    {
        private const int Iterations = 10000;
        /// <summary>
        /// 32 bytes of derived key, stored as 44 Base64 characters.
        /// </summary>
        private const int HashSize = 32;

        public static string CreateSalt()
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }
            return Convert.ToBase64String(salt);
        }

        public static string Hash(string password, string salt)
        {
            // A null password hashes like the empty string.
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(password ?? string.Empty, Convert.FromBase64String(salt), Iterations))
            {
                return Convert.ToBase64String(derive.GetBytes(HashSize));
            }
        }

        public static bool Verify(string password, string salt, string hash)
        {
            // A missing salt or stored hash never verifies, rather than throwing.
            if (string.IsNullOrEmpty(salt) || string.IsNullOrEmpty(hash))
            {
                return false;
            }
            byte[] expected = Convert.FromBase64String(hash);
            byte[] actual = Convert.FromBase64String(Hash(password, salt));
            // The length difference and every byte difference are ORed into one value. The loop
            // therefore always runs over the whole shorter array, wherever the first mismatch is,
            // and any nonzero bit means no match.
            int difference = expected.Length ^ actual.Length;
            for (int i = 0; i < Math.Min(expected.Length, actual.Length); i++)
            {
                difference |= expected[i] ^ actual[i];
            }
            return difference == 0;
        }
    }
}
