using System;

namespace Talmerex.VisualGuard.Common.UI
{
    /// <summary>
    /// A node being dragged in the console.
    /// </summary>
    [Serializable]
    public class DraggedItem
    {
        [NonSerialized]
        private readonly Nodes.Node node;

        public DraggedItem(Nodes.Node node)
        {
            this.node = node;
        }

        public Nodes.Node Node
        {
            get { return this.node; }
        }
    }
}
