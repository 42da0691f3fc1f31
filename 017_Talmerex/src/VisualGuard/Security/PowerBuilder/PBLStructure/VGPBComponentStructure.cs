using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.PowerBuilder.PBReader;

namespace Talmerex.VisualGuard.Security.PowerBuilder.PBLStructure
{
    /// <summary>An object of a PowerBuilder library: its name, kind, library and export comment.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGPBComponentStructure
    {
        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        [JsonProperty]
        public VGPBTypeReader ComponentType { get; set; }

        [JsonProperty]
        public string LibraryName { get; set; }

        public override string ToString() => Name;
    }
}
