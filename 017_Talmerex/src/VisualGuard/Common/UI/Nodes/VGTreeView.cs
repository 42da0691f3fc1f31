/*
 * Connects the console's Node objects to a WinForms tree. Each displayed item is a VGTreeNode that
 * wraps a Node, and SelectedNode and FindTreeNode translate between the two, loading the children
 * of ancestors on demand so that a node in an unexpanded branch can still be reached. Selection
 * changes and right clicks rebuild the context menu into currentMenu, which the tree owns and
 * disposes when the menu is replaced or the tree is disposed. Label edits, double clicks and keys
 * go to the node's Rename, DoDefaultAction and MenuAction, each gated by its flag. A drag carries
 * one of three payload types, and the target node accepts or refuses it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// The console's tree: it shows nodes through <see cref="VGTreeNode"/> items, selects by node,
    /// renames a node when its label is edited, shows the node's context menu, runs the default
    /// command on double click or Enter and the remove command on Delete, and drags nodes onto
    /// the nodes that accept them.
    /// </summary>
    public class VGTreeView : TreeView
    {
        /// <summary>
        /// Menu last built by RefreshContextMenu. It is disposed before a new one replaces it and
        /// in Dispose, so at most one built menu is alive at a time.
        /// </summary>
        private ContextMenuStrip currentMenu;

        public VGTreeView()
        {
            this.ImageList = UINodeFactory.ImageList;
            // All four behaviours start switched on, which matches their DefaultValue(true)
            // attributes, so the designer serializes them only when they are turned off.
            this.DefaultActionEnabled = true;
            this.DeleteActionEnabled = true;
            this.DisplayContextMenu = true;
            this.GotoDefinitionEnabled = true;
        }

        /// <summary>
        /// Raised for each tool strip item that NodeContextMenu.Build reports through
        /// OnToolStripItemRegistered, so a host can reach the menu items as they are created.
        /// </summary>
        public event ToolStripItemRegisteredEventHandler ToolStripItemRegistered;

        /// <summary>
        /// Gates the default command on a left double click and on Enter.
        /// </summary>
        [DefaultValue(true)]
        public bool DefaultActionEnabled { get; set; }

        /// <summary>
        /// Gates the remove command on the Delete key.
        /// </summary>
        [DefaultValue(true)]
        public bool DeleteActionEnabled { get; set; }

        /// <summary>
        /// When false, RefreshContextMenu still builds the menu but does not assign it to
        /// ContextMenuStrip.
        /// </summary>
        [DefaultValue(true)]
        public bool DisplayContextMenu { get; set; }

        /// <summary>
        /// Passed, together with LabelEdit, to every GetMenuItems call in this class; the tree does
        /// nothing else with it.
        /// </summary>
        [DefaultValue(true)]
        public bool GotoDefinitionEnabled { get; set; }

        /// <summary>
        /// When true, the tree items stop following their nodes.
        /// </summary>
        [DefaultValue(false)]
        public bool DoNotRefreshUI { get; set; }

        /// <summary>
        /// The node of the selected item; setting a node selects its item (null clears the selection).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Node SelectedNode
        {
            // Reads as null when nothing is selected or when the selected item is not a
            // VGTreeNode.
            get
            {
                VGTreeNode treeNode = base.SelectedNode as VGTreeNode;
                return treeNode == null ? null : treeNode.Node;
            }
            set
            {
                // Null is handled first because FindTreeNode(null) also returns null, and that
                // path would keep the old selection instead of clearing it.
                if (value == null)
                {
                    base.SelectedNode = null;
                    return;
                }
                // A node that has no item in this tree, even after its ancestors are loaded,
                // leaves the selection unchanged rather than clearing it.
                VGTreeNode treeNode = FindTreeNode(value);
                if (treeNode != null)
                {
                    base.SelectedNode = treeNode;
                }
            }
        }

        /// <summary>
        /// The item showing the node; the items of its ancestors are loaded on the way when needed.
        /// </summary>
        public VGTreeNode FindTreeNode(Node node)
        {
            if (node == null)
            {
                return null;
            }
            // Fast path: the factory may already map the node to an item. The TreeView check
            // rejects items that belong to another tree or are not attached to any tree.
            VGTreeNode treeNode = UINodeFactory.FindTreeNode(this, node);
            if (treeNode != null && treeNode.TreeView == this)
            {
                return treeNode;
            }
            // A root node with no item here cannot gain one by loading, so the search ends.
            if (node.Parent == null)
            {
                return null;
            }
            // The recursion climbs to the nearest ancestor that has an item, and each level loads
            // its children on the way back down. Example: for A > B > C with only A shown, C's
            // lookup recurses to B and B's to A; A then loads B, and B loads C.
            VGTreeNode parentTreeNode = FindTreeNode(node.Parent);
            if (parentTreeNode == null)
            {
                return null;
            }
            // Loading the parent's children may create the node's item, so the factory is asked
            // again below.
            parentTreeNode.LoadChildNodes();
            treeNode = UINodeFactory.FindTreeNode(this, node);
            return treeNode != null && treeNode.TreeView == this ? treeNode : null;
        }

        /// <summary>
        /// The context menu items of the selected node, placed for the window's menus.
        /// </summary>
        public List<NodeMenuItem> GetMenuItemsFromNode()
        {
            // Uses the Node-typed SelectedNode, so a selected item that is not a VGTreeNode yields
            // an empty list.
            Node node = this.SelectedNode;
            if (node == null || node.IsDisposed)
            {
                return new List<NodeMenuItem>();
            }
            return NodeContextMenu.ForWindowMenus(node.GetMenuItems(this.LabelEdit, this.GotoDefinitionEnabled));
        }

        /// <summary>
        /// Builds the context menu of the node again.
        /// </summary>
        public void RefreshContextMenu(Node node)
        {
            // With no live node the menu is detached, so a right click shows nothing. currentMenu
            // is left for the next rebuild or for Dispose to release.
            if (node == null || node.IsDisposed)
            {
                this.ContextMenuStrip = null;
                return;
            }
            node.IsRefreshContextMenuOnDemand = true;
            // The items are gathered before the old menu is disposed, so if GetMenuItems throws,
            // the existing menu is left intact.
            List<NodeMenuItem> items = node.GetMenuItems(this.LabelEdit, this.GotoDefinitionEnabled);
            if (this.currentMenu != null)
            {
                this.currentMenu.Dispose();
            }
            // OnToolStripItemRegistered is passed as the callback, so each created item surfaces
            // through the ToolStripItemRegistered event.
            this.currentMenu = NodeContextMenu.Build(items, OnToolStripItemRegistered);
            if (this.DisplayContextMenu)
            {
                this.ContextMenuStrip = this.currentMenu;
            }
        }

        protected virtual void OnToolStripItemRegistered(ToolStripItem item)
        {
            if (this.ToolStripItemRegistered != null)
            {
                this.ToolStripItemRegistered(this, new ToolStripItemRegisteredEventArgs(item));
            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            // A plain TreeView does not select on a right click. Selecting here makes SelectedNode
            // and the menu follow the clicked item.
            if (e.Button == MouseButtons.Right && e.Node != null)
            {
                base.SelectedNode = e.Node;
            }
            base.OnNodeMouseClick(e);
        }

        /// <summary>
        /// A right click selects the item under the mouse first and builds its context menu afresh
        /// (the node's state may have changed since it was selected); the tree shows that menu when
        /// the button is released.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click on empty space leaves both the selection and the menu as they
                // were.
                TreeNode hit = GetNodeAt(e.Location);
                if (hit != null && hit != base.SelectedNode)
                {
                    // Changing the selection raises OnAfterSelect, which already rebuilds the
                    // menu. The explicit rebuild below covers a right click on the item that was
                    // already selected.
                    base.SelectedNode = hit;
                }
                Node node = this.SelectedNode;
                if (hit != null && node != null && !node.IsDisposed)
                {
                    RefreshContextMenu(node);
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            // Base runs first, so AfterSelect subscribers run before the menu is rebuilt.
            base.OnAfterSelect(e);
            Node node = this.SelectedNode;
            if (node != null && !node.IsDisposed)
            {
                RefreshContextMenu(node);
            }
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            VGTreeNode treeNode = e.Node as VGTreeNode;
            if (treeNode != null)
            {
                // Loads the children of each child one level ahead, so their items already exist
                // when the child is shown or expanded next.
                foreach (TreeNode child in treeNode.Nodes)
                {
                    VGTreeNode vgChild = child as VGTreeNode;
                    if (vgChild != null)
                    {
                        vgChild.LoadChildNodes();
                    }
                }
            }
            base.OnBeforeExpand(e);
        }

        protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
        {
            VGTreeNode treeNode = e.Node as VGTreeNode;
            // The edit is refused for items that are not VGTreeNode, disposed items, items with
            // DoNotRefreshUI set, and nodes that are not renamable.
            if (treeNode == null || treeNode.IsDisposed || treeNode.DoNotRefreshUI || !treeNode.Node.IsRenamable)
            {
                e.CancelEdit = true;
            }
            else
            {
                // The edit is on the node's name, not on the display name the tree shows (a
                // permission adds its arguments). Under Mono the label editor is a child text box
                // that already holds the tree's text.
                foreach (TextBox editor in this.Controls.OfType<TextBox>().Where(t => t.Visible))
                {
                    editor.Text = treeNode.Node.Name;
                    editor.SelectAll();
                }
            }
            base.OnBeforeLabelEdit(e);
        }

        /// <summary>
        /// Renames the node with the edited label; an invalid name is refused and the edit goes on.
        /// </summary>
        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            // Base runs first, so AfterLabelEdit subscribers see the edit before the rename
            // happens.
            base.OnAfterLabelEdit(e);
            VGTreeNode treeNode = e.Node as VGTreeNode;
            // A null label comes from an edit the user cancelled, so nothing is renamed.
            if (e.CancelEdit || treeNode == null || treeNode.IsDisposed || e.Label == null)
            {
                return;
            }
            // When Rename refuses the name, the item must not take the typed text, and BeginEdit
            // reopens the editor so the user can correct it.
            if (!treeNode.Node.Rename(e.Label))
            {
                e.CancelEdit = true;
                treeNode.BeginEdit();
                return;
            }
            // The tree's own text update is cancelled even on success. UpdateDisplay sets the text
            // from the node, which can differ from what was typed (name versus display name).
            e.CancelEdit = true;
            treeNode.UpdateDisplay();
            if (this.Sorted)
            {
                // Re-places the renamed item by its new text when the tree keeps its items sorted.
                Sort();
            }
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            VGTreeNode treeNode = e.Node as VGTreeNode;
            // Base runs first. Only a left double click on a live VGTreeNode, with
            // DefaultActionEnabled, runs the command.
            if (this.DefaultActionEnabled && e.Button == MouseButtons.Left && treeNode != null && !treeNode.IsDisposed)
            {
                // The tree holds the mouse until the button is released; a dialog the command shows would get no click.
                this.Capture = false;
                treeNode.Node.DoDefaultAction();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // A key already handled by base or by a subscriber is not acted on again.
            if (e.Handled)
            {
                return;
            }
            Node node = this.SelectedNode;
            // While a label is being edited, Enter and Delete belong to the editor and must not
            // run node commands.
            if (node == null || node.IsDisposed || (base.SelectedNode != null && base.SelectedNode.IsEditing))
            {
                return;
            }
            // KeyData includes modifiers, so Shift+Enter or Ctrl+Delete match none of these
            // branches and fall through to the menu shortcuts.
            if (e.KeyData == Keys.Enter && this.DefaultActionEnabled)
            {
                node.DoDefaultAction();
                e.Handled = true;
            }
            else if (e.KeyData == Keys.Delete && this.DeleteActionEnabled)
            {
                node.MenuAction(Node.RemoveNodeAction);
                e.Handled = true;
            }
            else if (e.KeyData == Keys.F2 && this.LabelEdit)
            {
                node.MenuAction(Node.RenameAction);
                e.Handled = true;
            }
            else if (NodeContextMenu.RunShortcut(node.GetMenuItems(this.LabelEdit, this.GotoDefinitionEnabled), e.KeyData))
            {
                e.Handled = true;
            }
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            VGTreeNode treeNode = e.Item as VGTreeNode;
            if (treeNode != null && !treeNode.IsDisposed && treeNode.Node.IsDraggable)
            {
                // The Node travels wrapped in a DraggedItem, which OnDragOver and OnDragDrop read
                // back by that type.
                DoDragDrop(new DraggedItem(treeNode.Node), DragDropEffects.Move | DragDropEffects.Copy | DragDropEffects.Link);
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            Node target = GetNodeAt(e);
            // The effect starts at None, so every early return refuses the drop.
            e.Effect = DragDropEffects.None;
            if (target == null || target.IsDisposed)
            {
                return;
            }
            DraggedItem item = e.Data.GetData(typeof(DraggedItem)) as DraggedItem;
            DraggedItemList items = e.Data.GetData(typeof(DraggedItemList)) as DraggedItemList;
            DraggedUsers users = e.Data.GetData(typeof(DraggedUsers)) as DraggedUsers;
            // Payload types are checked in the order DraggedItem, DraggedItemList, DraggedUsers,
            // and the first one present decides. A single item is never accepted onto its own
            // node.
            bool accepted = item != null ? item.Node != target && target.CanReceiveDragDrop(item, e)
                : items != null ? target.CanReceiveDragDrop(items, e)
                : users != null && target.CanReceiveDragDrop(users, e);
            if (accepted)
            {
                // Bit 8 of KeyState is the Ctrl key. With Ctrl held and Copy allowed, the effect
                // is Copy; otherwise it is Move.
                e.Effect = (e.KeyState & 8) != 0 && (e.AllowedEffect & DragDropEffects.Copy) != 0 ? DragDropEffects.Copy : DragDropEffects.Move;
            }
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            Node target = GetNodeAt(e);
            // The drop relies on the effect OnDragOver chose: None means the target refused, so
            // acceptance is not checked again.
            if (target == null || target.IsDisposed || e.Effect == DragDropEffects.None)
            {
                return;
            }
            DraggedItem item = e.Data.GetData(typeof(DraggedItem)) as DraggedItem;
            DraggedItemList items = e.Data.GetData(typeof(DraggedItemList)) as DraggedItemList;
            DraggedUsers users = e.Data.GetData(typeof(DraggedUsers)) as DraggedUsers;
            // Uses the same payload order as OnDragOver, so the drop acts on the payload that was
            // accepted.
            if (item != null)
            {
                target.DragDropAction(item, e.Effect);
            }
            else if (items != null)
            {
                target.DragDropAction(items, e.Effect);
            }
            else if (users != null)
            {
                target.DragDropAction(users, e.Effect);
            }
        }

        private Node GetNodeAt(DragEventArgs e)
        {
            // DragEventArgs gives screen coordinates, and PointToClient converts them for
            // GetNodeAt.
            Point point = PointToClient(new Point(e.X, e.Y));
            VGTreeNode treeNode = GetNodeAt(point) as VGTreeNode;
            return treeNode == null ? null : treeNode.Node;
        }

        protected override void Dispose(bool disposing)
        {
            // The menu is a managed component, so it is released only when disposing is true and
            // not on the finalizer path.
            if (disposing && this.currentMenu != null)
            {
                this.currentMenu.Dispose();
                this.currentMenu = null;
            }
            base.Dispose(disposing);
        }
    }
}
