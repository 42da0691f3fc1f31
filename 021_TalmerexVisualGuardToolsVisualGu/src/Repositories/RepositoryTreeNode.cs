/*
 * Keeps a tree node in step with a repository node's connection. On connect and disconnect it
 * recomputes the icon, using the same index for the normal and selected images. On disconnecting
 * it disposes and removes all child tree nodes, and connecting does nothing.
 */
using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    public class RepositoryTreeNode : VGTreeNode
    {
        public RepositoryTreeNode(RepositoryNode node) : base(node)
        {
            node.Connected += new NodeChangedEventHandler(this.OnConnected);
            node.Connecting += new NodeChangedEventHandler(this.OnConnecting);
            node.Disconnected += new NodeChangedEventHandler(this.OnDisconnected);
            node.Disconnecting += new NodeChangedEventHandler(this.OnDisconnecting);
        }

        private void OnConnected(object sender, NodeChangedEventArgs e)
        {
            // ResumeLayout runs before the disposed check, so the layout resumes even when the
            // node is already disposed.
            if (this.TreeView != null)
                this.TreeView.ResumeLayout();

            if (this.Node.IsDisposed)
                return;

            this.ImageIndex = UINodeFactory.GetImageIndex(this.Node);
            this.SelectedImageIndex = this.ImageIndex;
        }

        private void OnDisconnected(object sender, NodeChangedEventArgs e)
        {
            if (this.Node.IsDisposed)
                return;

            this.ImageIndex = UINodeFactory.GetImageIndex(this.Node);
            SelectedImageIndex = this.ImageIndex;
        }

        private void OnConnecting(object sender, NodeChangedEventArgs e)
        {
        }

        private void OnDisconnecting(object sender, NodeChangedEventArgs e)
        {
            if (TreeView != null && this.Nodes.Count > 0)
            {
                // BeginUpdate and EndUpdate bracket the removal so the tree redraws once rather
                // than once per child.
                TreeView.BeginUpdate();

                VGTreeNode[] nodes = new VGTreeNode[this.Nodes.Count];
                // Copying to an array gives the loop a fixed snapshot, so it is unaffected if a
                // Dispose changes Nodes; Clear then empties whatever remains.
                this.Nodes.CopyTo(nodes, 0);

                for (int i = 0; i < nodes.Length; i++)
                    nodes[i].Dispose();

                this.Nodes.Clear();
                TreeView.EndUpdate();
            }
        }
    }
}
