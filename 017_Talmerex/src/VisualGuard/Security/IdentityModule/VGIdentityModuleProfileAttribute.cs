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

        /// <summary>The type of the value; a module attribute maps only to a user profile attribute of the same type.</summary>
        [JsonProperty]
        public Talmerex.VisualGuard.Security.UserProfile.VGProfileDataType DataType { get; set; }

        /// <summary>The module that supplies the attribute.</summary>
        [JsonProperty]
        public Guid ModuleId { get; set; }

        /// <summary>The name of the value in the module's claims.</summary>
        [JsonProperty]
        public string PropertyName { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        /// <summary>The attribute cannot be changed through the module.</summary>
        [JsonProperty]
        public bool IsReadOnly { get; set; }

        [JsonProperty]
        public Talmerex.VisualGuard.Security.UserProfile.VGProfileDataType AttributeType { get; set; }

        [JsonProperty]
        public Talmerex.VisualGuard.Security.UserProfile.VGAttribute_InformationType AttributeInformationType { get; set; }

        public override string ToString() => DisplayName;
    }
}
