/*
 * A tree entry holding a log message linked to another node. It is deletable without confirmation
 * and not printable, and its icon is the linked node's image with a sub-icon, cached until the
 * sub-icon changes. When given extra menu items, it also adds a clear-all item, relabels the
 * remove item as a clear item, and appends those items. Clear-all empties the log through the
 * IDisplayLogService.
 */
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    internal class LogNode : LinkNode
    {
        string text;
        const string ClearNodeAction = "ClearNodeAction";
        const string ClearAllNodesAction = "ClearAllNodesAction";

        /// <summary>
        /// Passes a null menu array, so this entry gets none of the clear items or extra menus.
        /// </summary>
        public LogNode(Node linkedNode, string text)
            : this(linkedNode, text, null)
        {
        }

        /// <summary>
        /// Called with no items, params gives an empty array rather than null, so the clear items
        /// still appear; the default action is GoToReferenceAction.
        /// </summary>
        public LogNode(Node linkedNode, string text, params NodeMenuItem[] menus)
            : this(linkedNode, text, menus, GoToReferenceAction)
        {
        }

        private Talmerex.VisualGuard.Common.UI.Nodes.NamedImage.SubIcons subIcon;

        public LogNode(Node linkedNode, string text, NodeMenuItem[] menus, string defaultAction) : base(linkedNode)
        {
            this.subIcon = NamedImage.SubIcons.Information;
            this.menus = menus;
            this.DefaultAction = defaultAction;
            this.text = text;
            this.IsReadOnly = false;
            this.IsDeletable = true;
            this.RemoveConfirmation = false;
            this.IsPrintable = false;
        }

        public string Text
        {
            get { return this.text; }
        }

        /// <summary>
        /// Base items come first, so the loop can find the inherited RemoveNodeAction item and
        /// relabel it; the extra menus are added last.
        /// </summary>
        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);

            if (menus == null)
            {
                return;
            }

            this.AddMenuItem(new NodeMenuItem(SR.ClearAllLogNodeMenuText, ClearAllNodesAction, this, Keys.None, SR.ClearAllLogNodeStatusBarText, InsertionPoint.Neutral, true));

            foreach (NodeMenuItem item in this.MenuItems)
            {
                if (item.Command == "RemoveNodeAction")
                {
                    item.Text = SR.ClearLogNodeMenuText;
                    item.StatusBarText = SR.ClearLogNodeStatusBarText;
                }
            }

            foreach (NodeMenuItem menu in menus)
            {
                AddMenuItem(menu);
            }
        }

        NamedImage image = null;
        NodeMenuItem[] menus;

        public override NamedImage Image
        {
            get
            {
                if (this.image == null)
                {
                    NamedImage.SubIcons si = this.subIcon;
                    // Looks through one link level: if the linked node is itself a link, the image
                    // comes from the node it points to.
                    Node node = this.LinkedNode is LinkNode ? ((LinkNode)this.LinkedNode).LinkedNode: this.LinkedNode;
                    this.image = NamedImage.CreateImage(node.Image, si);
                }
                return this.image;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                image = null;
                menus = null;
            }
            base.Dispose(disposing);
        }

        public override void MenuAction(string command)
        {
            switch (command)
            {
                case ClearAllNodesAction:
                    // Without a registered service, clear-all does nothing.
                    IDisplayLogService displayLogService = base.ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;
                    if (displayLogService != null)
                    {
                        displayLogService.Clear();
                    }
                    return;

                case ClearNodeAction:
                    if (this.IsDeletable)
                    {
                        this.RemoveNode(false);
                    }
                    return;

                default:
                    base.MenuAction(command);
                    break;
            }
        }

        public NamedImage.SubIcons SubIcon
        {
            get
            {
                return this.subIcon;
            }
            set
            {
                // Only a real change drops the cached image, which Image rebuilds on next read.
                if (this.subIcon != value)
                {
                    this.image = null;
                    this.subIcon = value;
                }
            }
        }
    }
}
