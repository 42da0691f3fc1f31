namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.SMTPSettings.ResourceFiles {
    /// <summary>
    ///   A strongly-typed resource class for looking up the texts of the console (SMTPResources.resx).
    /// </summary>
    internal class SMTPResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal SMTPResources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talmerex.VisualGuard.Tools.VisualGuardConsole.SMTPSettings.ResourceFiles.SMTPResources", typeof(SMTPResources).Assembly);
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

        internal static string SMTPDescription {
            get {
                return ResourceManager.GetString("SMTPDescription", resourceCulture);
            }
        }

        internal static string SMTPTitle {
            get {
                return ResourceManager.GetString("SMTPTitle", resourceCulture);
            }
        }
    }
}
