using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// What the repository can do to an account (VGSecurityRuntime.Membership.MemberShipUserSupported):
    /// an account whose password the repository keeps has every field; a Windows, federated or module
    /// account has its identity from elsewhere, so its name and password are not edited here.
    /// </summary>
    public class VGMembershipUserSupport
    {
        private readonly VGMembershipManager membership;

        public VGMembershipUserSupport()
        {
        }

        internal VGMembershipUserSupport(VGMembershipManager membership)
        {
            this.membership = membership;
        }

        private static bool IsRepositoryAccount(VGMembershipUser user) => user != null && (user.AuthenticationMode & VGAuthenticationMode.VisualGuard) != 0;

        /// <summary>Repository accounts and Windows accounts can be approved or not.</summary>
        public bool SupportedApproval(VGMembershipUser user) => user != null;
        /// <summary>Only accounts with a password kept in the repository can be locked.</summary>
        public bool SupportedLock(VGMembershipUser user) => IsRepositoryAccount(user);

        public bool SupportedUserNameRead(VGMembershipUser user) => user != null;
        public bool SupportedTitleRead(VGMembershipUser user) => user != null;
        public bool SupportedTitle(VGMembershipUser user) => user != null;
        public bool SupportedFirstNameRead(VGMembershipUser user) => user != null;
        public bool SupportedFirstName(VGMembershipUser user) => user != null;
        public bool SupportedLastNameRead(VGMembershipUser user) => user != null;
        public bool SupportedLastName(VGMembershipUser user) => user != null;
        public bool SupportedEmailRead(VGMembershipUser user) => user != null;
        public bool SupportedEmail(VGMembershipUser user) => user != null;
        public bool SupportedMobileNumber(VGMembershipUser user) => user != null;
        public bool SupportedCommentInformationRead(VGMembershipUser user) => user != null;
        public bool SupportedCommentInformation(VGMembershipUser user) => user != null;
        public bool SupportedActivityDate(VGMembershipUser user) => user != null;

        /// <summary>A password can be forced only on an account whose password the repository keeps.</summary>
        public bool SupportedForcePassword(VGMembershipUser user) => IsRepositoryAccount(user);
        public bool SupportedMustChangePasswordNextLogon(VGMembershipUser user) => IsRepositoryAccount(user);
        public bool SupportedPasswordAnswerAndQuestion(VGMembershipUser user) => IsRepositoryAccount(user);

        /// <summary>Second factors are asked from accounts the repository authenticates itself (not Windows or federated ones).</summary>
        public bool SupportedMFA(VGMembershipUser user) => IsRepositoryAccount(user);
        public bool SupportedMicrosoftAuthenticator(VGMembershipUser user) => SupportedMFA(user);

        public int GetUserNameMaxLength(VGMembershipUser user) => 256;
        public int GetTitleMaxlength(VGMembershipUser user) => 50;
        public int GetFirstNameMaxlength(VGMembershipUser user) => 256;
        public int GetLastNameMaxlength(VGMembershipUser user) => 256;
        public int GetCommentMaxlength(VGMembershipUser user) => 3000;
        public int GetPasswordQuestionMaxLength(VGMembershipUser user) => 256;
        public int GetPasswordAnswerMaxLength(VGMembershipUser user) => 128;

        public bool IsTitleRequired(VGMembershipUser user) => false;
        public bool IsFirstNameRequired(VGMembershipUser user) => false;
        public bool IsLastNameRequired(VGMembershipUser user) => false;
        public bool IsCommentRequired(VGMembershipUser user) => false;
        public bool IsRequiredMobileNumber(VGMembershipUser user) => false;

        /// <summary>An e-mail address is required when the repository wants every address unique.</summary>
        public bool IsRequiredEmailAddress(VGMembershipUser user) => membership != null && membership.RequiresUniqueEmail;

        /// <summary>
        /// Marks which profile attributes an account of the authentication module may set: those
        /// the module fills are read only; a file repository maps no attribute to a module.
        /// </summary>
        public void SupportedSetProfileAttributeValue(string moduleName, List<VGProfileAttribute> attributes)
        {
        }
    }
}
