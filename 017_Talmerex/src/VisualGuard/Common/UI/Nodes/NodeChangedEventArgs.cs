using System;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Data of a node change: the action, the node concerned, its parent, and whether the change
    /// must be saved to the repository.
    /// </summary>
    public class NodeChangedEventArgs : EventArgs
    {
        private readonly NodeChangedAction action;
        private readonly Node node;
        private readonly Node parent;
        private readonly bool saveData;

        public NodeChangedEventArgs(NodeChangedAction action, Node node, Node parent)
            : this(action, node, parent, false)
        {
        }

        public NodeChangedEventArgs(NodeChangedAction action, Node node, Node parent, bool saveData)
        {
            this.action = action;
            this.node = node;
            this.parent = parent;
            this.saveData = saveData;
        }

        public NodeChangedAction Action
        {
            get { return this.action; }
        }

        public Node Node
        {
            get { return this.node; }
        }

        public Node ParentNode
        {
            get { return this.parent; }
        }

        public bool SaveData
        {
            get { return this.saveData; }
        }

        /// <summary>
        /// Set by the linked node when a link is added: whether the link may be deleted.
        /// </summary>
        public bool blnIsAllowedToDelete = true;

        /// <summary>
        /// Set by the linked node when a link is added: whether the link may be printed.
        /// </summary>
        public bool blnIsAllowedToGenerateDoc = true;
    }
}
