/*
 * Requires implementers to provide SetLanguage, which VGEnrollmentRedirect calls during
 * construction.
 */
namespace Talmerex.VisualGuard.Security.WPF
{
    internal interface IBaseWindow
    {
        void SetLanguage();
    }
}
