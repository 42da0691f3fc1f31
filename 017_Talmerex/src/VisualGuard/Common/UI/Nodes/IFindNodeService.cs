namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Service of the window showing the tree: searches the tree from the selected node.
    /// </summary>
    public interface IFindNodeService
    {
        Node FindNext(string value, FindOptions option);
        Node FindPrevious(string value, FindOptions option);
        bool IsMatch(string value, FindOptions option);
    }
}
