namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Work run while a waiting window is shown.
    /// </summary>
    public delegate void WaitingForDelegate();
}
