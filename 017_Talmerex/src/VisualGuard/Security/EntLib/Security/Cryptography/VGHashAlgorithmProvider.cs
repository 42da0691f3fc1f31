/*
 * Hashes bytes with an algorithm that a factory delegate creates for each call, and checks a
 * plaintext against a stored hash by hashing it again.
 */
using System;
using System.Security.Cryptography;

namespace Talmerex.VisualGuard.Security.EntLib.Security.Cryptography
{
    /// <summary>A hash provider over a .NET hash algorithm.</summary>
    public class VGHashAlgorithmProvider : VGIHashProvider
    {
        private readonly Func<HashAlgorithm> create;

        public VGHashAlgorithmProvider(Func<HashAlgorithm> create)
        {
            this.create = create;
        }

        public byte[] CreateHash(byte[] plaintext)
        {
            // A new instance per call, disposed afterwards, so no algorithm object is shared
            // between calls.
            using (HashAlgorithm algorithm = create())
            {
                return algorithm.ComputeHash(plaintext);
            }
        }

        public bool CompareHash(byte[] plaintext, byte[] hashedtext)
        {
            byte[] hash = CreateHash(plaintext);
            if (hashedtext == null || hash.Length != hashedtext.Length)
            {
                return false;
            }
            // Every byte pair is XORed into one accumulator instead of stopping at the first
            // difference, so the time taken doesn't depend on where the hashes differ.
            int difference = 0;
            for (int i = 0; i < hash.Length; i++)
            {
                difference |= hash[i] ^ hashedtext[i];
            }
            return difference == 0;
        }
    }
}
