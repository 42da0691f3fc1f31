/*
 * Creates a ConfigurationContext for a file path; the path must be non-empty and is made absolute.
 */
namespace Talmerex.VisualGuard.Security.EntLib.Configuration
{
    /// <summary>Opens configuration files.</summary>
    public static class ConfigurationManager
    {
        public static ConfigurationContext CreateContext(string configurationFile)
        {
            return new ConfigurationContext(configurationFile);
        }
    }
}
