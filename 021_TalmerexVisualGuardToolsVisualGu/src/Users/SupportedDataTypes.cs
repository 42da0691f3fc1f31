/*
 * Data types an input field's value can have: string, integer or double.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    internal enum SupportedDataTypes
    {
        String,
        Integer,
        Double
    }
}
