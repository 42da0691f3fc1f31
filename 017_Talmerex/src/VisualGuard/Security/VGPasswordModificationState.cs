/*
 * Wraps a VGPasswordModificationStatus and reads it through named flags, each a test that all bits
 * of one flag are set.
 */
namespace Talmerex.VisualGuard.Security
{
    /// <summary>Result of <see cref="VGSecurityManager.ChangePassword"/>.</summary>
    public class VGPasswordModificationState
    {
        public VGPasswordModificationState(VGPasswordModificationStatus status)
        {
            Status = status;
        }

        public VGPasswordModificationStatus Status { get; }
        /// <summary>
        /// Success is 0, so a status of 0 makes every flag false; 133 (Failure |
        /// OldPasswordDoesNotMatch | LastBadLogin) makes IsFailed, OldPasswordDoesNotMatch and
        /// IsLastBadLogin true.
        /// </summary>
        private bool Has(VGPasswordModificationStatus flag) => (Status & flag) == flag;
        public bool IsFailed => Has(VGPasswordModificationStatus.Failure);
        public bool IsUserAccountLockedOut => Has(VGPasswordModificationStatus.UserAccountLockedOut);
        public bool OldPasswordDoesNotMatch => Has(VGPasswordModificationStatus.OldPasswordDoesNotMatch);
        public bool PasswordConfirmationDoesNotMatch => Has(VGPasswordModificationStatus.PasswordConfirmationDoesNotMatch);
        public bool NewPasswordDoesNotPassValidation => Has(VGPasswordModificationStatus.NewPasswordDoesNotPassValidation);
        /// <summary>The next wrong old password locks the account.</summary>
        public bool IsLastBadLogin => Has(VGPasswordModificationStatus.LastBadLogin);
        public override string ToString() => Status.ToString();
    }
}
