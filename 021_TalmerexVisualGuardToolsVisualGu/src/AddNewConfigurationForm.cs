/*
 * Dialog that collects a name and a repository type (file, Oracle or SQL Server) for a new
 * repository in the given settings. The OK button's click handler checks the trimmed name for
 * emptiness and for duplicates among the existing repositories, and keeps the dialog open on
 * failure. Once the dialog closes with OK, the caller reads RepositoryData to get a new data
 * object of the chosen type.
 */
using System;
using System.Windows.Forms;

using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Security.Oracle.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Security.SQLServer.Repository.Configuration;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    public partial class AddNewConfigurationForm : Form
    {
        /// <summary>
        /// Used only for the duplicate-name check in okButton_Click.
        /// </summary>
        private VGSecuritySettings settings;

        public AddNewConfigurationForm(VGSecuritySettings settings)
        {
            VGArgumentValidation.CheckForNullReference(settings, "settings");
            InitializeComponent();

            this.settings = settings;
            // The items are the SR type-name strings themselves, so RepositoryData compares
            // against these same strings to choose a type; index 0 makes the file type the
            // default.
            typeComboBox.Items.AddRange(new string[] { SR.FileRepositoryTypeName, SR.OracleRepositoryTypeName, SR.SQLServerRepositoryTypeName });
            typeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Trimmed, so "  a  " and "a" are the same name and an all-blank entry counts as empty.
        /// </summary>
        private string RepositoryName => nameTextBox.Text.Trim();

        public VGRepositoryData RepositoryData
        {
            get
            {
                // Null when the dialog was cancelled, so callers must check for null.
                if (DialogResult != DialogResult.OK)
                {
                    return null;
                }

                if (typeComboBox.SelectedIndex < 0)
                {
                    return null;
                }

                string repositoryType = (string)typeComboBox.Items[typeComboBox.SelectedIndex];
                if (repositoryType == SR.FileRepositoryTypeName)
                {
                    // Only the name is filled; the other values start as empty strings,
                    // Guid.Empty, repository authentication or false.
                    return new VGFileRepositoryData(RepositoryName, string.Empty);
                }
                else if (repositoryType == SR.OracleRepositoryTypeName)
                {
                    return new VGOracleRepositoryData(RepositoryName, string.Empty, VGAuthenticationMode.Repository, false, Guid.Empty, string.Empty);
                }
                else if (repositoryType == SR.SQLServerRepositoryTypeName)
                {
                    return new VGSQLServerRepositoryData(RepositoryName, VGAuthenticationMode.Repository, false, Guid.Empty, string.Empty);
                }

                // Reached only if the selected item matches none of the three SR names.
                throw VGTrace.TraceException(new NotSupportedException("repository type not supported"));
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (RepositoryName.Length == 0)
            {
                _ = MessageBox.Show(this, SR.RepositoryNameCannotBeEmpty, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting None overrides the button's OK result so the dialog stays open for
                // correction; each check below does the same.
                DialogResult = DialogResult.None;
                return;
            }

            if (settings.Repositories.Contains(RepositoryName))
            {
                _ = MessageBox.Show(this, SR.RepositoryNameAlreadyExists, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }

            if (typeComboBox.SelectedIndex < 0)
            {
                _ = MessageBox.Show(this, SR.RepositoryTypeRequired, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }
        }
    }
}
