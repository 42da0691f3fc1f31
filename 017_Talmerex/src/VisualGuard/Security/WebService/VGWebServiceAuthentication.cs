using System.ServiceModel.Security;

namespace Talmerex.VisualGuard.Security.WebService
{
    /// <summary>
    /// User-name credentials of a WCF client for the logged-on user, and their check on the service
    /// side (both programs work on the same repository).
    /// </summary>
    public static class VGWebServiceAuthentication
    {
        /// <summary>
        /// Fills the credential with the principal's name and a token that stands for its password
        /// for an hour.
        /// </summary>
        public static void SetCredendial(UserNamePasswordClientCredential credential, VGIPrincipal principal)
        {
            credential.UserName = principal.Identity.Name;
            credential.Password = VGSecurityManager.Runtime.CreateAuthenticationToken(principal);
        }

        /// <summary>Authenticates what a client sent: a password, or a token written by SetCredendial.</summary>
        public static VGAuthenticationState Authenticate(string userName, string password)
        {
            return VGSecurityManager.Runtime.AuthenticateWithToken(userName, password);
        }
    }
}
