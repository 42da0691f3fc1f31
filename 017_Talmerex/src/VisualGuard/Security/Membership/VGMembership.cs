/*
 * Forwards every account operation to the membership manager of whichever runtime
 * VGSecurityManager.Runtime returns at the time of the call, so callers need no runtime reference.
 * Only the two overloads with bodies add behaviour: one parses an id given as text, and the other
 * turns a refused creation into an exception.
 */
using System;
using System.Security.Principal;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The accounts of the current runtime's repository (shortcut for VGSecurityManager.Runtime.Membership).</summary>
    public static class VGMembership
    {
        /// <summary>
        /// Evaluated on every access and never cached, so a change of runtime takes effect on the
        /// next call.
        /// </summary>
        private static VGMembershipManager Current => VGSecurityManager.Runtime.Membership;

        public static bool RequiresUniqueEmail => Current.RequiresUniqueEmail;
        public static bool RequiresQuestionAndAnswer => Current.RequiresQuestionAndAnswer;
        public static bool EnablePasswordReset => Current.EnablePasswordReset;
        public static int MaxUsers => Current.MaxUsers;
        public static int Count => Current.Count;

        public static VGMembershipUser GetUser() => Current.GetUser();
        public static VGMembershipUser GetUser(string userName) => Current.GetUser(userName);
        public static VGMembershipUser GetUserById(Guid id) => Current.GetUserById(id);

        /// <summary>The user whose id is given as text (a Guid), or null when it is not one.</summary>
        public static VGMembershipUser GetUserById(string id)
        {
            Guid guid;
            // Unlike the manager's text overload, text that is not a Guid is not tried as a
            // Windows security identifier; null or malformed text simply yields null.
            return Guid.TryParse(id, out guid) ? Current.GetUserById(guid) : null;
        }
        public static VGMembershipUserCollection GetAllUsers() => Current.GetAllUsers();
        public static VGMembershipUserCollection FindUsersByEmail(string email) => Current.FindUsersByEmail(email);
        public static string GetUserNameByEmail(string email) => Current.GetUserNameByEmail(email);

        public static VGMembershipUser CreateUser(string userName, string password, string email, string passwordQuestion, string passwordAnswer, bool isApproved, string comment, ref VGMembershipCreateStatus status)
        {
            return Current.CreateUser(userName, password, email, passwordQuestion, passwordAnswer, isApproved, comment, ref status);
        }

        /// <summary>Creates an approved user; throws when the repository refuses it.</summary>
        public static VGMembershipUser CreateUser(string userName, string password, string email)
        {
            VGMembershipCreateStatus status = VGMembershipCreateStatus.Success;
            // No question or answer is passed, so a repository that requires them refuses this
            // overload with InvalidQuestion, and the check below turns that into an exception.
            VGMembershipUser user = Current.CreateUser(userName, password, email, null, null, true, null, ref status);
            if (status != VGMembershipCreateStatus.Success)
            {
                // The status name ends the message, for example "The user could not be created:
                // DuplicateUserName".
                throw new VGSecurityException("The user could not be created: " + status, null);
            }
            return user;
        }

        public static void UpdateUser(VGMembershipUser user) => Current.UpdateUser(user);
        /// <summary>
        /// Returns false for an unknown name; the manager throws
        /// VGIsMemberOfAnotherApplicationException when the account still holds a role of another
        /// application.
        /// </summary>
        public static bool DeleteUser(string userName) => Current.DeleteUser(userName);
        public static bool DeleteWindowsAccount(NTAccount account) => Current.DeleteWindowsAccount(account);
        public static bool ChangePassword(string userName, string oldPassword, string newPassword) => Current.ChangePassword(userName, oldPassword, newPassword);
    }
}
