using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A profile attribute of the repository's applications.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGApplicationProfileAttribute : VGCommonProfileAttribute
    {
        /// <summary>The value of one application (set when the attributes are read for an application).</summary>
        public string Value { get; set; }

        /// <summary>The value as shown: hidden when the attribute is encrypted.</summary>
        public string DisplayValue => IsEncrypted && !string.IsNullOrEmpty(Value) ? new string('*', 8) : Value;

        /// <summary>The values are secrets: not shown once entered.</summary>
        [JsonProperty]
        public bool IsEncrypted { get; set; }

        /// <summary>A deployment replaces the target application's value with this one.</summary>
        [JsonProperty]
        public bool IsOverWriteWhenDeployed { get; set; }
    }
}
