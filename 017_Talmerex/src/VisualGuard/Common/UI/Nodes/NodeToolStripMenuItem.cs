using System;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// The menu strip item built from a <see cref="NodeMenuItem"/>: clicking it runs the command on
    /// the node.
    /// </summary>
    public class NodeToolStripMenuItem : ToolStripMenuItem
    {
        private readonly NodeMenuItem menuItem;

        public NodeToolStripMenuItem(NodeMenuItem menuItem)
            : base(menuItem.Text)
        {
            this.menuItem = menuItem;
            this.Enabled = menuItem.Enabled;
            if (menuItem.Shortcut != Keys.None && IsValidShortcut(menuItem.Shortcut))
            {
                this.ShortcutKeys = menuItem.Shortcut;
            }
            if (menuItem.Image != null)
            {
                this.Image = menuItem.Image.Bitmap;
            }
        }

        private static bool IsValidShortcut(Keys keys)
        {
            Keys keyCode = keys & Keys.KeyCode;
            Keys modifiers = keys & Keys.Modifiers;
            return modifiers != Keys.None || (keyCode >= Keys.F1 && keyCode <= Keys.F24) || keyCode == Keys.Delete || keyCode == Keys.Insert;
        }

        public NodeMenuItem MenuItem
        {
            get { return this.menuItem; }
        }

        public string StatusBarText
        {
            get { return this.menuItem.StatusBarText; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The menu closes and lets the mouse go first: until the click returns it holds the mouse and stays painted,
            // so a dialog the command shows would get no click.
            ToolStripDropDown dropDown = this.Owner as ToolStripDropDown;
            if (dropDown != null)
            {
                dropDown.Close(ToolStripDropDownCloseReason.ItemClicked);
                dropDown.Capture = false;
            }
            this.menuItem.Execute();
        }
    }
}
