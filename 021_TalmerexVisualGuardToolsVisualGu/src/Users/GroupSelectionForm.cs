/*
 * Shows a modal tree of VisualGuard groups from which the user picks one; the pick is returned in
 * SelectedVGGroup when OK is clicked. The constructor chooses the title and cancel behavior from
 * the GroupSelectionFormType, then loads root groups with one level of children. Each BeforeExpand
 * loads the next level under the expanded node's children, so the tree fills lazily. In revoke
 * mode, groups whose Id is not a key of ListGroupsOfSelectedUsers are drawn in gray and
 * BeforeSelect refuses them, though they can still be expanded.
 */
using System.Windows.Forms;
using System;
using Talmerex.VisualGuard.Security;
using System.Collections.Generic;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.Membership;
using System.Linq;


namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    /// <summary>
    /// Class file for GroupSelectionForm.
    /// </summary>
    internal partial class GroupSelectionForm : Form
    {
        /// <summary>
        /// Reference to runtime.
        /// </summary>
        VGSecurityRuntime Runtime;

        /// <summary>
        /// true if the form is for user creation.
        /// </summary>
        bool IsForUserCreation;

        /// <summary>
        /// Gets or sets the str user ID.
        /// </summary>
        /// <value>The str user ID.</value>
        string strUserID { get; set; }
        /// <summary>
        /// Gets or sets the selected VG group.
        /// </summary>
        /// <value>The selected VG group.</value>
        public VGGroup SelectedVGGroup { get; set; }

        /// <summary>
        /// Read by every loader to decide graying, so it must be set before LoadGroups runs.
        /// </summary>
        GroupSelectionFormType formType;

        /// <summary>
        /// Keyed by group Id; only its keys are checked, and only in revoke mode. It starts empty,
        /// so passing null leaves every group gray in revoke mode.
        /// </summary>
        Dictionary<Guid, VGGroup> ListGroupsOfSelectedUsers = new Dictionary<Guid, VGGroup>();


        /// <summary>
        /// Initializes a new instance of the <see cref="GroupSelectionForm"/> class.
        /// </summary>
        /// <param name="runtime">The runtime.</param>
        public GroupSelectionForm(VGSecurityRuntime runtime, Dictionary<Guid, VGGroup> lstGroupsOfSelectedUsers, GroupSelectionFormType formType)
        {
            InitializeComponent();
            this.formType = formType;
            Runtime = runtime;

            // ForCreatingUser keeps the designer title and turns on the cancel confirmation, while
            // the other two shown types set their own title. A type matching none of these
            // branches keeps the designer title and leaves IsForUserCreation false.
            if (formType == GroupSelectionFormType.ForCreatingUser)
                IsForUserCreation = true;
            else if (formType == GroupSelectionFormType.AssignGroupToUsers)
            {
                IsForUserCreation = false;
                this.Text = SearchUserResource.SelectGroupToAssignToUsers;
            }
            else if (formType == GroupSelectionFormType.RevokeGroupFromUsers)
            {
                IsForUserCreation = false;
                this.Text = SearchUserResource.SelectGroupToRemoveFromUsers;
            }

            // A null list keeps the empty dictionary from the field initializer, so ContainsKey
            // never meets a null dictionary.
            if (lstGroupsOfSelectedUsers != null)
                ListGroupsOfSelectedUsers = lstGroupsOfSelectedUsers;

            // Nodes use image index 6, which imageList1 keys as "GroupNode.ico".
            tvGroups.ImageList = this.imageList1;
            LoadGroups();

            // Only tvGroups_AfterSelect enables it again, so OK cannot be clicked before a group
            // node is selected.
            btnOk.Enabled = false;


        }

        public GroupSelectionForm(VGSecurityRuntime runtime, GroupSelectionFormType formType)
            : this(runtime, null, formType)
        {

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (tvGroups.SelectedNode == null)
            {
                MessageBox.Show(SR.PleaseSelectGroupForNewUser);
                return;
            }
            // Every node built in this form carries its VGGroup in Tag, so the cast yields that
            // group.
            SelectedVGGroup = tvGroups.SelectedNode.Tag as VGGroup;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (IsForUserCreation)
            {
                // The Cancel button's own DialogResult has already been given to the form when
                // Click runs. Answering No resets it to None, which keeps the modal form open.
                if (MessageBox.Show(SR.GroupCreationCancellationConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    DialogResult = DialogResult.Cancel;
                else
                    DialogResult = DialogResult.None;
            }
            else
                DialogResult = DialogResult.Cancel;
        }

        private void tvGroups_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Gray nodes never reach this handler because BeforeSelect cancels them, so any node
            // selected here is a selectable group.
            if (tvGroups.SelectedNode == null)
                btnOk.Enabled = false;
            else
                btnOk.Enabled = true;
        }

        private void LoadGroups()
        {
            // Without a runtime the tree stays empty and OK stays disabled.
            if (Runtime == null)
                return;

            // Get the group that are root on the module
            List<VGGroup> lstRootGroups = Runtime.Groups.GetRootGroups();

            // sort alphabetically
            foreach (VGGroup objVGGroup in lstRootGroups.OrderBy(g => g.Name).ToList())
            {
                var enabledstatus = true;
                // In revoke mode only groups whose Id is in ListGroupsOfSelectedUsers may be
                // chosen; in every other mode all groups are enabled.
                if (formType == GroupSelectionFormType.RevokeGroupFromUsers)
                {
                    if (!ListGroupsOfSelectedUsers.ContainsKey(objVGGroup.Id))
                    {
                        enabledstatus = false;
                    }
                }

                TreeNode tn = new TreeNode();
                tn.Text = objVGGroup.Name;
                tn.ToolTipText = objVGGroup.Description;
                tn.Name = objVGGroup.Id.ToString();
                tn.Tag = objVGGroup;
                tn.ImageIndex = 6;
                tn.SelectedImageIndex = 6;
                if(!enabledstatus)
                {
                    // The gray ForeColor is the only mark of a disabled node, and
                    // tvGroups_BeforeSelect tests for this exact color, so both must change
                    // together.
                    tn.ForeColor = System.Drawing.SystemColors.GrayText;
                    tn.ToolTipText = SearchUserResource.CantRevokeGroupToolTip;
                }

                // Loading one level of children now gives the root node its expand button; deeper
                // levels wait for BeforeExpand.
                LoadDescendentGroups(tn, objVGGroup);
                tvGroups.Nodes.Add(tn);
            }

        }

        private void LoadChildGroups(TreeNode tn, VGGroup objGroup)
        {
            List<VGGroup> lstChildGroups = Runtime.Groups.GetDescendantGroupsFromGroup(objGroup);

            IOrderedEnumerable<VGGroup> ordered = lstChildGroups.OrderBy(g => g.Name);

            if (lstChildGroups.Count <= 0)
                return;

            // sort alphabetically
            foreach (VGGroup objVGGroup in ordered.ToList())
            {
                var enabledstatus = true;
                if (formType == GroupSelectionFormType.RevokeGroupFromUsers)
                {
                    if (!ListGroupsOfSelectedUsers.ContainsKey(objVGGroup.Id))
                    {
                        enabledstatus = false;
                    }
                }

                TreeNode tnNew = new TreeNode();
                tnNew.Tag = objVGGroup;
                tnNew.Name = objVGGroup.Id.ToString();
                tnNew.ToolTipText = objVGGroup.Description;
                tnNew.Text = objVGGroup.Name;
                tnNew.ImageIndex = 6;
                tnNew.SelectedImageIndex = 6;
                if(!enabledstatus)
                {
                    tnNew.ForeColor = System.Drawing.SystemColors.GrayText;
                    tnNew.ToolTipText = SearchUserResource.CantRevokeGroupToolTip;
                }

                LoadChildGroups(tnNew, objVGGroup);
                tn.Nodes.Add(tnNew);
            }


        }

        private void LoadChildGroupsUpToOneLevel(TreeNode expandedNode)
        {
            if (expandedNode == null)
                return;

            // The expanded node's children already exist, and loading their children lets each of
            // them show an expand button. For example, expanding A, whose children B and C came
            // with A, loads the children of B and of C.
            foreach (TreeNode tn in expandedNode.Nodes)
            {
                //Get the group object from the node
                VGGroup objVGGroup = tn.Tag as VGGroup;

                LoadDescendentGroups(tn, objVGGroup);
            } //End of foreach
        }

        /// <summary>
        /// Adds one level of child nodes under tn. The early return on existing children stops
        /// repeated expansions from adding duplicates, and it also means a node is never reloaded
        /// while the form is open.
        /// </summary>
        private void LoadDescendentGroups(TreeNode tn, VGGroup objGroup)
        {
            //If child group are already descendent nodes, we don't need to load them again. We simply return
            if (tn.Nodes.Count > 0)
                return;

            // get all top level child groups for the group passed to this method
            List<VGGroup> lstChildGroups = Runtime.Groups.GetDescendantGroupsFromGroup(objGroup);

            // sort the list in alphabetically ascending order
            CommonUIHelper.CommonUIHelperFunctions.SortVGGroupsAscending(lstChildGroups);

            // attach the nodes to the tree, with the set properties
            foreach (VGGroup objVGGroup in lstChildGroups)
            {
                // Same graying rule as for root nodes.
                var enabledstatus = true;
                if (formType == GroupSelectionFormType.RevokeGroupFromUsers)
                {
                    if (!ListGroupsOfSelectedUsers.ContainsKey(objVGGroup.Id))
                    {
                        enabledstatus = false;
                    }
                }

                TreeNode tnNew = new TreeNode();
                tnNew.Tag = objVGGroup;
                tnNew.Name = objVGGroup.Id.ToString();
                tnNew.ToolTipText = objVGGroup.Description;
                tnNew.Text = objVGGroup.Name;
                tnNew.ImageIndex = 6;
                tnNew.SelectedImageIndex = 6;
                if(!enabledstatus)
                {
                    tnNew.ForeColor = System.Drawing.SystemColors.GrayText;
                    tnNew.ToolTipText = SearchUserResource.CantRevokeGroupToolTip;
                }

                tn.Nodes.Add(tnNew);
            } //End Of foreach
        }

        private void tvGroups_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Cancelling keeps gray nodes from becoming SelectedNode, so btnOk_Click can never
            // return them.
            if (e.Node.ForeColor == System.Drawing.SystemColors.GrayText)
            {
                e.Cancel = true;
            }
        }

        //<summary>
        // This function handles the BeforeExpand event of a treeview control
        //</summary>
        private void tvGroups_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // The using block disposes the WaitCursor when loading ends, even if loading throws.
            using (new WaitCursor())
            {
                if (e.Node != null)
                    LoadChildGroupsUpToOneLevel(e.Node);
            }
        }
    }
}
