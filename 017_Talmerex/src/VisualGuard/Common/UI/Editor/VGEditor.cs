using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.Panel;

namespace Talmerex.VisualGuard.Common.UI.Editor
{
    /// <summary>
    /// The editor of a node, shown in the right-hand pane (a <see cref="VGPanel"/>) while the node
    /// is selected. It follows its node: it is taken out of its panel when the node is removed.
    /// </summary>
    [ToolboxItem(false)]
    public class VGEditor : UserControl
    {
        private Node node;
        private VGPanel panel;

        public VGEditor()
        {
            this.Dock = DockStyle.Fill;
        }

        public VGEditor(Node node)
            : this()
        {
            this.node = node;
            if (node != null)
            {
                node.Removed += new NodeChangedEventHandler(OnNodeRemoved);
            }
        }

        /// <summary>
        /// The node the editor shows.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Node Node
        {
            get { return this.node; }
        }

        /// <summary>
        /// The panel that shows the editor, or null.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VGPanel Panel
        {
            get { return this.panel; }
        }

        internal void SetPanel(VGPanel newPanel)
        {
            if (this.panel == newPanel)
            {
                return;
            }
            this.panel = newPanel;
            OnPanelChanged(newPanel);
        }

        /// <summary>
        /// Called when the editor is shown in a panel (panel) or taken out of it (null).
        /// </summary>
        protected virtual void OnPanelChanged(VGPanel panel)
        {
            if (panel != null)
            {
                Refresh();
            }
        }

        /// <summary>
        /// The node focused inside the editor (a selected item of a list), or null.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Node FocusedNode
        {
            get
            {
                Control control = this.ActiveControl;
                while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
                {
                    control = ((ContainerControl)control).ActiveControl;
                }
                VGListView listView = control as VGListView;
                if (listView != null && listView.SelectedItems.Count > 0)
                {
                    VGListViewItem item = listView.SelectedItems[0] as VGListViewItem;
                    return item == null ? null : item.Node;
                }
                return null;
            }
        }

        private void OnNodeRemoved(object sender, NodeChangedEventArgs e)
        {
            if (this.panel != null && !this.panel.IsDisposed && this.panel.InvokeRequired)
            {
                this.panel.BeginInvoke(new NodeChangedEventHandler(OnNodeRemoved), sender, e);
                return;
            }
            if (this.panel != null && !this.panel.IsDisposed)
            {
                this.panel.SetEditor(null);
            }
        }

        /// <summary>
        /// The parent's enabled state changed (Mono disables and enables every open form around a
        /// modal dialog): the editor repaints in the new state without taking it as a reload
        /// (<see cref="Control.Refresh"/>, which the editors override to read their data again).
        /// </summary>
        protected override void OnParentEnabledChanged(EventArgs e)
        {
            Invalidate(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.node != null)
            {
                this.node.Removed -= new NodeChangedEventHandler(OnNodeRemoved);
            }
            base.Dispose(disposing);
        }
    }
}
