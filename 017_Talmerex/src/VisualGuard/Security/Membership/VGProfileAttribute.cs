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
        public object DefaultValue { get; set; }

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

        [JsonProperty]
        public VGAttribute_InformationType AttributeType { get; set; } = VGAttribute_InformationType.Personal;

        public override string ToString() => DisplayName ?? PropertyName;
    }
}
