namespace Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor
{
    /// <summary>Where the types of a secured application are read from.</summary>
    public enum VGApplicationProcessorProviderType
    {
        NetFrameworkDomain,
        NetCoreProcess
    }
}
