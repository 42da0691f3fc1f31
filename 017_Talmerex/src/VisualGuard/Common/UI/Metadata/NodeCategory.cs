namespace Talmerex.VisualGuard.Common.UI.Metadata
{
    /// <summary>
    /// Kind of a node described by <see cref="UINodeAttribute"/>.
    /// </summary>
    public enum NodeCategory
    {
        Node,
        Link
    }
}
