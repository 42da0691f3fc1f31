using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// The principal built at authentication: each permission granted by a selected role, with the
    /// attribute values of its grant (copies, so changing them does not touch the repository).
    /// </summary>
    public class VGPrincipal : VGIPrincipal
    {
        private readonly List<VGPermission> permissions;

        public VGPrincipal(VGIdentity identity, VGRole[] roles, IEnumerable<VGPermission> permissions)
        {
            Identity = identity;
            Roles = roles ?? new VGRole[0];
            this.permissions = new List<VGPermission>(permissions ?? new VGPermission[0]);
        }

        public IIdentity Identity { get; }
        public VGRole[] Roles { get; }

        private Talmerex.VisualGuard.Security.Common.VGToken token;

        /// <summary>Makes the session token (set by the runtime that authenticated the principal).</summary>
        internal Func<Talmerex.VisualGuard.Security.Common.VGToken> TokenFactory { get; set; }

        public Talmerex.VisualGuard.Security.Common.VGToken Token
        {
            get
            {
                if (token == null && TokenFactory != null)
                {
                    token = TokenFactory();
                }
                return token;
            }
        }

        public string RepositoryId => Identity is VGIdentity identity ? identity.UserId.ToString() : null;
        public VGIPermission[] Permissions => permissions.ToArray();

        internal IEnumerable<VGPermission> GrantedPermissions => permissions;

        /// <summary>True when one of the roles has this name, or this identifier.</summary>
        public bool IsInRole(string role)
        {
            return Roles.Any(r => string.Equals(r.Name, role, StringComparison.OrdinalIgnoreCase) || string.Equals(r.RepositoryId.ToString(), role, StringComparison.OrdinalIgnoreCase));
        }

        public bool IsInRole(Guid roleId) => Roles.Any(r => r.RepositoryId == roleId);

        /// <summary>
        /// True when one of the roles has this id; with allApplications, also when the account holds the
        /// role in any application of the repository of the current runtime (directly or through a group),
        /// such as the administration console's roles.
        /// </summary>
        public bool IsInRole(Guid roleId, bool allApplications)
        {
            if (IsInRole(roleId) || !allApplications)
            {
                return IsInRole(roleId);
            }
            VGIdentity identity = Identity as VGIdentity;
            if (identity == null || identity.UserId == Guid.Empty)
            {
                return false;
            }
            VGSecurityRuntime runtime = VGSecurityManager.Runtime;
            VGMembershipUser user = runtime.Membership.GetUserById(identity.UserId);
            return user != null && runtime.Roles.GetAllRolesForUser(user).Any(r => r.RepositoryId == roleId);
        }

        public bool HasPermission(Guid permissionId) => GetPermission(permissionId) != null;

        public bool HasPermission(string permissionName) => GetPermission(permissionName) != null;

        public VGIPermission GetPermission(Guid permissionId) => permissions.FirstOrDefault(p => p.Id == permissionId);

        public VGIPermission GetPermission(string permissionName)
        {
            // A path may be written with '/' or '\' between its folders.
            string name = (permissionName ?? string.Empty).Replace('/', '\\');
            if (!name.StartsWith("\\", StringComparison.Ordinal))
            {
                name = "\\" + name;
            }
            return permissions.FirstOrDefault(p => string.Equals(p.FullName, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The user name, as the main window shows it in its title.</summary>
        public override string ToString() => Identity.Name;
    }
}
