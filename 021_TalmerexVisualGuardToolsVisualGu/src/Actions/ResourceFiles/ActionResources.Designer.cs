namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.ResourceFiles {
    /// <summary>
    ///   A strongly-typed resource class for looking up the texts of the console (ActionResources.resx).
    /// </summary>
    internal class ActionResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ActionResources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.ResourceFiles.ActionResources", typeof(ActionResources).Assembly);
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

        internal static string PbPowerServerDescription {
            get {
                return ResourceManager.GetString("PbPowerServerDescription", resourceCulture);
            }
        }

        internal static string PbPowerServerNodeName {
            get {
                return ResourceManager.GetString("PbPowerServerNodeName", resourceCulture);
            }
        }

        internal static string PbPowerServerSecSaved {
            get {
                return ResourceManager.GetString("PbPowerServerSecSaved", resourceCulture);
            }
        }

        internal static string PbPowerServerTitle {
            get {
                return ResourceManager.GetString("PbPowerServerTitle", resourceCulture);
            }
        }
    }
}
