using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Domain
{
    /// <summary>A client secret the repository uses to reach a Microsoft Entra directory; only a hint of it is shown.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGEntraClientCredential
    {
        [JsonProperty]
        public string Description { get; set; }

        /// <summary>The last four characters of the secret.</summary>
        [JsonProperty]
        public string Hint { get; set; }

        /// <summary>When Entra stops accepting the secret (DateTime.MaxValue when not known).</summary>
        [JsonProperty]
        public DateTime ClientSecretExpiration { get; set; } = DateTime.MaxValue;

        private string clientSecret;

        /// <summary>The secret in clear; kept protected in the repository (see VGDomainManager).</summary>
        public string ClientSecret
        {
            get { return clientSecret; }
            set
            {
                clientSecret = value;
                Hint = string.IsNullOrEmpty(value) ? null : value.Length <= 4 ? new string('*', value.Length) : "..." + value.Substring(value.Length - 4);
            }
        }

        [JsonProperty("ClientSecret")]
        internal string ProtectedClientSecret { get; set; }
    }
}
