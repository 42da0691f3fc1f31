using Talmerex.VisualGuard.Security.Authentication;

namespace Talmerex.VisualGuard.Security.AuthenticationModule
{
    /// <summary>The control a custom identity module puts in the login dialog to ask for its credential.</summary>
    public interface VGIIdentityModuleUserAuthenticatorUI
    {
        bool ValidateInputControls();
        VGICredential GetCredential();
    }
}
