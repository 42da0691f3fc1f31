namespace Talmerex.VisualGuard.Security.Module
{
    /// <summary>The settings of an extension module, edited by the console.</summary>
    public interface VGIModuleConfigurationObject
    {
        VGIModuleConfigurationObject Clone();
    }
}
