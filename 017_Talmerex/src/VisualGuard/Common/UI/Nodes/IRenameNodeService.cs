namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Service of the window showing the tree: starts editing a node's label in the tree.
    /// </summary>
    public interface IRenameNodeService
    {
        void BeginEdit(Node node);
    }
}
