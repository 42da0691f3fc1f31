/*
 * A dialog for choosing which groups hold a given role. It shows a tree of all groups on the left
 * and the groups now holding the role on the right, with add and remove buttons between them. The
 * constructor fills the tree with the root groups and one level of children, then fills the list
 * from the role's current groups. Add and remove only change the in-memory lists and the list
 * view. Only OK writes to the runtime: it grants the role to each newly added group and removes it
 * from each revoked group, while Cancel closes without applying anything.
 */
using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Common.UI.Nodes;
using System.Drawing;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using System.ComponentModel;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
	internal class RoleGroupsSelectionForm : Form
	{
		#region Article Definition

		/// <summary>
		/// Groups now shown in lvSelectedGroups, keyed by the group Id as a string. Entries are
		/// added and removed together with the list items, so lookups here match the visible list
		/// and stop a group being listed twice.
		/// </summary>
		Dictionary<string, VGGroup> lstSelectedGroups = new Dictionary<string, VGGroup>();
		/// <summary>
		/// Ids of the groups that held the role when the dialog opened. LoadGroupsForSelectedRole
		/// fills it once, and it is the baseline that decides whether an add or a remove is a real
		/// change.
		/// </summary>
		List<Guid> lstExistingGroups = new List<Guid>();
		/// <summary>
		/// Groups to grant on OK: only groups added in this session that were not in the baseline.
		/// Removing such a group again takes it back out, so adding and then removing it leaves no
		/// change.
		/// </summary>
		List<Guid> lstNewAddedGroups = new List<Guid>();
		/// <summary>
		/// Groups to revoke on OK: only baseline groups that were removed. For example, if baseline
		/// group G is removed, this holds [G]; adding G again clears it, and G never enters
		/// lstNewAddedGroups, so OK leaves G untouched.
		/// </summary>
		List<Guid> lstRevokedGroups = new List<Guid>();

		#endregion

		#region Properties

		/// <summary> gets or sets the runtime</summary>
		private VGSecurityRuntime Runtime { get; set; }
		/// <summary> gets or sets the selected role</summary>
		private VGRole SelectedRole { get; set; }
		#endregion

		/// <summary> init new instance</summary>
		/// <param name="selectedRole"></param>
		/// <param name="runtime"></param>
		public RoleGroupsSelectionForm(VGRole selectedRole, VGSecurityRuntime runtime)
		{
			// Must run first, because it creates every control used below.
			InitializeComponent();

			// Both views share one image list, so image index 6 means the group icon in each of
			// them.
			this.tvAllGroups.ImageList = imageList1;
			this.lvSelectedGroups.SmallImageList = imageList1;
			this.Runtime = runtime;
			this.SelectedRole = selectedRole;
			
			
			// When setting this Allow Drop to false, kill of the drop feature is performed, after drag & drop is performed !!!!
			this.lvSelectedGroups.AllowDrop = false;
			// The handler sets the drop effect to None, so nothing dropped here changes the
			// selection.
			this.lvSelectedGroups.DragDrop += new DragEventHandler(lvSelectedGroups_DragDrop);
			
			// Runtime and SelectedRole are set above because both loaders read them.
			LoadAllGroups();
			LoadGroupsForSelectedRole();
		}

		#region Event Handler

		/// <summary> transfert group from all groups to selected groups</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (tvAllGroups.SelectedNode != null)
			{
				if (tvAllGroups.SelectedNode.Tag != null)
				{
					VGGroup objGroup = tvAllGroups.SelectedNode.Tag as VGGroup;

					// The key check keeps a group from being listed twice when it is already
					// selected.
					if (!this.lstSelectedGroups.ContainsKey(objGroup.Id.ToString()))
					{
						// A baseline group being re-added is only an undone revoke, not a new
						// grant, so it is not recorded here.
						if (!this.lstNewAddedGroups.Contains(objGroup.Id) && !this.lstExistingGroups.Contains(objGroup.Id))						
							this.lstNewAddedGroups.Add(objGroup.Id);
						
						if (this.lstRevokedGroups.Contains(objGroup.Id))
							this.lstRevokedGroups.Remove(objGroup.Id);

						this.lstSelectedGroups.Add(objGroup.Id.ToString(), objGroup);

						lvSelectedGroups.Items.Add(new GroupListItem(objGroup));
					}
				}
			}
			// The added group is now in lstSelectedGroups, so this turns Add off for the
			// still-selected node.
			EnableDisableGrantButton();
		}

		/// <summary> transfert group from selected to all group</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (lvSelectedGroups.SelectedItems.Count > 0)
			{
				if (lvSelectedGroups.SelectedItems[0] != null)
				{
					GroupListItem objGroup = lvSelectedGroups.SelectedItems[0] as GroupListItem;
					if (objGroup.VGGroup != null)
					{
						if (this.lstSelectedGroups.ContainsKey(objGroup.VGGroup.Id.ToString()))
						{
							// Only baseline groups become revokes. A group added in this session
							// just leaves lstNewAddedGroups below.
							if (!this.lstRevokedGroups.Contains(objGroup.VGGroup.Id) && this.lstExistingGroups.Contains(objGroup.VGGroup.Id))
								this.lstRevokedGroups.Add(objGroup.VGGroup.Id);

							if (this.lstNewAddedGroups.Contains(objGroup.VGGroup.Id))
								this.lstNewAddedGroups.Remove(objGroup.VGGroup.Id);

							// The list item and the dictionary entry are removed together so the
							// two stay in step.
							lvSelectedGroups.SelectedItems[0].Remove();
							this.lstSelectedGroups.Remove(objGroup.VGGroup.Id.ToString());
						}
					}
				}
			}
			EnableDisableRevokeButton();
		}

		/// <summary> Save the granted and revoked groups of the role</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>		
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Grants run before revokes, and each group is fetched again from the runtime by its
			// Id before the call.
			if (this.lstNewAddedGroups.Count > 0)
			{
				foreach (Guid id in this.lstNewAddedGroups)
				{
					VGGroup objGroup = Runtime.Groups.GetGroup(id);
					Runtime.Groups.AddRoleToGroup(SelectedRole, objGroup);					
				}
			}
			if (this.lstRevokedGroups.Count > 0)
			{
				foreach (Guid id in this.lstRevokedGroups)
				{
					VGGroup objGroup = Runtime.Groups.GetGroup(id);
					Runtime.Groups.RemoveRoleFromGroup(SelectedRole, objGroup);
				}
			}

			// Tells the caller that changes were applied. Cancel sets Cancel instead.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary> cancel changes</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		#endregion

		#region All groups tree

		/// <summary> after select event of tvAllGroups, handle select group , enable/disable 
		/// add/remove buttons</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>		
		private void tvAllGroups_AfterSelect_1(object sender, TreeViewEventArgs e)
		{
			EnableDisableGrantButton();
		}

		/// <summary> enter event handler, enable/disable grant button</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tvAllGroups_Enter(object sender, EventArgs e)
		{
			EnableDisableGrantButton();
		}

		/// <summary> Double click to transfert the selected group</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tvAllGroups_DoubleClick(object sender, EventArgs e)
		{
			// The double-click goes through the add path only when Add is enabled, so the
			// permission and duplicate checks still apply.
			if (btnAdd.Enabled)
				btnAdd_Click(null, null);
		}

		/// <summary> before expand event handler, load children nodes when going down in 
		/// the hierarchy for 1 level</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tvAllGroups_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			using (new Talmerex.VisualGuard.Common.UI.WaitCursor())
			{
			// Children of the node being expanded are already present. This loads their own
			// children, so each of them shows an expand sign before it is opened.
			if (e.Node != null)
				LoadChildGroupsUpToOneLevel(e.Node);
		}
		}

		#endregion

		#region Selected Group list

		/// <summary> selected index changed event hanlder, enable/disable revoke button</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvSelectedGroups_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableDisableRevokeButton();
		}

		/// <summary> enter event handler, enable/disable revoke button</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvSelectedGroups_Enter(object sender, EventArgs e)
		{
			EnableDisableRevokeButton();
		}

		/// <summary> double click to transfert the selected group</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvSelectedGroups_DoubleClick(object sender, EventArgs e)
		{
			if (btnRemove.Enabled)
				btnRemove_Click(null, null);
		}

		/// <summary> drag drop event handler, refuses any drop on the selected groups</summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvSelectedGroups_DragDrop(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
		}
		
		#endregion

		#region Methods

		/// <summary> load the groups holding the selected role</summary>
		private void LoadGroupsForSelectedRole()
		{
			//clear list
			lvSelectedGroups.Items.Clear();

			if (Runtime != null)
			{
			// Get groups from role
			List<VGGroup> lstGroups = this.Runtime.Groups.GetGroupsFromRole(this.SelectedRole);
			// Sorted by the shared helper so the list order matches the tree order.
			CommonUIHelperFunctions.SortVGGroupsAscending(lstGroups);
			
			foreach (VGGroup objGroup in lstGroups)
			{
				lvSelectedGroups.Items.Add(new GroupListItem(objGroup));
				this.lstSelectedGroups.Add(objGroup.Id.ToString(), objGroup);
					// This records the baseline that the add and remove handlers compare against.
					this.lstExistingGroups.Add(objGroup.Id);
				}
				}
		}

		/// <summary> Load all the groups from the gui runtime</summary>
		private void LoadAllGroups()
		{
			if (Runtime != null)
			{
			List<VGGroup> lstGroups = this.Runtime.Groups.GetRootGroups();
				CommonUIHelperFunctions.SortVGGroupsAscending(lstGroups);

			foreach (VGGroup objGroup in lstGroups)
			{
				// Each root node gets its first level of children here before it is added, so
				// roots with children can be expanded straight away.
				TreeNode tn = new TreeNode();
				tn.Text = objGroup.Name;
				tn.ToolTipText = objGroup.Description;
				tn.Name = objGroup.Id.ToString();
				tn.Tag = objGroup;
				// Index 6 is the "GroupNode.ico" key set on imageList1 in InitializeComponent.
				tn.ImageIndex = 6;
				tn.SelectedImageIndex = tn.ImageIndex;
				//we only perform so it will load childs

				LoadDescendentGroups(tn, objGroup);

				tvAllGroups.Nodes.Add(tn);
			}
		}
		}

		/// <summary> load all children of children for the provided expanded node</summary>
		/// <param name="expandedNode">expanded node</param>
		private void LoadChildGroupsUpToOneLevel(TreeNode expandedNode)
		{
            if (expandedNode != null)
            {
                foreach (TreeNode tn in expandedNode.Nodes)
                {
                    // LoadDescendentGroups returns early for nodes that already have children, so
                    // expanding the same node again adds no duplicates.
                    VGGroup objChildGroup = tn.Tag as VGGroup;
					LoadDescendentGroups(tn, objChildGroup);
				}
            }
		}

		/// <summary> load the descendent groups of the provided group</summary>
		/// <param name="tn">current node on which we add the child node</param>
		/// <param name="objGroup">current group</param>
		private void LoadDescendentGroups(TreeNode tn, VGGroup objGroup)
		{
			// Return, prevent loading nodes multiple times
			if (tn.Nodes.Count > 0)
				return;

			// Each returned group becomes a direct child node of tn. Its own children are loaded
			// later, when tn's parent is expanded.
			List<VGGroup> lstDescendentGroups = this.Runtime.Groups.GetDescendantGroupsFromGroup(objGroup);
			CommonUIHelperFunctions.SortVGGroupsAscending(lstDescendentGroups);		

			foreach (VGGroup objChildGroup in lstDescendentGroups)
			{
				TreeNode childNode = new TreeNode();
				childNode.Tag = objChildGroup;
				childNode.ToolTipText = objChildGroup.Description;
				childNode.Name = objChildGroup.Id.ToString();
				childNode.Text = objChildGroup.Name;
				childNode.ImageIndex = 6;				
				childNode.SelectedImageIndex = childNode.ImageIndex;
				tn.Nodes.Add(childNode);
			}
		}

		/// <summary> enable/disable grant button</summary>
		private void EnableDisableGrantButton()
		{
			// An empty tree turns both buttons off. With no selected node, the buttons are left as
			// they were.
			if (tvAllGroups.Nodes.Count > 0)
			{
				if (tvAllGroups.SelectedNode != null)
				{
					VGGroup objGroup = (VGGroup)tvAllGroups.SelectedNode.Tag;
					// Permission is checked first. Remove stays off in every branch, because a
					// tree selection can only lead to an add.
					if (!this.Runtime.Administration.CanGrantRoleToGroup(SelectedRole, objGroup))
					{
						this.btnAdd.Enabled = false;
						this.btnRemove.Enabled = false;
					}
					else
					{
						// For example, a permitted group that is already in the list, or a node
						// whose Tag is not a VGGroup, leaves Add off.
						if (!IsGroupAlreadyExist(tvAllGroups.SelectedNode))
						{
							this.btnAdd.Enabled = true;
							this.btnRemove.Enabled = false;
						}
						else
						{
							this.btnAdd.Enabled = false;
							this.btnRemove.Enabled = false;
						}
					}
				}
			}
			else
			{
				this.btnAdd.Enabled = false;
				this.btnRemove.Enabled = false;
			}
		}

		/// <summary> enable/disable revoke button</summary>
		private void EnableDisableRevokeButton()
		{
			// An empty list leaves the buttons as they were.
			if (lvSelectedGroups.Items.Count > 0)
			{
				// The revoke permission is checked against the group selected in the list, so with
				// no list selection both buttons stay off.
				if (lvSelectedGroups.SelectedItems.Count > 0)
				{
					VGGroup objGroup = ((GroupListItem)lvSelectedGroups.SelectedItems[0]).VGGroup;
					// The check asks whether the role may be revoked from the group selected in
					// the list. If it may not, both buttons turn off.
					if (!this.Runtime.Administration.CanRevokeRoleToGroup(SelectedRole, objGroup))
					{
						this.btnAdd.Enabled = false;
						this.btnRemove.Enabled = false;
					}
					else
					{
						if (lvSelectedGroups.SelectedItems.Count > 0)
						{
							this.btnRemove.Enabled = true;
							this.btnAdd.Enabled = false;
						}
						else
						{
							this.btnRemove.Enabled = false;
							this.btnAdd.Enabled = false;
						}
					}
				}
				else
				{
					this.btnRemove.Enabled = false;
					this.btnAdd.Enabled = false;
				}
			}
		}

		/// <summary> handle the already existing selected groups</summary>
		/// <param name="objSelectedNode"></param>
		/// <returns></returns>
		private bool IsGroupAlreadyExist(TreeNode objSelectedNode)
		{
			// Returns true when the node carries no VGGroup, so such nodes are treated as already
			// present and cannot be added.
			bool blnIsGroupAlreadyExist = false;

			VGGroup objGroup = objSelectedNode.Tag as VGGroup;

			if (objGroup != null)
			{
				if (lstSelectedGroups.ContainsKey(objGroup.Id.ToString()))
				{
					blnIsGroupAlreadyExist = true;
					return blnIsGroupAlreadyExist;
				}					
			}
			else
			{
				blnIsGroupAlreadyExist = true;
			}

			return blnIsGroupAlreadyExist;
		}

		/// <summary> clean up any resources being used</summary>
		/// <param name="disposing">true if managed resources should be disposed</param>
		protected override void Dispose(bool disposing)
		{
			// components holds imageList1, which was created with it, so disposing the container
			// releases the images.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> designer initialization of the controls</summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RoleGroupsSelectionForm));
			this.tableLayoutPanelMain = new TableLayoutPanel();
			this.pnlAllGroups = new Panel();
			this.tvAllGroups = new TreeView();
			this.pnlBottom = new Panel();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			this.pnlUpperMiddle = new Panel();
			this.btnRemove = new Button();
			this.btnAdd = new Button();
			this.pnlSelectedGroups = new Panel();
			this.lvSelectedGroups = new VGListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.imageList1 = new ImageList(this.components);
			this.tableLayoutPanelMain.SuspendLayout();
			this.pnlAllGroups.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			this.pnlUpperMiddle.SuspendLayout();
			this.pnlSelectedGroups.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelMain
			// 
			resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
			this.tableLayoutPanelMain.Controls.Add(this.pnlAllGroups, 0, 0);
			this.tableLayoutPanelMain.Controls.Add(this.pnlBottom, 0, 1);
			this.tableLayoutPanelMain.Controls.Add(this.pnlUpperMiddle, 1, 0);
			this.tableLayoutPanelMain.Controls.Add(this.pnlSelectedGroups, 2, 0);
			this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
			// 
			// pnlAllGroups
			// 
			this.pnlAllGroups.Controls.Add(this.tvAllGroups);
			resources.ApplyResources(this.pnlAllGroups, "pnlAllGroups");
			this.pnlAllGroups.Name = "pnlAllGroups";
			// 
			// tvAllGroups
			// 
			resources.ApplyResources(this.tvAllGroups, "tvAllGroups");
			this.tvAllGroups.Name = "tvAllGroups";
			this.tvAllGroups.ShowNodeToolTips = true;
			this.tvAllGroups.BeforeExpand += new TreeViewCancelEventHandler(this.tvAllGroups_BeforeExpand);
			this.tvAllGroups.AfterSelect += new TreeViewEventHandler(this.tvAllGroups_AfterSelect_1);
			this.tvAllGroups.DoubleClick += new EventHandler(this.tvAllGroups_DoubleClick);
			this.tvAllGroups.Enter += new EventHandler(this.tvAllGroups_Enter);
			// 
			// pnlBottom
			// 
			this.pnlBottom.BackColor = Color.Transparent;
			this.tableLayoutPanelMain.SetColumnSpan(this.pnlBottom, 3);
			this.pnlBottom.Controls.Add(this.btnCancel);
			this.pnlBottom.Controls.Add(this.btnOK);
			resources.ApplyResources(this.pnlBottom, "pnlBottom");
			this.pnlBottom.Name = "pnlBottom";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// pnlUpperMiddle
			// 
			this.pnlUpperMiddle.Controls.Add(this.btnRemove);
			this.pnlUpperMiddle.Controls.Add(this.btnAdd);
			resources.ApplyResources(this.pnlUpperMiddle, "pnlUpperMiddle");
			this.pnlUpperMiddle.Name = "pnlUpperMiddle";
			// 
			// btnRemove
			// 
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			// 
			// pnlSelectedGroups
			// 
			this.pnlSelectedGroups.Controls.Add(this.lvSelectedGroups);
			resources.ApplyResources(this.pnlSelectedGroups, "pnlSelectedGroups");
			this.pnlSelectedGroups.Name = "pnlSelectedGroups";
			// 
			// lvSelectedGroups
			// 
			this.lvSelectedGroups.Columns.AddRange(new ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3});
			this.lvSelectedGroups.DefaultActionEnabled = true;
			this.lvSelectedGroups.DeleteActionEnabled = true;
			this.lvSelectedGroups.DisplayContextMenu = true;
			resources.ApplyResources(this.lvSelectedGroups, "lvSelectedGroups");
			this.lvSelectedGroups.FullRowSelect = true;
			this.lvSelectedGroups.HideSelection = false;
			this.lvSelectedGroups.MultiSelect = false;
			this.lvSelectedGroups.Name = "lvSelectedGroups";
			this.lvSelectedGroups.ParentNode = null;
			this.lvSelectedGroups.UseCompatibleStateImageBehavior = false;
			this.lvSelectedGroups.View = View.Details;
			this.lvSelectedGroups.SelectedIndexChanged += new EventHandler(this.lvSelectedGroups_SelectedIndexChanged);
			this.lvSelectedGroups.DoubleClick += new EventHandler(this.lvSelectedGroups_DoubleClick);
			this.lvSelectedGroups.Enter += new EventHandler(this.lvSelectedGroups_Enter);
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "ActionNode.ico");
			this.imageList1.Images.SetKeyName(1, "ApplicationNode.ico");
			this.imageList1.Images.SetKeyName(2, "FolderNode.ico");
			this.imageList1.Images.SetKeyName(3, "GrantedPermissionNode.ico");
			this.imageList1.Images.SetKeyName(4, "GroupDelete.ico");
			this.imageList1.Images.SetKeyName(5, "GroupFolderNode.ico");
			this.imageList1.Images.SetKeyName(6, "GroupNode.ico");
			this.imageList1.Images.SetKeyName(7, "MembershipRoleNode.ico");
			this.imageList1.Images.SetKeyName(8, "MembershipRoleNodeDisabled.ico");
			this.imageList1.Images.SetKeyName(9, "PermissionFolderNode.ico");
			this.imageList1.Images.SetKeyName(10, "PermissionNode.ico");
			this.imageList1.Images.SetKeyName(11, "PermissionSetFolderNode.ico");
			this.imageList1.Images.SetKeyName(12, "PermissionSetNode.ico");
			this.imageList1.Images.SetKeyName(13, "PermissionSubFolderNode.ico");
			this.imageList1.Images.SetKeyName(14, "RoleFolderNode.ico");
			this.imageList1.Images.SetKeyName(15, "RoleNode.ico");
			this.imageList1.Images.SetKeyName(16, "SharedRoleFolderNode.ico");
			this.imageList1.Images.SetKeyName(17, "SharedRoleNode.ico");
			this.imageList1.Images.SetKeyName(18, "SubPermissionSetNode.ico");
			this.imageList1.Images.SetKeyName(19, "UserEditorHeader.png");
			this.imageList1.Images.SetKeyName(20, "UserFolderNode.ico");
			this.imageList1.Images.SetKeyName(21, "16x16.ico");
			// 
			// RoleGroupsSelectionForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.tableLayoutPanelMain);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RoleGroupsSelectionForm";
			this.ShowIcon = false;
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.pnlAllGroups.ResumeLayout(false);
			this.pnlBottom.ResumeLayout(false);
			this.pnlUpperMiddle.ResumeLayout(false);
			this.pnlSelectedGroups.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Designer Variable

		/// <summary>
		/// Created in InitializeComponent as the owner of imageList1, and disposed in Dispose.
		/// </summary>
		private IContainer components;
		private TableLayoutPanel tableLayoutPanelMain;
		private Panel pnlBottom;
		private Button btnOK;
		private Button btnCancel;
		private Panel pnlUpperMiddle;
		private Panel pnlAllGroups;
		private Panel pnlSelectedGroups;
		private Button btnRemove;
		private Button btnAdd;
		private VGListView lvSelectedGroups;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private TreeView tvAllGroups;
		private ImageList imageList1;

		#endregion
	}
}
