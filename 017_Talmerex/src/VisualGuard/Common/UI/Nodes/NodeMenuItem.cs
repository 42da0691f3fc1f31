using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// An item of a node's context menu: its text, the command the node runs when it is clicked,
    /// its shortcut, its status bar text, its group, whether it is enabled, and its image.
    /// A separator has no command.
    /// </summary>
    public class NodeMenuItem
    {
        private string text;
        private readonly string command;
        private readonly Node node;
        private readonly Keys shortcut;
        private string statusBarText;
        private readonly InsertionPoint insertionPoint;
        private bool enabled;
        private readonly NamedImage image;
        private readonly bool isSeparator;

        public NodeMenuItem(string text, string command, Node node)
            : this(text, command, node, Keys.None, string.Empty, InsertionPoint.NotDefined, true, null)
        {
        }

        public NodeMenuItem(string text, string command, Node node, Keys shortcut, string statusBarText, InsertionPoint insertionPoint, bool enabled)
            : this(text, command, node, shortcut, statusBarText, insertionPoint, enabled, null)
        {
        }

        /// <summary>
        /// An item that is also enabled when alwaysEnabled is set, whatever enabled says.
        /// </summary>
        public NodeMenuItem(string text, string command, Node node, Keys shortcut, string statusBarText, InsertionPoint insertionPoint, bool enabled, NamedImage image, bool alwaysEnabled)
            : this(text, command, node, shortcut, statusBarText, insertionPoint, enabled || alwaysEnabled, image)
        {
        }

        public NodeMenuItem(string text, string command, Node node, Keys shortcut, string statusBarText, InsertionPoint insertionPoint, bool enabled, NamedImage image)
        {
            this.text = text;
            this.command = command;
            this.node = node;
            this.shortcut = shortcut;
            this.statusBarText = statusBarText;
            this.insertionPoint = insertionPoint;
            this.enabled = enabled;
            this.image = image;
        }

        private NodeMenuItem(InsertionPoint insertionPoint)
        {
            this.insertionPoint = insertionPoint;
            this.isSeparator = true;
            this.text = "-";
            this.enabled = true;
        }

        /// <summary>
        /// A separator placed in the given group.
        /// </summary>
        public static NodeMenuItem CreateMenuSeparator(InsertionPoint insertionPoint)
        {
            return new NodeMenuItem(insertionPoint);
        }

        /// <summary>
        /// "Rename" (F2), enabled when asked and the node can be renamed.
        /// </summary>
        public static NodeMenuItem CreateRenameNodeCommand(Node node, bool enabled)
        {
            return new NodeMenuItem(Properties.Resources.RenameMenuText, Node.RenameAction, node, Keys.F2,
                Properties.Resources.RenameStatusBarText, InsertionPoint.Edit, enabled && node.IsRenamable);
        }

        /// <summary>
        /// "Remove" (Delete), enabled when the node can be deleted.
        /// </summary>
        public static NodeMenuItem CreateRemoveNodeCommand(Node node)
        {
            return new NodeMenuItem(Properties.Resources.RemoveMenuText, Node.RemoveNodeAction, node, Keys.Delete,
                Properties.Resources.RemoveStatusBarText, InsertionPoint.Edit, node.IsDeletable);
        }

        /// <summary>
        /// "Delete" of a repository (the node's remove command deletes the repository with its
        /// content), placed last.
        /// </summary>
        public static NodeMenuItem CreateRemoveRepositoryNodeCommand(Node node)
        {
            return new NodeMenuItem(Properties.Resources.RemoveRepositoryMenuText, Node.RemoveNodeAction, node, Keys.Delete,
                Properties.Resources.RemoveRepositoryStatusBarText, InsertionPoint.Neutral, node.IsDeletable);
        }

        /// <summary>
        /// "Go to definition": selects the node this one refers to.
        /// </summary>
        public static NodeMenuItem CreateGoToDefinitionCommand(Node node, bool enabled)
        {
            return new NodeMenuItem(Properties.Resources.GoToDefinitionMenuText, Node.GoToReferenceAction, node, Keys.None,
                Properties.Resources.GoToDefinitionStatusBarText, InsertionPoint.First, enabled && node.GetReferencedNode() != node);
        }

        /// <summary>
        /// "Generate documentation", enabled when the node can be printed.
        /// </summary>
        public static NodeMenuItem CreateGenerateReportCommand(Node node)
        {
            return new NodeMenuItem(Properties.Resources.GenerateDocMenuText, Node.GenerateDocAction, node, Keys.None,
                Properties.Resources.GenerateDocStatusBarText, InsertionPoint.Neutral, node.IsPrintable);
        }

        /// <summary>
        /// The same item (same command on the same node) placed in another group.
        /// </summary>
        public NodeMenuItem PlacedIn(InsertionPoint group)
        {
            return new NodeMenuItem(this.text, this.command, this.node, this.shortcut, this.statusBarText, group, this.enabled, this.image);
        }

        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        public string Command
        {
            get { return this.command; }
        }

        public Node Node
        {
            get { return this.node; }
        }

        public Keys Shortcut
        {
            get { return this.shortcut; }
        }

        public string StatusBarText
        {
            get { return this.statusBarText; }
            set { this.statusBarText = value; }
        }

        public InsertionPoint InsertionPoint
        {
            get { return this.insertionPoint; }
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        public NamedImage Image
        {
            get { return this.image; }
        }

        public bool IsSeparator
        {
            get { return this.isSeparator; }
        }

        /// <summary>
        /// Runs the item's command on its node.
        /// </summary>
        public void Execute()
        {
            if (this.isSeparator || !this.enabled || this.node == null || this.node.IsDisposed)
            {
                return;
            }
            this.node.MenuAction(this.command);
        }

        /// <summary>
        /// Builds the menu strip item of this menu item, and registers it with the container (which
        /// shows its status bar text).
        /// </summary>
        public ToolStripItem CreateToolStripItem(INodeToolStripMenuItemContainer container)
        {
            ToolStripItem item;
            if (this.isSeparator)
            {
                item = new NodeToolStripSeparator(this);
            }
            else
            {
                item = new NodeToolStripMenuItem(this);
            }
            if (container != null && item is NodeToolStripMenuItem)
            {
                container.RegisterNodeToolStripMenuItem(item);
            }
            return item;
        }

        public override string ToString()
        {
            return this.text;
        }
    }
}
