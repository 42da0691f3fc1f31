using System;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// The node concerned by a window event (for instance the newly selected node, or null).
    /// </summary>
    public class UINodeEventArgs : EventArgs
    {
        private readonly Node node;

        public UINodeEventArgs(Node node)
        {
            this.node = node;
        }

        public Node Node
        {
            get { return this.node; }
        }
    }
}
