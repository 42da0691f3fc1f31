using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionMatrix
{
    using Talmerex.VisualGuard.Security;

    /// <summary>
    /// Class used to display an Application in the Combo List
    /// </summary>
    internal class AppItem
    {
        /// <summary>
        /// VGApplication object that should be displayed
        /// </summary>
        internal VGApplication objApp { get; private set; }

        /// <summary>
        /// Name to be displayed in the Combo
        /// </summary>
        public string Name
        {
            // Name and Description read through to objApp on every access, so the combo shows
            // later changes to the application. A null application makes both throw
            // NullReferenceException.
            get { return objApp.Name; }
        }

        /// <summary>
        /// Description to be displayed when the item is selected
        /// </summary>
        public string Description
        {
            get { return objApp.Comment; }
        }

        /// <summary>
        /// Constructor of the class
        /// </summary>
        /// <param name="application">VGApplication object that needs to be displayed</param>
        internal AppItem(VGApplication application)
        {
            // The application is kept as given, with no null check.
            objApp = application;
        }
    }
}
