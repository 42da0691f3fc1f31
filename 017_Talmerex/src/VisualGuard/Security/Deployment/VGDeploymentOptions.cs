namespace Talmerex.VisualGuard.Security.Deployment
{
    /// <summary>How a deployment treats the target repository beyond its content.</summary>
    public class VGDeploymentOptions
    {
        /// <summary>The target repository takes the minimum runtime version this runtime requires.</summary>
        public bool UpgradeMinimumSupportedRuntimeVersion { get; set; }
    }
}
