using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.WebService;

namespace Sample.CSharpWebService
{
    /// <summary>
    /// Accepts the user names with a password, or with the token a client built from a logged-in
    /// principal, that the security runtime authenticates.
    /// </summary>
    public class VGUserNameValidator : UserNamePasswordValidator
    {
        public override void Validate(string userName, string password)
        {
            VGAuthenticationState state = VGWebServiceAuthentication.Authenticate(userName, password);
            if (state.IsFailed)
            {
                throw new SecurityTokenException("Authentication failed: " + state);
            }
        }
    }
}
