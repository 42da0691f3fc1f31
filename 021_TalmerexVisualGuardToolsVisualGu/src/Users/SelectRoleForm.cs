namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using Talmerex.VisualGuard.Common.UI;
    using Talmerex.VisualGuard.Common.UI.Nodes;
    using Talmerex.VisualGuard.Security;
    using Talmerex.VisualGuard.Security.Membership;
    using Talmerex.VisualGuard.Security.Role;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;

    /// <summary>
    /// Select Role form
    /// </summary>
    public partial class SelectRoleForm : Form
    {
        #region Private Variables

        /// <summary>
        /// Stays -1 until AddImagesToImageList appends the image; nodes built before that call
        /// would get no valid image.
        /// </summary>
        private int AppBuiltInImageIndex = -1;

        private int RoleBuiltInImageIndex = -1;

        private int AppOtherImageIndex = -1;

        /// <summary>
        /// Keys have the form "RepositoryId;ApplicationId". Only revoke mode fills this dictionary;
        /// in grant mode it stays empty and is never read.
        /// </summary>
        private Dictionary<string, VGRoleId> ListDistinctRoles = new Dictionary<string, VGRoleId>();

        #endregion Private Variables

        #region Internal Variables

        internal VGRole selectedVGRole;

        internal SelectRoleFormType FormType;

        #endregion Internal Variables

        #region Private Variables

        /// <summary>
        /// Security Runtime
        /// </summary>
        private VGSecurityRuntime Runtime;

        /// <summary>
        /// whether to load membership roles
        /// </summary>
        private bool IsToLoadMembershipRoles;

        #endregion Private Variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the SelectRoleForm class
        /// </summary>
        /// <param name="runtime">The sec runtime.</param>
        /// <param name="distinctRoles">Distinct Roles.</param>
        /// <param name="formType">Form Type</param>
        public SelectRoleForm(VGSecurityRuntime runtime, Dictionary<string, VGRoleId> distinctRoles, SelectRoleFormType formType)
        {
            using (new WaitCursor())
            {
                this.InitializeComponent();

                this.FormType = formType;

                // Initialize variables
                this.Runtime = runtime;

                // Granted roles are only needed in revoke mode. In grant mode, distinctRoles is
                // ignored even when supplied.
                if (formType == SelectRoleFormType.RevokeRole)
                {
                    if (distinctRoles != null)
                    {
                        this.ListDistinctRoles = distinctRoles;
                    }

                    this.Text = SearchUserResource.SelectRoleToRevokeFromUsers;
                }
                else
                {
                    this.Text = SearchUserResource.SelectRoleToGrantToUsers;
                }

                // Must run before FillRolesTreeview, because the node image indexes read the
                // fields set here.
                this.AddImagesToImageList();
                this.FillRolesTreeview();
            }
        }

        /// <summary>
        /// Initializes a new instance of the SelectRoleForm class
        /// </summary>
        /// <param name="runtime">The sec runtime.</param>
        /// <param name="formType">Form Type</param>
        public SelectRoleForm(VGSecurityRuntime runtime, SelectRoleFormType formType)
            : this(runtime, null, formType)
        {
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Fills Roles Treeview
        /// </summary>
        private void FillRolesTreeview()
        {
            // The tree is rebuilt from scratch on every membership checkbox change, so the
            // previous selection is lost.
            this.tvAllRoles.Nodes.Clear();

            foreach (VGApplication objVGApp in this.Runtime.Application.GetAllApplications().OrderBy(a => a.Name).ToList())
            {
                // Create a TreeNode for this application
                TreeNode node = new TreeNode(objVGApp.Name);
                node.Name = objVGApp.ApplicationId.ToString();
                node.Tag = objVGApp;
                node.ToolTipText = objVGApp.Comment;
                node.ImageIndex = this.GetApplicationImageIndex(objVGApp);
                node.SelectedImageIndex = node.ImageIndex;

                // Get all Roles
                List<VGRole> objVGRoles = this.Runtime.Roles.GetAllRolesAsCollection(objVGApp);
                // Membership roles are filtered out unless the checkbox is ticked. Role ordering
                // by name is applied only in this filtered branch.
                if (!this.IsToLoadMembershipRoles)
                {
                    // Remove Membership Roles
                    objVGRoles = objVGRoles.Where(r => !r.IsMembershipManagerRole).OrderBy(r => r.Name).ToList();
                }

                foreach (VGRole objVGRole in objVGRoles)
                {
                    TreeNode nodeRole = new TreeNode(objVGRole.Name);
                    nodeRole.Tag = objVGRole;
                    nodeRole.ToolTipText = objVGRole.Comment;
                    nodeRole.Name = objVGRole.RepositoryId.ToString();
                    // Application roles always pass a non-null application, which
                    // GetRoleImageIndex dereferences for non-shared roles.
                    nodeRole.ImageIndex = this.GetRoleImageIndex(objVGApp, objVGRole);
                    nodeRole.SelectedImageIndex = nodeRole.ImageIndex;

                    if (this.FormType == SelectRoleFormType.RevokeRole)
                    {
                        // The key must match the "RepositoryId;ApplicationId" format used by
                        // whoever builds distinctRoles. A role whose key is missing is greyed out
                        // and cannot be selected.
                        if (!this.ListDistinctRoles.ContainsKey(objVGRole.RepositoryId.ToString() + ";" + objVGRole.ApplicationId.ToString()))
                        {
                            // Disables the role if it cannot be revoked (i.e. the role is not granted)
                            nodeRole.ForeColor = SystemColors.GrayText;
                        }
                    }
                    else
                    {
                        // Disables the role if it cannot be grant to user
                        if (!objVGRole.CanBeGrantedToUser)
                        {
                            nodeRole.ToolTipText = SR.RoleCantBeGrantedToUserToolTip;
                            // tvAllRoles_BeforeSelect compares against this exact colour to block
                            // selection, so both places must use the same colour value.
                            nodeRole.ForeColor = CommonUIHelperFunctions.ForeColor_CantBeGranted;
                        }
                    }

                    node.Nodes.Add(nodeRole);
                }

                this.tvAllRoles.Nodes.Add(node);
                node.Expand();
            }

            // For shared roles
            foreach (VGRole objVGRole in this.Runtime.Roles.GetAllSharedRolesAsCollection().OrderBy(sh => sh.Name).ToList())
            {
                TreeNode node = new TreeNode(objVGRole.Name);
                node.Tag = objVGRole;
                node.ToolTipText = objVGRole.Comment;
                node.Name = objVGRole.RepositoryId.ToString();
                // The application is null here, so this role must report IsSharedRole as true.
                // Otherwise GetRoleImageIndex dereferences the null application.
                node.ImageIndex = this.GetRoleImageIndex(null, objVGRole);
                node.SelectedImageIndex = node.ImageIndex;

                if (this.FormType == SelectRoleFormType.RevokeRole)
                {
                    // This builds the same "RepositoryId;ApplicationId" key as for application
                    // roles, relying on implicit string conversion instead of explicit ToString
                    // calls.
                    if (!this.ListDistinctRoles.ContainsKey(objVGRole.RepositoryId + ";" + objVGRole.ApplicationId))
                    {
                        // Disables the role if it cannot be revoked (i.e. the role is not granted)
                        node.ForeColor = SystemColors.GrayText;
                    }
                }
                else
                {
                    // Disables the role if it cannot be grant to user
                    if (!objVGRole.CanBeGrantedToUser)
                    {
                        node.ToolTipText = SR.RoleCantBeGrantedToUserToolTip;
                        node.ForeColor = CommonUIHelperFunctions.ForeColor_CantBeGranted;
                    }
                }

                this.tvAllRoles.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Add images to the imagelist odf treeview
        /// </summary>
        private void AddImagesToImageList()
        {
            // Add 'Built-in Application' image to the list
            this.imageList1.Images.Add(NamedImage.CreateImage(typeof(ApplicationNode), NamedImage.SubIcons.Protected).Bitmap);
            // Images are appended after the designer's 25 entries (0 to 24), so these three land
            // at 25, 26 and 27. Each index is read from Count rather than hard-coded, so designer
            // changes keep them correct.
            this.AppBuiltInImageIndex = this.imageList1.Images.Count - 1;

            // Add 'Built-in Role' image to the list
            this.imageList1.Images.Add(NamedImage.CreateImage(typeof(RoleNode), NamedImage.SubIcons.Protected).Bitmap);
            this.RoleBuiltInImageIndex = this.imageList1.Images.Count - 1;

            this.imageList1.Images.Add(NamedImage.CreateImage(typeof(ApplicationNode), NamedImage.SubIcons.None).Bitmap);
            this.AppOtherImageIndex = this.imageList1.Images.Count - 1;
        }

        /// <summary>
        /// Gets Role Image Index
        /// </summary>
        /// <param name="objVGApplication">Application</param>
        /// <param name="objVGRole">Role</param>
        /// <returns>returns image index</returns>
        private int GetRoleImageIndex(VGApplication objVGApplication, VGRole objVGRole)
        {
            int imageIndex = -1;

            if (objVGRole.IsSharedRole)
            {
                // Fixed indexes point into the designer-built image list: 17 is SharedRoleNode, 24
                // is MembershipRoleNode and 15 is RoleNode. Reordering that list in the designer
                // changes the icons shown here.
                imageIndex = 17;
            }
            else
            {
                // The application is dereferenced here, so it must not be null for non-shared
                // roles.
                if (objVGApplication.ApplicationId == CommonUIHelperFunctions.VisualGuardConsoleAppId)
                {
                    // Built-In VisualGuard Console Role
                    if (objVGRole.IsMembershipManagerRole)
                    {
                        imageIndex = 24;
                    }
                    else
                    {
                        imageIndex = this.RoleBuiltInImageIndex;
                    }
                }
                else
                {
                    if (objVGRole.IsMembershipManagerRole)
                    {
                        imageIndex = 24;
                    }
                    else
                    {
                        // Other Application
                        imageIndex = 15;
                    }
                }
            }

            return imageIndex;
        }

        /// <summary>
        /// Gets Application Image Index
        /// </summary>
        /// <param name="objVGApplication">Application</param>
        /// <returns>returns image index</returns>
        private int GetApplicationImageIndex(VGApplication objVGApplication)
        {
            int imageIndex = -1;

            if (objVGApplication.ApplicationId == CommonUIHelperFunctions.VisualGuardConsoleAppId)
            {
                imageIndex = this.AppBuiltInImageIndex;
            }
            else
            {
                imageIndex = this.AppOtherImageIndex;
            }

            return imageIndex;
        }

        #endregion Private Methods

        #region Events

        #region Control Events

        /// <summary>
        /// Handles CheckedChanged event on chkIsMembershipRoles checkbox.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">The event args</param>
        private void chkIsMembershipRoles_CheckedChanged(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                // The flag must be set before refilling, because FillRolesTreeview reads it to
                // decide whether membership roles are filtered out.
                this.IsToLoadMembershipRoles = this.chkIsMembershipRoles.Checked;
                this.FillRolesTreeview();
            }
        }

        /// <summary>
        /// Handles Click event on btnOk button.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">The event args</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Application nodes carry a VGApplication tag, so only a role node sets
            // selectedVGRole. Otherwise the field is cleared and the dialog stays open.
            if (this.tvAllRoles.SelectedNode != null && this.tvAllRoles.SelectedNode.Tag is VGRole)
            {
                this.selectedVGRole = this.tvAllRoles.SelectedNode.Tag as VGRole;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // btnOk also has DialogResult.OK set in the designer, so it is reset here to keep
                // the dialog open.
                this.selectedVGRole = null;
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Handles Click event on btnCancel button.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">The event args</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Event handler for tvAllRoles treeview AfterSelect
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">The event args</param>
        private void tvAllRoles_AfterSelect(object sender, TreeViewEventArgs e)
        {
            bool isEnabled = false;

            // SelectedNode is not null-checked here. AfterSelect is raised only for an actual
            // selection, and BeforeSelect has already let it through.
            if (this.tvAllRoles.SelectedNode.Tag is VGRole)
            {
                VGRole viewRole = this.tvAllRoles.SelectedNode.Tag as VGRole;
                if (this.FormType == SelectRoleFormType.GrantRole)
                {
                    // Determines whether the role (selected in the treeview) can be granted to the selected users
                    isEnabled = this.Runtime.Administration.CanGrantRoleToUser(viewRole);
                }
                else
                {
                    // Determines whether the role (displayed on the given TreeNode) can be revoked
                    isEnabled = this.Runtime.Administration.CanRevokeRoleToUser(viewRole);
                }
            }

            // Selecting an application node always disables OK, because isEnabled stays false.
            this.btnOk.Enabled = isEnabled;
        }

        /// <summary>
        /// Event handler for tvAllRoles treeview BeforeSelect
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">The event args</param>
        private void tvAllRoles_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Cancelling the selection keeps greyed roles unselectable. The check depends on
            // ForeColor being exactly one of the two colours set in FillRolesTreeview.
            if (e.Node.ForeColor == SystemColors.GrayText || e.Node.ForeColor == CommonUIHelperFunctions.ForeColor_CantBeGranted)
            {
                e.Cancel = true;
            }
        }

        #endregion Control Events

        #endregion Events
    }
}
