namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules.ResourceFiles {
    /// <summary>
    ///   A strongly-typed resource class for looking up the texts of the console (ModuleResources.resx).
    /// </summary>
    internal class ModuleResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ModuleResources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules.ResourceFiles.ModuleResources", typeof(ModuleResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ModuleNodeDesc {
            get {
                return ResourceManager.GetString("ModuleNodeDesc", resourceCulture);
            }
        }

        internal static string ModuleNodeTitle {
            get {
                return ResourceManager.GetString("ModuleNodeTitle", resourceCulture);
            }
        }

        internal static string RestartWinConsoleForModuleChanges {
            get {
                return ResourceManager.GetString("RestartWinConsoleForModuleChanges", resourceCulture);
            }
        }
    }
}
