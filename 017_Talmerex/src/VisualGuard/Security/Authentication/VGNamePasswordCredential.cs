/*
 * Immutable repository name-and-password pair; both values are stored as given, without any null
 * or empty check.
 */
namespace Talmerex.VisualGuard.Security.Authentication
{
    /// <summary>A repository account's name and password.</summary>
    public class VGNamePasswordCredential : VGICredential
    {
        public VGNamePasswordCredential(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        public string UserName { get; }
        public string Password { get; }
        /// <summary>
        /// Always VisualGuard, marking a repository account.
        /// </summary>
        public VGAuthenticationMode AuthenticationMode => VGAuthenticationMode.VisualGuard;
    }
}
