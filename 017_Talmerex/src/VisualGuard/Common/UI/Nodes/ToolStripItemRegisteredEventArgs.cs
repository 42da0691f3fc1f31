using System;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// A menu strip item that a tree or list built for a node's context menu.
    /// </summary>
    public class ToolStripItemRegisteredEventArgs : EventArgs
    {
        private readonly ToolStripItem item;

        public ToolStripItemRegisteredEventArgs(ToolStripItem item)
        {
            this.item = item;
        }

        public ToolStripItem Item
        {
            get { return this.item; }
        }
    }
}
