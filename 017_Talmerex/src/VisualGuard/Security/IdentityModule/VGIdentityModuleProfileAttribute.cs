using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.IdentityModule
{
    /// <summary>A profile attribute an identity module gives its accounts.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGIdentityModuleProfileAttribute
    {
        [JsonProperty]
        public Guid Id { get; set; } = Guid.NewGuid();

        [JsonProperty]
        public string ModuleName { get; set; }

        [JsonProperty]
        public string DisplayName { get; set; }

        [JsonProperty]
        public string DataType { get; set; }

        public override string ToString() => DisplayName;
    }
}
