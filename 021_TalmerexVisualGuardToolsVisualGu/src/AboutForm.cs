using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    /// <summary>
    /// Summary description for AboutForm.
    /// </summary>
    public partial class AboutForm : Form
    {
        #region Constructors

        public AboutForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void AboutForm_Load(object sender, System.EventArgs e)
        {
            // The resource text is a format string; {0} receives the product name.
            Text = string.Format(Text, VGProductInformation.ProductName);
            dotNetVersionLabel.Text = string.Format(dotNetVersionLabel.Text, Environment.Version);
            string productEdition = string.Empty;
            if (CommonUIHelperFunctions.IsVGExpressEdition)
            {
                productEdition = "VGExpressEdition";
            }
            else
            {
                productEdition = VGProductInformation.Edition;
            }

            // The resource text needs placeholders {0} to {3}: version, assembly version, product
            // name, edition. The express edition shows a fixed edition string.
            versionLabel.Text = string.Format(versionLabel.Text, VGProductInformation.Version, VGProductInformation.AssemblyVersion, VGProductInformation.ProductName, productEdition);
            StringBuilder strMessage = new StringBuilder();
            _ = strMessage.Append(VGProductInformation.Copyright);
            _ = strMessage.AppendLine();
            // lblBuildNo is never shown on its own; its resource text serves as the caption before
            // the build number.
            _ = strMessage.Append(lblBuildNo.Text + " " + CommonUIHelperFunctions.GetBuildNumber(Assembly.GetExecutingAssembly()));
            copyrightLabel.Text = strMessage.ToString();
            supportUrlLinkLabel.Text = SR.VisualGuardSupportText(SR.VisualGuardSupportEmail);
            // Links only the trailing address, so the support text must end with it. Example: text
            // of 30 chars and address of 12 gives LinkArea(18, 12).
            supportUrlLinkLabel.LinkArea = new LinkArea(supportUrlLinkLabel.Text.Length - SR.VisualGuardSupportEmail.Length, SR.VisualGuardSupportEmail.Length);
            webSiteUrlLinkLabel.Text = SR.VisualGuardWebSiteText(SR.VisualGuardWebSiteUrl);
            webSiteUrlLinkLabel.LinkArea = new LinkArea(webSiteUrlLinkLabel.Text.Length - SR.VisualGuardWebSiteUrl.Length, SR.VisualGuardWebSiteUrl.Length);
        }

        private void webSiteUrlLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the URL with the shell's default handler.
            _ = System.Diagnostics.Process.Start(SR.VisualGuardWebSiteUrl);
        }

        private void supportUrlLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _ = System.Diagnostics.Process.Start(SR.VisualGuardSupportUrl(SR.VisualGuardSupportEmail));
        }

        private void AboutForm_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Processes a command key.  Command keys are keys that always take
        /// precedence over regular input keys.  Examples of command keys
        /// include accelerators and menu shortcuts.
        /// </summary>
        /// <param name="msg">
        /// A <see cref="T:System.Windows.Forms.Message" /> that represents the Win32 message to
        /// process.
        /// </param>
        /// <param name="keyData">
        /// One of the <see cref="T:System.Windows.Forms.Keys" /> values that represents the key to
        /// process.
        /// </param>
        /// <returns>
        /// true if the character was processed by the control;
        /// otherwise, false.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+Shift+T reveals the trace button. The key is still passed on to the base
            // handler.
            if (Control.ModifierKeys.HasFlag(Keys.Shift) && Control.ModifierKeys.HasFlag(Keys.Control) && keyData.HasFlag(Keys.T))
            {
                btnOpenTrace.Visible = true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Click event of open Trace Log window
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnOpenTrace_Click(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
