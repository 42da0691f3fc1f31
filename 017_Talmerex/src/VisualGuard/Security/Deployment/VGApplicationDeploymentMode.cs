namespace Talmerex.VisualGuard.Security.Deployment
{
    /// <summary>How a deployed application is written into the target repository.</summary>
    public enum VGApplicationDeploymentMode
    {
        Merge = 0,
        Replace = 1,
        Refresh = 2
    }
}
