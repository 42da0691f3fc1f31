namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Talmerex.VisualGuard.Common.UI.Editor;
    using Talmerex.VisualGuard.Common.UI.Nodes;
    using Talmerex.VisualGuard.Security;
    using Talmerex.VisualGuard.Security.Membership;
    using Talmerex.VisualGuard.Security.Tools.Documentation;
    using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
    using Talmerex.VisualGuard.Common.UI;

    /// <summary>
    /// Node representing a group in the application.
    /// </summary>
    partial class GroupNode : FolderNode
    {
        #region ActionCommands

        /// <summary>
        /// Command of the menus.
        /// </summary>
        internal enum GroupActionCommands
        {
            /// <summary>
            /// Command : Refresh.
            /// </summary>
            RefreshAction,

            /// <summary>
            /// Command : Add a group.
            /// </summary>
            AddGroupAction,

            /// <summary>
            /// Command : Edit Users.
            /// </summary>
            EditUsersAction,

            /// <summary>
            /// Command : Edit Roles.
            /// </summary>
            EditRolesAction
        }
        #endregion

        #region Field


        /// <summary>
        /// The VGGRoup representing this group node.
        /// </summary>
        private VGGroup _objVGGroup;

        /// <summary>
        /// The editor associated to this tree view node.
        /// </summary>
        private GroupEditor _editor;

        /// <summary>
        /// The folder node supplies both Repository and Runtime for this node, so it must be set
        /// before either is read; the constructor sets it before the authorization checks run.
        /// </summary>
        private GroupFolderNode _groupFolderNode;

        //lstChildGroupNodes control the number of instances of the child group node to be displayed. If there are two instance of the same child group in the list then
        //in the left pane tree then in same hisrarchy level two node name would be created for the same group node
        private Dictionary<Guid, GroupNode> lstChildGroupNodes = new Dictionary<Guid, GroupNode>();
        /// <summary>
        /// Set on child nodes created during a refresh so their child groups count as already
        /// populated.
        /// </summary>
        internal bool isChildGroupsAlreadyLoaded=false;
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public override string Name
        {
            get
            {
                return base.Name;
            }

            set
            {
                // The tree label changes first; the group object and the repository are then
                // updated with the same value, so a rename is persisted immediately.
                base.Name = value;
                objVGGroup.Name = value;
                // Persists every assignment, including one that repeats the current name.
                Runtime.Groups.UpdateGroup(objVGGroup);

            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the node is is read only.
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                return base.IsReadOnly;
            }

            set
            {
                base.IsReadOnly = value;
            }
        }

        /// <summary>
        /// Gets or sets the current repository.
        /// </summary>
        public override RepositoryNode Repository
        {
            get
            {
                // Repository is not stored on this node; reading or setting it goes through the
                // owning folder node, so all groups under one folder share it.
                return _groupFolderNode.Repository;
            }

            set
            {
                _groupFolderNode.Repository = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user can add a group.
        /// </summary>
        internal bool CanCreateGroup { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the user can assign or unassign user.
        /// </summary>
        internal bool CanEditListOfUsers { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the user can edit the list of roles.
        /// </summary>
        internal bool CanEditListOfRoles { get; set; }
        #endregion

        #region Property

        /// <summary>
        /// Gets the runtime associated with this GroupNode.
        /// </summary>
        public VGSecurityRuntime Runtime
        {
            get
            {
                // Runtime comes from the folder node too, so authorization checks and group
                // operations use that folder's runtime.
                return _groupFolderNode.Runtime;
            }
        }

        /// <summary>
        /// Gets the VGGroup represnting this group node.
        /// </summary>
        public VGGroup objVGGroup
        {
            get
            {
                return _objVGGroup;
            }

            set
            {
                _objVGGroup = value;
            }
        }
        #endregion
    }
}
