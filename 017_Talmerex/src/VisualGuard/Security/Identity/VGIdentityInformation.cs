using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Identity
{
    /// <summary>
    /// What the identity module of an account tells of it: the module's name ("VGWindows" for Windows
    /// accounts, "VGVisualGuard" for the repository's own, else the custom module), the e-mail address
    /// and, for Windows accounts, whether the account is a person or a group.
    /// </summary>
    public class VGIdentityInformation
    {
        public const string WindowsModuleName = "VGWindows";
        public const string VisualGuardModuleName = "VGVisualGuard";

        private readonly VGMembershipUser user;

        public VGIdentityInformation(VGMembershipUser user)
        {
            this.user = user;
        }

        public string ModuleName
        {
            get
            {
                if (!string.IsNullOrEmpty(user.ModuleName))
                {
                    return user.ModuleName;
                }
                return user.AuthenticationMode == VGAuthenticationMode.Windows ? WindowsModuleName : VisualGuardModuleName;
            }
        }

        /// <summary>The repository keeps an e-mail address for every account.</summary>
        public bool IsSupportedEmail() => true;

        public string GetEmail() => user.Email;

        public string GetMobileNumber() => user.MobileNumber;

        public bool IsSupportedUserName() => !string.IsNullOrEmpty(user.UserName);

        public string GetUserName() => user.UserName;

        /// <summary>The account the claims describe (for a new account: not yet in the repository).</summary>
        internal VGMembershipUser User => user;

        /// <summary>Only Windows accounts tell whether they are a person or a group.</summary>
        public bool IsSupportedIdentityAccountType() => ModuleName == WindowsModuleName;

        /// <summary>The repository's Windows accounts are persons (groups of the directory are not kept as accounts).</summary>
        public IdentityInformationOptions.VGIdentityAccountType GetIdentityAccountType() => IdentityInformationOptions.VGIdentityAccountType.User;
    }
}
