using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// The list item of a node: its display name and image. It follows the node: changes show at
    /// once, and the item leaves its list when the node is removed.
    /// </summary>
    public class VGListViewItem : ListViewItem
    {
        private readonly Node node;
        private bool registered;

        public VGListViewItem(Node node)
            : base(node == null ? string.Empty : node.DisplayName)
        {
            this.node = node;
            if (node != null)
            {
                this.ImageIndex = UINodeFactory.GetImageIndex(node);
                this.Name = node.DisplayName;
                RegisterEventHandlers();
                this.registered = true;
            }
        }

        public Node Node
        {
            get { return this.node; }
        }

        /// <summary>
        /// Follows the node's changes and removal.
        /// </summary>
        protected virtual void RegisterEventHandlers()
        {
            this.node.Changed += new NodeChangedEventHandler(OnChanged);
            this.node.Removed += new NodeChangedEventHandler(OnRemoved);
        }

        protected virtual void UnRegisterEventHandlers()
        {
            this.node.Changed -= new NodeChangedEventHandler(OnChanged);
            this.node.Removed -= new NodeChangedEventHandler(OnRemoved);
        }

        /// <summary>
        /// Shows the node again when it changed.
        /// </summary>
        protected void OnChanged(object sender, NodeChangedEventArgs e)
        {
            if (this.ListView != null && this.ListView.InvokeRequired)
            {
                this.ListView.BeginInvoke(new NodeChangedEventHandler(OnChanged), sender, e);
                return;
            }
            if (e == null || e.Node == null || e.Node == this.node)
            {
                UpdateDisplay();
            }
        }

        private void OnRemoved(object sender, NodeChangedEventArgs e)
        {
            if (this.registered)
            {
                this.registered = false;
                UnRegisterEventHandlers();
            }
            if (this.ListView != null)
            {
                Remove();
            }
        }

        /// <summary>
        /// Shows the node's display name and image again.
        /// </summary>
        public void UpdateDisplay()
        {
            if (this.node == null || this.node.IsDisposed)
            {
                return;
            }
            this.Text = this.node.DisplayName;
            this.ImageIndex = UINodeFactory.GetImageIndex(this.node);
        }
    }
}
