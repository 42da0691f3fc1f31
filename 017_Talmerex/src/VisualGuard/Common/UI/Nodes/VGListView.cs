using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// A list of nodes (<see cref="VGListViewItem"/>): it shows the context menu of the selected
    /// node, runs its default command on double click or Enter and its remove command on Delete,
    /// and drops the item of a node that is removed.
    /// </summary>
    public class VGListView : ListView
    {
        private Node parentNode;
        private ContextMenuStrip currentMenu;

        public VGListView()
        {
            this.SmallImageList = UINodeFactory.ImageList;
            this.DefaultActionEnabled = true;
            this.DeleteActionEnabled = true;
            this.DisplayContextMenu = true;
        }

        public event ToolStripItemRegisteredEventHandler ToolStripItemRegistered;

        /// <summary>
        /// Raised after a column header click, once the handlers of the click sorted the list.
        /// </summary>
        public event EventHandler SortChanged;

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            if (this.SortChanged != null)
            {
                this.SortChanged(this, EventArgs.Empty);
            }
        }

        [DefaultValue(true)]
        public bool DefaultActionEnabled { get; set; }

        [DefaultValue(true)]
        public bool DeleteActionEnabled { get; set; }

        [DefaultValue(true)]
        public bool DisplayContextMenu { get; set; }

        /// <summary>
        /// The node whose children the list shows; the items of children removed from it go away.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Node ParentNode
        {
            get { return this.parentNode; }
            set
            {
                if (this.parentNode == value)
                {
                    return;
                }
                if (this.parentNode != null)
                {
                    this.parentNode.Changed -= new NodeChangedEventHandler(OnParentNodeChanged);
                }
                this.parentNode = value;
                if (this.parentNode != null)
                {
                    this.parentNode.Changed += new NodeChangedEventHandler(OnParentNodeChanged);
                }
            }
        }

        /// <summary>
        /// The node of the first selected item, or null.
        /// </summary>
        [Browsable(false)]
        public Node SelectedNode
        {
            get
            {
                if (this.SelectedItems.Count == 0)
                {
                    return null;
                }
                VGListViewItem item = this.SelectedItems[0] as VGListViewItem;
                return item == null ? null : item.Node;
            }
        }

        private void OnParentNodeChanged(object sender, NodeChangedEventArgs e)
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                BeginInvoke(new NodeChangedEventHandler(OnParentNodeChanged), sender, e);
                return;
            }
            if (e.Action == NodeChangedAction.Remove && e.ParentNode == this.parentNode)
            {
                foreach (ListViewItem item in this.Items)
                {
                    VGListViewItem vgItem = item as VGListViewItem;
                    if (vgItem != null && vgItem.Node == e.Node)
                    {
                        this.Items.Remove(item);
                        break;
                    }
                }
            }
            else if (e.Action == NodeChangedAction.Rename || e.Action == NodeChangedAction.DisplayChanged)
            {
                foreach (ListViewItem item in this.Items)
                {
                    VGListViewItem vgItem = item as VGListViewItem;
                    if (vgItem != null && vgItem.Node == e.Node)
                    {
                        vgItem.UpdateDisplay();
                    }
                }
            }
        }

        private static readonly bool runsOnMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Under Mono a click on the selected item begins editing its label at once, and ending that
        /// edit lets the rest of the click run first: the list then fails in the middle of the click.
        /// There, labels are edited with F2 (or the node's Rename command), not by a click.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (runsOnMono && this.LabelEdit && this.IsHandleCreated)
            {
                this.LabelEdit = false;
                BeginInvoke(new MethodInvoker(delegate { this.LabelEdit = true; }));
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Renames the node with the edited label; a refused name leaves the item as it was.
        /// </summary>
        protected override void OnAfterLabelEdit(LabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            if (e.CancelEdit || e.Label == null || e.Item < 0 || e.Item >= this.Items.Count)
            {
                return;
            }
            VGListViewItem item = this.Items[e.Item] as VGListViewItem;
            if (item == null || item.Node == null || item.Node.IsDisposed)
            {
                return;
            }
            e.CancelEdit = true;
            if (item.Node.Rename(e.Label))
            {
                item.UpdateDisplay();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right || !this.DisplayContextMenu)
            {
                return;
            }
            Node node = this.SelectedNode;
            if (node == null || node.IsDisposed)
            {
                return;
            }
            node.IsRefreshContextMenuOnDemand = true;
            if (this.currentMenu != null)
            {
                this.currentMenu.Dispose();
            }
            this.currentMenu = NodeContextMenu.Build(node.GetMenuItems(false, true), OnToolStripItemRegistered);
            if (this.currentMenu.Items.Count > 0)
            {
                this.currentMenu.Show(this, e.Location);
            }
        }

        protected virtual void OnToolStripItemRegistered(ToolStripItem item)
        {
            if (this.ToolStripItemRegistered != null)
            {
                this.ToolStripItemRegistered(this, new ToolStripItemRegisteredEventArgs(item));
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Node node = this.SelectedNode;
            if (this.DefaultActionEnabled && node != null && !node.IsDisposed)
            {
                node.DoDefaultAction();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Node node = this.SelectedNode;
            if (e.Handled || node == null || node.IsDisposed)
            {
                return;
            }
            if (e.KeyData == Keys.Enter && this.DefaultActionEnabled)
            {
                node.DoDefaultAction();
                e.Handled = true;
            }
            else if (e.KeyData == Keys.Delete && this.DeleteActionEnabled)
            {
                node.MenuAction(Node.RemoveNodeAction);
                e.Handled = true;
            }
            else if (e.KeyData == Keys.F2 && this.LabelEdit && node.IsRenamable)
            {
                this.SelectedItems[0].BeginEdit();
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ParentNode = null;
                if (this.currentMenu != null)
                {
                    this.currentMenu.Dispose();
                    this.currentMenu = null;
                }
            }
            base.Dispose(disposing);
        }
    }
}
