namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Group of a context menu in which a <see cref="NodeMenuItem"/> is placed. Items are shown
    /// group by group in this order, a separator between two groups.
    /// </summary>
    public enum InsertionPoint
    {
        NotDefined,
        First,
        New,
        Main,
        Middle,
        Edit,
        Action,
        Actions,
        ActionVisit,
        Command,
        File,
        Neutral,
        MenuFile,
        MenuLibrary,
        MenuHelp
    }
}
