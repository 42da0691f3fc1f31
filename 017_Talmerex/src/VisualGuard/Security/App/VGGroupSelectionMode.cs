namespace Talmerex.VisualGuard.Security.App
{
    /// <summary>How a user picks groups when logging on.</summary>
    public enum VGGroupSelectionMode
    {
        None = 0,
        Single = 1,
        Multiple = 2,
        Extended = 4,
        AllGroupsShortCut = 3
    }
}
