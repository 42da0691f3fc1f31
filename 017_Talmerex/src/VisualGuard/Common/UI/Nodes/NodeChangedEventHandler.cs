/*
 * Declares the handler signature for node change events, taking the sender and a
 * NodeChangedEventArgs.
 */
namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    public delegate void NodeChangedEventHandler(object sender, NodeChangedEventArgs e);
}
