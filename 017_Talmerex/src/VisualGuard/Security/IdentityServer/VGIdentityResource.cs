using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.IdentityServer
{
    /// <summary>A set of claims an identity client may ask for (openid, profile, email...).</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGIdentityResource
    {
        [JsonProperty] public string Name { get; set; }
        [JsonProperty] public string DisplayName { get; set; }
        public override string ToString() => Name;
    }
}
