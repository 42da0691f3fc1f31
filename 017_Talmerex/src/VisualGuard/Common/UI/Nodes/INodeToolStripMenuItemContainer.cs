using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// A window that shows the menu strip items built from node menu items (for their status bar text).
    /// </summary>
    public interface INodeToolStripMenuItemContainer
    {
        void RegisterNodeToolStripMenuItem(ToolStripItem item);
    }
}
