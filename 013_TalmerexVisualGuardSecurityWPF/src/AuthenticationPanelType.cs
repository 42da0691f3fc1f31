/*
 * Enumerates four authentication panel kinds, valued zero through three.
 */
namespace Talmerex.VisualGuard.Security.WPF
{
    internal enum AuthenticationPanelType
    {
        Default = 0,
        Federation = 1,
        Custom = 2,
        PasswordLess = 3,
    }
}
