namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// Families of authentication modes, to be tested against a <see cref="VGAuthenticationMode"/>
    /// with a bitwise and: Database and Membership are the accounts whose password is kept (hashed)
    /// in the repository, so the password can be changed by the program.
    /// </summary>
    public static class VGAuthenticationType
    {
        public const VGAuthenticationMode Database = VGAuthenticationMode.VisualGuard;
        public const VGAuthenticationMode Membership = VGAuthenticationMode.VisualGuard;
        public const VGAuthenticationMode Windows = VGAuthenticationMode.Windows;
    }
}
