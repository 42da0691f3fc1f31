/*
 * Contract for tree containers that hold folder nodes: it builds and runs folder context-menu
 * commands, creates folders, lists them and sets whether folders can be created or edited. It also
 * checks whether a target folder accepts a drop and carries out the drop.
 */
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders
{
    public interface IContainerFolder
    {
        void FolderMenuAction(string command, IContainerFolder folder);
        List<NodeMenuItem> GetFolderMenuItems(FolderNode folder, bool allowsToRename, bool enablesGotoDefinition);

        FolderNode AddFolder();

        FolderNode[] Folders { get; }

        bool CanCreateFolder { get; set; }
        bool IsReadOnly { get; set; }

        /// <summary>
        /// Each check has a matching action overload below, one for a single dragged item and one
        /// for a list.
        /// </summary>
        bool CanFolderReceiveDragDrop(DraggedItem dragItem, DragEventArgs e, FolderNode target);
        bool CanFolderReceiveDragDrop(DraggedItemList dragItems, DragEventArgs e, FolderNode target);

        void FolderDragDropAction(DraggedItem dragItem, DragDropEffects effect, FolderNode target);
        void FolderDragDropAction(DraggedItemList dragItems, DragDropEffects effect, FolderNode target);
    }
}
