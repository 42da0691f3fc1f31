using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Authentication
{
    /// <summary>
    /// The password and lock-out rules of a repository.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class VGPasswordPolicy
    {
        /// <summary>Passwords shorter than this are refused (a password is never empty).</summary>
        [JsonProperty]
        public int MinRequiredPasswordLength { get; set; }

        [JsonProperty]
        public int MinRequiredNonAlphanumericCharacters { get; set; }

        /// <summary>A regular expression a password must match (none when empty).</summary>
        [JsonProperty]
        public string PasswordStrengthRegularExpression { get; set; } = string.Empty;

        /// <summary>How long a password stays valid, in ticks (long.MaxValue: never expires).</summary>
        [JsonProperty]
        public long MaxAge { get; set; } = long.MaxValue;

        /// <summary>Number of former passwords that cannot be used again.</summary>
        [JsonProperty]
        public int HistoryLength { get; set; }

        /// <summary>Wrong passwords in a row that lock the account (0: never locked).</summary>
        [JsonProperty]
        public int ConsecutiveBadLoginsAllowed { get; set; } = 5;

        /// <summary>Minutes within which the wrong passwords are counted.</summary>
        [JsonProperty]
        public int PasswordAttemptWindow { get; set; } = 10;

        [JsonProperty]
        public int GraceLoginsAllowed { get; set; }

        /// <summary>Minutes after which a locked account unlocks by itself (0: only an administrator unlocks it).</summary>
        [JsonProperty]
        public int AutoUnlockBlockedAccountAfterDelayInMinutes { get; set; }

        [JsonProperty]
        public bool RequiresUniqueEmail { get; set; }

        [JsonProperty]
        public bool RequiresQuestionAndAnswer { get; set; }

        [JsonProperty]
        public bool EnablePasswordReset { get; set; } = true;

        [JsonProperty("PasswordPolicyMessage")]
        private string customMessage;

        /// <summary>The rules, as shown to a user who chooses a password: the message set by an administrator, else one made from the rules.</summary>
        public string PasswordPolicyMessage
        {
            set { customMessage = value; }
            get
            {
                if (!string.IsNullOrEmpty(customMessage))
                {
                    return customMessage;
                }
                StringBuilder message = new StringBuilder();
                if (MinRequiredPasswordLength > 0)
                {
                    message.Append("The password must have at least " + MinRequiredPasswordLength + " characters.");
                }
                if (MinRequiredNonAlphanumericCharacters > 0)
                {
                    message.Append((message.Length > 0 ? " " : string.Empty) + "It must have at least " + MinRequiredNonAlphanumericCharacters + " characters that are neither letters nor digits.");
                }
                if (!string.IsNullOrEmpty(PasswordStrengthRegularExpression))
                {
                    message.Append((message.Length > 0 ? " " : string.Empty) + "It must match the expression " + PasswordStrengthRegularExpression + ".");
                }
                if (HistoryLength > 0)
                {
                    message.Append((message.Length > 0 ? " " : string.Empty) + "It must differ from the last " + HistoryLength + " passwords.");
                }
                return message.ToString();
            }
        }

        /// <summary>True when the password follows the length, character and expression rules.</summary>
        public bool CheckNewPassword(string password)
        {
            password = password ?? string.Empty;
            if (password.Length == 0 || password.Length < MinRequiredPasswordLength)
            {
                return false;
            }
            if (password.Count(c => !char.IsLetterOrDigit(c)) < MinRequiredNonAlphanumericCharacters)
            {
                return false;
            }
            return string.IsNullOrEmpty(PasswordStrengthRegularExpression) || Regex.IsMatch(password, PasswordStrengthRegularExpression);
        }

        /// <summary>As <see cref="CheckNewPassword(string)"/>, and the password is none of the user's last ones.</summary>
        public bool CheckNewPassword(VGMembershipUser user, string password)
        {
            return CheckNewPassword(password) && (user == null || !user.WasRecentPassword(password, HistoryLength));
        }

        /// <summary>Writes the policy to the repository.</summary>
        public virtual void Update()
        {
            throw new InvalidOperationException("the policy does not belong to an open repository");
        }
    }
}
