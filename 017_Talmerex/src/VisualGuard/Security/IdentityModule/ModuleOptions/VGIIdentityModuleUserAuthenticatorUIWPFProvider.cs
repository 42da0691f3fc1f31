using Talmerex.VisualGuard.Security.AuthenticationModule;

namespace Talmerex.VisualGuard.Security.IdentityModule.ModuleOptions
{
    /// <summary>An identity module that gives the WPF login dialog a control (a WPF element) of its own.</summary>
    public interface VGIIdentityModuleUserAuthenticatorUIWPFProvider
    {
        VGIIdentityModuleUserAuthenticatorUI GetAuthenticatorControlForWPF();
    }
}
