/*
 * Keeps a repository node's list-view row in step with its connection state. The constructor
 * subscribes to Connected and Disconnected, and both handlers recompute ImageIndex from the node
 * through UINodeFactory, so the row's icon follows the state.
 */
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    public class RepositoryListViewItem : VGListViewItem
    {
        public RepositoryListViewItem(RepositoryNode manager) : base(manager)
        {

            manager.Connected += new NodeChangedEventHandler(OnConnected);
            manager.Disconnected += new NodeChangedEventHandler(OnDisconnected);
        }
        private void OnConnected(object sender, NodeChangedEventArgs e)
        {
            this.ImageIndex = UINodeFactory.GetImageIndex(e.Node);
        }
        private void OnDisconnected(object sender, NodeChangedEventArgs e)
        {
            this.ImageIndex = UINodeFactory.GetImageIndex(e.Node);
        }
    }
}
