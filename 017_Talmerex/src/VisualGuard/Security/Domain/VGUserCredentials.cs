using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Domain
{
    /// <summary>The account the repository uses to read a directory.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGUserCredentials
    {
        [JsonProperty]
        public string Username { get; set; }

        /// <summary>Kept protected in the repository (see VGDomainManager).</summary>
        public string Password { get; set; }

        [JsonProperty("Password")]
        internal string ProtectedPassword { get; set; }
    }
}
