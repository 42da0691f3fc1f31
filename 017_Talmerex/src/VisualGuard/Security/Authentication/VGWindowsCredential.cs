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

        /// <summary>A Windows account given by its name (DOMAIN\\user) and password.</summary>
        public VGWindowsCredential(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        public string UserName { get; }

        /// <summary>The password of an account given by name; null for the account running the program.</summary>
        public string Password { get; }
        public VGAuthenticationMode AuthenticationMode => VGAuthenticationMode.Windows;
        public string Username => UserName;
        public string AuthenticationType => "Windows";
    }
}
