using System;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// An account of the repository. The password is kept as a salted hash; changes are written
    /// to the repository through <see cref="VGMembership"/> (or the runtime's Membership).
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGMembershipUser : VGIPermissionAuditSupported, VGIDocumentationMembershipObject, Talmerex.VisualGuard.Security.Role.VGIPrincipalInformation
    {
        public VGMembershipUser()
        {
            Id = Guid.NewGuid();
        }

        public VGMembershipUser(string userName) : this()
        {
            UserName = userName;
        }

        [JsonProperty]
        public Guid Id { get; set; }

        public object ProviderUserKey => Id;

        /// <summary>The account's id as text, the form the console keys and shows accounts by.</summary>
        public string RepositoryID => Id.ToString();

        public string RepositoryId => Id.ToString();

        /// <summary>The second-factor methods (transport names) the user enrolled in.</summary>
        [JsonProperty]
        public System.Collections.Generic.List<string> MFAEnrollments { get; set; } = new System.Collections.Generic.List<string>();

        /// <summary>Profile values by attribute id (invariant text).</summary>
        [JsonProperty]
        public System.Collections.Generic.Dictionary<Guid, string> ProfileValues { get; set; } = new System.Collections.Generic.Dictionary<Guid, string>();

        /// <summary>The value of the profile attribute (its default when none is set); written by UpdateUser.</summary>
        public object GetValue(VGProfileAttribute attribute) => VGProfileValues.Get(ProfileValues, attribute.Id, attribute.DefaultValue);

        public void SetValue(VGProfileAttribute attribute, object value) => VGProfileValues.Set(ProfileValues, attribute.Id, value);

        /// <summary>Profile values given within a group (contextual profile), by group id then attribute id.</summary>
        [JsonProperty]
        public System.Collections.Generic.Dictionary<Guid, System.Collections.Generic.Dictionary<Guid, string>> GroupProfileValues { get; set; } = new System.Collections.Generic.Dictionary<Guid, System.Collections.Generic.Dictionary<Guid, string>>();

        /// <summary>The value of the attribute within the group; a null group reads the user's own value. Null when none is set.</summary>
        public object GetValue(VGGroup group, Guid attributeId) => VGProfileValues.GetObject(ValuesOf(group, false), attributeId);

        /// <summary>Sets the value of the attribute within the group (a null group sets the user's own value); null removes it.</summary>
        public void SetValue(VGGroup group, Guid attributeId, object value) => VGProfileValues.Set(ValuesOf(group, true), attributeId, value);

        public void SetValue<T>(VGGroup group, Guid attributeId, T value) => SetValue(group, attributeId, (object)value);

        private System.Collections.Generic.Dictionary<Guid, string> ValuesOf(VGGroup group, bool create)
        {
            if (group == null)
            {
                return ProfileValues;
            }
            System.Collections.Generic.Dictionary<Guid, string> values;
            if (!GroupProfileValues.TryGetValue(group.Id, out values) && create)
            {
                values = new System.Collections.Generic.Dictionary<Guid, string>();
                GroupProfileValues[group.Id] = values;
            }
            return values;
        }

        /// <summary>Same as <see cref="UserName"/>.</summary>
        public string Name => UserName;

        /// <summary>Last time the account was changed.</summary>
        [JsonProperty]
        public DateTime LastModificationDate { get; set; } = DateTime.Now;

        [JsonProperty]
        public string UserName { get; set; }

        [JsonProperty]
        public string FirstName { get; set; }

        [JsonProperty]
        public string LastName { get; set; }

        [JsonProperty]
        public string Email { get; set; }

        [JsonProperty]
        public string Comment { get; set; }

        [JsonProperty]
        public bool IsApproved { get; set; } = true;

        [JsonProperty]
        public bool IsLockedOut { get; set; }

        [JsonProperty]
        public VGAuthenticationMode AuthenticationMode { get; set; } = VGAuthenticationMode.VisualGuard;

        /// <summary>The identity module that checks the account (Custom accounts), or null.</summary>
        [JsonProperty]
        public string ModuleName { get; set; }

        /// <summary>The ADFS server a federated account authenticates through, or null.</summary>
        [JsonProperty]
        public Guid? AdfsServerId { get; set; }

        /// <summary>The security identifier of a Windows account (S-1-...), or null.</summary>
        [JsonProperty]
        public string Sid { get; set; }

        [JsonProperty]
        public DateTime CreationDate { get; set; } = DateTime.Now;

        [JsonProperty]
        public DateTime LastLoginDate { get; set; }

        [JsonProperty]
        public DateTime LastPasswordChangedDate { get; set; }

        [JsonProperty]
        public DateTime LastLockoutDate { get; set; }

        /// <summary>Before this date the account cannot log on (none when null).</summary>
        [JsonProperty]
        public DateTime? ValidFrom { get; set; }

        /// <summary>After this date the account has expired (none when null).</summary>
        [JsonProperty]
        public DateTime? ValidUntil { get; set; }

        /// <summary>First day the account may log on, in universal time (DateTime.MinValue: no limit); kept as <see cref="ValidFrom"/>.</summary>
        public DateTime StartDate
        {
            get => ValidFrom.HasValue ? ValidFrom.Value.ToUniversalTime() : DateTime.MinValue;
            set => ValidFrom = value == DateTime.MinValue ? (DateTime?)null : value.ToLocalTime();
        }

        /// <summary>Last day the account may log on, in universal time (DateTime.MaxValue: no limit); kept as <see cref="ValidUntil"/>.</summary>
        public DateTime EndDate
        {
            get => ValidUntil.HasValue ? ValidUntil.Value.ToUniversalTime() : DateTime.MaxValue;
            set => ValidUntil = value == DateTime.MaxValue ? (DateTime?)null : value.ToLocalTime();
        }

        [JsonProperty]
        public string Title { get; set; }

        [JsonProperty]
        public string MobileNumber { get; set; }

        /// <summary>Whether the account proved it owns its e-mail address (a code sent there was entered back).</summary>
        [JsonProperty]
        public bool IsEmailValidated { get; set; }

        /// <summary>Whether the account proved it owns its mobile number.</summary>
        [JsonProperty]
        public bool IsMobileNumberValidated { get; set; }

        /// <summary>Whether the account enrolled an authenticator application.</summary>
        [JsonProperty]
        public bool IsMicrosoftAuthenticatorValidated { get; set; }

        /// <summary>Whether the account has a second factor to log on with.</summary>
        public bool IsMFAEnabled => MFAEnrollments.Count > 0 || IsEmailValidated || IsMobileNumberValidated || IsMicrosoftAuthenticatorValidated;

        public DateTime CreationDateLT => CreationDate;

        public DateTime LastModificationLT => LastModificationDate;

        [JsonProperty]
        public string PasswordQuestion { get; set; }

        [JsonProperty]
        public bool MustChangePasswordAtNextLogon { get; set; }

        [JsonProperty]
        public int FailedPasswordAttemptCount { get; set; }

        [JsonProperty]
        internal string PasswordHash { get; set; }

        [JsonProperty]
        internal string PasswordSalt { get; set; }

        [JsonProperty]
        internal string PasswordAnswerHash { get; set; }

        /// <summary>The membership that read the user; null for a user not yet saved.</summary>
        internal VGMembershipManager Owner { get; set; }

        /// <summary>Former salts and hashes, newest first.</summary>
        [JsonProperty]
        internal System.Collections.Generic.List<string> PasswordHistory { get; set; } = new System.Collections.Generic.List<string>();

        internal bool WasRecentPassword(string password, int historyLength)
        {
            if (historyLength <= 0)
            {
                return false;
            }
            if (CheckPassword(password))
            {
                return true;
            }
            for (int i = 0; i < PasswordHistory.Count && i < historyLength - 1; i++)
            {
                string[] parts = PasswordHistory[i].Split(':');
                if (parts.Length == 2 && VGPasswordHasher.Verify(password, parts[0], parts[1]))
                {
                    return true;
                }
            }
            return false;
        }

        internal void SetPassword(string password)
        {
            if (!string.IsNullOrEmpty(PasswordHash))
            {
                PasswordHistory.Insert(0, PasswordSalt + ":" + PasswordHash);
                if (PasswordHistory.Count > 24)
                {
                    PasswordHistory.RemoveRange(24, PasswordHistory.Count - 24);
                }
            }
            PasswordSalt = VGPasswordHasher.CreateSalt();
            PasswordHash = VGPasswordHasher.Hash(password, PasswordSalt);
            LastPasswordChangedDate = DateTime.Now;
        }

        internal bool CheckPassword(string password)
        {
            return VGPasswordHasher.Verify(password, PasswordSalt, PasswordHash);
        }

        internal void SetPasswordAnswer(string answer)
        {
            PasswordAnswerHash = string.IsNullOrEmpty(answer) ? null : VGPasswordHasher.Hash(answer.Trim().ToLowerInvariant(), PasswordSalt);
        }

        /// <summary>Unlocks the account and writes it to the repository.</summary>
        public bool UnlockUser()
        {
            IsLockedOut = false;
            FailedPasswordAttemptCount = 0;
            OwnerOrDefault.UpdateUser(this);
            return true;
        }

        /// <summary>Sets the question asked before a password reset and its answer (kept hashed), and writes the account.</summary>
        public bool ChangePasswordQuestionAndAnswer(string question, string answer)
        {
            if (string.IsNullOrEmpty(question) || string.IsNullOrEmpty(answer))
            {
                return false;
            }
            PasswordQuestion = question;
            SetPasswordAnswer(answer);
            OwnerOrDefault.UpdateUser(this);
            return true;
        }

        /// <summary>Gives the account a new random password, written to the repository, and returns it.</summary>
        public string ResetPassword()
        {
            return OwnerOrDefault.ResetPassword(this);
        }

        public bool ChangePassword(string oldPassword, string newPassword)
        {
            return OwnerOrDefault.ChangePassword(UserName, oldPassword, newPassword);
        }

        private VGMembershipManager OwnerOrDefault => Owner ?? VGSecurityManager.Runtime.Membership;

        /// <summary>What the account's identity module tells of it.</summary>
        public Talmerex.VisualGuard.Security.Identity.VGIdentityInformation IdentityInformation => new Talmerex.VisualGuard.Security.Identity.VGIdentityInformation(this);

        /// <summary>The account's identity, as the identity modules take it.</summary>
        public Talmerex.VisualGuard.Security.Role.VGIPrincipalInformation Principal => this;

        string Talmerex.VisualGuard.Security.Role.VGIPrincipalInformation.IdentityModuleName => IdentityInformation.ModuleName;

        Talmerex.VisualGuard.Security.Identity.VGIdentityInformation Talmerex.VisualGuard.Security.Role.VGIPrincipalInformation.Claims => IdentityInformation;

        /// <summary>The characters a new account's name may not hold.</summary>
        public static readonly char[] DefaultInvalidCharsForName = new char[] { '/', ':', '*', '?', '"', '<', '>', '|' };

        Talmerex.VisualGuard.Security.Role.VGRoleId[] Talmerex.VisualGuard.Security.Role.VGIPrincipalInformation.Roles
        {
            get { return OwnerOrDefault.GetRoleIds(this, false); }
            set { OwnerOrDefault.SetRoleIds(this, value, false); }
        }

        Talmerex.VisualGuard.Security.Role.VGRoleId[] Talmerex.VisualGuard.Security.Role.VGIPrincipalInformation.SpecialRoles
        {
            get { return OwnerOrDefault.GetRoleIds(this, true); }
            set { OwnerOrDefault.SetRoleIds(this, value, true); }
        }

        public override string ToString() => UserName;
    }
}
