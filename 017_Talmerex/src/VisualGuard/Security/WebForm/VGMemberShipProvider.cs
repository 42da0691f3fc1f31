/*
 * Adapts the membership calls of ASP.NET to the account API of the repository of the current
 * runtime. Each member reads VGSecurityManager.Runtime when it is called and keeps no account
 * state of its own. ToMembershipUser turns repository accounts into MembershipUser objects stamped
 * with this provider's Name, and the private Page helper cuts the lists that the repository
 * returns whole. The password settings are read from the runtime's policy on each access.
 * Passwords are checked, changed or reset here, but GetPassword never hands one back.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.WebForm
{
    /// <summary>
    /// ASP.NET membership provider over the accounts of the current runtime's repository
    /// (VGSecurityManager.Runtime): what the log-in, create-user, change-password and
    /// password-recovery controls call. The password rules are the repository's.
    /// </summary>
    public class VGMemberShipProvider : MembershipProvider
    {
        private string applicationName;

        public override string ApplicationName
        {
            get { return applicationName; }
            set { applicationName = value; }
        }

        public override void Initialize(string name, NameValueCollection config)
        {
            if (config == null)
            {
                config = new NameValueCollection();
            }
            if (string.IsNullOrEmpty(name))
            {
                name = "VGMemberShipProvider";
            }
            // applicationName comes from the config's applicationName attribute (null when it is
            // absent) and is taken out of the collection before it reaches base.Initialize; a null
            // or empty provider name becomes "VGMemberShipProvider".
            applicationName = config["applicationName"];
            config.Remove("applicationName");
            base.Initialize(name, config);
        }

        /// <summary>
        /// Resolved on each use rather than stored, so the provider follows whichever runtime
        /// VGSecurityManager.Runtime gives at that moment, and so does Policy below.
        /// </summary>
        private static VGSecurityRuntime Runtime => VGSecurityManager.Runtime;

        private static Authentication.VGPasswordPolicy Policy => Runtime.PasswordPolicy;

        /// <summary>
        /// False goes with the Hashed format below: GetPassword throws instead of returning a
        /// stored password.
        /// </summary>
        public override bool EnablePasswordRetrieval => false;
        public override bool EnablePasswordReset => Policy.EnablePasswordReset;
        public override bool RequiresQuestionAndAnswer => Policy.RequiresQuestionAndAnswer;
        public override bool RequiresUniqueEmail => Policy.RequiresUniqueEmail;
        public override int MaxInvalidPasswordAttempts => Policy.ConsecutiveBadLoginsAllowed;
        public override int PasswordAttemptWindow => Policy.PasswordAttemptWindow;
        public override MembershipPasswordFormat PasswordFormat => MembershipPasswordFormat.Hashed;
        public override int MinRequiredPasswordLength => Policy.MinRequiredPasswordLength;
        public override int MinRequiredNonAlphanumericCharacters => Policy.MinRequiredNonAlphanumericCharacters;
        public override string PasswordStrengthRegularExpression => Policy.PasswordStrengthRegularExpression;

        private MembershipUser ToMembershipUser(VGMembershipUser user)
        {
            if (user == null)
            {
                return null;
            }
            // The repository account's Id becomes the provider user key, and LastLoginDate is
            // passed twice, as both the last log-in date and the last activity date.
            return new MembershipUser(Name, user.UserName, user.Id, user.Email, user.PasswordQuestion, user.Comment, user.IsApproved, user.IsLockedOut,
                user.CreationDate, user.LastLoginDate, user.LastLoginDate, user.LastPasswordChangedDate, user.LastLockoutDate);
        }

        private MembershipUserCollection ToCollection(VGMembershipUserCollection users)
        {
            MembershipUserCollection collection = new MembershipUserCollection();
            foreach (VGMembershipUser user in users)
            {
                collection.Add(ToMembershipUser(user));
            }
            return collection;
        }

        /// <summary>Creates an account of the repository; the status tells why one is refused.</summary>
        public override MembershipUser CreateUser(string username, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, object providerUserKey, out MembershipCreateStatus status)
        {
            VGMembershipCreateStatus created = VGMembershipCreateStatus.Success;
            VGMembershipUser user = Runtime.Membership.CreateUser(username, password, email, passwordQuestion, passwordAnswer, isApproved, null, ref created);
            if (created != VGMembershipCreateStatus.Success)
            {
                // The repository reports its outcome through the ref status, and its name is
                // looked up in MembershipCreateStatus. A value whose name also exists there maps
                // across unchanged, and a name that enum lacks becomes ProviderError. No user is
                // returned in either case.
                if (!Enum.TryParse(created.ToString(), out status))
                {
                    status = MembershipCreateStatus.ProviderError;
                }
                return null;
            }
            status = MembershipCreateStatus.Success;
            return ToMembershipUser(user);
        }

        /// <summary>Checks the user's password as a log-on does (a wrong one counts towards locking the account).</summary>
        public override bool ValidateUser(string username, string password)
        {
            // Only IsFailed of the returned authentication state decides the result; the rest of
            // the state is dropped.
            return !Runtime.Authenticate(username, password).IsFailed;
        }

        public override bool ChangePassword(string username, string oldPassword, string newPassword)
        {
            return Runtime.Membership.ChangePassword(username, oldPassword, newPassword);
        }

        public override bool ChangePasswordQuestionAndAnswer(string username, string password, string newPasswordQuestion, string newPasswordAnswer)
        {
            VGMembershipUser user = Runtime.Membership.GetUser(username);
            // The checks stop at the first failure. An unknown user returns false before any
            // password check, and a wrong password returns false before the question and answer
            // are touched.
            if (user == null || !ValidateUser(username, password) || !user.ChangePasswordQuestionAndAnswer(newPasswordQuestion, newPasswordAnswer))
            {
                return false;
            }
            // The change made on the account object is then written back to the repository.
            Runtime.Membership.UpdateUser(user);
            return true;
        }

        public override string GetPassword(string username, string answer)
        {
            throw new NotSupportedException("passwords are kept as hashes and cannot be retrieved");
        }

        public override string ResetPassword(string username, string answer)
        {
            VGMembershipUser user = Runtime.Membership.GetUser(username);
            if (user == null)
            {
                // An unknown name throws MembershipPasswordException instead of returning null.
                // Otherwise the repository's result is handed back as the new password text, as
                // the MembershipProvider contract expects.
                throw new MembershipPasswordException("the user '" + username + "' does not exist");
            }
            return Runtime.Membership.ResetPassword(user);
        }

        public override void UpdateUser(MembershipUser user)
        {
            // Only the e-mail, the comment and the approval flag are copied onto the stored
            // account; other MembershipUser values, such as the lock-out state or the dates, are
            // not written.
            VGMembershipUser stored = Runtime.Membership.GetUser(user.UserName);
            stored.Email = user.Email;
            stored.Comment = user.Comment;
            stored.IsApproved = user.IsApproved;
            Runtime.Membership.UpdateUser(stored);
        }

        public override bool UnlockUser(string userName)
        {
            VGMembershipUser user = Runtime.Membership.GetUser(userName);
            // An unknown user gives false without calling the repository's unlock.
            return user != null && Runtime.Membership.UnlockUser(user);
        }

        public override MembershipUser GetUser(object providerUserKey, bool userIsOnline)
        {
            // A Guid key uses the Guid lookup; any other key, such as the Id in string form, goes
            // through Convert.ToString to the string lookup.
            return ToMembershipUser(providerUserKey is Guid ? Runtime.Membership.GetUserById((Guid)providerUserKey) : Runtime.Membership.GetUserById(Convert.ToString(providerUserKey)));
        }

        public override MembershipUser GetUser(string username, bool userIsOnline)
        {
            return ToMembershipUser(Runtime.Membership.GetUser(username));
        }

        public override string GetUserNameByEmail(string email)
        {
            return Runtime.Membership.GetUserNameByEmail(email);
        }

        public override bool DeleteUser(string username, bool deleteAllRelatedData)
        {
            return Runtime.Membership.DeleteUser(username);
        }

        public override MembershipUserCollection GetAllUsers(int pageIndex, int pageSize, out int totalRecords)
        {
            VGMembershipUserCollection users = Runtime.Membership.GetAllUsers();
            // totalRecords counts every account before paging, so a pager can show the full count
            // while only one page is converted.
            totalRecords = users.Count;
            return ToCollection(Page(users, pageIndex, pageSize));
        }

        public override int GetNumberOfUsersOnline()
        {
            throw new NotSupportedException("the repository does not record who is online");
        }

        public override MembershipUserCollection FindUsersByName(string usernameToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            VGMembershipUserCollection users = Runtime.Membership.FindUsersByName(usernameToMatch);
            totalRecords = users.Count;
            return ToCollection(Page(users, pageIndex, pageSize));
        }

        public override MembershipUserCollection FindUsersByEmail(string emailToMatch, int pageIndex, int pageSize, out int totalRecords)
        {
            VGMembershipUserCollection users = Runtime.Membership.FindUsersByEmail(emailToMatch);
            totalRecords = users.Count;
            return ToCollection(Page(users, pageIndex, pageSize));
        }

        /// <summary>
        /// Skips pageIndex × pageSize accounts and takes the next pageSize. For example, pageIndex
        /// 2 and pageSize 10 over 25 accounts give accounts 20 to 24 (zero-based), and pageIndex 3
        /// gives an empty page. The result is a new collection; the input is left as it was.
        /// </summary>
        private static VGMembershipUserCollection Page(VGMembershipUserCollection users, int pageIndex, int pageSize)
        {
            VGMembershipUserCollection page = new VGMembershipUserCollection();
            foreach (VGMembershipUser user in users.Cast<VGMembershipUser>().Skip(pageIndex * pageSize).Take(pageSize))
            {
                page.Add(user);
            }
            return page;
        }
    }
}
