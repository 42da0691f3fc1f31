namespace Talmerex.VisualGuard.Security.CommonProfileAttribute
{
    /// <summary>The rules of the values of a profile attribute of one data type.</summary>
    public interface VGIProfileAttributeDefinition
    {
        VGCommonProfileDataType DataTypeEnum { get; }
        object DefaultValue { get; set; }
        /// <summary>True when the value follows the rules.</summary>
        bool IsValid(object value);

        /// <summary>What the rules ask of a value, in words.</summary>
        string AttributeDefinitionDescription { get; }

        object GetDefaultValue();

        /// <summary>True when the rules hold together (a default value that follows them, a date range in order); else ex tells why.</summary>
        bool ValidateAttributeDefinition(out System.Exception ex);

        /// <summary>True when the value matches the attribute's validation expression (none: any value); else ex tells why.</summary>
        bool ValidateAttributeValue(object value, out System.Exception ex);

        /// <summary>True when the value is of the attribute's type (and range); else ex tells why.</summary>
        bool CheckValue(object value, out System.Exception ex);
    }
}
