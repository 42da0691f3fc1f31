/*
 * Wraps VisualGuard membership and role calls in plain methods that take and return users, role
 * lists and flags. User reads and creation go straight to VGMembership, while UpdateUser changes
 * only users that VisualGuard itself authenticates. The role methods split roles into those the
 * user holds in the current application and those still available to grant. Both leave out
 * membership manager roles, and the second is computed from the first.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Talmerex.VisualGuard.Security.Membership;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security;

public class MemberShipDataSource
{
    public VGMembershipUserCollection GetAllUsers()
    {
        return VGMembership.GetAllUsers();
    }

    public VGMembershipUser GetUserById(String repositoryId)
    {
        // A null id returns null without calling the membership lookup.
        if (repositoryId == null)
        { return null; }

        return VGMembership.GetUserById(repositoryId);
    }


    public bool UpdateUser(string RepositoryId,
        string UserName,
        string Email,
        string Password,
        string Confirmation,
        bool IsApproved,
        bool IsLockedOut,
        string PasswordQuestion,
        string PasswordAnswer,
        string Comment,
        string[] GrantedRolesList)
    {
        VGMembershipUser user = VGMembership.GetUserById(RepositoryId);

        // Users with any other authentication mode are left untouched, though the method still
        // returns true.
        if (user.AuthenticationMode == VGAuthenticationMode.VisualGuard)
        {
            user.Email = Email;
            user.IsApproved = IsApproved;

            // A null comment keeps the stored comment, while an empty string overwrites it.
            if (Comment != null)
            {
                user.Comment = Comment;
            }

            Talmerex.VisualGuard.Security.Membership.VGMembership.UpdateUser(user);

            // The lock state changes only when it differs from the stored one, and only after the
            // other fields are saved. An unchanged flag therefore makes no lock or unlock call.
            if (user.IsLockedOut != IsLockedOut)
            {
                if (IsLockedOut == false)
                {
                    VGSecurityManager.Runtime.Membership.UnlockUser(user);
                }
                else
                {
                    VGSecurityManager.Runtime.Membership.LockUser(user);
                }
            }
        }

        return true;
    }

    public bool AddUser(string UserName,
    string Password,
    string Email)
    {
        VGMembership.CreateUser(UserName, Password, Email);
        return true;
    }

    /// <summary>
    /// Returns the roles off all applications.
    /// </summary>
    /// <returns></returns>
    public List<Talmerex.VisualGuard.Security.Membership.VGRole> GetApplicationRoles()
    {
        List<Talmerex.VisualGuard.Security.Membership.VGRole> returnValue = new List<Talmerex.VisualGuard.Security.Membership.VGRole>();

        // Copies every role the runtime returns, across all applications, into a new list the
        // caller can change.
        foreach (Talmerex.VisualGuard.Security.Membership.VGRole role
            in VGSecurityManager.Runtime.Roles.GetAllRolesAsCollection())
        {
            returnValue.Add(role);
        }

        return returnValue;
    }

    public List<Talmerex.VisualGuard.Security.Membership.VGRole> GetUserRolesByID(String repositoryID)
    {
        if (repositoryID == null)
        {
            return null;
        }

        List<Talmerex.VisualGuard.Security.Membership.VGRole> returnValue = new List<Talmerex.VisualGuard.Security.Membership.VGRole>();
        Talmerex.VisualGuard.Security.Membership.VGApplication currentApplication = VGSecurityManager.Runtime.Application.GetCurrentApplication();
        foreach (Talmerex.VisualGuard.Security.Membership.VGRole role in VGSecurityManager.Runtime.Roles.GetRolesForUserById(repositoryID))
        {
            // Keeps a role when it is not a membership manager role and is either shared or
            // belongs to the current application. A role of another application is dropped even
            // though the user holds it.
            if (!role.IsMembershipManagerRole)
            {
                if (role.IsSharedRole)
                {
                    returnValue.Add(role);
                }
                else
                {
                    if (role.ApplicationId == currentApplication.ApplicationId)
                    {
                        returnValue.Add(role);
                    }
                }
            }
        }

        return returnValue;
    }

    public List<Talmerex.VisualGuard.Security.Membership.VGRole> GetRolesWithoutUserRolesByID(string repositoryID)
    {
        if (repositoryID == null)
        {
            return null;
        }

        List<Talmerex.VisualGuard.Security.Membership.VGRole> returnValue = new List<Talmerex.VisualGuard.Security.Membership.VGRole>();
        List<VGRole> currentUserRolesCollection = GetUserRolesByID(repositoryID);
        Talmerex.VisualGuard.Security.Membership.VGApplication currentApplication = VGSecurityManager.Runtime.Application.GetCurrentApplication();
        // The candidates are the current application's roles followed by the shared roles.
        List<VGRole> rolesList = VGSecurityManager.Runtime.Roles.GetAllRolesAsCollection(currentApplication);
        rolesList.AddRange(VGSecurityManager.Runtime.Roles.GetAllSharedRolesAsCollection());

        for (int i = 0; i < rolesList.Count; i++)
        {
            VGRole availableRole = rolesList[i];
            if (availableRole.IsMembershipManagerRole)
            {
                continue;
            }

            bool isInList = false;

            // A linear scan by RepositoryId, so the cost grows with candidates times user roles.
            // For candidates A, B and shared S, with the user holding A, the result is B then S.
            for (int j = 0; j < currentUserRolesCollection.Count; j++)
            {
                VGRole userRole = currentUserRolesCollection[j];
                if (availableRole.RepositoryId.Equals(userRole.RepositoryId))
                {
                    isInList = true;
                    break;
                }
            }

            if (isInList == false)
            {
                returnValue.Add(availableRole);
            }
        }

        return returnValue;
    }
}
