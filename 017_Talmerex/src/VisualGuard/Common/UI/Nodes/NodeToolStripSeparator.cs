using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// The menu strip separator built from a separator <see cref="NodeMenuItem"/>.
    /// </summary>
    public class NodeToolStripSeparator : ToolStripSeparator
    {
        private readonly NodeMenuItem menuItem;

        public NodeToolStripSeparator(NodeMenuItem menuItem)
        {
            this.menuItem = menuItem;
        }

        public NodeMenuItem MenuItem
        {
            get { return this.menuItem; }
        }

        public string StatusBarText
        {
            get { return string.Empty; }
        }
    }
}
