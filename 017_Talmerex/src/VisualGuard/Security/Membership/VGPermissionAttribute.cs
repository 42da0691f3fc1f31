using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A named argument of a permission (for example 'Country'), with its value.</summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public class VGPermissionAttribute
    {
        public VGPermissionAttribute()
        {
        }

        public VGPermissionAttribute(string name, object value)
        {
            Name = name;
            Value = value;
        }

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public object Value { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        public VGPermissionAttribute Clone() => (VGPermissionAttribute)MemberwiseClone();

        public override string ToString() => Name + "=" + Value;
    }
}
