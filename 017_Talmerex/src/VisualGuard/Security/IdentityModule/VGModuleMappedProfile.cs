using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.IdentityModule
{
    /// <summary>A module's profile attribute mapped onto one of the repository's user profile attributes.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGModuleMappedProfile
    {
        [JsonProperty]
        public Guid Id { get; set; } = Guid.NewGuid();

        [JsonProperty]
        public string ModuleName { get; set; }

        [JsonProperty]
        public Guid ModuleProfileAttributeId { get; set; }

        [JsonProperty]
        public Guid ProfileAttributeId { get; set; }

        /// <summary>Same as <see cref="ProfileAttributeId"/>.</summary>
        public Guid VGProfileAttributeId { get => ProfileAttributeId; set => ProfileAttributeId = value; }

        /// <summary>The module of the mapped attribute.</summary>
        [JsonProperty]
        public Guid ModuleId { get; set; }
    }
}
