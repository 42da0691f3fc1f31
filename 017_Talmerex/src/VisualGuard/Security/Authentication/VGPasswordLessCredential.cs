namespace Talmerex.VisualGuard.Security.Authentication
{
    /// <summary>A logon by name only, the user proving who he is by a second factor.</summary>
    public class VGPasswordLessCredential : VGICredential
    {
        public VGPasswordLessCredential(string userName)
        {
            UserName = userName;
        }

        public string UserName { get; }
        public VGAuthenticationMode AuthenticationMode => VGAuthenticationMode.Passwordless;
    }
}
