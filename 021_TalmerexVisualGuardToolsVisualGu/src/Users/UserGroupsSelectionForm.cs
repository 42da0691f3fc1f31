/*
 * Lets the group membership of one user be edited, or group additions and removals be applied to
 * several users at once. The left tree shows the group hierarchy, loaded lazily one level ahead of
 * what has been expanded. The right list shows the groups the user belongs to. Add and Remove
 * clicks move groups between the two views while three Id lists track baseline membership, pending
 * additions and pending revocations. Nothing is written until OK, which sends only those pending
 * changes through Runtime.Groups for each affected user. Button state is recomputed after every
 * click, selection or focus change, and also depends on an administration permission check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    /// <summary>
    /// Form used to modify the group list of a user
    /// </summary>
    public class UserGroupsSelectionForm : Form
    {
        #region Fields

        /// <summary>
        /// Index into imageList1 used for every group node; InitializeComponent keys slot 6 as
        /// "GroupNode.ico", so reordering that list changes the icon shown.
        /// </summary>
        private const int GroupNodeImageIndex = 6;

        /// <summary>
        /// Set only by the multi-user constructor; it makes btnOK_Click loop over lstUserNames
        /// instead of using strUserName.
        /// </summary>
        private bool IsFromSearchUsers = false;

        private VGSecurityRuntime Runtime { get; set; }
        private string strUserName { get; set; }

        /// <summary>
        /// Groups currently shown in lvSelectedGroups, keyed by Id.ToString(); it is the lookup
        /// used to block duplicates in the list and to decide whether Add is enabled.
        /// </summary>
        private Dictionary<string, VGGroup> lstSelectedGroups = new Dictionary<string, VGGroup>();
        /// <summary>
        /// Baseline membership read when the form opens; Add and Remove compare against it so that
        /// only real changes are recorded.
        /// </summary>
        private List<Guid> lstExistingGroups = new List<Guid>();
        /// <summary>
        /// Ids to grant on OK; it only ever holds groups absent from lstExistingGroups.
        /// </summary>
        private List<Guid> lstNewAddedGroups = new List<Guid>();
        /// <summary>
        /// Ids to revoke on OK; it only ever holds groups present in lstExistingGroups, so it never
        /// shares an Id with lstNewAddedGroups.
        /// </summary>
        private List<Guid> lstRevokedGroups = new List<Guid>();
        /// <summary>
        /// Users targeted in multi-user mode; each one receives the same additions and revocations
        /// on OK.
        /// </summary>
        private List<VGMembershipUIUser> lstUserNames = new List<VGMembershipUIUser>();
        #endregion

        #region Designer Fields

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlUpperMiddle;
        private System.Windows.Forms.Panel pnlAllGroups;
        private System.Windows.Forms.Panel pnlSelectedGroups;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private VGListView lvSelectedGroups;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TreeView tvAllGroups;
        private System.Windows.Forms.ImageList imageList1;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="UserGroupsSelectionForm"/> class.
        /// </summary>
        /// <param name="strName">Name of the user selected in the repository</param>
        /// <param name="runtime">Visual Guard service</param>
        public UserGroupsSelectionForm(string strName, VGSecurityRuntime runtime)
        {
            InitializeComponent();

            //To show images
            this.tvAllGroups.ImageList = this.imageList1;
            // Both controls share imageList1 so GroupNodeImageIndex resolves to the same icon in
            // the tree and the list.
            this.lvSelectedGroups.SmallImageList = this.imageList1;

            Runtime = runtime;
            strUserName = strName; ;

            lvSelectedGroups.AllowDrop = false;

            // The handler sets the effect to None, so a drop onto the list never adds a group;
            // groups enter only through Add.
            this.lvSelectedGroups.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvSelectedGroups_DragDrop);

            LoadAllGroups();
            // Fills lstExistingGroups as well as the list, which fixes the baseline before any Add
            // or Remove click can be compared against it.
            LoadGroupsForSelectedUser();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="UserGroupsSelectionForm"/> class.
        /// </summary>
        /// <param name="lstUsers">Selected users</param>
        /// <param name="runtime">Visual Guard service</param>
        public UserGroupsSelectionForm(List<VGMembershipUIUser> lstUsers, VGSecurityRuntime runtime)
        {
            InitializeComponent();
            // No existing membership is loaded in this mode, so lstExistingGroups stays empty. As
            // a result every added group is queued as new, and removing an item never queues a
            // revocation.
            IsFromSearchUsers = true;
            //To show images
            this.tvAllGroups.ImageList = this.imageList1;
            this.lvSelectedGroups.SmallImageList = this.imageList1;

            Runtime = runtime;
            lstUserNames = lstUsers;

            LoadAllGroups();
        }
        #endregion
        #region Private Methods

        private void lvSelectedGroups_DragDrop(object sender, DragEventArgs e)
        {
            // Refuses any drop by reporting no effect to the drag source.
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Occurs when clicking on add button
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.tvAllGroups.SelectedNode != null)
            {
                if (this.tvAllGroups.SelectedNode.Tag != null)
                {
                    VGGroup objSelectedGroup = this.tvAllGroups.SelectedNode.Tag as VGGroup;
                    // Skips a group already in the right list, because Dictionary.Add would throw
                    // on a repeated key.
                    if (!lstSelectedGroups.ContainsKey(objSelectedGroup.Id.ToString()))
                    {
                        // Example: the user is already in A. Removing A queues it in
                        // lstRevokedGroups; adding it back removes it from that list and does not
                        // queue it as new, so OK makes no call for A.
                        if (!lstNewAddedGroups.Contains(objSelectedGroup.Id) && !lstExistingGroups.Contains(objSelectedGroup.Id))
                            lstNewAddedGroups.Add(objSelectedGroup.Id);
                        if (lstRevokedGroups.Contains(objSelectedGroup.Id))
                            lstRevokedGroups.Remove(objSelectedGroup.Id);

                        lstSelectedGroups.Add(objSelectedGroup.Id.ToString(), objSelectedGroup);
                        this.lvSelectedGroups.Items.Add(new GroupListItem(objSelectedGroup));
                    }
                }
            }
            EnableDisableGrantButton();
        }

        /// <summary>
        /// Occurs when clicking on remove button
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (this.lvSelectedGroups.SelectedItems.Count > 0 && this.lvSelectedGroups.SelectedItems[0] != null)
            {
                // Every item in lvSelectedGroups is created as a GroupListItem, so the cast holds
                // for items added by this form.
                GroupListItem selectedItem = this.lvSelectedGroups.SelectedItems[0] as GroupListItem;
                if (selectedItem.VGGroup != null)
                {
                    if (lstSelectedGroups.ContainsKey(selectedItem.VGGroup.Id.ToString()))
                    {
                        // Example: B was added in this session and is then removed. B is dropped
                        // from lstNewAddedGroups and is not queued for revocation because it is
                        // not in the baseline, so the net effect on B is nothing.
                        if (!lstRevokedGroups.Contains(selectedItem.VGGroup.Id) && lstExistingGroups.Contains(selectedItem.VGGroup.Id))
                            lstRevokedGroups.Add(selectedItem.VGGroup.Id);
                        if (lstNewAddedGroups.Contains(selectedItem.VGGroup.Id))
                            lstNewAddedGroups.Remove(selectedItem.VGGroup.Id);

                        // The list item and the dictionary entry are removed together, which keeps
                        // lstSelectedGroups in step with what is displayed.
                        this.lvSelectedGroups.SelectedItems[0].Remove();
                        lstSelectedGroups.Remove(selectedItem.VGGroup.Id.ToString());
                    }
                }
            }
            EnableDisableRevokeButton();
        }
        /// <summary>
        /// Occurs when clicking on ok button
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Additions are applied before revocations for each user; because the two lists never
            // share an Id, this order does not change the final membership.
            if (IsFromSearchUsers)
            {
                foreach (VGMembershipUIUser user in lstUserNames)
                {
                    // Empty lists skip the runtime call entirely, so OK with no changes writes
                    // nothing.
                    if (lstNewAddedGroups.Count > 0)
                        Runtime.Groups.AddUserToGroups(user.RepositoryID, lstNewAddedGroups);
                    if (lstRevokedGroups.Count > 0)
                        Runtime.Groups.RemoveUserFromGroups(user.RepositoryID, lstRevokedGroups);
                }
            }
            else
            {
                if (lstNewAddedGroups.Count > 0)
                    Runtime.Groups.AddUserToGroups(strUserName, lstNewAddedGroups);
                if (lstRevokedGroups.Count > 0)
                    Runtime.Groups.RemoveUserFromGroups(strUserName, lstRevokedGroups);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Occurs when clicking on cancel button
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Occurs when after selecting on tree view item
        /// </summary>
        private void tvAllGroups_AfterSelect_1(object sender, TreeViewEventArgs e)
        {
            EnableDisableGrantButton();
        }
        /// <summary>
        /// Occurs when the tree view has focus
        /// </summary>
        private void tvAllGroups_Enter(object sender, EventArgs e)
        {
            EnableDisableGrantButton();
        }
        /// <summary>
        /// Occurs when double clicking on tree view item
        /// </summary>
        private void tvAllGroups_DoubleClick(object sender, EventArgs e)
        {
            // Double-click reuses the button's enabled state, so the permission and duplicate
            // checks also apply to it.
            if (btnAdd.Enabled)
            {
                btnAdd_Click(null, null);
            }
        }
        /// <summary>
        /// Occurs when after selecting on list view item
        /// </summary>
        private void lvSelectedGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDisableRevokeButton();
        }
        /// <summary>
        /// Occurs when the list view has focus
        /// </summary>
        private void lvSelectedGroups_Enter(object sender, EventArgs e)
        {
            EnableDisableRevokeButton();
        }
        /// <summary>
        /// Occurs when double clicking on list view item
        /// </summary>
        private void lvSelectedGroups_DoubleClick(object sender, EventArgs e)
        {
            // Same gating as the tree double-click, applied to removal.
            if (btnRemove.Enabled)
            {
                btnRemove_Click(null, null);
            }
        }
        /// <summary>
        /// Loads the list of the groups attached to the user
        /// </summary>
        private void LoadGroupsForSelectedUser()
        {
            this.lvSelectedGroups.Items.Clear();
            if (Runtime != null)
            {

                // The result is sorted before display, so list order follows SortVGGroupsAscending
                // rather than the order the runtime returns.
                List<VGGroup> lstGroups = Runtime.Groups.GetGroupsFromUser(strUserName);
                CommonUIHelperFunctions.SortVGGroupsAscending(lstGroups);
                foreach (var objGroup in lstGroups)
                {
                    this.lvSelectedGroups.Items.Add(new GroupListItem(objGroup));
                    // Dictionary.Add throws if the runtime returns the same group Id twice.
                    this.lstSelectedGroups.Add(objGroup.Id.ToString(), objGroup);
                    lstExistingGroups.Add(objGroup.Id);
                }
            }
        }
        /// <summary>
        /// Loads the list of groups
        /// </summary>
        private void LoadAllGroups()
        {
            if (Runtime != null)
            {
                // Only root groups are fetched here; each root also receives its direct children
                // so the tree can show an expand glyph before any expansion.
                List<VGGroup> lstGroups = Runtime.Groups.GetRootGroups();
                CommonUIHelperFunctions.SortVGGroupsAscending(lstGroups);
                foreach (var objGroup in lstGroups)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = objGroup.Name;
                    // Description is displayed as tool tip
                    tn.ToolTipText = objGroup.Description;
                    tn.Name = objGroup.Id.ToString();
                    tn.Tag = objGroup;

                    tn.ImageIndex = GroupNodeImageIndex;
                    tn.SelectedImageIndex = GroupNodeImageIndex;
                    // Children are attached before the root joins the tree, so no BeforeExpand is
                    // raised while this runs.
                    LoadDescendentGroups(tn, objGroup);
                    this.tvAllGroups.Nodes.Add(tn);
                }
            }
        }

        /// <summary>
        /// Loads all the descendents node only to a depth of one
        /// </summary>
        /// <param name="expandedNode">Reference to the expanded node</param>
        private void LoadChildGroupsUpToOneLevel(TreeNode expandedNode)
        {
            if (expandedNode != null)
            {
                // Loads the children of each visible child, keeping the tree one level ahead of
                // what is expanded so that grandchildren get their expand glyph.
                foreach (TreeNode tn in expandedNode.Nodes)
                {
                    VGGroup objGroup = tn.Tag as VGGroup;
                    LoadDescendentGroups(tn, objGroup);
                }
            }
        }
        /// <summary>
        /// Load node from subgroup to leaf node
        /// </summary>
        /// <param name="tn">TreeNode</param>
        /// <param name="objGroup">VGGroup</param>
        private void LoadChildGroups(TreeNode tn, VGGroup objGroup)
        {
            // Recurses through every returned subgroup and builds the full subtree in one pass;
            // unlike LoadDescendentGroups, it sets no tooltip.
            List<VGGroup> lstSubGroups = Runtime.Groups.GetDescendantGroupsFromGroup(objGroup);
            if (lstSubGroups.Count > 0)
            {
                CommonUIHelperFunctions.SortVGGroupsAscending(lstSubGroups);
                foreach (var objSubGroup in lstSubGroups)
                {
                    TreeNode tnNew = new TreeNode();
                    tnNew.Tag = objSubGroup;
                    tnNew.Name = objSubGroup.Id.ToString();
                    tnNew.Text = objSubGroup.Name;

                    tnNew.ImageIndex = GroupNodeImageIndex;
                    tnNew.SelectedImageIndex = GroupNodeImageIndex;
                    LoadChildGroups(tnNew, objSubGroup);
                    tn.Nodes.Add(tnNew);
                }
            }

        }
        /// <summary>
        /// Load node child deep to first level
        /// </summary>
        /// <param name="tn">TreeNode</param>
        /// <param name="objGroup">VGGroup</param>
        private void LoadDescendentGroups(TreeNode tn, VGGroup objGroup)
        {
            // A node that already has children was filled earlier, so returning here stops
            // repeated expansions from adding duplicate nodes.
            if (tn.Nodes.Count > 0)
            {
                return;
            }

            // Each group returned is attached as a direct child of tn, with no recursion; deeper
            // levels wait for a later expansion.
            List<VGGroup> lstSubGroups = Runtime.Groups.GetDescendantGroupsFromGroup(objGroup);
            CommonUIHelperFunctions.SortVGGroupsAscending(lstSubGroups);
            foreach (var objSubGroup in lstSubGroups)
            {
                TreeNode tnNew = new TreeNode();
                tnNew.Tag = objSubGroup;
                tnNew.ToolTipText = objSubGroup.Description;
                tnNew.Name = objSubGroup.Id.ToString();
                tnNew.Text = objSubGroup.Name;

                tnNew.ImageIndex = GroupNodeImageIndex;
                tnNew.SelectedImageIndex = GroupNodeImageIndex;
                tn.Nodes.Add(tnNew);
            }
        }
        /// <summary>
        /// Enable/Disable grant button
        /// </summary>
        private void EnableDisableGrantButton()
        {
            // When the tree has nodes but none is selected, neither button is changed and the
            // previous state is kept.
            if (this.tvAllGroups.Nodes.Count > 0)
            {
                if (this.tvAllGroups.SelectedNode != null)
                {
                    // Without this permission both buttons are disabled whatever is selected.
                    if (!Runtime.Administration.CanAssignRemoveUsersToGroups())
                    {
                        btnAdd.Enabled = false;
                        btnRemove.Enabled = false;
                    }
                    else
                    {
                        // Enabling Add also disables Remove, so after a tree action only Add can
                        // be active.
                        if (!IsGroupAlreadyExist(this.tvAllGroups.SelectedNode))
                        {
                            btnAdd.Enabled = true;
                            btnRemove.Enabled = false;
                        }
                        else
                        {
                            btnAdd.Enabled = false;
                            btnRemove.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                btnAdd.Enabled = false;
                btnRemove.Enabled = false;
            }
        }
        /// <summary>
        /// Enable/Disable revoke button
        /// </summary>
        private void EnableDisableRevokeButton()
        {
            if (this.lvSelectedGroups.Items.Count > 0)
            {
                // Mirrors the grant check; after a list action only Remove can be active.
                if (!Runtime.Administration.CanAssignRemoveUsersToGroups())
                {
                    btnAdd.Enabled = false;
                    btnRemove.Enabled = false;
                }
                else
                {
                    if (this.lvSelectedGroups.SelectedItems.Count > 0)
                    {
                        btnRemove.Enabled = true;
                        btnAdd.Enabled = false;
                    }
                    else
                    {
                        btnRemove.Enabled = false;
                        btnAdd.Enabled = false;
                    }
                }
            }
            else
            {
                btnRemove.Enabled = false;
                btnAdd.Enabled = false;
            }
        }
        /// <summary>
        /// Checks whether group already exist in the listview
        /// </summary>
        private bool IsGroupAlreadyExist(TreeNode objSelectedNode)
        {
            bool isGrpExist = false;
            // A node whose Tag is not a VGGroup is treated as already present, which keeps Add
            // disabled for it.
            VGGroup objGroup = objSelectedNode.Tag as VGGroup;
            if (objGroup != null)
            {
                if (lstSelectedGroups.ContainsKey(objGroup.Id.ToString()))
                {
                    isGrpExist = true;
                    return isGrpExist;
                }
            }
            else
            {
                isGrpExist = true;
                return isGrpExist;
            }
            return isGrpExist;
        }

        /// <summary>
        /// Occurs before node expand
        /// </summary>
        private void tvAllGroups_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // The wait cursor is shown while runtime calls load the next level, and the using
            // block restores it when loading ends.
            using (new WaitCursor())
            {
                if (e.Node != null)
                    LoadChildGroupsUpToOneLevel(e.Node);
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
                typeof(UserGroupsSelectionForm));
            tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            pnlAllGroups = new System.Windows.Forms.Panel();
            tvAllGroups = new System.Windows.Forms.TreeView();
            pnlBottom = new System.Windows.Forms.Panel();
            btnCancel = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            pnlUpperMiddle = new System.Windows.Forms.Panel();
            btnRemove = new System.Windows.Forms.Button();
            btnAdd = new System.Windows.Forms.Button();
            pnlSelectedGroups = new System.Windows.Forms.Panel();
            lvSelectedGroups = new VGListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            columnHeader3 = new System.Windows.Forms.ColumnHeader();
            imageList1 = new System.Windows.Forms.ImageList(components);
            tableLayoutPanelMain.SuspendLayout();
            pnlAllGroups.SuspendLayout();
            pnlBottom.SuspendLayout();
            pnlUpperMiddle.SuspendLayout();
            pnlSelectedGroups.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(tableLayoutPanelMain, "tableLayoutPanelMain");
            tableLayoutPanelMain.Controls.Add(pnlAllGroups, 0, 0);
            tableLayoutPanelMain.Controls.Add(pnlBottom, 0, 1);
            tableLayoutPanelMain.Controls.Add(pnlUpperMiddle, 1, 0);
            tableLayoutPanelMain.Controls.Add(pnlSelectedGroups, 2, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // pnlAllGroups
            // 
            pnlAllGroups.Controls.Add(tvAllGroups);
            resources.ApplyResources(pnlAllGroups, "pnlAllGroups");
            pnlAllGroups.Name = "pnlAllGroups";
            // 
            // tvAllGroups
            // 
            resources.ApplyResources(tvAllGroups, "tvAllGroups");
            tvAllGroups.Name = "tvAllGroups";
            tvAllGroups.ShowNodeToolTips = true;
            tvAllGroups.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(tvAllGroups_BeforeExpand);
            tvAllGroups.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tvAllGroups_AfterSelect_1);
            tvAllGroups.DoubleClick += new System.EventHandler(tvAllGroups_DoubleClick);
            tvAllGroups.Enter += new System.EventHandler(tvAllGroups_Enter);
            // 
            // pnlBottom
            // 
            pnlBottom.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanelMain.SetColumnSpan(pnlBottom, 3);
            pnlBottom.Controls.Add(btnCancel);
            pnlBottom.Controls.Add(btnOK);
            resources.ApplyResources(pnlBottom, "pnlBottom");
            pnlBottom.Name = "pnlBottom";
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Name = "btnOK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // pnlUpperMiddle
            // 
            pnlUpperMiddle.Controls.Add(btnRemove);
            pnlUpperMiddle.Controls.Add(btnAdd);
            resources.ApplyResources(pnlUpperMiddle, "pnlUpperMiddle");
            pnlUpperMiddle.Name = "pnlUpperMiddle";
            // 
            // btnRemove
            // 
            resources.ApplyResources(btnRemove, "btnRemove");
            btnRemove.Name = "btnRemove";
            btnRemove.UseVisualStyleBackColor = true;
            btnRemove.Click += new System.EventHandler(btnRemove_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(btnAdd, "btnAdd");
            btnAdd.Name = "btnAdd";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new System.EventHandler(btnAdd_Click);
            // 
            // pnlSelectedGroups
            // 
            pnlSelectedGroups.Controls.Add(lvSelectedGroups);
            resources.ApplyResources(pnlSelectedGroups, "pnlSelectedGroups");
            pnlSelectedGroups.Name = "pnlSelectedGroups";
            // 
            // lvSelectedGroups
            // 
            lvSelectedGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                columnHeader1,
                columnHeader2,
                columnHeader3});
            lvSelectedGroups.DefaultActionEnabled = true;
            lvSelectedGroups.DeleteActionEnabled = true;
            lvSelectedGroups.DisplayContextMenu = true;
            resources.ApplyResources(lvSelectedGroups, "lvSelectedGroups");
            lvSelectedGroups.FullRowSelect = true;
            lvSelectedGroups.HideSelection = false;
            lvSelectedGroups.MultiSelect = false;
            lvSelectedGroups.Name = "lvSelectedGroups";
            lvSelectedGroups.ParentNode = null;
            lvSelectedGroups.UseCompatibleStateImageBehavior = false;
            lvSelectedGroups.View = System.Windows.Forms.View.Details;
            lvSelectedGroups.SelectedIndexChanged += new System.EventHandler(lvSelectedGroups_SelectedIndexChanged);
            lvSelectedGroups.DoubleClick += new System.EventHandler(lvSelectedGroups_DoubleClick);
            lvSelectedGroups.Enter += new System.EventHandler(lvSelectedGroups_Enter);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(columnHeader3, "columnHeader3");
            // 
            // imageList1
            // 
            imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "ActionNode.ico");
            imageList1.Images.SetKeyName(1, "ApplicationNode.ico");
            imageList1.Images.SetKeyName(2, "FolderNode.ico");
            imageList1.Images.SetKeyName(3, "GrantedPermissionNode.ico");
            imageList1.Images.SetKeyName(4, "GroupDelete.ico");
            imageList1.Images.SetKeyName(5, "GroupFolderNode.ico");
            imageList1.Images.SetKeyName(6, "GroupNode.ico");
            imageList1.Images.SetKeyName(7, "MembershipRoleNode.ico");
            imageList1.Images.SetKeyName(8, "MembershipRoleNodeDisabled.ico");
            imageList1.Images.SetKeyName(9, "PermissionFolderNode.ico");
            imageList1.Images.SetKeyName(10, "PermissionNode.ico");
            imageList1.Images.SetKeyName(11, "PermissionSetFolderNode.ico");
            imageList1.Images.SetKeyName(12, "PermissionSetNode.ico");
            imageList1.Images.SetKeyName(13, "PermissionSubFolderNode.ico");
            imageList1.Images.SetKeyName(14, "RoleFolderNode.ico");
            imageList1.Images.SetKeyName(15, "RoleNode.ico");
            imageList1.Images.SetKeyName(16, "SharedRoleFolderNode.ico");
            imageList1.Images.SetKeyName(17, "SharedRoleNode.ico");
            imageList1.Images.SetKeyName(18, "SubPermissionSetNode.ico");
            imageList1.Images.SetKeyName(19, "UserEditorHeader.png");
            imageList1.Images.SetKeyName(20, "UserFolderNode.ico");
            imageList1.Images.SetKeyName(21, "16x16.ico");
            // 
            // UserGroupsSelectionForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(tableLayoutPanelMain);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UserGroupsSelectionForm";
            ShowIcon = false;
            tableLayoutPanelMain.ResumeLayout(false);
            pnlAllGroups.ResumeLayout(false);
            pnlBottom.ResumeLayout(false);
            pnlUpperMiddle.ResumeLayout(false);
            pnlSelectedGroups.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
