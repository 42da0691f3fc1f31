using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// The list item of a node: its display name, description and image.
    /// </summary>
    public class VGListViewItem : ListViewItem
    {
        private readonly Node node;

        public VGListViewItem(Node node)
            : base(node == null ? string.Empty : node.DisplayName)
        {
            this.node = node;
            if (node != null)
            {
                this.ImageIndex = UINodeFactory.GetImageIndex(node);
                this.Name = node.DisplayName;
            }
        }

        public Node Node
        {
            get { return this.node; }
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
