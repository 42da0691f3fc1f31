using System;
using System.Text;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Snapshot of role and its set of <see cref="GrantedPermissionNode"/>.
    /// </summary>
    public sealed class RolePermissions
    {
        #region Member variables
        private RoleNode role;
        private GrantedPermissionNode[] perms;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="RolePermissions"/> class.
        /// </summary>
        /// <param name="role">The role node.</param>
        /// <param name="permissions">Granted permissions to this role.</param>
        public RolePermissions(RoleNode role, GrantedPermissionNode[] permissions)
        {
            // A null argument throws here, so Role and PermissionSets are never null afterwards.
            VGArgumentValidation.CheckForNullReference(role, "role");
            VGArgumentValidation.CheckForNullReference(permissions, "permSets");

            this.role = role;
            this.perms = permissions;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Role node.
        /// </summary>
        public RoleNode Role
        {
            get { return this.role; }
        }
        /// <summary>
        /// permission sets for the role
        /// </summary>
        public GrantedPermissionNode[] PermissionSets
        {
            get { return this.perms; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Gives textual information about this role presetation
        /// </summary>
        /// <returns>Textual description of this instance</returns>
        public override string ToString()
        {
            // Returns null rather than text once the role node is disposed.
            if (role.IsDisposed) { return null; }
            if (perms == null || perms.Length == 0)
            {
                return SR.NoneText;
            }
            StringBuilder sb = new StringBuilder();
            foreach (GrantedPermissionNode p in perms)
            {
                if (p.IsDisposed) { continue; }
                // For a shared role each entry is prefixed with its application name, giving for
                // example "App.Perm".
                if (role.IsSharedRole)
                {
                    string appName = string.Empty;
                    // When the node has no Application object the name is looked up from the
                    // role's ApplicationId.
                    if (p.Role.Application == null)
                    {
                        appName = p.Repository.Runtime.Application.GetApplication(p.Role.objVGRole.ApplicationId).Name;
                    }
                    else
                    {
                        appName = p.Role.Application.DisplayName;
                    }
                    sb.Append(appName);
                    sb.Append(".");
                }
                sb.Append(p.DisplayName);
                sb.Append(",");
            }
            // Drops the trailing comma, so "A,B," becomes "A,B".
            if (sb.Length > 0) { sb.Remove(sb.Length - 1, 1); }
            // Every entry may have been skipped as disposed, which leaves nothing to show.
            if (sb.ToString().Length == 0) return SR.NoneText;

            return string.Format("[{0}]", sb.ToString());
        }
        #endregion
    }
}
