using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Class responsible for linking between role and permissions
    /// </summary>
    public class RoleAssignedToPermission_LinkNode : LinkNode
    {
        #region MemberVariable
        /// <summary>
        /// The link shows the role that holds this granted permission; the role comes from the
        /// granted node.
        /// </summary>
        internal GrantedPermissionNode _GrantedPermNode;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the RoleAssignedToPermission_LinkNode class.
        /// </summary>
        public RoleAssignedToPermission_LinkNode(GrantedPermissionNode grantedPermNode)
            : base(grantedPermNode.Role)
        {
            _GrantedPermNode = grantedPermNode;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the attached <see cref="RoleNode"/> object.
        /// </summary>
        /// <returns><see cref="RoleNode"/> node.</returns>
        public override Node GetReferencedNode()
        {
            // Navigation always goes to the role that holds the granted permission.
            return this._GrantedPermNode.Role;
        }

        /// <summary>
        /// Creates the confirmation message when deleting the link.
        /// </summary>
        /// <returns>The confirmation message.</returns>
        protected override string GetDeleteConfirmationMsg()
        {
            return SR.DoYouWantToRemovePermissionFromRole(this._GrantedPermNode.DisplayName, this._GrantedPermNode.Role.DisplayName);
        }

        /// <summary>
        /// Remove the link node to the granted permission to the role
        /// </summary>
        public override void RemoveFromMenuAction()
        {
            // Revoke the permission from the role
            this._GrantedPermNode.Role.RevokePermissionAndRemoveLinkNode(this._GrantedPermNode);
        }
        /// <summary>
        /// Empty so that removing the link from the tree does not revoke; revoking goes through
        /// RemoveFromMenuAction.
        /// </summary>
        public override void Remove()
        {
        }

        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            if (this._GrantedPermNode.Role != null)
            {
                // Delete and print are enabled from the role's rights each time the menu is built,
                // so they follow current rights.
                this.IsDeletable = this._GrantedPermNode.Role.CanGrantRevokePermission;
                this.IsPrintable = this._GrantedPermNode.Role.IsPrintable;
            }
            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);
        }
        #endregion

        #region Overriden
        /// <summary>
        /// Refreshes the role_grantedPermission node
        /// </summary>
        public override void Refresh()
        {
            // Skipped while the role is being removed so no refresh runs against a role in the
            // middle of removal.
            if (this._GrantedPermNode != null && this._GrantedPermNode.Role != null && !this._GrantedPermNode.Role.IsRemoving)
            {
                this._GrantedPermNode.Role.PermissionNodeArraryRefreshNeeded();
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Refresh the name of the granted permission.
        /// </summary>
        public void RefreshGrantedPermissionNodeName()
        {
            if (this._GrantedPermNode != null)
            {
                // Marks the role's permission array stale before refreshing the node so the new
                // name is picked up.
                this._GrantedPermNode.Role.PermissionNodeArraryRefreshNeeded();
				// Invalidate the DisplayName
                this._GrantedPermNode.Refresh();
            }
        }
        #endregion
    }
}
