/*
 * A flat 20×20 button that, when clicked, drops a two-item menu beneath itself to expand or
 * collapse every item of AssignedTreeView. The menu is created once in the constructor, enabled or
 * greyed on each click depending on whether a live tree is assigned, and disposed with the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.TreeNodes
{
    /// <summary>
    /// A small button beside a tree view that opens a menu to expand or collapse the whole tree.
    /// Collapsing keeps the first level open when CollapseTillLevelOne is set.
    /// </summary>
    public class VGTreeViewActionMenu : Button
    {
        /// <summary>
        /// Created once and reused for every click. It is owned by the button and released in
        /// Dispose.
        /// </summary>
        private readonly ContextMenuStrip menu;

        public VGTreeViewActionMenu()
        {
            this.CollapseTillLevelOne = true;
            this.Size = new Size(20, 20);
            // The caption is a small down-pointing triangle, which marks the button as a
            // drop-down.
            this.Text = "\u25BE";
            this.FlatStyle = FlatStyle.Flat;
            this.menu = new ContextMenuStrip();
            this.menu.Items.Add(new ToolStripMenuItem("Expand all", null, new EventHandler(OnExpandAll)));
            this.menu.Items.Add(new ToolStripMenuItem("Collapse all", null, new EventHandler(OnCollapseAll)));
        }

        /// <summary>
        /// The tree the menu acts on.
        /// </summary>
        [DefaultValue(null)]
        public TreeView AssignedTreeView { get; set; }

        /// <summary>
        /// When true, Collapse all leaves the root items expanded.
        /// </summary>
        [DefaultValue(true)]
        public bool CollapseTillLevelOne { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The items are greyed rather than hidden when no live tree is assigned, so the menu
            // still opens.
            bool hasTree = this.AssignedTreeView != null && !this.AssignedTreeView.IsDisposed;
            foreach (ToolStripItem item in this.menu.Items)
            {
                item.Enabled = hasTree;
            }
            // Opens at the button's bottom-left corner, just below it.
            this.menu.Show(this, new Point(0, this.Height));
        }

        private void OnExpandAll(object sender, EventArgs e)
        {
            if (this.AssignedTreeView != null)
            {
                this.AssignedTreeView.ExpandAll();
            }
        }

        private void OnCollapseAll(object sender, EventArgs e)
        {
            TreeView treeView = this.AssignedTreeView;
            if (treeView == null)
            {
                return;
            }
            // BeginUpdate stops redrawing until EndUpdate, so collapsing and then re-expanding
            // does not flicker. The finally block makes drawing resume even if an expand throws.
            treeView.BeginUpdate();
            try
            {
                treeView.CollapseAll();
                if (this.CollapseTillLevelOne)
                {
                    // Only the root items are expanded, and their children stay collapsed from
                    // CollapseAll. Example: roots A and B show their direct children but nothing
                    // deeper.
                    foreach (TreeNode node in treeView.Nodes)
                    {
                        node.Expand();
                    }
                }
            }
            finally
            {
                treeView.EndUpdate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The menu is not in Controls, so it is not disposed along with the button's child
                // controls and must be released here.
                this.menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
