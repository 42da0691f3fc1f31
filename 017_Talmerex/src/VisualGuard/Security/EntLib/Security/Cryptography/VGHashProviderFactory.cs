/*
 * Maps an algorithm name to a hash provider over the matching .NET hash algorithm.
 */
using System;
using System.Security.Cryptography;

namespace Talmerex.VisualGuard.Security.EntLib.Security.Cryptography
{
    /// <summary>Creates hash providers by algorithm name (SHA1, SHA256, SHA384, SHA512, MD5 and their CryptoServiceProvider/Managed names).</summary>
    public class VGHashProviderFactory
    {
        public VGIHashProvider CreateHashProvider(string name)
        {
            // For example "SHA256Managed" and "sha256" both reduce to "SHA256". The suffixes are
            // removed with a case-sensitive match before upper-casing, and a null name becomes
            // empty and reaches the default case.
            string key = (name ?? string.Empty).Replace("CryptoServiceProvider", string.Empty).Replace("Managed", string.Empty).ToUpperInvariant();
            switch (key)
            {
                case "SHA1":
                    return new VGHashAlgorithmProvider(() => SHA1.Create());
                case "SHA256":
                    return new VGHashAlgorithmProvider(() => SHA256.Create());
                case "SHA384":
                    return new VGHashAlgorithmProvider(() => SHA384.Create());
                case "SHA512":
                    return new VGHashAlgorithmProvider(() => SHA512.Create());
                case "MD5":
                    return new VGHashAlgorithmProvider(() => MD5.Create());
                default:
                    // The message quotes the name as it was given, not the reduced key.
                    throw new NotSupportedException("unknown hash algorithm '" + name + "'");
            }
        }
    }
}
