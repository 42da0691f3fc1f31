using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.IdentityServer;
using Talmerex.VisualGuard.Security.Membership;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.IdentityClient
{
    /// <summary>
    /// Represents the form used to choose the platform type of a new identity server client.
    /// </summary>
    partial class frmAddPlatformType : Form
    {
        /// <summary>
        /// Both fields stay null when the parameterless constructor is used. They are only passed
        /// on to the edit form.
        /// </summary>
        VGSecurityRuntime _runtime;
        VGApplication _application;

        /// <summary>
        /// Initializes a new instance of the <see cref="frmAddPlatformType"/> class.
        /// </summary>
        internal frmAddPlatformType()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="frmAddPlatformType"/> class.
        /// </summary>
        /// <param name="runtime">The runtime.</param>
        /// <param name="application">The application.</param>
        /// <param name="lstUsedPlatforms">The platforms already used.</param>
        internal frmAddPlatformType(VGSecurityRuntime runtime, VGApplication application, List<string> lstUsedPlatforms)
        {
            this.InitializeComponent();
            this._runtime = runtime;
            this._application = application;
            // This must follow InitializeComponent, because the buttons are created there.
            EnableDisablePlatforms(lstUsedPlatforms);
        }

        /// <summary>
        /// Handles the WebApps button Click event.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void btnWebApps_Click(object sender, EventArgs e)
        {
            // The enum name is turned into a string and parsed back in AddNewPlatform, so the
            // round trip always yields Web.
            this.AddNewPlatform(VGIdentityClientPlatformType.Web.ToString());
        }

        /// <summary>
        /// Handles the SPAs button Click event.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void btnSPAs_Click(object sender, EventArgs e)
        {
            this.AddNewPlatform(VGIdentityClientPlatformType.JavaScript.ToString());
        }

        /// <summary>
        /// Handles the Native button Click event.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void btnNative_Click(object sender, EventArgs e)
        {
            this.AddNewPlatform(VGIdentityClientPlatformType.Desktop.ToString());
        }

        /// <summary>
        /// Handles the Click event of the btnServiceApp control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnServiceApp_Click(object sender, EventArgs e)
        {
            this.AddNewPlatform(VGIdentityClientPlatformType.Service.ToString());
        }

        /// <summary>
        /// Handles the Cancel button Click event.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close on a dialog shown with ShowDialog leaves DialogResult as Cancel.
            this.Close();
        }

        /// <summary>
        /// Add new Identity client platform configuration
        /// </summary>
        /// <param name="command">The command.</param>
        private void AddNewPlatform(string command)
        {
            using (new WaitCursor())
            {
                VGIdentityClientPlatformType platformType;
                // If parsing fails, nothing happens and this chooser stays open.
                if (Enum.TryParse<VGIdentityClientPlatformType>(command, out platformType))
                {
                    frmEditIdentityClientConfiguration frmIdentityConfiguration = new frmEditIdentityClientConfiguration(this._runtime, this._application, platformType,null);
                    frmIdentityConfiguration.ShowDialog();
                    // This runs whatever the edit dialog returns, so cancelling the edit still
                    // closes the chooser. DialogResult is Cancel here as well, so it does not show
                    // whether a platform was added.
                    this.Close();
                }

            }
        }

        /// <summary>
        /// Disables the buttons of the platforms already used.
        /// </summary>
        /// <param name="lstUsedPlatforms">The LST used platforms.</param>
        private void EnableDisablePlatforms(List<string> lstUsedPlatforms)
        {
            // A null list throws here. Names that do not parse are ignored. The generic TryParse
            // without ignoreCase is case-sensitive and also accepts numeric strings, such as "1",
            // as enum values.
            foreach (string platform in lstUsedPlatforms)
            {
                VGIdentityClientPlatformType platformType;
                if (Enum.TryParse<VGIdentityClientPlatformType>(platform, out platformType))
                {
                    switch (platformType)
                    {
                        // Unknown and any unlisted value leave every button enabled. Continue and
                        // break both just move to the next name.
                        case VGIdentityClientPlatformType.Unknown: continue;
                        case VGIdentityClientPlatformType.Web:this.btnWebApps.Enabled = false;
                            break;
                        case VGIdentityClientPlatformType.JavaScript: this.btnSPAs.Enabled = false;
                            break;
                        case VGIdentityClientPlatformType.Desktop: this.btnNative.Enabled = false;
                            break;
                        case VGIdentityClientPlatformType.Service: this.btnServiceApp.Enabled = false;
                            break;
                        default: continue;
                    }
                }
            }
        }

    }
}
