using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using System;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
	/// <summary>
	/// Object representing an item of the application combo box.
	/// </summary>
	internal class ApplicationComboBoxItem
	{
        #region Properties

        internal VGApplication objApplication { get; set; }
        #endregion

        #region constructors
		/// <summary>
		/// Generic constructor of the object.
		/// </summary>
		/// <param name="app">The application.</param>
		internal ApplicationComboBoxItem(VGApplication app)
		{
            // The application is kept even when null; the id and name then stay at their defaults
            // (Guid.Empty and null).
            this.objApplication = app;
            if (app != null)
            {
                this.ApplicationId = app.Id;
                this.ApplicationName = app.Name;
            }
		}

        /// <summary>
        /// Builds an item without a VGApplication, so objApplication stays null and only the name
        /// and id are known.
        /// </summary>
        internal ApplicationComboBoxItem(string appName, Guid appId)
        {
            this.ApplicationName = appName;
            this.ApplicationId = appId;
        }
		#endregion

        public string ApplicationName { get; set; }

        public Guid ApplicationId { get; set; }
	}
}
