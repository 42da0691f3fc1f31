using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains
{
    /// <summary>
    /// Add server to the list of servers
    /// </summary>
    public partial class frmAddServer : Form
    {
        /// <summary>
        /// List of servers
        /// </summary>
        private List<string> ExistingServers { get; set; } = new List<string>();

        /// <summary>
        /// The caller's list is kept by reference and used only for the duplicate check, so a null
        /// list makes the OK button throw.
        /// </summary>
        public frmAddServer(string title, List<string> lstExistingServers)
        {
            InitializeComponent();
            Text = title;
            ExistingServers = lstExistingServers;
        }

        /// <summary>
        /// Gets the server name.
        /// </summary>
        internal string ServerName
        {
            get
            {
                if (string.IsNullOrEmpty(txtServerName.Text))
                {
                    return string.Empty;
                }
                else
                {
                    return txtServerName.Text.Trim();
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the btnCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // NullText is compared as well, in case the editor hands back its placeholder instead
            // of an empty string.
            if (string.IsNullOrEmpty(ServerName.Trim()) || ServerName.Equals(txtServerName.Properties.NullText))
            {
                MessageBox.Show(ResourceFiles.DomainResources.PleaseEnterServerName, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtServerName.Focus();
                return;
            }
            // The match is exact and case-sensitive, so "Srv1" and "srv1" both count as new names.
            if (ExistingServers.Contains(ServerName.Trim()))
            {
                MessageBox.Show(ResourceFiles.DomainResources.ServerAlreadyExists, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtServerName.Focus();
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void txtServerName_Leave(object sender, EventArgs e)
        {
            // Every space is removed, not just leading and trailing ones, so "my server" becomes
            // "myserver" once focus leaves the box.
            txtServerName.Text = txtServerName.Text.Replace(" ", "");
        }
    }
}
