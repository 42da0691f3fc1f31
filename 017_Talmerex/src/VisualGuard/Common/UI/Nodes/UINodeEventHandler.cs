/*
 * Handler signature for window events carrying the node concerned, possibly null.
 */
namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    public delegate void UINodeEventHandler(object sender, UINodeEventArgs e);
}
