using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    /// <summary>
    /// Lets the user selects a single role
    /// </summary>
    public partial class SelectRoleForGroup : System.Windows.Forms.Form
    {
        internal VGRole selectedVGRole = null;
        internal SelectRoleForOperationType OperationType = SelectRoleForOperationType.GrantRole;
        private VGSecurityRuntime Runtime;
        private bool IsToLoadMembershipRoles = false;

        /// <summary>
        /// These stay -1 until AddImagesToImageList assigns them.
        /// </summary>
        int AppBuiltInImageIndex = -1;
        int RoleBuiltInImageIndex = -1;
        int AppOtherImageIndex = -1;

        // In order to revoke a role from group, when we received the already check roles, their AppVGRoleId does not have the autoAG of its application (neither UserId)
        // Those are the application having the role set as granted to the group
        // In order to do the checking when we received the list of roles, for the distinct application, Id = RoleVGRoleId, AppId = AppVGRoleId
        Dictionary<string, VGRoleId> ListDistinctRoles = new Dictionary<string, VGRoleId>();

        /// <summary>
        /// Gets if the role is to be propagated to descendant groups.
        /// </summary>
        internal bool IsRolePropagatedToDescendantGroups
        {
            get
            {
                // The button text is the only place the propagation choice is stored, so this must
                // compare against the same resource strings that btnPropagateRole_Click sets.
                if (this.btnPropagateRole.Text == GroupResources.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Initializes the SelectRole dialog box.
        /// </summary>
        /// <param name="runtime">Security runtime used to load the applications and roles.</param>
        /// <param name="distinctRoles">Roles granted to the group, used when revoking.</param>
        /// <param name="operationType">Whether a role is granted or revoked.</param>
        public SelectRoleForGroup(VGSecurityRuntime runtime, Dictionary<string, VGRoleId> distinctRoles, SelectRoleForOperationType operationType)
        {
            // all the codes are exec under the WaitCursor. So that, all cursor in the children will be rolled back to normal cursor
            using (new WaitCursor())
            {
                InitializeComponent();

                this.OperationType = operationType;
                this.Runtime = runtime;

                // This must run before FillRolesTreeview, because the node image indexes stay -1
                // until the images are added.
                AddImagesToImageList();

                if (this.OperationType == SelectRoleForOperationType.RevokeRole)
                {
                    this.Text = GroupResources.SelectRoleToRevokeFromGroup;
                    this.grpPropagation.Visible = false;
                    // When distinctRoles is null, the dictionary stays empty, so in revoke mode
                    // every role is greyed out and none can be chosen.
                    if (distinctRoles != null)
                    {
                        this.ListDistinctRoles = distinctRoles;
                    }
                }
                else
                {
                    // Means we are granting a role to group
                    this.Text = GroupResources.SelectRoleToGrantToGroup;      

                    // This starts the toggle at Yes, matching the link image the designer sets on
                    // the button.
                    btnPropagateRole.Text = GroupResources.Yes;
                    grpPropagation.Visible = true;
                }

                // Initializes the treeview with the roles group node
                FillRolesTreeview();

                // OK stays disabled until AfterSelect finds a role the administrator has the right
                // to grant or revoke.
                this.btnOk.Enabled = false;
            }
        }

        public SelectRoleForGroup(VGSecurityRuntime runtime, SelectRoleForOperationType operationType)
            : this(runtime, null, operationType)
        {
        }

        /// <summary>
        /// Fills the treeview with the roles of the group node
        /// </summary>
        void FillRolesTreeview()
        {
            // Clearing first lets the checkbox reload the tree without duplicating nodes.
            tvAllRoles.Nodes.Clear();

            // Get all applications
            foreach (VGApplication objApplication in this.Runtime.Application.GetAllApplications().OrderBy(a => {return a.Name;} ).ToList())
            {
                // Add the node
                TreeNode appNode = new TreeNode(objApplication.Name);
                // Node names hold the identifiers as strings, so nodes can be found by key in the
                // tree.
                appNode.Name = objApplication.ApplicationId.ToString();
                appNode.Tag = objApplication;
                appNode.ToolTipText = objApplication.Comment;
                appNode.ImageIndex = GetApplicationImageIndex(objApplication);
                appNode.SelectedImageIndex = appNode.ImageIndex;

                // Get all the roles
                List<VGRole> roles = this.Runtime.Roles.GetAllRolesAsCollection(objApplication);
                if (!this.IsToLoadMembershipRoles)
                {
                    // Membership manager roles appear only when the checkbox is ticked.
                    roles = roles.Where(r => { return r.IsMembershipManagerRole == false; }).OrderBy(r => { return r.Name; }).ToList();
                }

                foreach (VGRole objRole in roles)
                {
                    // Add the node
                    TreeNode roleNode = new TreeNode(objRole.Name);
                    roleNode.Tag = objRole;
                    roleNode.Name = objRole.RepositoryId.ToString();
                    roleNode.ToolTipText = objRole.Comment;
                    roleNode.ImageIndex = GetRoleImageIndex(objApplication, objRole);
                    roleNode.SelectedImageIndex = roleNode.ImageIndex;

                    if (this.OperationType == SelectRoleForOperationType.RevokeRole)
                    {
                        // The key is RepositoryId and ApplicationId joined by ";", and it must
                        // match the keys the caller used to build distinctRoles. A role with no
                        // matching key is greyed out, which marks it as not granted to the group
                        // and therefore not revocable.
                        if (!this.ListDistinctRoles.ContainsKey(objRole.RepositoryId.ToString() + ";" + objRole.ApplicationId.ToString()))
                        {
                            roleNode.ForeColor = System.Drawing.SystemColors.GrayText;
                        }
                    }
                    else
                    {
                        if (objRole.CanBeGrantedToGroup == false)
                        {
                            // The role's own comment tooltip is replaced by the reason it cannot
                            // be granted.
                            roleNode.ToolTipText = SR.RoleCantBeGrantedToGroupToolTip;
                            roleNode.ForeColor = CommonUIHelperFunctions.ForeColor_CantBeGranted;
                        }
                    }
                                        
                    // Add Node to Main node
                    appNode.Nodes.Add(roleNode);
                }

                // Add the Application node
                this.tvAllRoles.Nodes.Add(appNode);
                // Each application node is expanded so its roles show without an extra click.
                appNode.Expand();
            }

            // Now add shared roles
            foreach (VGRole objRole in this.Runtime.Roles.GetAllSharedRolesAsCollection().OrderBy(sh => { return sh.Name; }).ToList())
            {
                // Add the node
                TreeNode roleNode = new TreeNode(objRole.Name);
                roleNode.Tag = objRole;
                roleNode.Name = objRole.RepositoryId.ToString();
                roleNode.ToolTipText = objRole.Comment;
                // No application is passed for shared roles. GetRoleImageIndex tests IsSharedRole
                // first, so it never reads the application in this case.
                roleNode.ImageIndex = GetRoleImageIndex(null, objRole);
                roleNode.SelectedImageIndex = roleNode.ImageIndex;

                if (this.OperationType == SelectRoleForOperationType.RevokeRole)
                {
                    if (!this.ListDistinctRoles.ContainsKey(objRole.RepositoryId.ToString() + ";" + objRole.ApplicationId.ToString()))
                    {
                        roleNode.ForeColor = System.Drawing.SystemColors.GrayText;
                    }
                }
                else
                {
                    if (objRole.CanBeGrantedToGroup == false)
                    {
                        roleNode.ToolTipText = SR.RoleCantBeGrantedToGroupToolTip;
                        roleNode.ForeColor = CommonUIHelperFunctions.ForeColor_CantBeGranted;
                    }
                }
                
                // Add Node to Main node
                this.tvAllRoles.Nodes.Add(roleNode);
            }            
        }

        private void AddImagesToImageList()
        {
            imageList1.Images.Add(NamedImage.CreateImage(typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.ApplicationNode), NamedImage.SubIcons.Built_in).Bitmap);
            // Images added here go after the designer images, so Count - 1 is the index of the
            // image just added. With 25 designer images, the three indexes become 25, 26 and 27.
            this.AppBuiltInImageIndex = imageList1.Images.Count - 1;

            imageList1.Images.Add(NamedImage.CreateImage(typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.RoleNode), NamedImage.SubIcons.Built_in).Bitmap);
            this.RoleBuiltInImageIndex = imageList1.Images.Count - 1;

            imageList1.Images.Add(NamedImage.CreateImage(typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.ApplicationNode), NamedImage.SubIcons.None).Bitmap);
            this.AppOtherImageIndex = imageList1.Images.Count - 1;
        }

        private int GetRoleImageIndex(VGApplication objVGApplication, VGRole objVGRole)
        {
            int ret = -1;
            if (objVGRole.IsSharedRole)
            {
                // 17, 24 and 15 are positions in the designer image list (SharedRoleNode,
                // MembershipRoleNode, RoleNode). Reordering that list changes these icons.
                ret = 17;  // Shared Role image index
            }
            else
            {
                // Roles of the console application itself get the built-in icon unless they are
                // membership manager roles.
                if (objVGApplication.ApplicationId == CommonUIHelperFunctions.VisualGuardConsoleAppId)
                {
                    if (objVGRole.IsMembershipManagerRole)
                    {
                        ret = 24;  // MembershipManagerRole
                    }
                    else
                    {
                        ret = this.RoleBuiltInImageIndex;  // Built in role
                    }
                }
                else
                {
                    if (objVGRole.IsMembershipManagerRole)
                    {
                        ret = 24;  // MembershipManagerRole
                    }
                    else
                    {
                        ret = 15;  // Application Role
                    }
                }
            }
            return ret;
        }

        private int GetApplicationImageIndex(VGApplication objVGApplication)
        {
            int ret = -1;
            if (objVGApplication.ApplicationId == CommonUIHelperFunctions.VisualGuardConsoleAppId)
            {
                ret = this.AppBuiltInImageIndex;
            }
            else
            {
                ret = this.AppOtherImageIndex;
            }

            return ret;
        }

        /// <summary>
        /// Reloads the Roles treeview with our without Membership Manager roles
        /// </summary>
        private void chkIsMembershipRoles_CheckedChanged(object sender, System.EventArgs e)
        {
            using (new WaitCursor())
            {
                this.IsToLoadMembershipRoles = this.chkIsMembershipRoles.Checked;
                // The tree is rebuilt from scratch, so the previous selection is not kept.
                FillRolesTreeview();
            }
        }
        
        /// <summary>
        /// Stores the value of User Roles and closes this form
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Check if the node is a VGRole
            if (this.tvAllRoles.SelectedNode != null && this.tvAllRoles.SelectedNode.Tag is VGRole)
            {
                // selectedVGRole stays null unless a role node is selected when OK is pressed.
                this.selectedVGRole = (this.tvAllRoles.SelectedNode.Tag as VGRole);
            }           
            
            this.DialogResult = DialogResult.OK;
        }

        private void btnIsPropagated_Click(object sender, System.EventArgs e)
        {
        }

        private void btnPropagateRole_Click(object sender, System.EventArgs e)
        {
            if (btnPropagateRole.Text == GroupResources.Yes)
            {
                btnPropagateRole.Text = GroupResources.No;
                btnPropagateRole.Image = ImageResource.unlink_symbol;
            }
            else
            {
                btnPropagateRole.Text = GroupResources.Yes;
                btnPropagateRole.Image = ImageResource.link_symbol;
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The designer already gives this button DialogResult.Cancel, and setting it again
            // here closes the dialog the same way.
            this.DialogResult = DialogResult.Cancel;
        }

        private void tvAllRoles_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            bool flag = false;
            // Application nodes carry a VGApplication in Tag, so selecting one leaves flag false
            // and keeps OK disabled.
            if (this.tvAllRoles.SelectedNode.Tag is VGRole)
            {
                VGRole objRole = (this.tvAllRoles.SelectedNode.Tag as VGRole);
                if (objRole.IsSharedRole)
                {
                    // Each kind of role is checked against its own administrator right: shared,
                    // console system, or ordinary application role.
                    flag = this.Runtime.Administration.CanGrantRevokeSharedRolesToGroups();
                }
                else if (objRole.RoleId.AppId == CommonUIHelperFunctions.VisualGuardConsoleAppId)
                {
                    flag = this.Runtime.Administration.CanGrantRevokeSystemRolesToGroups();
                }
                else
                {
                    flag = this.Runtime.Administration.CanGrantRevokeRoleToGroup();
                }
            }

            this.btnOk.Enabled = flag;
        }

        private void tvAllRoles_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // Colour is the only marker of an unselectable node. Any node painted GrayText or
            // ForeColor_CantBeGranted in FillRolesTreeview cannot be selected, so changing either
            // colour there also changes what can be picked here.
            if ((e.Node.ForeColor == System.Drawing.SystemColors.GrayText) || (e.Node.ForeColor == CommonUIHelperFunctions.ForeColor_CantBeGranted))
            {
                e.Cancel = true;
            }
        }
    }
}
