using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text.RegularExpressions;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The accounts of the runtime's repository (VGSecurityRuntime.Membership).</summary>
    public class VGMembershipManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGMembershipManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        public bool RequiresUniqueEmail => Storage.Header.PasswordPolicy.RequiresUniqueEmail;
        public bool RequiresQuestionAndAnswer => Storage.Header.PasswordPolicy.RequiresQuestionAndAnswer;
        public bool EnablePasswordReset => Storage.Header.PasswordPolicy.EnablePasswordReset;
        public int MaxUsers => Storage.Header.MaxUsers;
        public int Count => Storage.Users.Count;

        /// <summary>The account of the current principal, or null when nobody is logged on.</summary>
        public VGMembershipUser GetUser()
        {
            return runtime.Principal == null ? null : GetUser(runtime.Principal.Identity.Name);
        }

        public VGMembershipUser GetUser(string userName) => Own(Storage.FindUser(userName));

        public VGMembershipUser GetUserById(Guid id) => Own(Storage.FindUser(id));

        public VGMembershipUserCollection GetAllUsers()
        {
            VGMembershipUserCollection users = new VGMembershipUserCollection();
            foreach (VGMembershipUser user in Storage.Users.OrderBy(u => u.UserName, StringComparer.OrdinalIgnoreCase))
            {
                users.Add(Own(user));
            }
            return users;
        }

        /// <summary>The accounts whose e-mail address contains the text (case-insensitive).</summary>
        public VGMembershipUserCollection FindUsersByEmail(string email)
        {
            VGMembershipUserCollection users = new VGMembershipUserCollection();
            foreach (VGMembershipUser user in Storage.Users.Where(u => u.Email != null && u.Email.IndexOf(email, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                users.Add(Own(user));
            }
            return users;
        }

        /// <summary>The name of the account with this e-mail address, or null.</summary>
        public string GetUserNameByEmail(string email)
        {
            VGMembershipUser user = Storage.Users.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));
            return user == null ? null : user.UserName;
        }

        /// <summary>
        /// Creates an account with a hashed password; it receives the default role of the current
        /// application, if that has one.
        /// </summary>
        public VGMembershipUser CreateUser(string userName, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, string comment, ref VGMembershipCreateStatus status)
        {
            userName = userName == null ? string.Empty : userName.Trim();
            if (userName.Length == 0)
            {
                status = VGMembershipCreateStatus.InvalidUserName;
                return null;
            }
            if (Storage.FindUser(userName) != null)
            {
                status = VGMembershipCreateStatus.DuplicateUserName;
                return null;
            }
            if (Storage.Users.Count >= MaxUsers)
            {
                status = VGMembershipCreateStatus.MaxUsersExceeded;
                return null;
            }
            if (!string.IsNullOrEmpty(email) && !Regex.IsMatch(email, "\\S+@\\S+\\.\\S+"))
            {
                status = VGMembershipCreateStatus.InvalidEmail;
                return null;
            }
            if (RequiresUniqueEmail && (string.IsNullOrEmpty(email) || GetUserNameByEmail(email) != null))
            {
                status = string.IsNullOrEmpty(email) ? VGMembershipCreateStatus.InvalidEmail : VGMembershipCreateStatus.DuplicateEmail;
                return null;
            }
            if (RequiresQuestionAndAnswer && string.IsNullOrEmpty(passwordQuestion))
            {
                status = VGMembershipCreateStatus.InvalidQuestion;
                return null;
            }
            if (RequiresQuestionAndAnswer && string.IsNullOrEmpty(passwordAnswer))
            {
                status = VGMembershipCreateStatus.InvalidAnswer;
                return null;
            }
            if (!runtime.ValidatePassword(userName, password))
            {
                status = VGMembershipCreateStatus.InvalidPassword;
                return null;
            }

            VGMembershipUser user = new VGMembershipUser(userName)
            {
                Email = email,
                PasswordQuestion = passwordQuestion,
                IsApproved = isApproved,
                Comment = comment
            };
            user.SetPassword(password);
            user.SetPasswordAnswer(passwordAnswer);
            Storage.Users.Add(user);

            VGApplication application = Storage.FindApplication(runtime.ApplicationId);
            VGRole defaultRole = application == null ? null : Storage.FindRole(application.DefaultRoleId);
            if (defaultRole != null)
            {
                defaultRole.Members.Add(user.Id);
            }
            Storage.Save();
            status = VGMembershipCreateStatus.Success;
            return Own(user);
        }

        /// <summary>Writes the account's changes to the repository.</summary>
        public void UpdateUser(VGMembershipUser user)
        {
            VGMembershipUser stored = Storage.FindUser(user.Id);
            if (stored == null)
            {
                throw new ArgumentException("the user '" + user.UserName + "' is not in the repository", "user");
            }
            if (!ReferenceEquals(stored, user))
            {
                Storage.Users[Storage.Users.IndexOf(stored)] = user;
            }
            Storage.Save();
        }

        /// <summary>
        /// Deletes the account and its role memberships.
        /// </summary>
        /// <exception cref="VGIsMemberOfAnotherApplicationException">the account still holds a role of another application.</exception>
        public bool DeleteUser(string userName)
        {
            VGMembershipUser user = Storage.FindUser(userName);
            if (user == null)
            {
                return false;
            }
            VGRole foreign = Storage.Roles.FirstOrDefault(r => r.Members.Contains(user.Id) && !r.IsSharedRole && r.ApplicationId != runtime.ApplicationId);
            if (foreign != null)
            {
                VGApplication application = Storage.FindApplication(foreign.ApplicationId);
                throw new VGIsMemberOfAnotherApplicationException("the user '" + user.UserName + "' is a member of the role '" + foreign.Name + "' of the application '" + (application == null ? foreign.ApplicationId.ToString() : application.Name) + "'");
            }
            Storage.Users.Remove(user);
            foreach (VGRole role in Storage.Roles)
            {
                role.Members.Remove(user.Id);
            }
            foreach (VGGroup group in Storage.Groups)
            {
                group.Members.Remove(user.Id);
            }
            Storage.Save();
            return true;
        }

        /// <summary>Deletes the Windows account declared in the repository.</summary>
        public bool DeleteWindowsAccount(NTAccount account)
        {
            VGMembershipUser user = Storage.FindUser(account.Value);
            if (user == null || user.AuthenticationMode != VGAuthenticationMode.Windows)
            {
                return false;
            }
            return DeleteUser(user.UserName);
        }

        /// <summary>Changes the password when the old one matches and the new one passes validation.</summary>
        public bool ChangePassword(string userName, string oldPassword, string newPassword)
        {
            return !runtime.ChangePassword(userName, oldPassword, newPassword, newPassword).IsFailed;
        }

        /// <summary>Gives the account a new random password and returns it.</summary>
        public string ResetPassword(VGMembershipUser user)
        {
            if (!EnablePasswordReset)
            {
                throw new NotSupportedException("password reset is not enabled in the repository");
            }
            VGMembershipUser stored = Storage.FindUser(user.Id) ?? user;
            byte[] bytes = new byte[9];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            string password = Convert.ToBase64String(bytes).Replace('+', 'x').Replace('/', 'y');
            stored.SetPassword(password);
            stored.MustChangePasswordAtNextLogon = true;
            Storage.Save();
            return password;
        }

        /// <summary>Sets a password without knowing the old one (administration).</summary>
        public void SetPassword(VGMembershipUser user, string password)
        {
            VGMembershipUser stored = Storage.FindUser(user.Id) ?? user;
            stored.SetPassword(password);
            Storage.Save();
        }

        private VGMembershipUser Own(VGMembershipUser user)
        {
            if (user != null)
            {
                user.Owner = this;
            }
            return user;
        }
    }
}
