namespace Talmerex.VisualGuard.Security.App
{
    /// <summary>How groups are shown when a user picks them.</summary>
    public enum VGGroupSelectionDisplayMode
    {
        Default = 0
    }
}
