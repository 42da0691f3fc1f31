using System;
using System.IO;
using Talmerex.VisualGuard.Security.EntLib.Configuration;

namespace Talmerex.VisualGuard.Security.Configuration
{
    /// <summary>Reads and writes the VisualGuardConfiguration section of configuration files.</summary>
    public static class VGSecuritySettingsHelper
    {
        /// <summary>Name of the configuration file that ships beside a program.</summary>
        public const string DefaultConfigurationFileName = "VisualGuardConfiguration.config";

        public static string GetDefaultConfigurationFileName() => DefaultConfigurationFileName;

        /// <summary>The configuration files that belong together (the main file and its secondary one).</summary>
        public static string[] GetConfigurationFileNameList()
        {
            return new string[] { DefaultConfigurationFileName, CalculateSecondaryFilename(DefaultConfigurationFileName) };
        }

        /// <summary>The secondary file of a configuration file: "X.config" gives "X.secondary.config".</summary>
        public static string CalculateSecondaryFilename(string fileName)
        {
            string folder = Path.GetDirectoryName(fileName) ?? string.Empty;
            return Path.Combine(folder, Path.GetFileNameWithoutExtension(fileName) + ".secondary" + Path.GetExtension(fileName));
        }

        /// <summary>The settings of the file, or null when it has none.</summary>
        public static VGSecuritySettings GetSecuritySettings(string fileName)
        {
            using (ConfigurationContext context = ConfigurationManager.CreateContext(fileName))
            {
                return (VGSecuritySettings)context.GetConfiguration(VGSecuritySettings.SectionName);
            }
        }

        public static void SetSecuritySettings(string fileName, VGSecuritySettings settings)
        {
            SetSecuritySettings(fileName, settings, new Type[0]);
        }

        /// <summary>Writes the settings into the file and into its secondary file (CalculateSecondaryFilename), which go together.</summary>
        public static void SetSecuritySettings(string fileName, VGSecuritySettings settings, Type[] includedTypes)
        {
            foreach (string file in new[] { fileName, CalculateSecondaryFilename(fileName) })
            {
                using (ConfigurationContext context = ConfigurationManager.CreateContext(file))
                {
                    context.WriteConfiguration(VGSecuritySettings.SectionName, settings, includedTypes);
                }
            }
        }
    }
}
