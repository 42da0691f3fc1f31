/*
 * Builds selectable role lists and writes a chosen set back for a user. The all-roles list comes
 * back unselected, and a user's current roles come back selected. SaveRolesForUser compares the
 * chosen list with the user's current roles, then removes and adds only the differences.
 */
using CSharpWPFSample.RepositoryManagement.CustomEntities;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace CSharpWPFSample.RepositoryManagement
{
    public class RoleManagement
    {
        public static List<VGExtendedRole> LoadVGExtendedAllRoles()
        {
            List<VGRole> tmplstVGRoles = LoadVGRoles();
            List<VGExtendedRole> lstVGExtendedRoles = new List<VGExtendedRole>();
            foreach (VGRole tmp in tmplstVGRoles)
            {
                VGExtendedRole tmpExtendedRole = new VGExtendedRole(tmp, false);
                lstVGExtendedRoles.Add(tmpExtendedRole);
            }
            return lstVGExtendedRoles;
        }

        public static List<VGExtendedRole> LoadVGExtendedRolesForUser(VGMembershipUser user)
        {
            List<VGExtendedRole> lstVGExtendedRoles = new List<VGExtendedRole>();
            foreach (VGRole tmp in VGSecurityManager.Runtime.Roles.GetRolesForUser(user))
            {
                lstVGExtendedRoles.Add(new VGExtendedRole(tmp, true));
            }
            return lstVGExtendedRoles;
        }

        /// <summary>
        /// IsSelected is not read here: every entry in newRoles counts as chosen.
        /// </summary>
        public static void SaveRolesForUser(List<VGExtendedRole> newRoles, VGMembershipUser user)
        {
            var userRoles = VGSecurityManager.Runtime.Roles.GetRolesForUser(user);

            foreach (VGRole userRole in userRoles)
            {
                // Roles are matched on RepositoryId and ApplicationId together, and
                // SingleOrDefault throws if the chosen list holds two entries with the same pair.
                // A current role that is missing from the chosen list is removed.
                VGExtendedRole newRole = newRoles.SingleOrDefault(r => r.Role.RepositoryId == userRole.RepositoryId && r.Role.ApplicationId == userRole.ApplicationId);
                if (newRole == null) // this means the user doesn't have this role any more
                {
                    VGSecurityManager.Runtime.Roles.RemoveUserFromRole(user, userRole);
                }
            }

            foreach (VGExtendedRole newRole in newRoles)
            {
                // This second pass adds the chosen roles the user does not have yet. Roles found
                // in both lists are neither removed nor added. Example: current {A, B} and chosen
                // {B, C} remove A and add C.
                VGRole userRole = userRoles.SingleOrDefault(r => r.RepositoryId == newRole.Role.RepositoryId && r.ApplicationId == newRole.Role.ApplicationId);
                if(userRole == null) // this means a new Role is added to the user
                {
                    VGSecurityManager.Runtime.Roles.AddUserToRole(user, newRole.Role);                    
                }
            }
        }

        private static List<VGRole> LoadVGRoles()
        {            
            return VGSecurityManager.Runtime.Roles.GetAllRolesAsCollection();
        }
    }
}
