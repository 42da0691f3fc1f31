using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Builds the tree and list items of nodes, and holds the image list they share (an image is
    /// added the first time a node shows it).
    /// </summary>
    public static class UINodeFactory
    {
        private static readonly ImageList imageList = CreateImageList();
        private static readonly ConditionalWeakTable<TreeView, Dictionary<Node, VGTreeNode>> treeNodes = new ConditionalWeakTable<TreeView, Dictionary<Node, VGTreeNode>>();

        private static ImageList CreateImageList()
        {
            ImageList list = new ImageList();
            list.ColorDepth = ColorDepth.Depth32Bit;
            list.ImageSize = new Size(NamedImage.Size, NamedImage.Size);
            return list;
        }

        public static ImageList ImageList
        {
            get { return imageList; }
        }

        /// <summary>
        /// The index of the node's image in the shared image list (added when missing).
        /// </summary>
        public static int GetImageIndex(Node node)
        {
            NamedImage image = node == null ? null : node.Image;
            return GetImageIndex(image);
        }

        public static int GetImageIndex(NamedImage image)
        {
            if (image == null || image.Bitmap == null)
            {
                return -1;
            }
            int index = imageList.Images.IndexOfKey(image.ResourceName);
            if (index < 0)
            {
                imageList.Images.Add(image.ResourceName, image.Bitmap);
                index = imageList.Images.IndexOfKey(image.ResourceName);
            }
            return index;
        }

        /// <summary>
        /// The tree item of a node for the tree (the tree may be null for a detached item), with the
        /// items of its children.
        /// </summary>
        public static VGTreeNode CreateTreeNode(VGTreeView treeView, Node node)
        {
            VGTreeNode treeNode = node.GetTreeNode();
            if (treeView != null)
            {
                RegisterTreeNode(treeView, treeNode);
            }
            return treeNode;
        }

        /// <summary>
        /// Records the tree item (and the items below it) as the one showing its node in the tree.
        /// </summary>
        public static void RegisterTreeNode(TreeView treeView, VGTreeNode treeNode)
        {
            if (treeView == null || treeNode == null || treeNode.Node == null)
            {
                return;
            }
            Dictionary<Node, VGTreeNode> map = treeNodes.GetOrCreateValue(treeView);
            map[treeNode.Node] = treeNode;
            foreach (TreeNode child in treeNode.Nodes)
            {
                RegisterTreeNode(treeView, child as VGTreeNode);
            }
        }

        internal static void UnregisterTreeNode(TreeView treeView, VGTreeNode treeNode)
        {
            Dictionary<Node, VGTreeNode> map;
            if (treeView == null || treeNode == null || treeNode.Node == null || !treeNodes.TryGetValue(treeView, out map))
            {
                return;
            }
            VGTreeNode registered;
            if (map.TryGetValue(treeNode.Node, out registered) && registered == treeNode)
            {
                map.Remove(treeNode.Node);
            }
            foreach (TreeNode child in treeNode.Nodes)
            {
                UnregisterTreeNode(treeView, child as VGTreeNode);
            }
        }

        /// <summary>
        /// The tree item showing the node in the tree, or null.
        /// </summary>
        public static VGTreeNode FindTreeNode(TreeView treeView, Node node)
        {
            Dictionary<Node, VGTreeNode> map;
            VGTreeNode treeNode;
            if (treeView != null && node != null && treeNodes.TryGetValue(treeView, out map) && map.TryGetValue(node, out treeNode))
            {
                return treeNode;
            }
            return null;
        }

        /// <summary>
        /// The list item of a node.
        /// </summary>
        public static VGListViewItem CreateListViewItem(Node node)
        {
            return node.GetListViewItem();
        }
    }
}
