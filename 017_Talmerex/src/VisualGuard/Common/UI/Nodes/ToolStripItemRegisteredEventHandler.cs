/*
 * Handler signature for events that carry a built menu strip item.
 */
namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    public delegate void ToolStripItemRegisteredEventHandler(object sender, ToolStripItemRegisteredEventArgs e);
}
