/*
 * Lists the kinds of change a node can report through NodeChangedEventArgs: adding, removing,
 * deleting, renaming and changing nodes, refreshes and loads, opening and closing, selection,
 * parent and connection changes.
 */
namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// What happened to a node, carried by <see cref="NodeChangedEventArgs"/>.
    /// </summary>
    public enum NodeChangedAction
    {
        Add,
        AddComplete,
        Remove,
        RemoveComplete,
        Delete,
        Rename,
        RenameComplete,
        Change,
        ChangeComplete,
        Modified,
        Update,
        Updated,
        DisplayChanged,
        UI,
        Refresh,
        Reload,
        Load,
        Opened,
        Closed,
        SelectionChanged,
        ParentChanged,
        Connected,
        Disconnected,
        REMOTE_CHANGE
    }
}
