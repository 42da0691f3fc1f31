/*
 * Holds one identity client registration, serialized as opt-in JSON: only members marked
 * JsonProperty are written, so IdentityAppClientOriginal never reaches storage.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.IdentityServer;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A client an application registered with the identity servers.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGIdentityAppClient
    {
        /// <summary>
        /// The id is text, a fresh Guid string by default, which deserialization replaces with the
        /// saved value.
        /// </summary>
        [JsonProperty] public string Id { get; set; } = Guid.NewGuid().ToString();
        [JsonProperty] public Guid ApplicationId { get; set; }
        [JsonProperty] public string Name { get; set; }
        [JsonProperty] public string Description { get; set; }
        [JsonProperty] public bool IsBuiltIn { get; set; }
        [JsonProperty] public VGIdentityClientPlatformType PlatformType { get; set; }
        /// <summary>
        /// Both lists start empty rather than null, so callers can add items without checking
        /// first.
        /// </summary>
        [JsonProperty] public List<VGSecret> Secrets { get; set; } = new List<VGSecret>();
        [JsonProperty] public List<VGIdentityResource> IdentityResources { get; set; } = new List<VGIdentityResource>();

        /// <summary>The client as last saved.</summary>
        public VGIdentityAppClient IdentityAppClientOriginal { get; internal set; }

        public override string ToString() => Name;
    }
}
