using System;
using System.Security.Principal;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>The authenticated user: identity, selected roles and granted permissions.</summary>
    public interface VGIPrincipal : IPrincipal
    {
        VGRole[] Roles { get; }

        /// <summary>The id of the principal's account in the repository, as text.</summary>
        string RepositoryId { get; }

        /// <summary>The session token of the principal, made on first use.</summary>
        Talmerex.VisualGuard.Security.Common.VGToken Token { get; }
        /// <summary>True when one of the roles has this id.</summary>
        bool IsInRole(Guid roleId);
        bool HasPermission(Guid permissionId);
        /// <summary>True when a permission with this full name (\Folder\Name) is granted.</summary>
        bool HasPermission(string permissionName);
        /// <summary>The granted permission, or null when it is not granted.</summary>
        VGIPermission GetPermission(Guid permissionId);
        VGIPermission GetPermission(string permissionName);
        VGIPermission[] Permissions { get; }
    }
}
