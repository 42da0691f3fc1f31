/*
 * Thin static wrappers over the VisualGuard membership and role runtime for listing, updating,
 * creating and deleting users and for changing passwords. Update and create turn any exception
 * into false. Delete and password change return the runtime's result and let exceptions pass
 * through.
 */
using CSharpWPFSample.RepositoryManagement.CustomEntities;
using System.Collections.Generic;
using Talmerex.VisualGuard;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace CSharpWPFSample.RepositoryManagement
{
    public class UserManagement
    {
        public static List<VGMembershipUser> LoadUsers()
        {            
            return VGSecurityManager.Runtime.Membership.GetAllUsers();
        }       
        
        public static bool UpdateUser(VGMembershipUser user)
        {
            try
            {
                VGSecurityManager.Runtime.Membership.UpdateUser(user);
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Gives the created user the roles of lstRoles. Returns true only when CreateUser reports
        /// Success. Any other status, or an exception, gives false.
        /// </summary>
        public static bool CreateUser(VGExtendedUser user, List<VGRole> lstRoles)
        {
            VGMembershipCreateStatus status = VGMembershipCreateStatus.Success;
            try
            {
                // CreateUser receives status by ref and may overwrite it; the check below reads
                // whatever value it leaves.
                VGMembershipUser tmpUser = VGSecurityManager.Runtime.Membership.CreateUser(user.UserName, user.Password, user.Email, user.PasswordQuestion, user.PasswordAnswer, user.IsApproved, user.Comment, ref status);

                if (status == VGMembershipCreateStatus.Success)
                {
                    // Roles are added only after a successful create. If this call throws, the
                    // user already exists but the method still returns false.
                    VGSecurityManager.Runtime.Roles.AddUserToRoles(tmpUser, lstRoles);
                    return true;
                }

                return false;
            }
            catch { return false; }
        }       

        public static bool RemoveUser(VGMembershipUser user)
        {
            return VGSecurityManager.Runtime.Membership.DeleteUser(user);
        }

        public static bool ChangePassword(string username, string oldpassword, string newpassword)
        {
            return VGSecurityManager.Runtime.Membership.ChangePassword(username, oldpassword, newpassword);            
        }
    }
}
