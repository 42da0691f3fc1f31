using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Security.Module;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules
{
    /// <summary>
    /// A row of the module list: the module's name, the version of its assembly, the kind of
    /// module and its assembly file. An identity module whose identity counterpart could not be
    /// loaded shows the warning image.
    /// </summary>
    internal class VGModuleListItem : ListViewItem
    {
        private const int ModuleImageIndex = 0;
        private const int WarningImageIndex = 10;

        public VGModule objModule;
        public VGIdentityModule objIdentityModule;
        public VGAuthenticationMode SupportedModes;

        public VGModuleListItem(VGModule module, VGAuthenticationMode supportedModes, VGIdentityModule identityModule, ImageList imageList)
            : base(module.Name)
        {
            objModule = module;
            objIdentityModule = identityModule;
            SupportedModes = supportedModes;

            SubItems.Add(GetAssemblyVersion(module.AssemblyPath));
            SubItems.Add(identityModule != null ? identityModule.ModuleName : string.Empty);
            SubItems.Add(module.ModuleType.ToString());
            SubItems.Add(module.AssemblyPath ?? string.Empty);

            bool isMissingIdentityModule = module.ModuleType == VGModuleType.Identity && identityModule == null;
            ImageIndex = isMissingIdentityModule && imageList != null && imageList.Images.Count > WarningImageIndex ? WarningImageIndex : ModuleImageIndex;
        }

        private static string GetAssemblyVersion(string assemblyPath)
        {
            if (string.IsNullOrEmpty(assemblyPath) || !File.Exists(assemblyPath))
            {
                return string.Empty;
            }
            return FileVersionInfo.GetVersionInfo(assemblyPath).FileVersion ?? string.Empty;
        }
    }
}
