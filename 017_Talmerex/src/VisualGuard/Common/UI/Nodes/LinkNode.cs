/*
 * Mirrors another node: its name, description, id and image are read from the linked node. That
 * node's Renamed and Changed events are raised again as changes of this node, so views that show
 * the link refresh. Registration with the linked node through AddLink and RemoveLink follows the
 * link's place in the tree. It happens when the link is added to a parent, or when it is
 * retargeted while it has one. It is undone on removal, on retargeting and on disposal.
 */
using System;
using System.ComponentModel;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// A node that stands for another node (the linked node): it shows the linked node's name and
    /// image, "go to definition" selects the linked node. Once placed in the tree, the linked node
    /// knows the link (OnLinkAdded, OnLinkRemoved) and the link goes away with it.
    /// </summary>
    public class LinkNode : Node
    {
        private Node linkedNode;

        public LinkNode(Node linkedNode)
            : this(linkedNode, true)
        {
        }

        /// <summary>
        /// A link; displayImageAsShortCut draws the link arrow over the linked node's image.
        /// </summary>
        public LinkNode(Node linkedNode, bool displayImageAsShortCut)
        {
            this.DisplayImageAsShortCut = displayImageAsShortCut;
            SetLinkNode(linkedNode);
        }

        /// <summary>
        /// Points the link at another node.
        /// </summary>
        protected void SetLinkNode(Node node)
        {
            // A link must have a target. The constructors go through here, so the null fallbacks
            // in the getters below are not reached after construction.
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
            // Retargeting to the same node does nothing, so the handlers are not subscribed twice.
            if (this.linkedNode == node)
            {
                return;
            }
            // The previous target's handlers and its record of this link are released before the
            // new target is attached.
            Unlink();
            this.linkedNode = node;
            this.linkedNode.Renamed += new NodeChangedEventHandler(OnLinkedNodeRenamed);
            this.linkedNode.Changed += new NodeChangedEventHandler(OnLinkedNodeChanged);
            // Only a link that already has a parent registers with its target now. Otherwise
            // OnAddedToParent does it once a parent is set.
            if (this.Parent != null)
            {
                this.linkedNode.AddLink(this);
            }
            // A live link that has a parent announces a display change, so views redraw its name
            // and image from the new target.
            if (!this.IsDisposed && this.Parent != null)
            {
                OnChanged(new NodeChangedEventArgs(NodeChangedAction.DisplayChanged, this, this.Parent, false));
            }
        }

        private void Unlink()
        {
            if (this.linkedNode != null)
            {
                this.linkedNode.Renamed -= new NodeChangedEventHandler(OnLinkedNodeRenamed);
                this.linkedNode.Changed -= new NodeChangedEventHandler(OnLinkedNodeChanged);
                this.linkedNode.RemoveLink(this, this.Parent);
            }
        }

        protected override void OnAddedToParent(NodeChangedEventArgs e)
        {
            base.OnAddedToParent(e);
            this.linkedNode.AddLink(this);
        }

        protected override void OnRemoved(NodeChangedEventArgs e)
        {
            // The target is told which parent the link was removed from, taken from the event.
            if (this.linkedNode != null)
            {
                this.linkedNode.RemoveLink(this, e.ParentNode);
            }
            base.OnRemoved(e);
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
            get
            {
                if (this.linkedNode == null)
                {
                    return base.Image;
                }
                // With DisplayImageAsShortCut, the link sub-icon is composed over the target's
                // image. Otherwise the target's image is shown unchanged.
                return this.DisplayImageAsShortCut ? NamedImage.CreateImage(this.linkedNode.Image, NamedImage.SubIcons.Link) : this.linkedNode.Image;
            }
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
            // Only display changes of the target itself are passed on. Other actions, and changes
            // the target reports for other nodes, are ignored.
            if (e.Node == this.linkedNode && e.Action == NodeChangedAction.DisplayChanged)
            {
                OnChanged(new NodeChangedEventArgs(NodeChangedAction.DisplayChanged, this, Parent, false));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposal releases the handlers and the target's record of this link, so the
                // target keeps no reference to a disposed node.
                Unlink();
            }
            base.Dispose(disposing);
        }
    }
}
