/*
 * Wraps a VGAuthenticationStatus and reads it through named flags, each a bitwise test of the
 * stored value, so callers ask about one outcome at a time instead of masking bits themselves.
 */
namespace Talmerex.VisualGuard.Security
{
    /// <summary>Result of <see cref="VGSecurityManager.Authenticate(string, string)"/>, read through its flags.</summary>
    public class VGAuthenticationState
    {
        public VGAuthenticationState(VGAuthenticationStatus status)
        {
            Status = status;
        }

        public VGAuthenticationStatus Status { get; }

        /// <summary>
        /// True only when every bit of flag is set; for a status of Failure |
        /// SimpleAuthenticationFailedWithWarn (5), Has(Failure) and
        /// Has(SimpleAuthenticationFailedWithWarn) are both true.
        /// </summary>
        private bool Has(VGAuthenticationStatus flag) => (Status & flag) == flag;

        public bool IsFailed => Has(VGAuthenticationStatus.Failure);
        public bool IsCanceled => Has(VGAuthenticationStatus.Canceled);
        /// <summary>
        /// Any of the three wrong-password flags counts, so the warn case (4) makes both this and
        /// IsLastBadLogin true.
        /// </summary>
        public bool IsCredentialInvalid => Has(VGAuthenticationStatus.InvalidPassword) || Has(VGAuthenticationStatus.SimpleAuthenticationFailedWithError) || Has(VGAuthenticationStatus.SimpleAuthenticationFailedWithWarn);
        public bool IsLastBadLogin => Has(VGAuthenticationStatus.SimpleAuthenticationFailedWithWarn);
        public bool IsUserNotAuthorized => Has(VGAuthenticationStatus.NotAuthorized) || Has(VGAuthenticationStatus.NoGrantedRoles);
        public bool IsUserAccountExpired => Has(VGAuthenticationStatus.Expired);
        public bool IsUserAccountNotYetAvailable => Has(VGAuthenticationStatus.NotYetAvailable);
        public bool IsUserAccountLockedOut => Has(VGAuthenticationStatus.Locked);
        public bool IsNotApproved => Has(VGAuthenticationStatus.NotApproved);
        public bool MustChangePasswordAtNextLogon => Has(VGAuthenticationStatus.MustChangePasswordAtNextLogon);
        /// <summary>
        /// Secure only when neither NotEnoughSecurePassword (512) nor ExpiredPassword (1024) is
        /// set.
        /// </summary>
        public bool IsPasswordSecure => !Has(VGAuthenticationStatus.NotEnoughSecurePassword) && !Has(VGAuthenticationStatus.ExpiredPassword);
        public bool IsPasswordExpired => Has(VGAuthenticationStatus.ExpiredPassword);

        public override string ToString() => Status.ToString();
    }
}
