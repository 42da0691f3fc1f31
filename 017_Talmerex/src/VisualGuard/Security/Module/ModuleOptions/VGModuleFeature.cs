namespace Talmerex.VisualGuard.Security.Module.ModuleOptions
{
    /// <summary>A feature (interface) an extension module may implement, and whether it does.</summary>
    public class VGModuleFeature
    {
        public string GroupName { get; set; }
        public string FeatureName { get; set; }
        public string InterfaceName { get; set; }
        public bool IsSupported { get; set; }
        public string Description { get; set; }
    }
}
