/*
 * Builds a read-only tree from the runtime's group queries. Ancestors from GetAllParentGroups are
 * nested one inside the next, and the group is added in bold at the deepest level. Its descendants
 * are then added recursively through GetChildGroups. The runtime is stored and the controls are
 * built before FillTree runs, because it reads both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
    /// <summary>
    /// Shows where a group stands in the group tree: its ancestors from the root down to it,
    /// and every group below it. The group itself is selected.
    /// </summary>
    internal class frmShowGroupHierarchy : Form
    {
        private VGSecurityRuntime runtime;
        private TreeView treeGroups;
        private Button btnClose;

        public frmShowGroupHierarchy(VGSecurityRuntime runtime, VGGroup group)
        {
            this.runtime = runtime;
            InitializeComponent();

            this.Text = group.Name;
            FillTree(group);
        }

        private void FillTree(VGGroup group)
        {
            List<VGGroup> parents = runtime.Groups.GetAllParentGroups(group);
            // The loop nests each entry under the one before it, so after reversing, the list's
            // last entry becomes the root. For example, [B, A] becomes A > B > group.
            parents.Reverse();

            TreeNodeCollection nodes = treeGroups.Nodes;
            foreach (VGGroup parent in parents)
            {
                TreeNode parentNode = new TreeNode(parent.Name);
                nodes.Add(parentNode);
                nodes = parentNode.Nodes;
            }

            TreeNode groupNode = new TreeNode(group.Name);
            groupNode.NodeFont = new System.Drawing.Font(treeGroups.Font, System.Drawing.FontStyle.Bold);
            nodes.Add(groupNode);
            // The group's own id is seeded into the set so a child list that leads back to it is
            // not drawn again beneath it.
            AddChildren(groupNode, group, new HashSet<Guid> { group.Id });

            treeGroups.ExpandAll();
            // HideSelection is false, so the selected group stays highlighted when the tree lacks
            // focus.
            treeGroups.SelectedNode = groupNode;
        }

        private void AddChildren(TreeNode node, VGGroup group, HashSet<Guid> shown)
        {
            foreach (VGGroup child in runtime.Groups.GetChildGroups(group))
            {
                // Add returns false for an id already shown. A group reachable through two parents
                // then appears only under the first, and cycles stop the recursion.
                if (shown.Add(child.Id))
                {
                    TreeNode childNode = new TreeNode(child.Name);
                    node.Nodes.Add(childNode);
                    AddChildren(childNode, child, shown);
                }
            }
        }

        private void InitializeComponent()
        {
            this.treeGroups = new TreeView();
            this.btnClose = new Button();
            this.SuspendLayout();

            this.treeGroups.Location = new System.Drawing.Point(12, 12);
            this.treeGroups.Size = new System.Drawing.Size(408, 320);
            this.treeGroups.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.treeGroups.HideSelection = false;

            this.btnClose.Text = "Close";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(345, 340);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(432, 375);
            this.Controls.Add(this.treeGroups);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
