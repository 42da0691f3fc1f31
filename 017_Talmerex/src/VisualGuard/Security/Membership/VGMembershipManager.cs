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

        /// <summary>The roles the account is a member of: those of membership manager applications (special) or the others.</summary>
        internal Talmerex.VisualGuard.Security.Role.VGRoleId[] GetRoleIds(VGMembershipUser user, bool special)
        {
            return Storage.Roles.Where(r => r.Members.Contains(user.Id) && r.IsMembershipManagerRole == special).Select(r => r.RoleId).ToArray();
        }

        /// <summary>Makes the account a member of exactly these roles (among the special or the other ones); UpdateUser writes it.</summary>
        internal void SetRoleIds(VGMembershipUser user, Talmerex.VisualGuard.Security.Role.VGRoleId[] roleIds, bool special)
        {
            System.Collections.Generic.HashSet<Guid> wanted = new System.Collections.Generic.HashSet<Guid>((roleIds ?? new Talmerex.VisualGuard.Security.Role.VGRoleId[0]).Select(r => r.RoleId));
            foreach (VGRole role in Storage.Roles.Where(r => r.IsMembershipManagerRole == special))
            {
                role.Members.Remove(user.Id);
                if (wanted.Contains(role.RepositoryId))
                {
                    role.Members.Add(user.Id);
                }
            }
        }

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

        /// <summary>The account with that name, or the Windows account with that security identifier.</summary>
        public VGMembershipUser GetUser(string userName) => Own(Storage.FindUser(userName) ?? Storage.Users.FirstOrDefault(u => u.Sid != null && u.Sid == userName));

        /// <summary>The Windows account declared for the directory account, or null.</summary>
        public VGMembershipUser GetUser(Talmerex.VisualGuard.Security.Domain.ActiveDirectory.VGIActiveDirectoryAccount account)
        {
            return Own(Storage.Users.FirstOrDefault(u => u.AuthenticationMode == VGAuthenticationMode.Windows && (u.Sid == account.SidValue || string.Equals(u.UserName, account.Name, StringComparison.OrdinalIgnoreCase))));
        }

        /// <summary>
        /// Declares a directory account as a Windows account of the repository (in the group, when one is
        /// given); it receives the default role of the current application, if that has one.
        /// </summary>
        public VGMembershipUser AddActiveDirectoryEntity(Talmerex.VisualGuard.Security.Domain.ActiveDirectory.VGIActiveDirectoryAccount account, VGGroup group, out VGMembershipCreateStatus status)
        {
            if (account == null || string.IsNullOrEmpty(account.Name))
            {
                status = VGMembershipCreateStatus.InvalidUserName;
                return null;
            }
            if (Storage.FindUser(account.Name) != null || GetUser(account) != null)
            {
                status = VGMembershipCreateStatus.DuplicateUserName;
                return null;
            }
            if (Storage.Users.Count >= MaxUsers)
            {
                status = VGMembershipCreateStatus.MaxUsersExceeded;
                return null;
            }
            VGMembershipUser user = new VGMembershipUser(account.Name) { AuthenticationMode = VGAuthenticationMode.Windows, Sid = account.SidValue };
            Storage.Users.Add(user);
            VGGroup stored = group == null ? null : Storage.Groups.FirstOrDefault(g => g.Id == group.Id);
            if (stored != null)
            {
                stored.Members.Add(user.Id);
            }
            VGApplication application = Storage.FindApplication(runtime.ApplicationId);
            VGRole defaultRole = application == null ? null : Storage.FindRole(application.DefaultRoleId);
            Storage.Save();
            status = VGMembershipCreateStatus.Success;
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.AccountChanged, "User created", user.UserName, Guid.Empty);
            if (defaultRole != null)
            {
                runtime.Roles.AddUserToRole(user, defaultRole);
            }
            return Own(user);
        }

        public VGMembershipUser GetUserById(Guid id) => Own(Storage.FindUser(id));

        /// <summary>The account with the id given as text; text that is no id is taken as a Windows account's SID.</summary>
        public VGMembershipUser GetUserById(string id)
        {
            Guid guid;
            if (Guid.TryParse(id, out guid))
            {
                return GetUserById(guid);
            }
            return Own(Storage.Users.FirstOrDefault(u => u.Sid != null && string.Equals(u.Sid, id, StringComparison.OrdinalIgnoreCase)));
        }

        public VGMembershipUserCollection GetAllUsers()
        {
            return new VGMembershipUserCollection(Storage.Users.OrderBy(u => u.UserName, StringComparer.OrdinalIgnoreCase).Select(Own));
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
            Storage.Save();
            status = VGMembershipCreateStatus.Success;
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.AccountChanged, "User created", user.UserName, Guid.Empty);
            if (defaultRole != null)
            {
                runtime.Roles.AddUserToRole(user, defaultRole);
            }
            return Own(user);
        }

        /// <summary>
        /// Creates an account with a password, its names and whether it must change its password at
        /// the next log on; it becomes a member of the group, when one is given (Guid.Empty: none).
        /// </summary>
        public VGMembershipUser CreateUser(string userName, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, string comment, string firstName, string lastName, bool mustChangePasswordAtNextLogon, Guid groupId, out VGMembershipCreateStatus status)
        {
            status = VGMembershipCreateStatus.Success;
            VGMembershipUser user = CreateUser(userName, password, email, passwordQuestion, passwordAnswer, isApproved, comment, ref status);
            if (user != null)
            {
                user.FirstName = firstName;
                user.LastName = lastName;
                user.MustChangePasswordAtNextLogon = mustChangePasswordAtNextLogon;
                AddToGroup(user, groupId);
                Storage.Save();
            }
            return user;
        }

        /// <summary>
        /// Creates an account with no password: it logs on with a code sent to its e-mail address or
        /// mobile number, so it needs at least one of them.
        /// </summary>
        public VGMembershipUser CreatePasswordLessAccount(string userName, string email, string mobileNumber, string firstName, string lastName, bool isApproved, bool isLockedOut, string comment, Guid groupId, out VGMembershipCreateStatus status)
        {
            userName = userName == null ? string.Empty : userName.Trim();
            status = CheckNewAccount(userName, email);
            if (status == VGMembershipCreateStatus.Success && string.IsNullOrEmpty(email) && string.IsNullOrEmpty(mobileNumber))
            {
                status = VGMembershipCreateStatus.InvalidEmail;
            }
            if (status != VGMembershipCreateStatus.Success)
            {
                return null;
            }
            VGMembershipUser user = new VGMembershipUser(userName)
            {
                Email = email,
                MobileNumber = mobileNumber,
                FirstName = firstName,
                LastName = lastName,
                IsApproved = isApproved,
                IsLockedOut = isLockedOut,
                Comment = comment
            };
            Storage.Users.Add(user);
            AddToGroup(user, groupId);
            Storage.Save();
            return Own(user);
        }

        /// <summary>
        /// Copies an account into a new repository account with its own name and password; it takes
        /// the comment of the original, and its groups and direct roles when asked.
        /// </summary>
        public VGMembershipUser DuplicateVGUser(VGMembershipUser original, string userName, string password, string email, string firstName, string lastName, string passwordQuestion, string passwordAnswer, bool mustChangePasswordAtNextLogon, VGDuplicateUserEventArgs e, out VGMembershipCreateStatus status)
        {
            VGMembershipUser user = CreateUser(userName, password, email, passwordQuestion, passwordAnswer, original.IsApproved, original.Comment, firstName, lastName, mustChangePasswordAtNextLogon, Guid.Empty, out status);
            if (user != null)
            {
                CopyMemberships(original, user, e);
            }
            return user;
        }

        /// <summary>Copies an account into a new Windows account of the repository, with its groups and direct roles when asked.</summary>
        public VGMembershipUser DuplicateWindowAccountUser(VGMembershipUser original, Talmerex.VisualGuard.Security.Domain.ActiveDirectory.VGIActiveDirectoryAccount account, VGDuplicateUserEventArgs e, out VGMembershipCreateStatus status)
        {
            VGMembershipUser user = AddActiveDirectoryEntity(account, null, out status);
            if (user != null)
            {
                user.Comment = original.Comment;
                CopyMemberships(original, user, e);
            }
            return user;
        }

        /// <summary>A database login as account: a file repository has no database logins (see VGRepositoryAccess.GetAllDBUsers).</summary>
        public VGMembershipUser DuplicateDBUser(VGMembershipUser original, Talmerex.VisualGuard.Security.Repository.VGDBUser dbUser, VGDuplicateUserEventArgs e, out VGMembershipCreateStatus status)
        {
            return AddDBUser(dbUser, null, out status);
        }

        public VGMembershipUser AddDBUser(Talmerex.VisualGuard.Security.Repository.VGDBUser dbUser, out VGMembershipCreateStatus status)
        {
            return AddDBUser(dbUser, null, out status);
        }

        /// <summary>
        /// Declares a login of the repository's database as an account; only a database repository
        /// has logins, so a file repository refuses it.
        /// </summary>
        public VGMembershipUser AddDBUser(Talmerex.VisualGuard.Security.Repository.VGDBUser dbUser, VGGroup group, out VGMembershipCreateStatus status)
        {
            status = dbUser == null || string.IsNullOrEmpty(dbUser.Name) ? VGMembershipCreateStatus.InvalidUserName : VGMembershipCreateStatus.ProviderError;
            return null;
        }

        public VGMembershipUser AddFederatedUser(VGAdfsServer server, string login, string password, out VGMembershipCreateStatus status)
        {
            return AddFederatedUser(server, login, password, null, out status);
        }

        /// <summary>
        /// Declares an account of an ADFS server after the server has authenticated it; the server
        /// cannot be reached from here, so the account is refused.
        /// </summary>
        public VGMembershipUser AddFederatedUser(VGAdfsServer server, string login, string password, VGGroup group, out VGMembershipCreateStatus status)
        {
            status = server == null || string.IsNullOrEmpty(login) ? VGMembershipCreateStatus.InvalidUserName : VGMembershipCreateStatus.ProviderError;
            return null;
        }

        /// <summary>
        /// Creates the account in a directory domain and declares it; the domain's directory cannot
        /// be reached from here, so the account is refused.
        /// </summary>
        public VGMembershipUser CreateActiveDirectoryUser(Talmerex.VisualGuard.Security.Domain.VGDomain domain, string userName, string password, string email, string comment, string firstName, string lastName, VGGroup group, out VGMembershipCreateStatus status)
        {
            status = string.IsNullOrEmpty(userName) ? VGMembershipCreateStatus.InvalidUserName : VGMembershipCreateStatus.ProviderError;
            return null;
        }

        /// <summary>
        /// Gives the account the right to manage the accounts of the application (kept with the
        /// application); an account the application already lists is left as it is.
        /// </summary>
        public void GrantMembershipPermission(VGMembershipUser user, VGApplication application)
        {
            VGApplication stored = application == null ? null : Storage.FindApplication(application.RepositoryId);
            if (user == null || stored == null)
            {
                throw new ArgumentNullException(user == null ? "user" : "application");
            }
            if (!stored.MembershipManagerIds.Contains(user.Id))
            {
                stored.MembershipManagerIds.Add(user.Id);
                Storage.Save();
            }
            if (!ReferenceEquals(stored, application))
            {
                application.MembershipManagerIds = new System.Collections.Generic.List<Guid>(stored.MembershipManagerIds);
            }
        }

        private VGMembershipCreateStatus CheckNewAccount(string userName, string email)
        {
            if (userName.Length == 0 || userName.IndexOfAny(VGMembershipUser.DefaultInvalidCharsForName) >= 0)
            {
                return VGMembershipCreateStatus.InvalidUserName;
            }
            if (Storage.FindUser(userName) != null)
            {
                return VGMembershipCreateStatus.DuplicateUserName;
            }
            if (Storage.Users.Count >= MaxUsers)
            {
                return VGMembershipCreateStatus.MaxUsersExceeded;
            }
            if (!string.IsNullOrEmpty(email) && !Regex.IsMatch(email, "\\S+@\\S+\\.\\S+"))
            {
                return VGMembershipCreateStatus.InvalidEmail;
            }
            if (RequiresUniqueEmail && !string.IsNullOrEmpty(email) && GetUserNameByEmail(email) != null)
            {
                return VGMembershipCreateStatus.DuplicateEmail;
            }
            return VGMembershipCreateStatus.Success;
        }

        private void AddToGroup(VGMembershipUser user, Guid groupId)
        {
            VGGroup group = groupId == Guid.Empty ? null : Storage.Groups.FirstOrDefault(g => g.Id == groupId);
            if (group != null && !group.Members.Contains(user.Id))
            {
                group.Members.Add(user.Id);
            }
        }

        private void CopyMemberships(VGMembershipUser original, VGMembershipUser user, VGDuplicateUserEventArgs e)
        {
            if (e != null && e.IsAssignIdenticalGroupsToUser)
            {
                foreach (VGGroup group in Storage.Groups.Where(g => g.Members.Contains(original.Id)))
                {
                    AddToGroup(user, group.Id);
                }
            }
            Storage.Save();
            if (e != null && e.IsGrantIdenticalRolesToUser)
            {
                runtime.Roles.AddUserToRoles(user, Storage.Roles.Where(r => r.Members.Contains(original.Id)).ToList());
            }
        }

        public VGMembershipUser CreateCustomUser(Talmerex.VisualGuard.Security.Identity.VGIdentityInformation claims, out VGMembershipCreateStatus status)
        {
            return CreateCustomUser(claims, null, out status);
        }

        /// <summary>
        /// Declares an account of an authentication module from the claims its editor filled (its
        /// name, e-mail and module); it has no password in the repository.
        /// </summary>
        public VGMembershipUser CreateCustomUser(Talmerex.VisualGuard.Security.Identity.VGIdentityInformation claims, VGGroup group, out VGMembershipCreateStatus status)
        {
            if (claims == null || !claims.IsSupportedUserName())
            {
                status = VGMembershipCreateStatus.InvalidUserName;
                return null;
            }
            string userName = claims.GetUserName().Trim();
            status = CheckNewAccount(userName, claims.GetEmail());
            if (status != VGMembershipCreateStatus.Success)
            {
                return null;
            }
            VGMembershipUser source = claims.User;
            VGMembershipUser user = new VGMembershipUser(userName)
            {
                AuthenticationMode = VGAuthenticationMode.Custom,
                ModuleName = claims.ModuleName,
                Email = claims.GetEmail(),
                FirstName = source.FirstName,
                LastName = source.LastName,
                MobileNumber = source.MobileNumber,
                Comment = source.Comment
            };
            Storage.Users.Add(user);
            AddToGroup(user, group == null ? Guid.Empty : group.Id);
            Storage.Save();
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
            user.LastModificationDate = DateTime.Now;
            Storage.Save();
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.AccountChanged, "User updated", user.UserName, Guid.Empty);
        }

        /// <summary>
        /// Deletes the account and its role memberships.
        /// </summary>
        /// <exception cref="VGIsMemberOfAnotherApplicationException">the account still holds a role of another application.</exception>
        /// <summary>Deletes the account (found by its id) as <see cref="DeleteUser(string)"/> does.</summary>
        public bool DeleteUser(VGMembershipUser user)
        {
            VGMembershipUser stored = Storage.FindUser(user.Id);
            return stored != null && DeleteUser(stored.UserName);
        }

        public bool DeleteUser(string userName)
        {
            VGMembershipUser user = Storage.FindUser(userName);
            if (user == null)
            {
                return false;
            }
            // An application's runtime leaves the accounts of other applications; the console's
            // (the administration) removes the account with all its memberships.
            VGRole foreign = runtime.ApplicationId == VGFileRepositoryStorage.ConsoleApplicationId ? null
                : Storage.Roles.FirstOrDefault(r => r.Members.Contains(user.Id) && !r.IsSharedRole && r.ApplicationId != runtime.ApplicationId);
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
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.AccountChanged, "User deleted", user.UserName, Guid.Empty);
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

        /// <summary>Changes the account's password, giving the reason when it is refused (no such account: a failure).</summary>
        public VGPasswordModificationState ChangePassword(VGMembershipUser user, string oldPassword, string newPassword, string confirmation)
        {
            if (user == null)
            {
                return new VGPasswordModificationState(VGPasswordModificationStatus.Failure);
            }
            return runtime.ChangePassword(user.UserName, oldPassword, newPassword, confirmation);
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
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.AccountChanged, "Password reset", stored.UserName, Guid.Empty);
            return password;
        }

        /// <summary>Sets a password without knowing the old one (administration).</summary>
        public void SetPassword(VGMembershipUser user, string password)
        {
            VGMembershipUser stored = Storage.FindUser(user.Id) ?? user;
            stored.SetPassword(password);
            Storage.Save();
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.AccountChanged, "Password set", stored.UserName, Guid.Empty);
        }

        public VGMembershipUserSupport MemberShipUserSupported => support ?? (support = new VGMembershipUserSupport(this));

        private VGMembershipUserSupport support;

        /// <summary>Number of accounts (of one authentication module when a name is given: none here).</summary>
        public int GetPrincipalCount() => Storage.Users.Count;

        public int GetPrincipalCount(string moduleName) => 0;

        public VGMembershipUser GetUserByEmail(string email)
        {
            string name = GetUserNameByEmail(email);
            return name == null ? null : GetUser(name);
        }

        /// <summary>Every authentication mode some account uses.</summary>
        public VGAuthenticationMode GetAllAuthenticationModeUsed()
        {
            VGAuthenticationMode modes = VGAuthenticationMode.None;
            foreach (VGMembershipUser user in Storage.Users)
            {
                modes |= user.AuthenticationMode;
            }
            return modes;
        }

        /// <summary>Locks the account; false when it is not stored in the repository.</summary>
        public bool LockUser(VGMembershipUser user) => ChangeStored(user, u => { u.IsLockedOut = true; u.LastLockoutDate = DateTime.Now; }, "User locked", u => u.IsLockedOut);

        public bool UnlockUser(VGMembershipUser user)
        {
            VGMembershipUser stored = Storage.FindUser(user.Id) ?? user;
            if (stored.IsLockedOut || stored.FailedPasswordAttemptCount != 0)
            {
                Change(user, u => { u.IsLockedOut = false; u.FailedPasswordAttemptCount = 0; }, "User unlocked");
            }
            return true;
        }

        /// <summary>Approves the account; false when it is not stored in the repository.</summary>
        public bool ApproveUser(VGMembershipUser user) => ChangeStored(user, u => u.IsApproved = true, "User approved", u => u.IsApproved);

        /// <summary>Withdraws the account's approval; false when it is not stored in the repository.</summary>
        public bool DisapproveUser(VGMembershipUser user) => ChangeStored(user, u => u.IsApproved = false, "User unapproved", u => !u.IsApproved);

        /// <summary>
        /// Sets a new password without the old one; the user must change it at the next log on. A
        /// locked account or a password against the policy is refused.
        /// </summary>
        public VGPasswordModificationStatus ForcePassword(VGMembershipUser user, string password)
        {
            VGMembershipUser stored = Storage.FindUser(user.Id) ?? user;
            if (stored.IsLockedOut)
            {
                return VGPasswordModificationStatus.accountIsLocked;
            }
            if (!runtime.ValidatePassword(user.UserName, password))
            {
                return VGPasswordModificationStatus.PasswordIsNotValid;
            }
            Change(user, u => { u.SetPassword(password); u.MustChangePasswordAtNextLogon = true; }, "Password set");
            return VGPasswordModificationStatus.PasswordChanged;
        }

        public VGMembershipUserCollection FindUsersByState(VGMemberShipUserState state)
        {
            int total;
            return FindUsersByState(state, 0, int.MaxValue, Common.VGPrincipalSortByColumnType.Name, Common.VGSortOrderType.Ascending, out total);
        }

        public VGMembershipUserCollection FindUsersByState(VGMemberShipUserState state, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            Func<VGMembershipUser, bool> test;
            switch (state)
            {
                case VGMemberShipUserState.Approved: test = u => u.IsApproved; break;
                case VGMemberShipUserState.Pending: test = u => !u.IsApproved; break;
                case VGMemberShipUserState.IsLocked: test = u => u.IsLockedOut; break;
                default: test = u => !u.IsLockedOut; break;
            }
            return Find(test, pageIndex, pageSize, sortBy, sortOrder, out totalRecords);
        }

        public VGMembershipUserCollection FindUsersByAuthenticationMode(VGAuthenticationMode mode)
        {
            int total;
            return FindUsersByAuthenticationMode(mode, 0, int.MaxValue, Common.VGPrincipalSortByColumnType.Name, Common.VGSortOrderType.Ascending, out total);
        }

        public VGMembershipUserCollection FindUsersByAuthenticationMode(VGAuthenticationMode mode, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            return Find(u => (u.AuthenticationMode & mode) != 0, pageIndex, pageSize, sortBy, sortOrder, out totalRecords);
        }

        /// <summary>The user-defined (custom) accounts checked by the identity module of that name.</summary>
        public VGMembershipUserCollection FindUsersByAuthenticationMode(string moduleName, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, ref int totalRecords)
        {
            return Find(u => (u.AuthenticationMode & VGAuthenticationMode.UserDefinedAuthentication) != 0 && string.Equals(u.ModuleName, moduleName, StringComparison.OrdinalIgnoreCase), pageIndex, pageSize, sortBy, sortOrder, out totalRecords);
        }

        /// <summary>Accounts whose name contains the text (% and * are wildcards for any text).</summary>
        public VGMembershipUserCollection FindUsersByName(string text)
        {
            int total;
            return FindUsersByName(text, 0, int.MaxValue, Common.VGPrincipalSortByColumnType.Name, Common.VGSortOrderType.Ascending, out total);
        }

        public VGMembershipUserCollection FindUsersByName(string text, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            return Find(u => Matches(u.UserName, text), pageIndex, pageSize, sortBy, sortOrder, out totalRecords);
        }

        public VGMembershipUserCollection FindUsersByFirstName(string text)
        {
            int total;
            return FindUsersByFirstName(text, 0, int.MaxValue, Common.VGPrincipalSortByColumnType.Name, Common.VGSortOrderType.Ascending, out total);
        }

        public VGMembershipUserCollection FindUsersByFirstName(string text, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            return Find(u => Matches(u.FirstName, text), pageIndex, pageSize, sortBy, sortOrder, out totalRecords);
        }

        public VGMembershipUserCollection FindUsersByLastName(string text)
        {
            int total;
            return FindUsersByLastName(text, 0, int.MaxValue, Common.VGPrincipalSortByColumnType.Name, Common.VGSortOrderType.Ascending, out total);
        }

        public VGMembershipUserCollection FindUsersByLastName(string text, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            return Find(u => Matches(u.LastName, text), pageIndex, pageSize, sortBy, sortOrder, out totalRecords);
        }

        public VGMembershipUserCollection GetAllUsers(int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            return Find(u => true, pageIndex, pageSize, sortBy, sortOrder, out totalRecords);
        }

        /// <summary>The accounts whose value of the profile attribute is the given one.</summary>
        public VGMembershipUserCollection FindUsersByProfileAttributeValue(VGProfileAttribute attribute, object value)
        {
            int total;
            return FindUsersByProfileAttributeValue(attribute, value, 0, int.MaxValue, Common.VGPrincipalSortByColumnType.Name, Common.VGSortOrderType.Ascending, out total);
        }

        public VGMembershipUserCollection FindUsersByProfileAttributeValue(VGProfileAttribute attribute, object value, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            return Find(u => VGProfileValues.Matches(u.ProfileValues, attribute.Id, value), pageIndex, pageSize, sortBy, sortOrder, out totalRecords);
        }

        /// <summary>The accounts that have not logged on since the date.</summary>
        public VGMembershipUserCollection FindInactiveUsersByLastActivityDate(DateTime since, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            return Find(u => u.LastLoginDate < since, pageIndex, pageSize, sortBy, sortOrder, out totalRecords);
        }

        /// <summary>The accounts that have not logged on since the date; excludeNewUsers leaves out those that never logged on.</summary>
        public VGMembershipUserCollection FindInactiveUsersByLastActivityDate(DateTime since, bool excludeNewUsers, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            return Find(u => u.LastLoginDate < since && (!excludeNewUsers || u.LastLoginDate != default(DateTime)), pageIndex, pageSize, sortBy, sortOrder, out totalRecords);
        }

        /// <summary>One page of the accounts whose e-mail address contains the text.</summary>
        public VGMembershipUserCollection FindUsersByEmail(string email, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            return Find(u => Matches(u.Email, email) && !string.IsNullOrEmpty(u.Email), pageIndex, pageSize, sortBy, sortOrder, out totalRecords);
        }

        /// <summary>One page of the accounts whose value of the attribute lies between the bounds.</summary>
        public VGMembershipUserCollection FindUsersByProfileAttributeValue(Guid attributeId, DateTime from, DateTime to, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            return Find(u => VGProfileValues.InRange(u.ProfileValues, attributeId, from, to), pageIndex, pageSize, sortBy, sortOrder, out totalRecords);
        }

        public VGMembershipUserCollection FindUsersByProfileAttributeValue(Guid attributeId, double from, double to, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            return Find(u => VGProfileValues.InRange(u.ProfileValues, attributeId, from, to), pageIndex, pageSize, sortBy, sortOrder, out totalRecords);
        }

        internal static bool Matches(string value, string pattern)
        {
            string text = (pattern ?? string.Empty).Replace("%", "*");
            string[] parts = text.Split(new[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
            {
                return true;
            }
            int position = 0;
            foreach (string part in parts)
            {
                int index = (value ?? string.Empty).IndexOf(part, position, StringComparison.OrdinalIgnoreCase);
                if (index < 0)
                {
                    return false;
                }
                position = index + part.Length;
            }
            return true;
        }

        private VGMembershipUserCollection Find(Func<VGMembershipUser, bool> test, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            Func<VGMembershipUser, object> key;
            switch (sortBy)
            {
                case Common.VGPrincipalSortByColumnType.Id: key = u => u.Id; break;
                case Common.VGPrincipalSortByColumnType.FirstName: key = u => u.FirstName ?? string.Empty; break;
                case Common.VGPrincipalSortByColumnType.LastName: key = u => u.LastName ?? string.Empty; break;
                case Common.VGPrincipalSortByColumnType.Email: key = u => u.Email ?? string.Empty; break;
                case Common.VGPrincipalSortByColumnType.CreationDate: key = u => u.CreationDate; break;
                case Common.VGPrincipalSortByColumnType.LastModificationDate: key = u => u.LastModificationDate; break;
                case Common.VGPrincipalSortByColumnType.IsApproved: key = u => u.IsApproved; break;
                case Common.VGPrincipalSortByColumnType.IsLockedOut: key = u => u.IsLockedOut; break;
                case Common.VGPrincipalSortByColumnType.AuthenticationMode: key = u => u.AuthenticationMode; break;
                default: key = u => (u.UserName ?? string.Empty).ToLowerInvariant(); break;
            }
            return new VGMembershipUserCollection(Common.VGPaging.Page(Storage.Users.Where(test), key, sortOrder, pageIndex, pageSize, out totalRecords).Select(Own));
        }

        /// <summary>Changes a stored account, unless it is already as the change would leave it (nothing is then saved or logged).</summary>
        private bool ChangeStored(VGMembershipUser user, Action<VGMembershipUser> change, string title, Func<VGMembershipUser, bool> unchanged)
        {
            VGMembershipUser stored = user == null ? null : Storage.FindUser(user.Id);
            if (stored == null)
            {
                return false;
            }
            if (!unchanged(stored))
            {
                Change(user, change, title);
            }
            return true;
        }

        /// <summary>Changes the account (and the stored one), saves and logs the change under the title.</summary>
        private void Change(VGMembershipUser user, Action<VGMembershipUser> change, string title)
        {
            VGMembershipUser stored = Storage.FindUser(user.Id) ?? user;
            change(stored);
            if (!ReferenceEquals(stored, user))
            {
                change(user);
            }
            stored.LastModificationDate = DateTime.Now;
            Storage.Save();
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.AccountChanged, title, stored.UserName, Guid.Empty);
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
