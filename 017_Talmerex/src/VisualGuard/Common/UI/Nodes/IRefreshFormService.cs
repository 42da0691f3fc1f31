namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Service of the window showing the tree: repaints the window, or rebuilds the menu of the selected node.
    /// </summary>
    public interface IRefreshFormService
    {
        void Refresh();
        void RefreshMenu();
    }
}
