/*
 * Declares an internal interface whose only member is a parameterless void method.
 */
namespace Talmerex.VisualGuard.Security.WPF
{
    interface IBasaeWindow
    {
        void SetLanguage();
    }
}
