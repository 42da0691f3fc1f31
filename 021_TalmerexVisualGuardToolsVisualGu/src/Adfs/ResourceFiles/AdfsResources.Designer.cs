namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Adfs.ResourceFiles {
    /// <summary>
    ///   A strongly-typed resource class for looking up the texts of the console (AdfsResources.resx).
    /// </summary>
    internal class AdfsResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal AdfsResources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talmerex.VisualGuard.Tools.VisualGuardConsole.Adfs.ResourceFiles.AdfsResources", typeof(AdfsResources).Assembly);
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

        internal static string AdfsNodeDesc {
            get {
                return ResourceManager.GetString("AdfsNodeDesc", resourceCulture);
            }
        }

        internal static string AdfsTitle {
            get {
                return ResourceManager.GetString("AdfsTitle", resourceCulture);
            }
        }
    }
}
