namespace Talmerex.VisualGuard.Security.CommonProfileAttribute
{
    /// <summary>The rules of the values of a profile attribute of one data type.</summary>
    public interface VGIProfileAttributeDefinition
    {
        VGCommonProfileDataType DataTypeEnum { get; }
        object DefaultValue { get; set; }
        /// <summary>True when the value follows the rules.</summary>
        bool IsValid(object value);
    }
}
