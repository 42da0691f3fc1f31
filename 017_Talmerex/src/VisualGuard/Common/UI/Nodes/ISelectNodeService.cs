namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Service of the window showing the tree: selects a node in the tree.
    /// </summary>
    public interface ISelectNodeService
    {
        void Select(Node node);
        void Select(Node node, bool ensureVisible);
    }
}
