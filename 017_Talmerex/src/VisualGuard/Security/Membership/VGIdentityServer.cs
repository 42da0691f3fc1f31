/*
 * Describes one identity server kept in the repository as opt-in JSON. The signing certificate
 * exists only as Base64 text in SigningCertificateData, converted on every read and write of
 * SigningCertificate. A certificate carrying a private key is exported as PFX under
 * SigningCertificatePassword. The plain password is not serialized; the JSON field of that name
 * holds ProtectedSigningCertificatePassword instead.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>An identity server declared in the repository (its signing certificate is kept as Base64; set SigningCertificatePassword before SigningCertificate).</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGIdentityServer
    {
        [JsonProperty] public Guid Id { get; set; } = Guid.NewGuid();
        [JsonProperty] public string Name { get; set; }
        [JsonProperty] public string Description { get; set; }
        [JsonProperty] public bool IsBuiltin { get; set; }
        /// <summary>
        /// A differently cased alias of IsBuiltin; it is not serialized itself.
        /// </summary>
        public bool IsBuiltIn => IsBuiltin;
        /// <summary>The certificate the server signs its tokens with (kept as Base64: with its private key, protected by the password, when it has one).</summary>
        public X509Certificate2 SigningCertificate
        {
            get
            {
                // No stored data means no certificate; null or empty text gives null here.
                if (string.IsNullOrEmpty(SigningCertificateData))
                {
                    return null;
                }
                byte[] data = Convert.FromBase64String(SigningCertificateData);
                // A new certificate object is built on every read. Without a password the bytes
                // are parsed as they are; with one they are opened as a PFX whose key is
                // exportable.
                return string.IsNullOrEmpty(SigningCertificatePassword) ? new X509Certificate2(data) : new X509Certificate2(data, SigningCertificatePassword, X509KeyStorageFlags.Exportable);
            }
            set
            {
                if (value == null)
                {
                    SigningCertificateData = null;
                    return;
                }
                byte[] data = value.RawData;
                // Only a certificate with a private key is exported as PFX; otherwise RawData
                // alone is stored.
                if (value.HasPrivateKey)
                {
                    try
                    {
                        // If this export throws, data still holds RawData, so the stored
                        // certificate loses its private key.
                        data = value.Export(X509ContentType.Pfx, SigningCertificatePassword);
                    }
                    catch (System.Security.Cryptography.CryptographicException)
                    {
                        // A private key that cannot be exported leaves the certificate alone kept.
                    }
                }
                SigningCertificateData = Convert.ToBase64String(data);
            }
        }

        /// <summary>
        /// Internal, yet written under the JSON name "SigningCertificate", so the saved field
        /// carries the public property's name.
        /// </summary>
        [JsonProperty("SigningCertificate")] internal string SigningCertificateData { get; set; }
        /// <summary>Kept protected in the repository.</summary>
        public string SigningCertificatePassword { get; set; }
        [JsonProperty("SigningCertificatePassword")] internal string ProtectedSigningCertificatePassword { get; set; }
        [JsonProperty] public bool IsClustered { get; set; }
        [JsonProperty] public string IssuerUri { get; set; }
        [JsonProperty] public bool IsOverwriteCertificateDetailsWhenDeployed { get; set; }
        [JsonProperty] public bool AllowAutoRestart { get; set; }
        [JsonProperty] public int CheckForRestartAtEveryMinutes { get; set; }
        [JsonProperty] public string DefaultDomain { get; set; }
        [JsonProperty] public VGAuthenticationMode DefaultAuthenticationMode { get; set; }
        [JsonProperty] public bool IsEnableGrpc { get; set; }
        [JsonProperty] public bool IsEnableGrpcWeb { get; set; }
        [JsonProperty] public int GrpcPort { get; set; }
        [JsonProperty] public bool IsWindowsAuthenticationEnabled { get; set; }
        [JsonProperty] public bool IsAutomaticWindowsAuthenticationEnabled { get; set; }

        /// <summary>The server as last saved.</summary>
        public VGIdentityServer IdentityServerBeforeUpdate { get; internal set; }

        /// <summary>
        /// A shallow copy: reference members such as the strings and IdentityServerBeforeUpdate are
        /// shared with the original, not duplicated.
        /// </summary>
        internal object MemberwiseCloneForHistory() => MemberwiseClone();

        public override string ToString() => Name;
    }
}
