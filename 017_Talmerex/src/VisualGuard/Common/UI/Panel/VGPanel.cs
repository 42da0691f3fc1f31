using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Talmerex.VisualGuard.Common.UI.Panel
{
    /// <summary>
    /// The pane that shows the editor of the selected node. Setting another editor takes the former
    /// one out (it is kept by its node for the next time) and fills the pane with the new one.
    /// </summary>
    public class VGPanel : System.Windows.Forms.Panel
    {
        private VGEditor editor;

        public VGPanel()
        {
        }

        /// <summary>
        /// The editor shown, or null.
        /// </summary>
        public VGEditor Editor
        {
            get { return this.editor; }
        }

        /// <summary>
        /// Shows the editor (null empties the pane).
        /// </summary>
        public void SetEditor(VGEditor newEditor)
        {
            if (this.editor == newEditor)
            {
                return;
            }
            SuspendLayout();
            try
            {
                VGEditor oldEditor = this.editor;
                this.editor = null;
                if (oldEditor != null)
                {
                    if (!oldEditor.IsDisposed)
                    {
                        this.Controls.Remove(oldEditor);
                    }
                    oldEditor.SetPanel(null);
                }
                if (newEditor != null && !newEditor.IsDisposed)
                {
                    this.editor = newEditor;
                    newEditor.Dock = DockStyle.Fill;
                    this.Controls.Add(newEditor);
                    newEditor.SetPanel(this);
                }
            }
            finally
            {
                ResumeLayout(true);
            }
        }

        /// <summary>
        /// The node focused inside the editor, or null.
        /// </summary>
        public Node FocusedNode
        {
            get
            {
                if (this.editor == null || this.editor.IsDisposed || !this.editor.ContainsFocus)
                {
                    return null;
                }
                Node node = this.editor.FocusedNode;
                return node == null || node.IsDisposed ? null : node;
            }
        }

        /// <summary>
        /// The context menu items of the node focused inside the editor, placed for the window's menus.
        /// </summary>
        public List<NodeMenuItem> GetMenuItemsFromNode()
        {
            Node node = this.FocusedNode;
            if (node == null)
            {
                return new List<NodeMenuItem>();
            }
            return NodeContextMenu.ForWindowMenus(node.GetMenuItems(false, true));
        }
    }
}
