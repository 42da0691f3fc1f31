/*
 * Returns localized message texts from the resources tied to the SR type. Keys holds the resource
 * names and the shared culture, and each accessor looks up its text and fills the placeholders
 * with its arguments in order.
 */
namespace Talmerex.VisualGuard.Tools.AppDomainAssemblyLoader {
    using System.Resources;
    using System.Globalization;


    internal class SR {
        
        private static System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(typeof(SR));
        
        private static System.Globalization.CultureInfo _culture = null;
        
        /// <summary>
        /// SR.Culture and Keys.Culture read and write the same static field; null lets the resource
        /// manager use the current UI culture.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture {
            get {
				return SR.Keys.Culture;
            }
            set {
                SR.Keys.Culture = value;
            }
        }

        internal class Keys {
            internal const string UnableToLoadEditorExceptionText = "UnableToLoadEditorExceptionText";
            internal const string UndefinedEditorExceptionText = "UndefinedEditorExceptionText";
            internal const string UnsupportedVersionOfConsole = "UnsupportedVersionOfConsole";
            internal const string UnsupportedVersionOfRuntime = "UnsupportedVersionOfRuntime";
            internal const string VisualGuardRuntimeNotIntegrated = "VisualGuardRuntimeNotIntegrated";

            internal static CultureInfo Culture 
            {
                get { return _culture; }
                set { _culture = value; }
            }

            internal static string GetString(string key)
            {
                return resourceManager.GetString(key, _culture);
            }
            internal static string GetString(string key, object[] args)
            {
                // Arguments fill placeholders in order: UndefinedEditorExceptionText passes the
                // attribute type name as {0} and the action type as {1}.
                return string.Format(resourceManager.GetString(key, _culture), args);
            }
        }
             
        internal static string VisualGuardRuntimeNotIntegrated {
            get {
                return SR.Keys.GetString("VisualGuardRuntimeNotIntegrated");
            }
        }
        
        internal static string UnableToLoadEditorExceptionText(object actionType, object error) {
            return SR.Keys.GetString("UnableToLoadEditorExceptionText", new object[] {
                        actionType,
                        error});
        }
        
        internal static string UndefinedEditorExceptionText(object attributeType, object actionType) {
            return SR.Keys.GetString("UndefinedEditorExceptionText", new object[] {
						attributeType,
                        actionType});
        }
        
        internal static string UnsupportedVersionOfConsole(object minimumVersion) {
            return SR.Keys.GetString("UnsupportedVersionOfConsole", new object[] {
						minimumVersion});
        }
        
        internal static string UnsupportedVersionOfRuntime(object minimumVersion) {
            return SR.Keys.GetString("UnsupportedVersionOfRuntime", new object[] {
						minimumVersion});
        }
    }	 
}
