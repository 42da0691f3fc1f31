using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using System;
using System.IO;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    /// <summary>
    /// Screen to display when we import a security configuration into a repository
    /// </summary>
    public partial class ImportDeploymentConfiguration : Form
    {
        /// <summary>
        /// The repository containing the security configurations to import
        /// </summary>
        private RepositoryNode Repository = null;
       
        /// <summary>
        /// Initializes a new instance of the ImportDeploymentConfiguration class.
        /// </summary>
        public ImportDeploymentConfiguration(RepositoryNode repository)
        {
            InitializeComponent();
            Repository = repository;
        }

        /// <summary>
        /// Occurs when OK Button is clicked.
        /// </summary>
        /// <param name="sender">The Object.</param>
        /// <param name="e">The EventArgs.</param>
        /// <exception cref="System.InvalidOperationException">
        /// Exception to be sent to the UnhandledExceptionManager.
        /// </exception>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Show a wait cursor while waiting
            // (It is released when wc is disposed)
            try
            {
                using (new WaitCursor())
                {
                    // An empty path shows the file-not-found message, and the dialog stays open.
                    if (string.IsNullOrEmpty(txtConfigurationFilePath.Text))
                    {
                        MessageBox.Show(SR.FileNotFound(txtConfigurationFilePath.Text));
                        return;
                    }

                    // The path is checked again here because the text box can be typed into
                    // directly.
                    if (!System.IO.File.Exists(txtConfigurationFilePath.Text))
                    {
                        MessageBox.Show(SR.FileNotFound(txtConfigurationFilePath.Text));
                        return;
                    }
                    configFileName = txtConfigurationFilePath.Text;
                    // OK is set only when the file exists. Close then ends the modal dialog with
                    // that result.
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown with the repository deployment error text followed by the
                // exception message, and the dialog stays open.
                UnhandledExceptionForm form = new UnhandledExceptionForm(ex, false);
                form.MessageText = SR.ErrorInRepositoryDeployment + Environment.NewLine + ex.Message;
                form.ShowDialog();
            }

        }

       /// <summary>
        /// Occurs when Cancel is clicked.
        /// </summary>
        /// <param name="sender">The Object.</param>
        /// <param name="e">The EventArgs.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog without checking the path.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
       
      
        internal string configFileName = string.Empty;
        /// <summary>
        /// Displays a dialog box to select a security deployment configuration file
        /// </summary>
        /// <param name="sender"> the button</param>
        /// <param name="e">the event</param>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Only .config files are offered, and only one can be chosen.
            ofd.Filter = "Deployment Configuration Files|*.config";
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // A chosen file that no longer exists leaves the previous selection unchanged.
                if (!System.IO.File.Exists(ofd.FileName))
                {
                    MessageBox.Show(SR.FileNotFound(ofd.FileName));
                    return;
                }
                // The field and the text box are both updated here; OK also copies a typed path
                // into the field. Cancelling the browser keeps the earlier path.
                configFileName = ofd.FileName;
                txtConfigurationFilePath.Text = configFileName;
            }

        }
    }
}
