/*
 * Lets the user move permission sets between two trees to change which sets a role holds,
 * recording the net change per set instead of writing to the repository. The constructor builds
 * the image list, then RefreshBothTreeview splits the sets into assigned (tvSelected) and
 * unassigned (tvUnSelected). For a shared role each application appears as a parent node in both
 * trees; for a non-shared role the sets of its one application sit at the root. Grant, Revoke or a
 * double-click calls MovePermissionsetForGrantRevokeOperation, which relocates the node and
 * updates lstPermissionSetsToGrantRevoke through the GetPermissetSetNewStatus transition table.
 * The OK handler is empty, so the recorded changes are only available through that dictionary.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Membership;


namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    internal class ChangePermissionSetsSelectionForm : Form
    {
        #region "Not Graphical CTOR"

        /// <summary>
        /// Pending changes keyed by permission set RepositoryId, one entry per set moved in this
        /// dialog. An entry is not removed when moves cancel out: granting and then revoking an
        /// unassigned set leaves it with status None, meaning no net change.
        /// </summary>
        internal Dictionary<System.Guid, PermissionSetEntity> lstPermissionSetsToGrantRevoke
        {
            get { return _lstPermissionsToGrantRevoke; }
            private set { _lstPermissionsToGrantRevoke = value; }
        }

        /// <summary>
        /// Set once by the constructor; its IsSharedRole flag picks both the tree layout built by
        /// RefreshBothTreeview and where moved nodes are reattached.
        /// </summary>
        internal VGRole SelectedRole { get; private set; } = null;

        // Image indices in the image list

        private int AppBuiltInImageIndex;
        /// <summary>
        /// These image positions are assigned by FillImagesToImageList and stay 0 until it runs, so
        /// it must run before any node is built.
        /// </summary>
        private int AppCustomImageIndex;
        private int PermissionSetBuiltInImageIndex;
        private int PermissionSetCustomImageIndex;

        // Store the repository for operations

        private Repositories.RepositoryNode Repository;

        // Store the user-specified Text for the Form

        private string initialTitle;

        // Dictionary<guid,PermissionSetEntity> 
        private Dictionary<System.Guid, PermissionSetEntity> _lstPermissionsToGrantRevoke = new Dictionary<System.Guid, PermissionSetEntity>();

        #endregion

        #region "Graphic CTOR"

        public ChangePermissionSetsSelectionForm(Repositories.RepositoryNode repository, VGRole selectedRole)
        {
            InitializeComponent();

            // Update Form title using initial Text
            initialTitle = string.Format(Text, selectedRole.Name);
            // The resource-supplied Text serves as a format string, so a placeholder such as {0}
            // in it becomes the role name; for example "Sets of {0}" with role "Admins" gives
            // "Sets of Admins".
            Text = initialTitle;

            // Images are added before the trees receive the list and before RefreshBothTreeview,
            // because node image indices are copied from the fields this call sets.
            FillImagesToImageList();

            tvUnSelected.ImageList = imageList1;
            tvSelected.ImageList = imageList1;

            // Repository and SelectedRole must be assigned before RefreshBothTreeview, which reads
            // both to query the assigned and available permission sets.
            Repository = repository;
            SelectedRole = selectedRole;
            RefreshBothTreeview();
        }

        #endregion

        #region DTOR

        /// <summary>
        /// Disposing the components container also disposes imageList1, which was created inside
        /// it; both trees are then emptied.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                tvUnSelected.Nodes.Clear();
                tvSelected.Nodes.Clear();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label unselectedLabel;
        private System.Windows.Forms.Label selectedLabel;
        private Talmerex.VisualGuard.Common.UI.ImageButton btnGrant;
        private Talmerex.VisualGuard.Common.UI.ImageButton btnRevoke;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel unselectedPanel;
        private System.Windows.Forms.Panel selectedPanel;
        private System.Windows.Forms.Panel buttonsPanel;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView tvUnSelected;
        private System.Windows.Forms.TreeView tvSelected;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Designer layout: three table columns hold the unselected tree, the button panel and the
        /// selected tree. OK and Cancel carry DialogResult values, so either closes the modal
        /// dialog without code, and they are also the Accept and Cancel buttons for Enter and
        /// Escape.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(ChangePermissionSetsSelectionForm));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.unselectedLabel = new System.Windows.Forms.Label();
            this.selectedLabel = new System.Windows.Forms.Label();
            this.btnRevoke = new Talmerex.VisualGuard.Common.UI.ImageButton();
            this.btnGrant = new Talmerex.VisualGuard.Common.UI.ImageButton();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.unselectedPanel = new System.Windows.Forms.Panel();
            this.tvUnSelected = new System.Windows.Forms.TreeView();
            this.selectedPanel = new System.Windows.Forms.Panel();
            this.tvSelected = new System.Windows.Forms.TreeView();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel.SuspendLayout();
            this.unselectedPanel.SuspendLayout();
            this.selectedPanel.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.helpProvider.SetShowHelp(this.cancelButton, ((bool)(resources.GetObject("cancelButton.ShowHelp"))));
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.helpProvider.SetShowHelp(this.okButton, ((bool)(resources.GetObject("okButton.ShowHelp"))));
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // unselectedLabel
            // 
            resources.ApplyResources(this.unselectedLabel, "unselectedLabel");
            this.unselectedLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.unselectedLabel.Name = "unselectedLabel";
            this.helpProvider.SetShowHelp(this.unselectedLabel, ((bool)(resources.GetObject("unselectedLabel.ShowHelp"))));
            this.unselectedLabel.Enter += new System.EventHandler(this.unselectedLabel_Enter);
            // 
            // selectedLabel
            // 
            resources.ApplyResources(this.selectedLabel, "selectedLabel");
            this.selectedLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.selectedLabel.Name = "selectedLabel";
            this.helpProvider.SetShowHelp(this.selectedLabel, ((bool)(resources.GetObject("selectedLabel.ShowHelp"))));
            this.selectedLabel.Enter += new System.EventHandler(this.selectedLabel_Enter);
            // 
            // btnRevoke
            // 
            resources.ApplyResources(this.btnRevoke, "btnRevoke");
            this.helpProvider.SetHelpString(this.btnRevoke, resources.GetString("btnRevoke.HelpString"));
            this.btnRevoke.Name = "btnRevoke";
            this.helpProvider.SetShowHelp(this.btnRevoke, ((bool)(resources.GetObject("btnRevoke.ShowHelp"))));
            this.btnRevoke.ThemedImage = ((Bitmap)(resources.GetObject("btnRevoke.ThemedImage")));
            this.btnRevoke.Click += new System.EventHandler(this.btnRevoke_Click);
            // 
            // btnGrant
            // 
            resources.ApplyResources(this.btnGrant, "btnGrant");
            this.helpProvider.SetHelpString(this.btnGrant, resources.GetString("btnGrant.HelpString"));
            this.btnGrant.Name = "btnGrant";
            this.helpProvider.SetShowHelp(this.btnGrant, ((bool)(resources.GetObject("btnGrant.ShowHelp"))));
            this.btnGrant.ThemedImage = ((Bitmap)(resources.GetObject("btnGrant.ThemedImage")));
            this.btnGrant.Click += new System.EventHandler(this.btnGrant_Click);
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.unselectedPanel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.selectedPanel, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonsPanel, 1, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.helpProvider.SetShowHelp(this.tableLayoutPanel, ((bool)(resources.GetObject("tableLayoutPanel.ShowHelp"))));
            // 
            // unselectedPanel
            // 
            this.unselectedPanel.Controls.Add(this.tvUnSelected);
            this.unselectedPanel.Controls.Add(this.unselectedLabel);
            resources.ApplyResources(this.unselectedPanel, "unselectedPanel");
            this.unselectedPanel.Name = "unselectedPanel";
            this.helpProvider.SetShowHelp(this.unselectedPanel, ((bool)(resources.GetObject("unselectedPanel.ShowHelp"))));
            // 
            // tvUnSelected
            // 
            resources.ApplyResources(this.tvUnSelected, "tvUnSelected");
            this.tvUnSelected.Name = "tvUnSelected";
            this.helpProvider.SetShowHelp(this.tvUnSelected, ((bool)(resources.GetObject("tvUnSelected.ShowHelp"))));
            this.tvUnSelected.ShowNodeToolTips = true;
            this.tvUnSelected.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvUnSelected_AfterSelect);
            this.tvUnSelected.DoubleClick += new System.EventHandler(this.tvUnSelected_DoubleClick);
            // 
            // selectedPanel
            // 
            this.selectedPanel.Controls.Add(this.tvSelected);
            this.selectedPanel.Controls.Add(this.selectedLabel);
            resources.ApplyResources(this.selectedPanel, "selectedPanel");
            this.selectedPanel.Name = "selectedPanel";
            this.helpProvider.SetShowHelp(this.selectedPanel, ((bool)(resources.GetObject("selectedPanel.ShowHelp"))));
            // 
            // tvSelected
            // 
            resources.ApplyResources(this.tvSelected, "tvSelected");
            this.tvSelected.Name = "tvSelected";
            this.helpProvider.SetShowHelp(this.tvSelected, ((bool)(resources.GetObject("tvSelected.ShowHelp"))));
            this.tvSelected.ShowNodeToolTips = true;
            this.tvSelected.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSelected_AfterSelect);
            this.tvSelected.DoubleClick += new System.EventHandler(this.tvSelected_DoubleClick);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.btnRevoke);
            this.buttonsPanel.Controls.Add(this.btnGrant);
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.Name = "buttonsPanel";
            this.helpProvider.SetShowHelp(this.buttonsPanel, ((bool)(resources.GetObject("buttonsPanel.ShowHelp"))));
            // 
            // imageList1
            // 

            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ChangePermissionSetsSelectionForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangePermissionSetsSelectionForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChangePermissionSetsSelectionForm_FormClosing);
            this.Load += new System.EventHandler(this.ChangePermissionSetsSelectionForm_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.unselectedPanel.ResumeLayout(false);
            this.unselectedPanel.PerformLayout();
            this.selectedPanel.ResumeLayout(false);
            this.selectedPanel.PerformLayout();
            this.buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Restores the window placement that the FormClosing handler saves, so the two calls work
        /// as a pair on this form.
        /// </summary>
        private void ChangePermissionSetsSelectionForm_Load(object sender, System.EventArgs e)
        {
            VGApplicationStorageExtended.RestorePositionAndSize(this);
        }

        private void ChangePermissionSetsSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            VGApplicationStorageExtended.SavePositionAndSize(this);
        }

        /// <summary>
        /// Moves focus from the caption label to the tree beside it in the same panel.
        /// </summary>
        private void unselectedLabel_Enter(object sender, System.EventArgs e)
        {
            tvUnSelected.Focus();
        }

        private void selectedLabel_Enter(object sender, System.EventArgs e)
        {
            tvSelected.Focus();
        }

        /// <summary>
        /// The Grant button follows the selection in the unselected tree; when nothing is selected
        /// the handler leaves the button as it was.
        /// </summary>
        private void tvUnSelected_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvUnSelected.SelectedNode != null)
            {
                btnGrant.Enabled = IsEnableGrantRevokeButton(tvUnSelected.SelectedNode);
            }
        }
        /// <summary>
        /// Reuses the Grant handler, which ignores its sender and event arguments, so passing null
        /// is enough.
        /// </summary>
        private void tvUnSelected_DoubleClick(object sender, System.EventArgs e)
        {
            if (tvUnSelected.SelectedNode != null)
            {
                btnGrant_Click(null, null);
            }
        }

        private void tvSelected_DoubleClick(object sender, System.EventArgs e)
        {
            if (tvSelected.SelectedNode != null)
            {
                btnRevoke_Click(null, null);
            }
        }

        private void tvSelected_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvSelected.SelectedNode != null)
            {
                btnRevoke.Enabled = IsEnableGrantRevokeButton(tvSelected.SelectedNode);
            }
        }

        /// <summary>
        /// Moves the selected permission set back to the unselected tree; an application node is
        /// not moved, but the selection is still cleared. Unlike Grant, this path does not first
        /// check that the target tree has the application node, leaving that to the recursive
        /// search in the move method.
        /// </summary>
        private void btnRevoke_Click(object sender, System.EventArgs e)
        {
            if (tvSelected.SelectedNode != null)
            {
                if (tvSelected.SelectedNode.Tag is VGPermissionSet)
                {
                    var singleNode = tvSelected.SelectedNode;

                    // Non shared role: no application node
                    if (SelectedRole.IsSharedRole == false)
                    {
                        MovePermissionsetForGrantRevokeOperation(false, singleNode, tvSelected, tvUnSelected, string.Empty);
                    }

                    // Shared role: the permission set is under its application node
                    else
                    {
                        // For a shared role the node's parent is an application node whose Tag is
                        // the VGApplication; its RepositoryId string equals the Name given to the
                        // matching application node in the other tree.
                        string appID = ((Security.Membership.VGApplication)tvSelected.SelectedNode.Parent.Tag).RepositoryId.ToString();
                        MovePermissionsetForGrantRevokeOperation(false, singleNode, tvSelected, tvUnSelected, appID);
                    }
                }

                // Clearing the selection and then evaluating a null node returns false, so the
                // button stays disabled until another node is selected.
                tvSelected.SelectedNode = null;
                btnRevoke.Enabled = IsEnableGrantRevokeButton(tvSelected.SelectedNode);
            }
        }

        /// <summary>
        /// Mirror of the revoke path in the other direction: the selected permission set moves to
        /// tvSelected and is recorded as a grant.
        /// </summary>
        private void btnGrant_Click(object sender, System.EventArgs e)
        {
            if (tvUnSelected.SelectedNode != null)
            {
                if (tvUnSelected.SelectedNode.Tag is VGPermissionSet)
                {
                    var singleNode = tvUnSelected.SelectedNode;

                    // Non shared role: no application node
                    if (SelectedRole.IsSharedRole == false)
                    {
                        MovePermissionsetForGrantRevokeOperation(true, singleNode, tvUnSelected, tvSelected, string.Empty);
                    }

                    // Shared role: the permission set is under its application node
                    else
                    {
                        string appID = ((Security.Membership.VGApplication)tvUnSelected.SelectedNode.Parent.Tag).RepositoryId.ToString();
                        // Find with searchAllChildren false looks only at top-level nodes, which
                        // is where RefreshBothTreeview puts application nodes in both trees, so
                        // for trees built there the match exists and the move proceeds.
                        if (tvSelected.Nodes.Find(appID, false).Count() > 0)
                        {
                            MovePermissionsetForGrantRevokeOperation(true, singleNode, tvUnSelected, tvSelected, appID);
                        }
                    }
                }

                tvUnSelected.SelectedNode = null;
                btnGrant.Enabled = IsEnableGrantRevokeButton(tvUnSelected.SelectedNode);
            }
        }
        #endregion

        #region Functions to Grant or Revoke

        /// <summary>
        /// Relocates one permission set node and records the move. The node is cloned, removed from
        /// the source, and the clone is attached under the application node named appID for a
        /// shared role or at the target root otherwise; appID is ignored for non-shared roles.
        /// Example: an assigned set that is revoked gets a new entry Revoked, and granting it back
        /// turns Revoked into None.
        /// </summary>
        private void MovePermissionsetForGrantRevokeOperation(bool IsGrantOperation, TreeNode NodeToMove, TreeView tvMoveFrom, TreeView tvMoveTo, string appID)
        {
            // Null and application nodes fall through, so neither the trees nor the dictionary
            // change.
            if (NodeToMove != null && NodeToMove.Tag is Security.Membership.VGPermissionSet)
            {
                // Need to clone Node before removing it
                var newParentNode = NodeToMove.Clone() as TreeNode;

                // remove the node from the source tree
                NodeToMove.Remove();

                // Add Node to target list
                // For Shared roles, add permissionset to an exsiting application
                if (SelectedRole.IsSharedRole == true)
                {
                    // The search is recursive and matches node Name, which holds the application
                    // repository id; if no match is found the clone is silently dropped.
                    var searchNodeCollection = tvMoveTo.Nodes.Find(appID, true);

                    if (searchNodeCollection.Count() > 0)
                    {
                        // Permission set nodes are never given a Name, so only an application node
                        // can match appID even though the search is recursive.
                        var appNote = searchNodeCollection[0];
                        appNote.Nodes.Add(newParentNode);
                    }
                }

                // For Non Shared roles
                else
                {
                    // Non-shared trees are flat, so the clone becomes a root node.
                    tvMoveTo.Nodes.Add(newParentNode);
                }

                // Manage grant, revoke in the list
                var objVGPermissionSet = NodeToMove.Tag as VGPermissionSet;

                // Check permissionset in newly selected
                if (lstPermissionSetsToGrantRevoke.ContainsKey(objVGPermissionSet.RepositoryId) == false)
                {
                    // Since it's a first time then Grant = isGrantOperation::true; Revoke=isGrantOperation::False
                    var status = IsGrantOperation ? GrantRevokeStatus.Granted : GrantRevokeStatus.Revoked;
                    // The first move of a set in this dialog stores the direction directly: a
                    // grant of an unassigned set becomes Granted, a revoke of an assigned set
                    // becomes Revoked.
                    lstPermissionSetsToGrantRevoke.Add(objVGPermissionSet.RepositoryId, new PermissionSetEntity(objVGPermissionSet, status));
                }
                else
                {
                    // if key already exists then it must be updated
                    var psEntity = lstPermissionSetsToGrantRevoke[objVGPermissionSet.RepositoryId];
                    // Later moves go through the transition table, so the status tracks the net
                    // change from the role's starting assignment; for example Granted followed by
                    // a revoke becomes None. PermissionSetEntity is a class, so updating this
                    // reference changes the stored entry.
                    psEntity.permissionSetStatus = GetPermissetSetNewStatus(IsGrantOperation, psEntity);
                }

                // Both trees are expanded through the form's fields rather than the parameters,
                // which here name the same two trees in either order.
                tvSelected.ExpandAll();
                tvUnSelected.ExpandAll();
            }
        }

        /// <summary>
        /// Maps the current status and the move direction to a new status. Grant: Granted stays
        /// Granted, Revoked becomes None, None becomes Granted. Revoke: Granted becomes None,
        /// Revoked stays Revoked, None becomes Revoked. None means the set is back where it
        /// started; any other enum value yields None.
        /// </summary>
        private GrantRevokeStatus GetPermissetSetNewStatus(bool IsForGrantOperation, PermissionSetEntity psEntity)
        {
            // default value for status
            var newState = GrantRevokeStatus.None;

            if (IsForGrantOperation)
            {
                switch (psEntity.permissionSetStatus)
                {
                    case GrantRevokeStatus.Granted:
                        newState = GrantRevokeStatus.Granted;
                        break;
                    case GrantRevokeStatus.Revoked:
                        newState = GrantRevokeStatus.None;
                        break; ;
                    case GrantRevokeStatus.None:
                        newState = GrantRevokeStatus.Granted;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (psEntity.permissionSetStatus)
                {
                    case GrantRevokeStatus.Granted:
                        newState = GrantRevokeStatus.None;
                        break;
                    case GrantRevokeStatus.Revoked:
                        newState = GrantRevokeStatus.Revoked;
                        break;
                    case GrantRevokeStatus.None:
                        newState = GrantRevokeStatus.Revoked;
                        break;
                    default:
                        break;
                }
            }

            return newState; ;
        }

        #endregion
        #region Populate Both Trees : Hint and Code implementation

        /// <summary>
        /// This is repopulating the two treeviews
        /// Clearing our the two treeviews
        /// Then re-filling it
        /// </summary>
        private void RefreshBothTreeview()
        {

            // Assigned sets keyed by RepositoryId, used to decide which tree each set goes to;
            // Dictionary.Add throws if two assigned sets share a RepositoryId.
            Dictionary<System.Guid, VGPermissionSet> lstPermsetAssignedToRole = new Dictionary<System.Guid, VGPermissionSet>();

            // Clear the two treeviews
            tvSelected.Nodes.Clear();
            // Both trees are emptied first so the method rebuilds them completely from the
            // repository.
            tvUnSelected.Nodes.Clear();

            // ---------------------------------------------------
            //             Populating Lists for Comparison
            // 1- Store the permissionsets assigned to role 
            var lstAssignedPermissionset = Repository.Runtime.PermissionSets.GetPermissionSetInRole(SelectedRole).OrderBy(x => x.Name); ;
            foreach (VGPermissionSet objVGPermissionSet in lstAssignedPermissionset)
            {
                lstPermsetAssignedToRole.Add(objVGPermissionSet.RepositoryId, objVGPermissionSet);
            }

            // ---------------------------------------------------
            //             Populating  ApplicationTreeView
            // For the Shared Role
            if (SelectedRole.IsSharedRole == true)
            {

                // Each application gets a node in both trees, even one with no permission sets,
                // and applications are sorted by name like the sets beneath them.
                var lsApp = Repository.Runtime.Application.GetAllApplications().OrderBy(x => x.Name);

                foreach (Talmerex.VisualGuard.Security.Membership.VGApplication objVGApplication in lsApp)
                {

                    // ---------------------------------------------------
                    //    Create two Applications Nodes one in each treeview

                    // TreeView1
                    TreeNode treeNode1 = new TreeNode(objVGApplication.Name);
                    // The application repository id becomes the node name so Nodes.Find can locate the
                    // matching application in the other tree.
                    treeNode1.Name = objVGApplication.RepositoryId.ToString();
                    treeNode1.ToolTipText = objVGApplication.Comment;
                    // The Tag holds the application; grant and revoke read it through Parent.Tag
                    // to obtain appID.
                    treeNode1.Tag = objVGApplication;

                    // The console's own application, matched by ApplicationId, gets the built-in
                    // icon; every other application gets the custom one.
                    if (objVGApplication.ApplicationId == Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.CommonUIHelperFunctions.VisualGuardConsoleAppId)
                    {
                        treeNode1.SelectedImageIndex = AppBuiltInImageIndex;
                        treeNode1.ImageIndex = AppBuiltInImageIndex;
                    }
                    else
                    {
                        treeNode1.SelectedImageIndex = AppCustomImageIndex;
                        treeNode1.ImageIndex = AppCustomImageIndex;
                    }

                    // Now clone the TreeView1 application Node
                    TreeNode treeNode2 = treeNode1.Clone() as TreeNode;

                    // ---------------------------------------------------
                    //    Create the Permissionset Nodes of each application

                    var lstPermissionset = Repository.Runtime.PermissionSets.GetPermissionSetByApplication(objVGApplication).OrderBy(x => x.Name);

                    // treeNode2 was cloned before any children were added, so each set is attached
                    // to exactly one of the two application copies.
                    foreach (VGPermissionSet objVGPermissionSet in lstPermissionset)
                    {
                        TreeNode childNode = new TreeNode(objVGPermissionSet.Name);
                        childNode.Tag = objVGPermissionSet;
                        childNode.ToolTipText = objVGPermissionSet.Comment;

                        // Built-in sets show the read-only variant of the permission set icon.
                        if (objVGPermissionSet.IsBuiltin)
                        {
                            childNode.SelectedImageIndex = PermissionSetBuiltInImageIndex;
                            childNode.ImageIndex = PermissionSetBuiltInImageIndex;
                        }
                        else
                        {
                            childNode.SelectedImageIndex = PermissionSetCustomImageIndex;
                            childNode.ImageIndex = PermissionSetCustomImageIndex;
                        }

                        // add only the unassigned permissionset to treeview (first treeview)
                        if (lstPermsetAssignedToRole.ContainsKey(objVGPermissionSet.RepositoryId))
                        {
                            // If PermissionSet is in role, we should add it to selected (second) Treeview
                            treeNode2.Nodes.Add(childNode);
                        }
                        else
                        {
                            // If PermissionSet is not in role, we should add it to unselected (first) Treeview
                            treeNode1.Nodes.Add(childNode);
                        }
                    }
                    // Adding both copies keeps an application node in each tree, which the grant
                    // check and the move search rely on.
                    tvUnSelected.Nodes.Add(treeNode1);
                    tvSelected.Nodes.Add(treeNode2);
                }
            }

            // For an non Shared Role
            else
            {
                // Case of non shared role, there is no need to iterate through all applications)
                // because the NonSharedRoles (Membership, Configuration and CustomRole) are linked to only one application

                var objVGApplication = Repository.Runtime.Application.GetApplication(SelectedRole.ApplicationId);
                // A non-shared role uses only its own application's sets, placed flat at the root
                // of whichever tree matches its assignment.
                var lstPermissionset = Repository.Runtime.PermissionSets.GetPermissionSetByApplication(objVGApplication).OrderBy(x => x.Name);

                foreach (VGPermissionSet objVGPermissionSet in lstPermissionset)
                {
                    TreeNode childNode = new TreeNode(objVGPermissionSet.Name);
                    childNode.Tag = objVGPermissionSet;
                    childNode.ToolTipText = objVGPermissionSet.Comment;

                    if (objVGPermissionSet.IsBuiltin)
                    {
                        childNode.SelectedImageIndex = PermissionSetBuiltInImageIndex;
                        childNode.ImageIndex = PermissionSetBuiltInImageIndex;
                    }
                    else
                    {
                        childNode.SelectedImageIndex = PermissionSetCustomImageIndex;
                        childNode.ImageIndex = PermissionSetCustomImageIndex;
                    }

                    // add only the unassigned permissionset to treeview (first treeview)
                    if (lstPermsetAssignedToRole.ContainsKey(objVGPermissionSet.RepositoryId))
                    {
                        // If PermissionSet is in role, we should add it to selected (second) Treeview
                        tvSelected.Nodes.Add(childNode);
                    }
                    else
                    {
                        // If PermissionSet is not in role, we should add it to unselected (first) Treeview
                        tvUnSelected.Nodes.Add(childNode);
                    }
                }
            }
            // Expanding shows every permission set under its application without extra clicks.
            tvSelected.ExpandAll();
            tvUnSelected.ExpandAll();
        }
        #endregion

        #region Population of TreeView : Hint and Code 

        /// <summary>
        /// Load images in the tree UI
        /// </summary>
        private void FillImagesToImageList()
        {
            // add image and keep reference of index
            imageList1.Images.Add(NamedImage.CreateImage(typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.ApplicationNode), NamedImage.SubIcons.ReadOnly).Bitmap);
            // Count - 1 right after Add is the position of the image just added, so each index
            // matches its image whatever the list held before.
            AppBuiltInImageIndex = imageList1.Images.Count - 1;
            imageList1.Images.Add(NamedImage.CreateImage(typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.ApplicationNode), NamedImage.SubIcons.None).Bitmap);
            AppCustomImageIndex = imageList1.Images.Count - 1;

            imageList1.Images.Add(NamedImage.CreateImage(typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets.PermissionSetNode), NamedImage.SubIcons.ReadOnly).Bitmap);
            PermissionSetBuiltInImageIndex = imageList1.Images.Count - 1;
            imageList1.Images.Add(NamedImage.CreateImage(typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets.PermissionSetNode), NamedImage.SubIcons.None).Bitmap);
            PermissionSetCustomImageIndex = imageList1.Images.Count - 1;
        }

        #endregion
        #region Enable Disable Grant / Revoke Button

        /// <summary>
        /// Check if the selected Item Treenode is permssionset
        /// </summary>
        /// <param name="treeNode">Selected treenode</param>
        /// <returns>true/false</returns>
        private bool IsEnableGrantRevokeButton(TreeNode treeNode)
        {
            // Returns false for no selection or an application node; for a permission set the
            // answer comes from the runtime's CanGrantRevokePermissionSetToRole check on this
            // role, so the buttons enable only when that check allows changes.
            bool enableButton = false;

            if (treeNode != null && treeNode.Tag is VGPermissionSet)
            {
                enableButton = Repository.Runtime.Administration.CanGrantRevokePermissionSetToRole(SelectedRole);
            }

            return enableButton;
        }
        #endregion

        /// <summary>
        /// Empty: the button's DialogResult.OK closes the dialog, and the recorded changes remain
        /// readable through lstPermissionSetsToGrantRevoke; the form writes nothing to the
        /// repository itself.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {

        }
    }
}
