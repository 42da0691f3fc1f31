namespace Talmerex.VisualGuard.Security.Module
{
    /// <summary>A module that can check its settings before they are used.</summary>
    public interface VGIModuleConfigurationValidation
    {
        /// <summary>
        /// Checks the settings; throws a <see cref="VGModuleException"/> of status
        /// ErrorInValidationConfiguration, whose message tells what is wrong, when they are not valid.
        /// </summary>
        void ValidateConfiguration(VGIModuleConfigurationObject configuration);
    }
}
