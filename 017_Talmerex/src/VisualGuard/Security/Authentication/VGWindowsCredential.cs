using System;

namespace Talmerex.VisualGuard.Security.Authentication
{
    /// <summary>The Windows account running the program (DOMAIN\user, or the user name alone).</summary>
    public class VGWindowsCredential : VGICredential
    {
        public VGWindowsCredential()
        {
            UserName = string.IsNullOrEmpty(Environment.UserDomainName) ? Environment.UserName : Environment.UserDomainName + "\\" + Environment.UserName;
        }

        public string UserName { get; }
        public VGAuthenticationMode AuthenticationMode => VGAuthenticationMode.Windows;
        public string Username => UserName;
        public string AuthenticationType => "Windows";
    }
}
