namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>What the repository can do to an account (VGSecurityRuntime.Membership.MemberShipUserSupported).</summary>
    public class VGMembershipUserSupport
    {
        /// <summary>Repository accounts and Windows accounts can be approved or not.</summary>
        public bool SupportedApproval(VGMembershipUser user) => user != null;

        /// <summary>Only accounts with a password kept in the repository can be locked.</summary>
        public bool SupportedLock(VGMembershipUser user) => user != null && (user.AuthenticationMode & VGAuthenticationMode.VisualGuard) != 0;
    }
}
