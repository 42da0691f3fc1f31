namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.WebPortal.ResourceFiles {
    /// <summary>
    ///   A strongly-typed resource class for looking up the texts of the console (WebPortalResources.resx).
    /// </summary>
    internal class WebPortalResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal WebPortalResources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talmerex.VisualGuard.Tools.VisualGuardConsole.WebPortal.ResourceFiles.WebPortalResources", typeof(WebPortalResources).Assembly);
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

        internal static string WebPortalDesc {
            get {
                return ResourceManager.GetString("WebPortalDesc", resourceCulture);
            }
        }

        internal static string WebPortalTitle {
            get {
                return ResourceManager.GetString("WebPortalTitle", resourceCulture);
            }
        }
    }
}
