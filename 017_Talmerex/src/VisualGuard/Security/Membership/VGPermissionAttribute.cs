using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A named argument of a permission (for example 'Country'), with its value.</summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public class VGPermissionAttribute : Talmerex.VisualGuard.Security.Permission.VGIPermissionAttribute
    {
        public VGPermissionAttribute()
        {
        }

        public VGPermissionAttribute(string name, object value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>A new argument of the given type, with its description and default value (its value until a grant gives one).</summary>
        public VGPermissionAttribute(string name, string description, object defaultValue, Type valueType)
            : this(name, defaultValue)
        {
            Description = description;
            DefaultValue = defaultValue;
            ValueType = valueType;
        }

        /// <summary>Identity of the argument, by which parameterized values name it.</summary>
        [JsonProperty]
        public Guid Id { get; set; } = Guid.NewGuid();

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public object Value { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        /// <summary>Type of the value (string when not given).</summary>
        public Type ValueType
        {
            get { return Type.GetType(ValueTypeName ?? typeof(string).FullName, false) ?? typeof(string); }
            set { ValueTypeName = value == null ? null : value.FullName; }
        }

        [JsonProperty("ValueType")]
        private string ValueTypeName { get; set; }

        /// <summary>The value a grant takes when it gives none: the attribute's value in the permission.</summary>
        public object DefaultValue { get { return Value; } set { Value = value; } }

        public VGPermissionAttribute Clone() => (VGPermissionAttribute)MemberwiseClone();

        public override string ToString() => Name + "=" + Value;
    }
}
