using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Builds the context menu of a node from its menu items: the items are placed group by group
    /// (in the order of <see cref="InsertionPoint"/>, keeping their order within a group), with a
    /// separator between two groups and no separator at either end or twice in a row.
    /// </summary>
    internal static class NodeContextMenu
    {
        internal static List<NodeMenuItem> Arrange(IEnumerable<NodeMenuItem> items)
        {
            List<NodeMenuItem> ordered = new List<NodeMenuItem>();
            SortedDictionary<InsertionPoint, List<NodeMenuItem>> groups = new SortedDictionary<InsertionPoint, List<NodeMenuItem>>();
            foreach (NodeMenuItem item in items)
            {
                if (item.InsertionPoint == InsertionPoint.MenuFile || item.InsertionPoint == InsertionPoint.MenuHelp
                    || item.InsertionPoint == InsertionPoint.MenuLibrary)
                {
                    continue;
                }
                List<NodeMenuItem> group;
                if (!groups.TryGetValue(item.InsertionPoint, out group))
                {
                    group = new List<NodeMenuItem>();
                    groups.Add(item.InsertionPoint, group);
                }
                group.Add(item);
            }
            foreach (List<NodeMenuItem> group in groups.Values)
            {
                if (ordered.Count > 0)
                {
                    ordered.Add(NodeMenuItem.CreateMenuSeparator(group[0].InsertionPoint));
                }
                ordered.AddRange(group);
            }

            List<NodeMenuItem> result = new List<NodeMenuItem>();
            foreach (NodeMenuItem item in ordered)
            {
                if (item.IsSeparator && (result.Count == 0 || result[result.Count - 1].IsSeparator))
                {
                    continue;
                }
                result.Add(item);
            }
            while (result.Count > 0 && result[result.Count - 1].IsSeparator)
            {
                result.RemoveAt(result.Count - 1);
            }
            return result;
        }

        /// <summary>
        /// The items a window's menus show for a node: the context menu, in its order and with its
        /// separators, placed in the Action menu (MenuLibrary); items meant for the File or Help
        /// menu keep their place.
        /// </summary>
        internal static List<NodeMenuItem> ForWindowMenus(IEnumerable<NodeMenuItem> items)
        {
            List<NodeMenuItem> result = new List<NodeMenuItem>();
            foreach (NodeMenuItem item in Arrange(items))
            {
                result.Add(item.IsSeparator ? NodeMenuItem.CreateMenuSeparator(InsertionPoint.MenuLibrary) : item.PlacedIn(InsertionPoint.MenuLibrary));
            }
            foreach (NodeMenuItem item in items)
            {
                if (item.InsertionPoint == InsertionPoint.MenuFile || item.InsertionPoint == InsertionPoint.MenuHelp
                    || item.InsertionPoint == InsertionPoint.MenuLibrary)
                {
                    result.Add(item);
                }
            }
            return result;
        }

        internal static ContextMenuStrip Build(IEnumerable<NodeMenuItem> items, Action<ToolStripItem> registered)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (NodeMenuItem item in Arrange(items))
            {
                ToolStripItem toolStripItem = item.CreateToolStripItem(null);
                menu.Items.Add(toolStripItem);
                // Only menu items are handed on: separators have no status bar text.
                if (registered != null && toolStripItem is NodeToolStripMenuItem)
                {
                    registered(toolStripItem);
                }
            }
            return menu;
        }

        /// <summary>
        /// Runs the enabled item whose shortcut is keyData; true when one ran.
        /// </summary>
        internal static bool RunShortcut(IEnumerable<NodeMenuItem> items, Keys keyData)
        {
            foreach (NodeMenuItem item in items)
            {
                if (!item.IsSeparator && item.Enabled && item.Shortcut != Keys.None && item.Shortcut == keyData)
                {
                    item.Execute();
                    return true;
                }
            }
            return false;
        }
    }
}
