/*
 * Keys for the settings of a generated input field, covering placement, naming, value, validation,
 * numeric range, drop-down items and image.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    internal enum InputParameterTypes
    {
        Location,
        Size,
        Name,
        Value,
        Enabled,
        DefaultValueWhenNull,
        DataType,
        ValidationExpression,
        DisplayName,
        DropDownItems,
        MinValue,
        MaxValue,
        ImageValue
    }
}
