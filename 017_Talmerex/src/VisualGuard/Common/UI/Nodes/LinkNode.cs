using System;
using System.ComponentModel;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// A node that stands for another node (the linked node): it shows the linked node's name and
    /// image, "go to definition" selects the linked node, and it goes away when the linked node is
    /// removed.
    /// </summary>
    public abstract class LinkNode : Node
    {
        private Node linkedNode;

        protected LinkNode(Node linkedNode)
            : this(linkedNode, string.Empty)
        {
        }

        protected LinkNode(Node linkedNode, string internalPrefix)
            : base(internalPrefix)
        {
            if (linkedNode == null)
            {
                throw new ArgumentNullException("linkedNode");
            }
            this.linkedNode = linkedNode;
            this.linkedNode.Renamed += new NodeChangedEventHandler(OnLinkedNodeRenamed);
            this.linkedNode.Changed += new NodeChangedEventHandler(OnLinkedNodeChanged);
            this.linkedNode.AddLink(this);
        }

        [Browsable(false)]
        public Node LinkedNode
        {
            get { return this.linkedNode; }
        }

        public override string Name
        {
            get { return this.linkedNode == null ? base.Name : this.linkedNode.Name; }
            set { base.Name = value; }
        }

        public override string DisplayName
        {
            get { return this.linkedNode == null ? base.DisplayName : this.linkedNode.DisplayName; }
        }

        public override string Description
        {
            get { return this.linkedNode == null ? base.Description : this.linkedNode.Description; }
            set { base.Description = value; }
        }

        public override Guid Id
        {
            get { return this.linkedNode == null ? base.Id : this.linkedNode.Id; }
        }

        public override NamedImage Image
        {
            get { return this.linkedNode == null ? base.Image : NamedImage.CreateImage(this.linkedNode.Image, NamedImage.SubIcons.Link); }
        }

        /// <summary>
        /// A link is renamed through its linked node.
        /// </summary>
        public override bool IsRenamable
        {
            get { return false; }
        }

        public override Node GetReferencedNode()
        {
            return this.linkedNode;
        }

        private void OnLinkedNodeRenamed(object sender, NodeChangedEventArgs e)
        {
            OnChanged(new NodeChangedEventArgs(NodeChangedAction.Rename, this, Parent, false));
        }

        private void OnLinkedNodeChanged(object sender, NodeChangedEventArgs e)
        {
            if (e.Node == this.linkedNode && e.Action == NodeChangedAction.DisplayChanged)
            {
                OnChanged(new NodeChangedEventArgs(NodeChangedAction.DisplayChanged, this, Parent, false));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.linkedNode != null)
            {
                this.linkedNode.Renamed -= new NodeChangedEventHandler(OnLinkedNodeRenamed);
                this.linkedNode.Changed -= new NodeChangedEventHandler(OnLinkedNodeChanged);
                this.linkedNode.RemoveLink(this);
            }
            base.Dispose(disposing);
        }
    }
}
