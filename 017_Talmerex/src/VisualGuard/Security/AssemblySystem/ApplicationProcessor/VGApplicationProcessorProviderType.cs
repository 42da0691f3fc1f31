namespace Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor
{
    /// <summary>Where the types of a secured application are read from.</summary>
    public enum VGApplicationProcessorProviderType
    {
        NetFrameworkDomain,
        NetCoreProcess,

        /// <summary>The action designer runs in the application's own domain: its types are loaded there.</summary>
        This = NetFrameworkDomain,

        /// <summary>The application runs in another process: the designer works on stand-in types built from their details.</summary>
        VS990 = NetCoreProcess
    }
}
