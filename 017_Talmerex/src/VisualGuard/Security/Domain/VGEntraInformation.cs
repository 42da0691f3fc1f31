using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Domain
{
    /// <summary>How the repository reaches a Microsoft Entra directory.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGEntraInformation
    {
        [JsonProperty]
        public string ClientId { get; set; }

        [JsonProperty]
        public string TenantId { get; set; }

        /// <summary>Kept protected in the repository (see VGDomainManager).</summary>
        public string ClientSecret { get; set; }

        [JsonProperty("ClientSecret")]
        internal string ProtectedClientSecret { get; set; }

        [JsonProperty]
        public VGEntraIDAuthenticationType AuthenticationType { get; set; }

        /// <summary>The client secrets of a client-credentials connection.</summary>
        [JsonProperty]
        public System.Collections.Generic.List<VGEntraClientCredentialsInformation> ClientCredentials { get; set; } = new System.Collections.Generic.List<VGEntraClientCredentialsInformation>();

        [JsonProperty]
        public VGUserCredentials UserCredentials { get; set; } = new VGUserCredentials();
    }
}
