using System;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.UserProfile;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A profile attribute of the repository's users.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGProfileAttribute
    {
        [JsonProperty]
        public Guid Id { get; set; } = Guid.NewGuid();

        [JsonProperty]
        public string PropertyName { get; set; }

        public string Name { get => PropertyName; set => PropertyName = value; }

        [JsonProperty]
        public string DisplayName { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        [JsonProperty]
        public VGProfileDataType DataType { get; set; }

        [JsonProperty]
        public string DefaultValue { get; set; }

        /// <summary>Longest text (or largest number) accepted; 0 for no limit.</summary>
        [JsonProperty]
        public int MaxLength { get; set; }

        [JsonProperty]
        public string ValidationExpression { get; set; }

        [JsonProperty]
        public int ViewOrder { get; set; }

        /// <summary>The heading the attribute is shown under.</summary>
        [JsonProperty]
        public string Category { get; set; }

        [JsonProperty]
        public bool IsVisible { get; set; } = true;

        [JsonProperty]
        public bool IsRequired { get; set; }

        [JsonProperty]
        public bool IsReadOnly { get; set; }

        [JsonProperty]
        public bool IsSearchable { get; set; } = true;

        /// <summary>Who defined the attribute and whether it can be changed.</summary>
        [JsonProperty]
        public VGAttribute_InformationType InformationType { get; set; } = VGAttribute_InformationType.Personal;

        /// <summary>An attribute of the administrators' own, or one the security relies on (never changed nor deleted in the console).</summary>
        [JsonProperty]
        public ProfileAttributeType AttributeType { get; set; } = ProfileAttributeType.Custom;

        /// <summary>The attribute's stored definition, read the way the console reads a profile's definition.</summary>
        public VGProfileAttribute Profile => this;

        /// <summary>Same as <see cref="Category"/>: the group the attribute is shown in.</summary>
        public string GroupName { get => Category; set => Category = value; }

        /// <summary>Same as <see cref="IsSearchable"/>.</summary>
        public bool AllowSearch { get => IsSearchable; set => IsSearchable = value; }

        /// <summary>Same as <see cref="InformationType"/>.</summary>
        public VGAttribute_InformationType VGAttributeInformationType { get => InformationType; set => InformationType = value; }

        /// <summary>Shown but not editable in the console (IsReadOnly forbids changes through the API).</summary>
        [JsonProperty]
        public bool IsReadOnlyForUI { get; set; }

        /// <summary>An account may have one value per contextual group it works in.</summary>
        [JsonProperty]
        public bool IsMultiProfileSupported { get; set; }

        /// <summary>Changes of the attribute's values are written to the event log.</summary>
        [JsonProperty]
        public bool SaveInLog { get; set; }

        /// <summary>The value is handed to the applications as a claim of the signed-in account.</summary>
        [JsonProperty]
        public bool IsAvailableAsClaim { get; set; }

        /// <summary>The choices of a drop-down attribute.</summary>
        [JsonProperty]
        public System.Collections.Generic.List<string> DropDownItems { get; set; } = new System.Collections.Generic.List<string>();

        /// <summary>Default value of a binary attribute.</summary>
        [JsonProperty]
        public byte[] DefaultBinaryData { get; set; }

        /// <summary>The default picture of an image attribute, as the console holds it while editing (kept in <see cref="DefaultBinaryData"/> once saved as bytes).</summary>
        public object DefaultImageValue { get; set; }

        public override string ToString() => DisplayName ?? PropertyName;
    }
}
