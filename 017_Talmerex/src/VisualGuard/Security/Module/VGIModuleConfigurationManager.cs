namespace Talmerex.VisualGuard.Security.Module
{
    /// <summary>A module whose settings the console can read and replace.</summary>
    public interface VGIModuleConfigurationManager
    {
        VGIModuleConfigurationObject GetModuleConfigurationObject();
        void SetModuleConfigurationObject(VGIModuleConfigurationObject configuration);
    }
}
