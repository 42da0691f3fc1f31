/*
 * Serializable record of the account identity servers impersonate, held in the repository header;
 * only the three JsonProperty members are written.
 */
using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.IdentityModule.VGModule.IdentityServerIdentity
{
    /// <summary>The account the identity server act as (impersonate).</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGIdentityServerIdentity
    {
        [JsonProperty]
        public Guid UserId { get; set; }

        [JsonProperty]
        public string Username { get; set; }

        [JsonProperty]
        public string Name { get; set; }

        /// <summary>
        /// Falls back to Name when Username is null, empty or whitespace only.
        /// </summary>
        public override string ToString() => string.IsNullOrWhiteSpace(Username) ? Name : Username;
    }
}
