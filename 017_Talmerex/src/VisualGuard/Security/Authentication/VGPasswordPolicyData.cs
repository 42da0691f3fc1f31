/*
 * Mutable holder for policy values, with no validation; each default equals the matching default
 * of VGPasswordPolicy.
 */
namespace Talmerex.VisualGuard.Security.Authentication
{
    /// <summary>The values of a password policy while they are edited (PasswordValidation is the strength expression).</summary>
    public class VGPasswordPolicyData
    {
        public int MinRequiredPasswordLength { get; set; }
        public int MinRequiredNonAlphanumericCharacters { get; set; }
        /// <summary>
        /// Empty, like the policy's strength expression, means no expression is required.
        /// </summary>
        public string PasswordValidation { get; set; } = string.Empty;
        public string PasswordPolicyMessage { get; set; } = string.Empty;
        /// <summary>
        /// In ticks; long.MaxValue is the policy's value for a password that never expires.
        /// </summary>
        public long MaxAge { get; set; } = long.MaxValue;
        public int HistoryLength { get; set; }
        /// <summary>
        /// Defaults: 5 wrong passwords counted within a 10-minute window.
        /// </summary>
        public int ConsecutiveBadLoginsAllowed { get; set; } = 5;
        public int PasswordAttemptWindow { get; set; } = 10;
        public int GraceLoginsAllowed { get; set; }
        public int AutoUnlockBlockedAccountAfterDelayInMinutes { get; set; }
        public bool RequiresUniqueEmail { get; set; }
        public bool RequiresQuestionAndAnswer { get; set; }
        public bool EnablePasswordReset { get; set; } = true;
    }
}
