namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging {
    /// <summary>
    ///   A strongly-typed resource class for looking up the texts of the console (EventLogResource.resx).
    /// </summary>
    internal class EventLogResource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal EventLogResource() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.EventLogResource", typeof(EventLogResource).Assembly);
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

        internal static string Custom {
            get {
                return ResourceManager.GetString("Custom", resourceCulture);
            }
        }

        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }

        internal static string EventId {
            get {
                return ResourceManager.GetString("EventId", resourceCulture);
            }
        }

        internal static string MachineName {
            get {
                return ResourceManager.GetString("MachineName", resourceCulture);
            }
        }

        internal static string NoRecordsMessage {
            get {
                return ResourceManager.GetString("NoRecordsMessage", resourceCulture);
            }
        }

        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }

        internal static string Severity {
            get {
                return ResourceManager.GetString("Severity", resourceCulture);
            }
        }

        internal static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
    }
}
