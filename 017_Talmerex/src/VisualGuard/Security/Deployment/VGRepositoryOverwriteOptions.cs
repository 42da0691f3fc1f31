namespace Talmerex.VisualGuard.Security.Deployment
{
    /// <summary>What of the target repository a deployment overwrites.</summary>
    public enum VGRepositoryOverwriteOptions
    {
        Never = 0,
        Overwrite = 1,
        OverwriteParameters = 2
    }
}
