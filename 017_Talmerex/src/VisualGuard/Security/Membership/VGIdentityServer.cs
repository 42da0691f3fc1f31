using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>An identity server declared in the repository (its signing certificate is kept as Base64).</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGIdentityServer
    {
        [JsonProperty] public Guid Id { get; set; } = Guid.NewGuid();
        [JsonProperty] public string Name { get; set; }
        [JsonProperty] public string Description { get; set; }
        [JsonProperty] public bool IsBuiltin { get; set; }
        public bool IsBuiltIn => IsBuiltin;
        [JsonProperty] public string SigningCertificate { get; set; }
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

        internal object MemberwiseCloneForHistory() => MemberwiseClone();

        public override string ToString() => Name;
    }
}
