namespace Talmerex.VisualGuard.Security.Deployment
{
    /// <summary>When a deployed application overwrites the one in the target repository.</summary>
    public enum VGApplicationOverwriteOptions
    {
        Never = 0,
        Overwrite = 1,
        IfMoreRecentVersion = 2,
        IfRecentOrEqualVersion = 3,
        IfEqualVersion = 4
    }
}
