using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Permission.Extension
{
    /// <summary>Rights a permission carries beyond its actions, for a server such as PowerServer.</summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class VGPermissionExtension
    {
        [JsonProperty]
        public Guid Id { get; set; } = Guid.NewGuid();

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public VGPermissionExtensionMode Mode { get; set; }

        public override string ToString() => Name;
    }
}
