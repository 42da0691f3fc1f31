/*
 * Serves the editor's texts by name from the SR resources of this assembly, looking each one up in
 * Culture on every read; a key absent from the resources comes back as its own name.
 */
using System.Globalization;
using System.Resources;

namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor
{
    /// <summary>
    /// Texts of the PowerBuilder security editor, read from its SR resources in the current UI
    /// culture.
    /// </summary>
    internal static class SR
    {
        /// <summary>
        /// The base name must match the embedded resource, or every lookup misses and each property
        /// returns its key.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager("Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.SR", typeof(SR).Assembly);

        /// <summary>
        /// Left null, lookups use the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        private static string GetString(string name)
        {
            // So a missing "Find" shows as "Find", never null.
            return resourceManager.GetString(name, Culture) ?? name;
        }

        internal static string Find { get { return GetString("Find"); } }

        internal static string Previous { get { return GetString("Previous"); } }

        internal static string Next { get { return GetString("Next"); } }

        internal static string Clear { get { return GetString("Clear"); } }

        /// <summary>The placeholder of the search box.</summary>
        internal static string SearchNode { get { return GetString("SearchNode"); } }

        internal static string NullAction { get { return GetString("NullAction"); } }

        /// <summary>A format: {0} is the name of the required field.</summary>
        internal static string FieldRequired { get { return GetString("FieldRequired"); } }

        internal static string CallingObject { get { return GetString("CallingObject"); } }

        internal static string Error { get { return GetString("Error"); } }

        internal static string ConfirmClose { get { return GetString("ConfirmClose"); } }

        internal static string ConfirmCloseTitle { get { return GetString("ConfirmCloseTitle"); } }

        /// <summary>
        /// Read anew each time, so a Culture change applies at once.
        /// </summary>
        internal static string DropHere { get { return GetString("DropHere"); } }
    }
}
