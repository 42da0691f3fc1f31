using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Editor;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// The tree item of a node. It shows the node's name and image and follows the node: children
    /// added or removed, renames and display changes show at once.
    /// </summary>
    public class VGTreeNode : TreeNode
    {
        private Node node;
        private bool childNodesLoaded;
        private bool registered;

        public VGTreeNode(Node node)
        {
            this.node = node;
            UpdateDisplay();
            RegisterEventHandlers();
            this.registered = true;
            LoadChildNodes();
        }

        /// <summary>
        /// Follows the node's changes (children added and removed, renames, display) and removal.
        /// </summary>
        protected virtual void RegisterEventHandlers()
        {
            this.node.Changed += new NodeChangedEventHandler(OnNodeChanged);
            this.node.Removed += new NodeChangedEventHandler(OnNodeRemoved);
        }

        protected virtual void UnRegisterEventHandlers()
        {
            this.node.Changed -= new NodeChangedEventHandler(OnNodeChanged);
            this.node.Removed -= new NodeChangedEventHandler(OnNodeRemoved);
        }

        public Node Node
        {
            get { return this.node; }
        }

        public bool IsDisposed
        {
            get { return this.node == null || this.node.IsDisposed; }
        }

        /// <summary>
        /// The node's DoNotRefreshUI: while set, the item does not follow its node (label edit is
        /// refused as well).
        /// </summary>
        public bool DoNotRefreshUI
        {
            get { return this.node != null && this.node.DoNotRefreshUI; }
            set
            {
                if (this.node != null)
                {
                    this.node.DoNotRefreshUI = value;
                }
            }
        }

        /// <summary>
        /// The item showing the node in this item's sub-tree (this item included), or null.
        /// </summary>
        public VGTreeNode FindTreeNode(Node target)
        {
            if (this.node == target)
            {
                return this;
            }
            foreach (TreeNode child in this.Nodes)
            {
                VGTreeNode vgChild = child as VGTreeNode;
                VGTreeNode found = vgChild == null ? null : vgChild.FindTreeNode(target);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Takes the item and its sub-tree out of the tree; they stop following their nodes.
        /// </summary>
        public void Dispose()
        {
            Detach();
        }

        private void StopFollowing()
        {
            foreach (TreeNode child in this.Nodes)
            {
                VGTreeNode vgChild = child as VGTreeNode;
                if (vgChild != null)
                {
                    vgChild.StopFollowing();
                }
            }
            if (this.node != null && this.registered)
            {
                this.registered = false;
                UnRegisterEventHandlers();
            }
            if (this.TreeView != null)
            {
                UINodeFactory.UnregisterTreeNode(this.TreeView, this);
            }
        }

        public VGEditor GetEditor()
        {
            return this.IsDisposed ? null : this.node.GetEditor();
        }

        /// <summary>
        /// Creates the items of the node's children that have none yet.
        /// </summary>
        public void LoadChildNodes()
        {
            if (this.IsDisposed)
            {
                return;
            }
            foreach (Node child in this.node.Nodes)
            {
                if (FindChild(child) == null && child.IsVisible)
                {
                    AddChild(child);
                }
            }
            this.childNodesLoaded = true;
            if (this.node.AutoExpand && this.TreeView != null && this.Nodes.Count > 0)
            {
                Expand();
            }
        }

        private VGTreeNode FindChild(Node child)
        {
            foreach (TreeNode treeNode in this.Nodes)
            {
                VGTreeNode vgTreeNode = treeNode as VGTreeNode;
                if (vgTreeNode != null && vgTreeNode.node == child)
                {
                    return vgTreeNode;
                }
            }
            return null;
        }

        private void AddChild(Node child)
        {
            VGTreeNode childTreeNode = child.GetTreeNode();
            this.Nodes.Add(childTreeNode);
            if (this.TreeView != null)
            {
                UINodeFactory.RegisterTreeNode(this.TreeView, childTreeNode);
            }
        }

        /// <summary>
        /// Shows the node's display name and image.
        /// </summary>
        public void UpdateDisplay()
        {
            if (this.IsDisposed)
            {
                return;
            }
            string text = this.node.DisplayName ?? string.Empty;
            if (this.Text != text)
            {
                this.Text = text;
            }
            int imageIndex = UINodeFactory.GetImageIndex(this.node);
            if (this.ImageIndex != imageIndex)
            {
                this.ImageIndex = imageIndex;
                this.SelectedImageIndex = imageIndex;
            }
            this.ToolTipText = this.node.Description ?? string.Empty;
        }

        private void OnNodeChanged(object sender, NodeChangedEventArgs e)
        {
            if (this.DoNotRefreshUI || this.IsDisposed)
            {
                return;
            }
            if (this.TreeView != null && this.TreeView.InvokeRequired)
            {
                this.TreeView.BeginInvoke(new NodeChangedEventHandler(OnNodeChanged), sender, e);
                return;
            }
            switch (e.Action)
            {
                case NodeChangedAction.Add:
                    if (e.ParentNode == this.node && e.Node != null && e.Node.IsVisible && FindChild(e.Node) == null)
                    {
                        AddChild(e.Node);
                        if (this.TreeView is VGTreeView && ((VGTreeView)this.TreeView).Sorted)
                        {
                            this.TreeView.Sort();
                        }
                        if (this.node.AutoExpand && this.TreeView != null && !this.IsExpanded)
                        {
                            Expand();
                        }
                    }
                    break;
                case NodeChangedAction.Remove:
                    if (e.ParentNode == this.node && e.Node != null)
                    {
                        VGTreeNode child = FindChild(e.Node);
                        if (child != null)
                        {
                            child.Detach();
                        }
                    }
                    break;
                default:
                    if (e.Node == null || e.Node == this.node)
                    {
                        UpdateDisplay();
                    }
                    else if (e.Node.Parent == this.node)
                    {
                        VGTreeNode child = FindChild(e.Node);
                        if (e.Node.IsVisible && child == null)
                        {
                            AddChild(e.Node);
                        }
                        else if (!e.Node.IsVisible && child != null)
                        {
                            child.Detach();
                        }
                    }
                    break;
            }
        }

        private void OnNodeRemoved(object sender, NodeChangedEventArgs e)
        {
            Detach();
        }

        /// <summary>
        /// Takes the item out of its tree and stops following the node.
        /// </summary>
        internal void Detach()
        {
            if (this.node != null && this.registered)
            {
                this.registered = false;
                UnRegisterEventHandlers();
            }
            foreach (TreeNode child in this.Nodes)
            {
                VGTreeNode vgChild = child as VGTreeNode;
                if (vgChild != null)
                {
                    vgChild.StopFollowing();
                }
            }
            if (this.TreeView != null)
            {
                UINodeFactory.UnregisterTreeNode(this.TreeView, this);
            }
            if (this.Parent != null || this.TreeView != null)
            {
                // Mono renumbers the rows below an item removed from a collapsed branch from that
                // branch's stale row number (the rows are then drawn over each other); within an
                // update it renumbers the whole tree at its end instead.
                TreeView treeView = this.TreeView;
                treeView?.BeginUpdate();
                Remove();
                treeView?.EndUpdate();
            }
        }
    }
}
