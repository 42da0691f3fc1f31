/*
 * Lets the user edit which roles a group holds, using two check-box tree views: one lists roles
 * the group does not hold, the other those it does. Application roles sit under an application
 * node and shared roles at the root. Load reads the group's roles once into a working dictionary.
 * Grant, Revoke and Revoke All change that dictionary by moving nodes between the trees, and the
 * application combo, search box and special-roles check box rebuild both trees from it, so pending
 * changes survive filtering. Nothing reaches the repository until OK, which diffs the dictionary
 * against the group's stored roles. Per-node permission checks run on select, check and move, and
 * mark refused nodes through a UI-behaviour helper.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Common.UI.Nodes;
using System.Drawing;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using Talmerex.VisualGuard.Common.UI;
using System.Linq;
using DevExpress.XtraEditors;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
    internal partial class EditRolesList : Form
    {
        /// <summary>
        /// Storage key for the special-roles check box; the constructor reads it and
        /// EditRolesList_FormClosing writes it.
        /// </summary>
        internal const string DisplaySpecialRolesKey_Group = "DisplaySpecialRolesKey_Group";
        internal string searchAll = "";
        /// <summary>
        /// Reentrancy guard for the available tree: it is set while an application node's
        /// AfterCheck changes its children, so the AfterCheck raised by each child returns at once.
        /// </summary>
        private bool inProcessAllTreeview = false;
        /// <summary>
        /// Same guard for the held tree, used by TvSelectedRoles_AfterCheck.
        /// </summary>
        private bool isProcessSelectedTreeview = false;
        /// <summary>
        /// Runtime used for every query and write; _group is the group being edited. Both are set
        /// once in the constructor.
        /// </summary>
        private VGSecurityRuntime _runtime;
        private VGGroup _group;
        /// <summary>
        /// Working set of roles the group will hold, keyed by VGRoleId. It is seeded from the group
        /// on Load, changed by grant and revoke, read by every tree rebuild, and committed only by
        /// OK.
        /// </summary>
        private Dictionary<VGRoleId, VGRole> lstDummyListSelectedRoles;
        /// <summary>
        /// Cached once by FillApplications, together with the shared roles below, and reused by
        /// each rebuild.
        /// </summary>
        private VGApplicationCollection lstAllApplications;
        private VGRoleCollection lstVGAllSharedRoleCollection;
        internal static readonly Guid VisualGuardConsoleId = new Guid("a9efce21-c32a-47d5-a49b-b0953f2888b9");
        /// <summary>
        /// Indexes of the built-in icons appended in the constructor; they stay -1 until then.
        /// </summary>
        private int RoleBuiltInImageIndex = -1;
        private int AppBuiltInImageIndex = -1;

        public EditRolesList(VGSecurityRuntime runtime, VGGroup group)
        {
            // InitializeComponent must run first, because it creates the check box and _imageList
            // used below.
            this.InitializeComponent();
            this.showSpecialRolesCheckBox.Checked = VGApplicationStorage.GetBooleanValue(DisplaySpecialRolesKey_Group);
            _runtime = runtime;
            _group = group;
            // Built-in variants of the application and role icons are appended to _imageList. Each
            // index is read as Count - 1 right after its Add, which is the slot just filled.
            NamedImage img = NamedImage.CreateImage(typeof(ApplicationNode), NamedImage.SubIcons.BuiltIn);
            this._imageList.Images.Add("AppNodeBuiltIn", img.Bitmap);
            this.AppBuiltInImageIndex = this._imageList.Images.Count - 1;
            img = NamedImage.CreateImage(typeof(RoleNode), NamedImage.SubIcons.BuiltIn);
            this._imageList.Images.Add("RoleNodeBuiltIn", img.Bitmap);
            this.RoleBuiltInImageIndex = this._imageList.Images.Count - 1;
            // Tree filling waits for Load, which runs before the form is first shown.
            this.Load += EditRolesList_Load;
        }

        private void EditRolesList_Load(object sender, EventArgs e)
        {
            // Skipped at design time, where there is no runtime or group to query.
            if (!DesignMode)
            {
                // These assignments are replaced at once by ResetImageListImagesize, which gives
                // each tree its own padded image list.
                this.tvSelectedRoles.ImageList = this._imageList;
                this.tvUnselectedRoles.ImageList = this._imageList;
                this.ResetImageListImagesize();
                // Order matters. FillApplications caches the applications and shared roles, and
                // GetSelectedRolesForGroup builds the working set;
                // FillTreeviewRolesFromSelectedRoles reads all three. Handlers are attached only
                // after the first fill.
                this.FillApplications();
                this.GetSelectedRolesForGroup();
                this.FillTreeviewRolesFromSelectedRoles();
                this.AttachHandlers();
                this.EnableDisableGrantButton();
                this.EnableDisableRevokeButton();
            }
        }

        private void ResetImageListImagesize()
        {
            // Each icon is drawn 6 pixels in from the left on a blank 22x16 bitmap. A 16x16 icon
            // therefore gets a 6-pixel transparent margin on its left and none on its right.
            System.Drawing.Point location = new System.Drawing.Point(6, 0);
            System.Drawing.Size size = new Size(22, 16);
            this.tvUnselectedRoles.ImageList = new ImageList();
            this.tvUnselectedRoles.ImageList.ImageSize = size;
            this.tvSelectedRoles.ImageList = new ImageList();
            this.tvSelectedRoles.ImageList.ImageSize = size;
            // Keys are listed in index order, so the fixed indexes used by GetRoleImageIndex and
            // GetApplicationImageIndex, including the built-in ones, still point at the same
            // pictures in the new lists.
            foreach (string key in _imageList.Images.Keys)
            {
                // The same padded bitmap object is added to both trees' lists.
                Bitmap image = new Bitmap(size.Width, size.Height);
                Graphics graphics = Graphics.FromImage(image);
                graphics.DrawImage(this._imageList.Images[key], location);
                graphics.Dispose();
                this.tvUnselectedRoles.ImageList.Images.Add(key, image);
                this.tvSelectedRoles.ImageList.Images.Add(key, image);
            }
        }

        #region Checks the current state of the Grant and revoke buttons for enabling and disabling them

        /// <summary>
        /// True when the tree has something to act on: a checked application node (even with no
        /// checked role under it), a checked role under an application node, or a checked role at
        /// the root, where shared roles sit. Only two levels are inspected, and nodes tagged with
        /// anything else are ignored.
        /// </summary>
        private bool IsAnyNodeSelected(TreeView treeview)
        {
            foreach (TreeNode applicationNode in treeview.Nodes)
            {
                if (applicationNode.Tag is VGApplication)
                {
                    if (applicationNode.Checked)
                    {
                        return true;
                    }
                    foreach (TreeNode roleNode in applicationNode.Nodes)
                    {
                        if (roleNode.Tag is VGRole
                            && roleNode.Checked)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    if (applicationNode.Tag is VGRole
                        && applicationNode.Checked)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Grant is enabled only while the available tree has a checked node. This runs after every
        /// check change and after each grant.
        /// </summary>
        private void EnableDisableGrantButton()
        {
            this.btnGrant.Enabled = IsAnyNodeSelected(this.tvUnselectedRoles);
        }

        /// <summary>
        /// Revoke is enabled by the same test applied to the held tree.
        /// </summary>
        private void EnableDisableRevokeButton()
        {
            this.btnRevoke.Enabled = IsAnyNodeSelected(this.tvSelectedRoles);
        }

        #endregion

        #region Controls' events subscribing

        /// <summary>
        /// Each call adds another subscription, so it must stay paired with RemoveHandlers. Load
        /// attaches once, and Grant and Revoke detach before moving nodes and reattach afterwards.
        /// This keeps their programmatic Checked changes from re-running the permission checks and
        /// cascades.
        /// </summary>
        private void AttachHandlers()
        {
            tvSelectedRoles.AfterSelect += new TreeViewEventHandler(this._selectedTreeView_AfterSelect);
            tvSelectedRoles.DoubleClick += new EventHandler(this._selectedTreeView_DoubleClick);
            tvSelectedRoles.AfterCheck += new TreeViewEventHandler(this.TvSelectedRoles_AfterCheck);
            tvSelectedRoles.BeforeCheck += new TreeViewCancelEventHandler(this.TvSelectedRoles_BeforeCheck);


            tvUnselectedRoles.AfterSelect += new TreeViewEventHandler(this._unselectedTreeView_AfterSelect);
            tvUnselectedRoles.DoubleClick += new EventHandler(this._unselectedTreeView_DoubleClick);
            tvUnselectedRoles.BeforeCheck += new TreeViewCancelEventHandler(this.TvUnselectedRoles_BeforeCheck);
            tvUnselectedRoles.AfterCheck += new TreeViewEventHandler(this.TvUnselectedRoles_AfterCheck);
            showSpecialRolesCheckBox.CheckedChanged += new EventHandler(this.showSpecialRolesCheckBox_CheckedChanged);
        }

        /// <summary>
        /// Removing with a newly built delegate works because delegates for the same method on the
        /// same instance compare equal.
        /// </summary>
        private void RemoveHandlers()
        {
            tvSelectedRoles.AfterSelect -= new TreeViewEventHandler(this._selectedTreeView_AfterSelect);
            tvSelectedRoles.DoubleClick -= new EventHandler(this._selectedTreeView_DoubleClick);
            tvSelectedRoles.AfterCheck -= new TreeViewEventHandler(this.TvSelectedRoles_AfterCheck);
            tvSelectedRoles.BeforeCheck -= new TreeViewCancelEventHandler(this.TvSelectedRoles_BeforeCheck);


            tvUnselectedRoles.AfterSelect -= new TreeViewEventHandler(this._unselectedTreeView_AfterSelect);
            tvUnselectedRoles.DoubleClick -= new EventHandler(this._unselectedTreeView_DoubleClick);
            tvUnselectedRoles.BeforeCheck -= new TreeViewCancelEventHandler(this.TvUnselectedRoles_BeforeCheck);
            tvUnselectedRoles.AfterCheck -= new TreeViewEventHandler(this.TvUnselectedRoles_AfterCheck);
            showSpecialRolesCheckBox.CheckedChanged -= new EventHandler(this.showSpecialRolesCheckBox_CheckedChanged);
        }

        #endregion

        #region Selection of the application and fill the treeviews

        /// <summary>
        /// Returns false for nodes without a role tag, such as application nodes. For a role, it
        /// asks _runtime.Administration whether the role may be granted or revoked for the group.
        /// On refusal the node is marked, so the call changes the node's look even when a caller
        /// ignores the result.
        /// </summary>
        private bool CanRevokeSelectedRole(TreeNode tnSelected)
        {
            VGRole objVGRole = tnSelected.Tag as VGRole;
            bool canGrantRevokeRoleToGroup = false;
            if (objVGRole != null)
            {
                canGrantRevokeRoleToGroup = _runtime.Administration.CanGrantRevokeRoleToGroup(objVGRole, _group);
                if (!canGrantRevokeRoleToGroup)
                {
                    CommonUIHelperFunctions.SetRoleNodeUIBehviour(tnSelected, RoleNodeUIBehavior.CantBeRevokedDueToPermissionRestriction);
                }
            }
            return canGrantRevokeRoleToGroup;
        }

        /// <summary>
        /// Moves each revocable role node back to the available tree and drops it from the working
        /// set; nodes that fail CanRevokeSelectedRole stay where they are. Shared roles go to the
        /// root. Application roles go under the node whose Name is their ApplicationId string, as
        /// set by FillTreeviewRolesFromSelectedRoles.
        /// </summary>
        private void RevokeSelectedRoles(List<TreeNode> lstSelectedNodes)
        {
            foreach (TreeNode tnSelected in lstSelectedNodes)
            {
                if (tnSelected != null && CanRevokeSelectedRole(tnSelected))
                {
                    VGRole objVGRole = tnSelected.Tag as VGRole;

                    if (objVGRole.IsSharedRole)
                    {
                        TreeNode tnMoved = tnSelected;
                        this.tvSelectedRoles.Nodes.Remove(tnMoved);
                        // A role flagged as not grantable to groups is marked, so once back in the
                        // available tree it shows that it cannot be granted again.
                        if (!objVGRole.CanBeGrantedToGroup)
                        {
                            CommonUIHelperFunctions.SetRoleNodeUIBehviour(tnMoved, RoleNodeUIBehavior.Groups_CantBeGrantedIsTrue);
                        }
                        this.tvUnselectedRoles.Nodes.Add(tnMoved);
                    }
                    else
                    {
                        // With searchAllChildren false, Find looks only at root nodes, which are
                        // the application nodes and shared roles.
                        TreeNode[] tna = this.tvUnselectedRoles.Nodes.Find(objVGRole.ApplicationId.ToString(), false);
                        if (tna.Length > 0)
                        {
                            TreeNode tnMoved = tnSelected;
                            tnMoved.Remove();
                            if (!objVGRole.CanBeGrantedToGroup)
                            {
                                CommonUIHelperFunctions.SetRoleNodeUIBehviour(tnMoved, RoleNodeUIBehavior.Groups_CantBeGrantedIsTrue);
                            }
                            tna[0].Nodes.Add(tnMoved);
                        }
                    }
                    // A node keeps its Checked state across a move, so it is cleared here to leave
                    // nothing pre-checked in the target tree.
                    tnSelected.Checked = false;

                    // OK commits the working set, so this removal is what turns the move into a
                    // revoke.
                    if (lstDummyListSelectedRoles.ContainsKey(objVGRole.RoleId))
                    {
                        lstDummyListSelectedRoles.Remove(objVGRole.RoleId);
                    }
                }
            }
            // GetSelecteNodes never returns application nodes, so this pass clears any root-level
            // checks left in the held tree.
            foreach (TreeNode tnSelected in this.tvSelectedRoles.Nodes)
            {
                if (tnSelected.Checked)
                {
                    tnSelected.Checked = false;
                }
            }
        }

        /// <summary>
        /// Grants every checked role in the available tree that passes CanGrantSelectedRole.
        /// Example: application A has R1 grantable and R2 flagged not grantable. Checking A checks
        /// only R1 through TvUnselectedRoles_AfterCheck, and Grant then moves R1 under A's node in
        /// the held tree and adds it to the working set.
        /// </summary>
        private void _grantBt_Click(object sender, EventArgs e)
        {
            this.tvSelectedRoles.BeginUpdate();
            this.tvUnselectedRoles.BeginUpdate();

            RemoveHandlers();

            // GetSelecteNodes returns a separate list, so nodes can be moved during this loop
            // without changing the collection being walked.
            foreach (TreeNode tnSelected in GetSelecteNodes(tvUnselectedRoles))
            {
                if (tnSelected != null && CanGrantSelectedRole(tnSelected))
                {
                    VGRole objVGRole = tnSelected.Tag as VGRole;
                    if (objVGRole.IsSharedRole)
                    {
                        tvUnselectedRoles.Nodes.Remove(tnSelected);
                        tvSelectedRoles.Nodes.Add(tnSelected);
                    }
                    else
                    {
                        // Finds the matching application node in the held tree by its Name, which
                        // is the ApplicationId string.
                        TreeNode[] tna = tvSelectedRoles.Nodes.Find(objVGRole.ApplicationId.ToString(), false);
                        if (tna.Length > 0)
                        {
                            tnSelected.Remove();
                            tna[0].Nodes.Add(tnSelected);
                        }
                    }
                    tnSelected.Checked = false;

                    // The ContainsKey guard keeps a role already in the working set from making
                    // Add throw.
                    if (!lstDummyListSelectedRoles.ContainsKey(objVGRole.RoleId))
                    {
                        lstDummyListSelectedRoles.Add(objVGRole.RoleId, objVGRole);
                    }
                }
            }

            // Clears checks on root nodes such as application nodes, which GetSelecteNodes does
            // not return.
            foreach (TreeNode tnSelected in this.tvUnselectedRoles.Nodes)
            {
                if (tnSelected.Checked)
                {
                    tnSelected.Checked = false;
                }
            }

            // Moved nodes are appended at the end of their new parent. ExpandAll shows them and
            // Sort restores alphabetical order.
            AttachHandlers();
            this.tvUnselectedRoles.ExpandAll();
            this.tvUnselectedRoles.Sort();
            this.tvSelectedRoles.ExpandAll();
            this.tvSelectedRoles.Sort();

            this.tvSelectedRoles.EndUpdate();
            this.tvUnselectedRoles.EndUpdate();

            // Only Grant is refreshed. Moved nodes arrive unchecked, so they do not change the
            // Revoke button's state.
            EnableDisableGrantButton();
        }

        /// <summary>
        /// Mirror of Grant for the held tree; the moving is done by RevokeSelectedRoles, with
        /// redraws suspended and handlers detached around it.
        /// </summary>
        private void _revokeBt_Click(object sender, EventArgs e)
        {
            this.tvSelectedRoles.BeginUpdate();
            this.tvUnselectedRoles.BeginUpdate();

            RemoveHandlers();

            List<TreeNode> lstSelectedNodes = GetSelecteNodes(tvSelectedRoles);

            RevokeSelectedRoles(lstSelectedNodes);

            this.tvSelectedRoles.ExpandAll();
            this.tvSelectedRoles.Sort();
            this.tvUnselectedRoles.ExpandAll();
            this.tvUnselectedRoles.Sort();

            AttachHandlers();
            this.tvSelectedRoles.EndUpdate();
            this.tvUnselectedRoles.EndUpdate();

            EnableDisableRevokeButton();
        }
        #endregion

        #region Changing group roles membership
        /// <summary>
        /// Validation of the role addition/removal to the group. We test permission if user have permission on role
        /// </summary>
        private void _validBt_Click(object sender, EventArgs e)
        {
            // Starts from the group's stored roles rather than the working set, so the commit is a
            // diff. Roles for which CanReadRole is false are set aside in lstToBeRemoved and are
            // neither added nor removed below.
            List<VGRole> alRolesFromGroup = _runtime.Groups.GetRolesFromGroup(_group);
            List<VGRole> lstToBeRemoved = new List<VGRole>();
            foreach (VGRole objVGRole in alRolesFromGroup)
            {
                if (!(_runtime.Administration.CanReadRole(objVGRole)))
                {
                    lstToBeRemoved.Add(objVGRole);
                }
            }

            // Removing in a second loop avoids changing alRolesFromGroup while it is being
            // enumerated.
            foreach (VGRole objVGRole in lstToBeRemoved)
            {
                alRolesFromGroup.Remove(objVGRole);
            }

            // Adds each working-set role the group does not already hold. Example: stored roles
            // are A and B with B unreadable, and the working set is A and C. The readable list is
            // then just A, so C is added, and B is skipped because it sits in lstToBeRemoved.
            List<VGRole> lstModRoles = lstDummyListSelectedRoles.Values.ToList();
            foreach (VGRole objVGRole in lstModRoles)
            {
                if (!ContaintList(alRolesFromGroup, objVGRole) && !ContaintList(lstToBeRemoved, objVGRole))
                {
                    _runtime.Groups.AddRoleToGroup(objVGRole, _group);
                }
            }
            lstToBeRemoved = null;
            // Removes each readable stored role missing from the working set. In the example, A
            // stays because it is in the working set, and B is never considered because it was
            // taken out of the list above.
            foreach (VGRole objVGRole in alRolesFromGroup)
            {
                if (!ContaintList(lstModRoles, objVGRole))
                {
                    _runtime.Groups.RemoveRoleFromGroup(objVGRole, _group);
                }
            }

            // Setting DialogResult on a modally shown form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void _cancel_Click(object sender, EventArgs e)
        {
            // _cancel is also the form's CancelButton and carries DialogResult Cancel, so Escape
            // closes the form the same way. In both paths nothing is written to the group.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion 



        #region handling user interactions in the two treeviews

        /// <summary>
        /// Cancels any check-state change, on or off, of a role node that CanRevokeSelectedRole
        /// rejects. Application nodes pass through unchecked.
        /// </summary>
        private void TvSelectedRoles_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode roleTreeNode = e.Node;
            if (roleTreeNode.Tag is VGRole
                && !CanRevokeSelectedRole(roleTreeNode))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Checking an application node checks each child role that may be revoked and unchecks the
        /// rest; unchecking it clears all children. Each child assignment raises BeforeCheck and a
        /// nested AfterCheck. The flag makes the nested call return at once, and the finally block
        /// resets it even if a check throws.
        /// </summary>
        private void TvSelectedRoles_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (this.isProcessSelectedTreeview)
            {
                return;
            }
            this.isProcessSelectedTreeview = true;
            try { 
                foreach (TreeNode objRoleNode in e.Node.Nodes)
                {
                    if (e.Node.Checked)
                    {
                        objRoleNode.Checked = CanRevokeSelectedRole(objRoleNode);
                    }
                    else
                    {
                        objRoleNode.Checked = false;
                    }
                }
            }
            finally
            {
                this.isProcessSelectedTreeview = false;
            }
            // Reached only by the outer call, after the whole cascade.
            this.EnableDisableRevokeButton();
        }

        /// <summary>
        /// Called for its side effect: selecting a role that may not be revoked marks the node.
        /// </summary>
        private void _selectedTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            CanRevokeSelectedRole(this.tvSelectedRoles.SelectedNode);
        }

        /// <summary>
        /// Checks the double-clicked role when it is revocable, which enables Revoke through
        /// AfterCheck, and then runs the revoke. Revoke acts on every checked node, so roles
        /// checked earlier go too. Double-clicking an application node checks nothing, but still
        /// revokes whatever was already checked.
        /// </summary>
        private void _selectedTreeView_DoubleClick(object sender, EventArgs e)
        {
            if (this.tvSelectedRoles.SelectedNode != null)
            {
                if (!this.tvSelectedRoles.SelectedNode.Checked
                    && CanRevokeSelectedRole(this.tvSelectedRoles.SelectedNode))
                {
                    this.tvSelectedRoles.SelectedNode.Checked = true;
                }

                if (this.btnRevoke.Enabled == true)
                {
                    this._revokeBt_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Mirror for granting. Because of short-circuiting, a role flagged as not grantable is
        /// never sent to CanGrantRoleToGroup here. Setting Checked also passes through
        /// TvUnselectedRoles_BeforeCheck.
        /// </summary>
        private void _unselectedTreeView_DoubleClick(object sender, EventArgs e)
        {
            if (this.tvUnselectedRoles.SelectedNode != null)
            {
                if (!this.tvUnselectedRoles.SelectedNode.Checked
                    && this.tvUnselectedRoles.SelectedNode.Tag != null
                    && this.tvUnselectedRoles.SelectedNode.Tag is VGRole)
                {
                    VGRole objRole = (VGRole)this.tvUnselectedRoles.SelectedNode.Tag;
                    this.tvUnselectedRoles.SelectedNode.Checked = objRole.CanBeGrantedToGroup
                                                                && _runtime.Administration.CanGrantRoleToGroup(objRole, _group);
                }
                if (this.btnGrant.Enabled == true)
                {
                    this._grantBt_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Called for its side effect: selecting a role that cannot be granted marks the node with
        /// the reason.
        /// </summary>
        private void _unselectedTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            CanGrantSelectedRole(this.tvUnselectedRoles.SelectedNode);
        }

        /// <summary>
        /// Cancels check changes on role nodes that CanGrantSelectedRole rejects, whether the cause
        /// is the role's own flag or a permission refusal.
        /// </summary>
        private void TvUnselectedRoles_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            TreeNode roleTreeNode = e.Node;
            if (roleTreeNode.Tag is VGRole
                && !CanGrantSelectedRole(roleTreeNode))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same cascade as TvSelectedRoles_AfterCheck, guarded by inProcessAllTreeview. The cast
        /// assumes every tagged child is a VGRole. Root-level shared roles have no children, so for
        /// them the loop is empty and only the Grant button is refreshed.
        /// </summary>
        private void TvUnselectedRoles_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (this.inProcessAllTreeview)
            {
                return;
            }

            this.inProcessAllTreeview = true;
            try
            {
                foreach (TreeNode roleNode in e.Node.Nodes)
                {
                    if (roleNode.Tag != null)
                    {
                        VGRole objModRole = (VGRole)roleNode.Tag;
                        if (e.Node.Checked)
                        {
                            roleNode.Checked = CanGrantSelectedRole(roleNode);
                        }
                        else
                        {
                            roleNode.Checked = false;
                        }
                    }
                }
            }
            finally
            {
                this.inProcessAllTreeview = false;
            }
            EnableDisableGrantButton();
        }

        /// <summary>
        /// Rebuilds both trees so each application's membership-manager role is shown or hidden.
        /// Pending changes survive because the rebuild reads the working set, but check marks are
        /// lost.
        /// </summary>
        private void showSpecialRolesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.FillTreeviewRolesFromSelectedRoles();
        }

        /// <summary>
        /// Saves the check box on every close, whether OK or Cancel, for the next time the form
        /// opens.
        /// </summary>
        private void EditRolesList_FormClosing(object sender, FormClosingEventArgs e)
        {
            VGApplicationStorage.SetValue(DisplaySpecialRolesKey_Group, this.showSpecialRolesCheckBox.Checked);
        }

        /// <summary>
        /// Item 0 is the all-applications entry, followed by application names sorted by name;
        /// FillTreeviewRolesFromSelectedRoles matches the chosen text back to an application. All
        /// applications and all shared roles are cached here, and later rebuilds reuse them without
        /// querying again.
        /// </summary>
        private void FillApplications()
        {
            this.cboApplications.Properties.Items.Clear();
            this.cboApplications.Properties.Items.Add(Users.ResourceFiles.UserResources.AllItems);
            this.lstAllApplications = _runtime.Application.GetAllApplications();
            this.lstVGAllSharedRoleCollection = _runtime.Roles.GetAllSharedRolesAsCollection();
            foreach (VGApplication vgApp in lstAllApplications.OrderBy(x => x.Name).ToList())
            {
                this.cboApplications.Properties.Items.Add(vgApp.Name);
            }
            // SelectedIndex is set before the handler is subscribed, so this initial selection
            // does not trigger a rebuild before GetSelectedRolesForGroup has created the working
            // set.
            this.cboApplications.SelectedIndex = 0;
            this.cboApplications.SelectedIndexChanged += new EventHandler(this.CboApplications_SelectedIndexChanged);
        }

        /// <summary>
        /// Rebuilds both trees from the cached applications, the shared roles and the working set,
        /// so it can run whenever a filter changes without losing pending grants or revokes. Check
        /// marks are lost. Each shown role goes into one tree only: held if it is in the working
        /// set, available otherwise. The search text filters both trees by a case-insensitive
        /// substring of the role name.
        /// </summary>
        private void FillTreeviewRolesFromSelectedRoles()
        {
            this.tvSelectedRoles.BeginUpdate();
            this.tvUnselectedRoles.BeginUpdate();

            this.tvSelectedRoles.Nodes.Clear();
            this.tvUnselectedRoles.Nodes.Clear();

            List<VGApplication> lstAllSortedApplicationCollection = CommonUIHelperFunctions.SortVGApplicationsAscending(lstAllApplications);
            List<VGApplication> lstFilteredApplication = new List<VGApplication>();
            // With no selection or the all-items entry, every application is kept. A name keeps
            // the first application with that name, and an unknown name keeps none, which leaves
            // only shared roles.
            string selectedApplication = string.Empty;
            if (this.cboApplications.SelectedItem != null)
            {
                selectedApplication = this.cboApplications.SelectedItem.ToString();
                if (selectedApplication == Users.ResourceFiles.UserResources.AllItems)
                {
                    lstFilteredApplication = lstAllSortedApplicationCollection;
                }
                else
                {
                    VGApplication vGApplication = lstAllSortedApplicationCollection.Find(x => x.Name == selectedApplication);
                    if (vGApplication != null)
                    {
                        lstFilteredApplication.Add(vGApplication);
                    }
                }
            }
            else
            {
                lstFilteredApplication = lstAllSortedApplicationCollection;
            }
            
            foreach (VGApplication objApplication in lstFilteredApplication)
            {
                // create a new applicationNode
                TreeNode applicationNode = new TreeNode(objApplication.Name);
                // Name holds the ApplicationId string so Grant and Revoke can find this node with
                // Nodes.Find.
                applicationNode.Name = objApplication.ApplicationId.ToString();
                applicationNode.Tag = objApplication;
                applicationNode.ToolTipText = objApplication.Comment;
                applicationNode.ImageIndex = this.GetApplicationImageIndex(objApplication);
                applicationNode.SelectedImageIndex = applicationNode.ImageIndex;
                // Cloned before any children are added, so the held tree gets an empty copy with
                // the same text, Name, Tag, tooltip and icon.
                TreeNode selectedApplicationNode = applicationNode.Clone() as TreeNode;

                // When the special-roles box is clear, FetchAllRoles leaves out the
                // membership-manager role.
                VGRoleCollection objAppRoleCollection = FetchAllRoles(objApplication, showSpecialRolesCheckBox.Checked);
                // Keyed by role Guid; Add throws if two roles in one application share a Guid.
                Dictionary<Guid, VGRole> unselectedRolesListAsPerapplicationId = new Dictionary<Guid, VGRole>();
                foreach (VGRole objVGRole in objAppRoleCollection.GetSortedList(new VGRoleComparer(VGRoleComparer.SortColumn.Name, true, ListSortDirection.Ascending)))
                {
                    unselectedRolesListAsPerapplicationId.Add(objVGRole.RoleId.RoleId, objVGRole);
                }

                // filter selected roles as per applicaiton
                Dictionary<Guid, VGRole> selectedRolesListAsPerapplicationId = new Dictionary<Guid, VGRole>();
                // Picks the working-set roles of this application by comparing AppId and
                // ApplicationId as strings.
                foreach (VGRole objRole in lstDummyListSelectedRoles.Values)
                {
                    if (objRole.RoleId.AppId.ToString() == objApplication.ApplicationId.ToString())
                    {
                        selectedRolesListAsPerapplicationId.Add(objRole.RoleId.RoleId, objRole);
                    }
                }
                selectedRolesListAsPerapplicationId = CommonUIHelperFunctions.SortVGRolesAscending(selectedRolesListAsPerapplicationId);
                List<VGRole> filteredSelectedRoles = new List<VGRole>();
                selectedRolesListAsPerapplicationId.Values.ToList().ForEach(x => filteredSelectedRoles.Add(x));
                if (!string.IsNullOrEmpty(txtSearchAllRoles.Text))
                {
                    filteredSelectedRoles = filteredSelectedRoles.FindAll(x => x.Name.ToLower().Contains(txtSearchAllRoles.Text.ToLower())).ToList();
                }
                // iterating and check if anything already exists, then contain and move it on selected roles
                // add all the selected Roles
                foreach (VGRole objVGRole in filteredSelectedRoles)
                {
                    // Only roles present in this application's fetched list are shown as held. A
                    // held role missing from that list, such as a hidden membership-manager role,
                    // appears in neither tree but stays in the working set. Each role shown is
                    // removed from the available dictionary, so it cannot appear in both trees.
                    if (unselectedRolesListAsPerapplicationId.ContainsKey(objVGRole.RoleId.RoleId))
                    {
                        TreeNode roleNode = new TreeNode(objVGRole.Name);
                        roleNode.Tag = objVGRole;
                        roleNode.ImageIndex = this.GetRoleImageIndex(objApplication, objVGRole);
                        roleNode.SelectedImageIndex = roleNode.ImageIndex;
                        roleNode.ToolTipText = objVGRole.Comment;
                        selectedApplicationNode.Nodes.Add(roleNode);
                        // A held role that cannot be granted to groups is marked as granted
                        // despite that flag.
                        if (!objVGRole.CanBeGrantedToGroup)
                        {
                            CommonUIHelperFunctions.SetRoleNodeUIBehviour(roleNode, RoleNodeUIBehavior.Groups_CantBeGrantedButAlreadyGranted_Users);
                        }
                        unselectedRolesListAsPerapplicationId.Remove(objVGRole.RoleId.RoleId);
                    }
                }

                unselectedRolesListAsPerapplicationId = CommonUIHelperFunctions.SortVGRolesAscending(unselectedRolesListAsPerapplicationId);

                List<VGRole> filteredAllRoles = new List<VGRole>();
                unselectedRolesListAsPerapplicationId.Values.ToList().ForEach(x => filteredAllRoles.Add(x));
                // A held role hidden by the search remains in this dictionary, but the same filter
                // hides it again here, so it does not show up as available.
                if (!string.IsNullOrEmpty(txtSearchAllRoles.Text))
                {
                    filteredAllRoles = filteredAllRoles.FindAll(x => x.Name.ToLower().Contains(txtSearchAllRoles.Text.ToLower())).ToList();
                }

                // add all the unselected roles
                foreach (VGRole objVGRole in filteredAllRoles)
                {
                    TreeNode roleNode = new TreeNode(objVGRole.Name);
                    roleNode.Tag = objVGRole;
                    roleNode.ToolTipText = objVGRole.Comment;
                    roleNode.ImageIndex = this.GetRoleImageIndex(objApplication, objVGRole);
                    roleNode.SelectedImageIndex = roleNode.ImageIndex;
                    if (!objVGRole.CanBeGrantedToGroup)
                    {
                        // Marks available roles that cannot be granted to groups;
                        // CanGrantSelectedRole also refuses them.
                        CommonUIHelperFunctions.SetRoleNodeUIBehviour(roleNode, RoleNodeUIBehavior.Groups_CantBeGrantedIsTrue);
                    }
                    applicationNode.Nodes.Add(roleNode);
                }

                // add applicaiton node back to the treeview.
                tvUnselectedRoles.Nodes.Add(applicationNode);
                // Both trees get a node for every filtered application, even one with no roles, so
                // a moved role finds its application node in the other tree.
                this.tvSelectedRoles.Nodes.Add(selectedApplicationNode);

            }


            // Shared roles go at the root of the trees and ignore the application filter. The cast
            // requires the cached collection to be a List<VGRole>, and Add throws on a repeated
            // Guid.
            Dictionary<Guid, VGRole> unselectedSharedRolesListAsPerId = new Dictionary<Guid, VGRole>();
            foreach (VGRole objVGRole in (List<VGRole>)this.lstVGAllSharedRoleCollection)
            {
                unselectedSharedRolesListAsPerId.Add(objVGRole.RoleId.RoleId, objVGRole);
            }

            Dictionary<Guid, VGRole> selectedSharedRolesListAsPerId = new Dictionary<Guid, VGRole>();
            // Held shared roles come from the working set, picked by IsSharedRole.
            foreach (VGRole objRole in lstDummyListSelectedRoles.Values)
            {
                if (objRole.IsSharedRole)
                {
                    selectedSharedRolesListAsPerId.Add(objRole.RoleId.RoleId, objRole);
                }
            }

            selectedSharedRolesListAsPerId = CommonUIHelperFunctions.SortVGRolesAscending(selectedSharedRolesListAsPerId);
            List<VGRole> filterdSharedRoles = new List<VGRole>();
            selectedSharedRolesListAsPerId.Values.ToList().ForEach(x => filterdSharedRoles.Add(x));
            // With empty search text this keeps every role, since every string contains the empty
            // string. When text is present, the guarded filter below applies the same test again.
            filterdSharedRoles = filterdSharedRoles.FindAll(x => x.Name.ToLower().Contains(txtSearchAllRoles.Text.ToLower())).ToList();
            if (!string.IsNullOrEmpty(txtSearchAllRoles.Text))
            {
                filterdSharedRoles = filterdSharedRoles.FindAll(x => x.Name.ToLower().Contains(txtSearchAllRoles.Text.ToLower())).ToList();
            }

            foreach (VGRole objVGRole in filterdSharedRoles)
            {
                if (unselectedSharedRolesListAsPerId.ContainsKey(objVGRole.RoleId.RoleId))
                {
                    TreeNode roleNode = new TreeNode(objVGRole.Name);
                    // Shared role nodes are named by their role Guid rather than an application
                    // id.
                    roleNode.Name = objVGRole.RoleId.RoleId.ToString();
                    roleNode.Tag = objVGRole;
                    roleNode.ToolTipText = objVGRole.Comment;
                    roleNode.ImageIndex = this.GetRoleImageIndex(null, objVGRole);
                    roleNode.SelectedImageIndex = roleNode.ImageIndex;
                    if (!objVGRole.CanBeGrantedToGroup)
                    {
                        CommonUIHelperFunctions.SetRoleNodeUIBehviour(roleNode, RoleNodeUIBehavior.Groups_CantBeGrantedButAlreadyGranted_Users);
                    }
                    tvSelectedRoles.Nodes.Add(roleNode);
                    unselectedSharedRolesListAsPerId.Remove(objVGRole.RoleId.RoleId);
                }
            }

            unselectedSharedRolesListAsPerId = CommonUIHelperFunctions.SortVGRolesAscending(unselectedSharedRolesListAsPerId);

            List<VGRole> filteredAllSharedRoles = new List<VGRole>();
            unselectedSharedRolesListAsPerId.Values.ToList().ForEach(x => filteredAllSharedRoles.Add(x));
            if (!string.IsNullOrEmpty(txtSearchAllRoles.Text))
            {
                filteredAllSharedRoles = filteredAllSharedRoles.FindAll(x => x.Name.ToLower().Contains(txtSearchAllRoles.Text.ToLower())).ToList();
            }

            foreach (VGRole objVGRole in filteredAllSharedRoles)
            {
                TreeNode roleNode = new TreeNode(objVGRole.Name);
                roleNode.Name = objVGRole.RoleId.RoleId.ToString();
                roleNode.Tag = objVGRole;
                roleNode.ToolTipText = objVGRole.Comment;
                roleNode.ImageIndex = this.GetRoleImageIndex(null, objVGRole);
                roleNode.SelectedImageIndex = roleNode.ImageIndex;
                if (!objVGRole.CanBeGrantedToGroup)
                {
                    CommonUIHelperFunctions.SetRoleNodeUIBehviour(roleNode, RoleNodeUIBehavior.Groups_CantBeGrantedIsTrue);
                }
                tvUnselectedRoles.Nodes.Add(roleNode);
            }

            // ExpandAll and Sort leave both trees expanded and in alphabetical order by node text,
            // whatever the insertion order was.
            tvUnselectedRoles.ExpandAll();
            tvUnselectedRoles.Sort();
            tvSelectedRoles.ExpandAll();
            tvSelectedRoles.Sort();

            this.tvSelectedRoles.EndUpdate();
            this.tvUnselectedRoles.EndUpdate();
        }

        /// <summary>
        /// Seeds the working set from the group's stored roles; Add throws if two of them share a
        /// VGRoleId. It is called once on Load, so later rebuilds keep the user's pending changes.
        /// </summary>
        private void GetSelectedRolesForGroup()
        {
            this.lstDummyListSelectedRoles = new Dictionary<VGRoleId, VGRole>();
            foreach (VGRole objVGRole in _runtime.Groups.GetRolesFromGroup(this._group))
            {
                this.lstDummyListSelectedRoles.Add(objVGRole.RoleId, objVGRole);
            }
        }
        #endregion

        #region move items between treeviews
        /// <summary>
        /// Moves the held tree's currently selected node, not a node looked up from role, to the
        /// available tree, and removes role from the working set. Application roles go under the
        /// node whose RepositoryId equals role.ApplicationId, while RevokeSelectedRoles finds that
        /// node by Name. No permission check is made here.
        /// </summary>
        public void MoveSelectedToUnselected(VGRole role)
        {
            if (role != null && this.tvSelectedRoles.SelectedNode != null)
            {
                TreeNode tnMoved = this.tvSelectedRoles.SelectedNode;
                tnMoved.Remove();

                if (!role.CanBeGrantedToGroup)
                {
                    CommonUIHelperFunctions.SetRoleNodeUIBehviour(tnMoved, RoleNodeUIBehavior.Groups_CantBeGrantedIsTrue);
                }

                if (role.IsSharedRole)
                {
                    this.tvUnselectedRoles.Nodes.Add(tnMoved);
                }
                else // move to app node.
                {
                    foreach (TreeNode tn in this.tvUnselectedRoles.Nodes)
                    {
                        if (tn.Tag is VGApplication
                            && ((VGApplication)tn.Tag).RepositoryId == role.ApplicationId)
                        {
                            tn.Nodes.Add(tnMoved);
                            break;
                        }
                    }
                }
                if (this.lstDummyListSelectedRoles.ContainsKey(role.RoleId))
                {
                    this.lstDummyListSelectedRoles.Remove(role.RoleId);
                }
            }
        }

        /// <summary>
        /// Mirror of MoveSelectedToUnselected: it moves the available tree's selected node into the
        /// held tree and adds role to the working set if it is absent.
        /// </summary>
        private void MoveUnselectedToSelected(VGRole role)
        {
            if (this.tvUnselectedRoles.SelectedNode != null && role != null)
            {
                TreeNode tnMoved = this.tvUnselectedRoles.SelectedNode;
                tnMoved.Remove();
                if (!role.CanBeGrantedToGroup)
                {
                    CommonUIHelperFunctions.SetRoleNodeUIBehviour(tnMoved, RoleNodeUIBehavior.Groups_CantBeGrantedButAlreadyGranted_Users);
                }
                if (role.IsSharedRole)
                {
                    this.tvSelectedRoles.Nodes.Add(tnMoved);
                }
                else
                {
                    foreach (TreeNode tn in this.tvSelectedRoles.Nodes)
                    {
                        if (tn.Tag is VGApplication
                            && ((VGApplication)tn.Tag).RepositoryId == role.ApplicationId)
                        {
                            tn.Nodes.Add(tnMoved);
                            break;
                        }
                    }
                }
                if (!this.lstDummyListSelectedRoles.ContainsKey(role.RoleId))
                {
                    this.lstDummyListSelectedRoles.Add(role.RoleId, role);
                }
            }
        }
        #endregion

        #region Protected functions

        /// <summary>
        /// Collects checked role nodes only, meaning children of application nodes and root-level
        /// roles. Checked application nodes are not returned, and deeper levels are not searched.
        /// It returns a new list, so callers can move the nodes while iterating it.
        /// </summary>
        private List<TreeNode> GetSelecteNodes(TreeView treeview)
        {
            List<TreeNode> selectedNodes = new List<TreeNode>();
            foreach (TreeNode applicationNode in treeview.Nodes)
            {

                if (applicationNode.Tag is VGApplication)
                {
                    foreach (TreeNode roleNode in applicationNode.Nodes)
                    {
                        if (roleNode.Tag is VGRole && roleNode.Checked)
                        {
                            selectedNodes.Add(roleNode);
                        }
                    }

                }
                else
                {
                    if (applicationNode.Tag is VGRole && applicationNode.Checked)
                    {
                        selectedNodes.Add(applicationNode);
                    }
                }
            }
            return selectedNodes;
        }

        /// <summary>
        /// Returns false for non-role nodes. For a role, the runtime permission is queried first,
        /// but the role's own CanBeGrantedToGroup flag decides the outcome and marking first. A
        /// role flagged as not grantable is marked that way even if permission would allow it;
        /// otherwise a permission refusal gets its own marking.
        /// </summary>
        private bool CanGrantSelectedRole(TreeNode tnSelected)
        {
            VGRole objVGRole = tnSelected.Tag as VGRole;
            bool canGrantRevokeRoleToGroup = false;
            if (objVGRole != null)
            {
                canGrantRevokeRoleToGroup = _runtime.Administration.CanGrantRoleToGroup(objVGRole, _group);

                if (!objVGRole.CanBeGrantedToGroup)
                {
                    CommonUIHelperFunctions.SetRoleNodeUIBehviour(tnSelected, RoleNodeUIBehavior.Groups_CantBeGrantedIsTrue);
                    return false;
                }
                if (!canGrantRevokeRoleToGroup)
                {
                    CommonUIHelperFunctions.SetRoleNodeUIBehviour(tnSelected, RoleNodeUIBehavior.CantBeGrantedDueToPermissionRestriction);
                    return false;
                }
            }
            return canGrantRevokeRoleToGroup;
        }

        /// <summary>
        /// Matches by RepositoryId and ApplicationId rather than by reference, so role objects
        /// loaded by separate runtime calls compare equal. An empty list gives false.
        /// </summary>
        private bool ContaintList(List<VGRole> roles, VGRole role)
        {
            foreach (VGRole role1 in roles)
            {
                if (role1.RepositoryId == role.RepositoryId && role1.ApplicationId == role.ApplicationId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The first match wins: shared, then membership manager, then built-in, else a plain role.
        /// Indexes 1, 2 and 3 are the RoleNode, SharedRoleNode and MembershipRoleNode keys named in
        /// the designer; the built-in index is the one appended in the constructor.
        /// </summary>
        private int GetRoleImageIndex(VGApplication objVGApplication, VGRole objVGRole)
        {
            int imageIndex = -1;

            if (objVGRole.IsSharedRole)
            {
                imageIndex = 2;
            }
            else if (objVGRole.IsMembershipManagerRole)
            {
                imageIndex = 3;
            }
            else if (objVGRole.IsBuiltIn)
            {
                imageIndex = this.RoleBuiltInImageIndex;
            }
            else
            {
                imageIndex = 1;
            }
            return imageIndex;
        }

        /// <summary>
        /// The console's own application gets the built-in icon appended in the constructor; every
        /// other application uses index 0, the ApplicationNode key.
        /// </summary>
        private int GetApplicationImageIndex(VGApplication objVGApplication)
        {
            int imageIndex = -1;
            if (objVGApplication.ApplicationId == CommonUIHelperFunctions.VisualGuardConsoleAppId)
            {
                imageIndex = this.AppBuiltInImageIndex;
            }
            else
            {
                imageIndex = 0;
            }
            return imageIndex;
        }

        /// <summary>
        /// When IsToLoadMembershipRoles is false, the first role flagged IsMembershipManagerRole is
        /// removed from the fetched collection, so at most one role is dropped per application.
        /// </summary>
        private VGRoleCollection FetchAllRoles(VGApplication objVGApplication, bool IsToLoadMembershipRoles)
        {
            VGRoleCollection lstVGRoles = _runtime.Roles.GetAllRolesAsCollection(objVGApplication.ApplicationId);

            if (!IsToLoadMembershipRoles)
            {
                VGRole membershipRole = lstVGRoles.FirstOrDefault(v => v.IsMembershipManagerRole);
                if (membershipRole != null)
                {
                    lstVGRoles.Remove(membershipRole);
                }
            }

            return lstVGRoles;
        }

        /// <summary>
        /// Collects every role node in the held tree, checked or not, and passes them to
        /// RevokeSelectedRoles. Only the nodes CanRevokeSelectedRole accepts are moved; the rest
        /// stay and are marked.
        /// </summary>
        private void btnRevokeAll_Click(object sender, EventArgs e)
        {
            List<TreeNode> selectedNodesList = new List<TreeNode>();
            foreach (TreeNode applicationNode in this.tvSelectedRoles.Nodes)
            {
                if (applicationNode.Tag is VGApplication)
                {
                    foreach (TreeNode roleNode in applicationNode.Nodes)
                    {
                        selectedNodesList.Add(roleNode);
                    }
                }
                else
                {
                    if (applicationNode.Tag is VGRole)
                    {
                        selectedNodesList.Add(applicationNode);
                    }
                }
            }
            RevokeSelectedRoles(selectedNodesList);
        }

        private void CboApplications_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds both trees for the chosen application; the working set is unaffected.
            this.FillTreeviewRolesFromSelectedRoles();
        }

        private void txtSearchAllRoles_EditValueChanged(object sender, EventArgs e)
        {
            // Rebuilds both trees on each edit. searchAll keeps a copy of the text, while the
            // rebuild reads the text box directly.
            this.searchAll = this.txtSearchAllRoles.Text;
            FillTreeviewRolesFromSelectedRoles();
        }
    }
    #endregion
}
