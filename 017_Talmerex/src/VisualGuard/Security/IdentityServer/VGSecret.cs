using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.IdentityServer
{
    /// <summary>A client secret of an identity client: only its hash and a hint are kept.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGSecret
    {
        [JsonProperty] public Guid Id { get; set; } = Guid.NewGuid();
        [JsonProperty] public string Description { get; set; }
        [JsonProperty] public string Hint { get; set; }
        [JsonProperty] public string ValueHash { get; set; }
        [JsonProperty] public DateTime? Expiration { get; set; }
        [JsonProperty] public DateTime Created { get; set; } = DateTime.Now;
    }
}
