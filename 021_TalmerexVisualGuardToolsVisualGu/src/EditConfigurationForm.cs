using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Permissions;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.EntLib.Configuration;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Oracle.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Security.SQLServer.Repository.Configuration;
using Talmerex.VisualGuard.Security.VGIdentityServerClient.Repository.Configuration;
using Talmerex.VisualGuard.Security.WinForm;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    /// <summary>
    /// Form used to change one repository data of VisualGuard configuration file.
    /// </summary>
    public class EditConfigurationForm : Form
    {
        /// <summary>The configuration context of the opened file.</summary>
        private ConfigurationContext context;
        /// <summary>The security settings being edited.</summary>
        private VGSecuritySettings securitySettings;
        /// <summary>The repository data given to the constructor.</summary>
        private VGRepositoryData _repositoryData;
        /// <summary>The application given to the constructor.</summary>
        private VGApplication _application;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label outputLocationLabel;
        private System.Windows.Forms.TextBox fileTextBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.Button testButton;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.ComboBox repositoryComboBox;
        private System.Windows.Forms.Label repositoryLabel;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button defaultButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.HelpProvider helpProvider;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitchToPrivateConn;

        /// <summary><code>true</code> if the user can edit all the properties of the repository data.</summary>
        private bool allowApplicationEdition = true;
        /// <summary><code>true</code> if the user has to select a configuration file when the form is shown.</summary>
        private bool allowFileSelection = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="EditConfigurationForm"/> class.
        /// </summary>
        public EditConfigurationForm()
        {
            InitializeComponent();

            this.openFileDialog.Filter = SR.VGConfigurationFileFilter;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EditConfigurationForm"/> class with the specified repository data.
        /// </summary>
        /// <param name="data">The repository data.</param>
        /// <param name="application"></param>
        public EditConfigurationForm(VGRepositoryData data, VGApplication application)
            : this()
        {
            VGArgumentValidation.CheckForNullReference(data, nameof(data));
            this._repositoryData = data;
            this._application = application;

            this.securitySettings = new VGSecuritySettings();
            this.securitySettings.Repositories.Add(data);
            this.securitySettings.DefaultRepositoryProviderName = data.Name;

            // This visibility is set again by the repository-type check just below, so only that
            // later check decides it.
            if (_application.ApplicationType != VGApplicationType.Workflow)
            {
                toggleSwitchToPrivateConn.Visible = true;
            }
            else
            {
                toggleSwitchToPrivateConn.Visible = false;
            }

            // The private-connection switch ends up visible only for SQL Server and Oracle
            // repository data.
            if ((_repositoryData is VGSQLServerRepositoryData) || (_repositoryData is VGOracleRepositoryData))
            {
                toggleSwitchToPrivateConn.Visible = true;
            }
            else
            {
                toggleSwitchToPrivateConn.Visible = false;
            }

            // Set before ConfigurationPath, so the property grid shows the data with ApplicationId
            // read-only and the Name not renamable.
            this.allowApplicationEdition = false;
            this.allowFileSelection = false;
            // An empty path hides the file, list and add/remove/default controls and shows the
            // info label, because this mode edits a single repository held in memory.
            this.ConfigurationPath = string.Empty;

            this.repositoryComboBox.Items.Add(data.Name);
            // Selecting the item raises SelectedIndexChanged, and that is what puts the data into
            // the property grid.
            this.repositoryComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Gets or sets the info above the repository data.
        /// </summary>
        /// <value>The info.</value>
        public string Info
        {
            get { return this.infoLabel.Text; }
            set { this.infoLabel.Text = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user can edit all the properties of the repository data.
        /// </summary>
        /// <value>
        /// <c>true</c> if the user can edit all the properties; otherwise, <c>false</c>.
        /// </value>
        public bool AllowApplicationEdition
        {
            get { return this.allowApplicationEdition; }
            set
            {
                // Returns early when nothing changes, so the grid is not rebuilt and the edit in
                // progress is kept.
                if (value == this.allowApplicationEdition)
                    return;

                this.allowApplicationEdition = value;

                // The grid must be rebuilt because the descriptor reads the edition flag only when
                // it is created.
                this.propertyGrid.SelectedObject = new DataPropertyDescriptor(
                    this.RepositoryData,
                    value,
                    this.securitySettings
                    ) { Form = this };
            }
        }

        /// <summary>
        /// Gets or sets the configuration path.
        /// </summary>
        /// <value>The configuration path.</value>
        private string ConfigurationPath
        {
            get { return this.fileTextBox.Text.Trim(); }
            set
            {
                this.fileTextBox.Text = value;
                if (string.IsNullOrEmpty(value))
                {
                    this.fileTextBox.Visible = false;
                    this.outputLocationLabel.Visible = false;
                    this.infoLabel.Visible = true;
                    this.removeButton.Visible = false;
                    this.addButton.Visible = false;
                    this.defaultButton.Visible = false;
                    this.repositoryComboBox.Visible = false;
                    this.repositoryLabel.Visible = false;
                }
                else
                {
                    this.fileTextBox.Visible = true;
                    this.outputLocationLabel.Visible = true;
                    this.infoLabel.Visible = false;
                    this.removeButton.Visible = true;
                    this.addButton.Visible = true;
                    this.defaultButton.Visible = true;
                    this.repositoryComboBox.Visible = true;
                    this.repositoryLabel.Visible = true;
                }
            }
        }

        /// <summary>
        /// Gets the repository data shown by this instance.
        /// </summary>
        /// <value>The repository data shown by this instance.</value>
        public VGRepositoryData RepositoryData
        {
            get
            {
                return this.propertyGrid.SelectedObject == null
                           ? (VGRepositoryData)null
                           // A grid may hand back the owner of the shown properties (the data itself).
                           : this.propertyGrid.SelectedObject as VGRepositoryData ?? ((DataPropertyDescriptor)this.propertyGrid.SelectedObject).Data;
            }
        }

        /// <summary>
        /// Changes the then current repository data.
        /// </summary>
        /// <param name="data">The data.</param>
        private void ChangeCurrentRepositoryData(VGRepositoryData data)
        {
            VGRepositoryData oldData = this.RepositoryData;
            // Reference equality; choosing the same data again keeps the current descriptor and
            // the grid state.
            if (oldData == data)
                return;
            if (data == null)
            {
                this.propertyGrid.SelectedObject = null;
                return;
            }

            // A new descriptor is built with the current edition flag and settings, so rename
            // checks run against the settings in use now.
            this.propertyGrid.SelectedObject = new DataPropertyDescriptor(
                data,
                this.AllowApplicationEdition,
                this.securitySettings
                ) { Form = this };
        }

        /// <summary>
        /// Tries to set the current security settings from the specified path of a VisualGuard configuration file.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns><code>true</code> on success; otherwise <code>false</code>.</returns>
        private bool SetPath(string path)
        {
            path = path.Trim();
            ConfigurationContext context = null;
            try
            {
                context = ConfigurationManager.CreateContext(path);

                if (context.IsValidSection("VisualGuardConfiguration"))
                {
                    // This replaces the settings set up in the constructor; the combo box items
                    // are added to, never cleared, so the items and the settings stay in step only
                    // if the list starts empty.
                    this.securitySettings = (VGSecuritySettings)context.GetConfiguration("VisualGuardConfiguration");
                }
                else
                {
                    MessageBox.Show(SR.InvalidConfig, SR.InvalidConfig, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            }
            catch (Exception exc)
            {
                // Reflection failures are unwrapped so the dialog shows the underlying error.
                if ((exc is TargetInvocationException) && (exc.InnerException != null))
                {
                    exc = exc.InnerException;
                }

                UnhandledExceptionForm form = new UnhandledExceptionForm(exc, true);
                form.AllowsToQuit = false;
                form.Text = SR.ProblemWhenLoadingConfigFileCaption;
                form.MessageText = SR.ProblemWhenLoadingConfigFileText(path, exc.Message);
                form.ShowDialog(this);
                return false;
            }

            if (this.securitySettings.Repositories.Count > 0)
            {
                List<string> names = new List<string>(this.securitySettings.Repositories.Count);
                foreach (VGRepositoryData data in this.securitySettings.Repositories)
                {
                    names.Add(data.Name);
                }
                this.repositoryComboBox.Items.AddRange(names.ToArray());
                // Falls back to the first repository when the default name is not in the list.
                int index = this.securitySettings.Repositories.IndexOf(this.securitySettings.DefaultRepositoryProviderName);
                if (index < 0)
                {
                    // Setting the index raises SelectedIndexChanged, which fills the property
                    // grid.
                    this.repositoryComboBox.SelectedIndex = 0;
                }
                else
                {
                    this.repositoryComboBox.SelectedIndex = index;
                }
            }
            else
            {
                this.propertyGrid.SelectedObject = null;
            }

            // The context is stored only on success, so Save does nothing when no file has been
            // loaded.
            this.context = context;
            this.ConfigurationPath = path;
            return true;
        }

        /// <summary>
        /// Handles the Click event of the okButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // With the switch on, only identity-server client data can be accepted.
            if (toggleSwitchToPrivateConn.IsOn)
            {
                if (RepositoryData == null)
                {
                    MessageBox.Show("RepositoryData is null", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Setting None cancels the OK button's DialogResult, so the dialog stays open.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                if (RepositoryData is VGIdentityServerClientRepositoryData == false)
                {
                    MessageBox.Show("Could not find valid VGIdentityServerClientRepositoryData for private connection", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // Identity-server data needs a URL that can be turned into a private-connection URL
            // before it is saved.
            if (RepositoryData is VGIdentityServerClientRepositoryData)
            {
                string identityServerUrl = ((VGIdentityServerClientRepositoryData) RepositoryData)?.Url;

                if (string.IsNullOrEmpty(identityServerUrl))
                {
                    MessageBox.Show(RepositoryResources.PleaseProvideVGIdentityServerUrl, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.None;
                    return;
                }

                try
                {
                    string url = AddRepositoryWizard.GetVGIdentityServerPrivateConnectionUrl(identityServerUrl);

                    // The check is only that the result contains "http", without regard to case.
                    if (!url.ToLower().Contains("http"))
                    {
                        MessageBox.Show(RepositoryResources.InvalidIdentityServerUrl, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.DialogResult = DialogResult.None;
                        return;
                    }

                }
                catch (Exception)
                {
                    MessageBox.Show(RepositoryResources.InvalidIdentityServerUrl, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // A failed save keeps the dialog open; with no context, Save returns true and the
            // dialog closes with OK.
            if (!Save(true))
            {
                this.DialogResult = DialogResult.None;
                return;
            }
        }

        /// <summary>
        /// Saves the current security settings into the current configuration file.
        /// </summary>
        /// <param name="showError"><code>true</code> to show an error dialog box in case of error.</param>
        /// <returns><code>true</code> on success; otherwise <code>false</code>.</returns>
        private bool Save(bool showError)
        {
            // Forms opened from repository data have no file, and the caller reads the result from
            // RepositoryData.
            if (this.context == null)
                return true;
            try
            {
                VGSecuritySettingsHelper.SetSecuritySettings(context.ConfigurationFile, securitySettings);
            }
            catch (Exception exc)
            {
                if (showError)
                {
                    if ((exc is TargetInvocationException) && (exc.InnerException != null))
                    {
                        exc = exc.InnerException;
                    }

                    UnhandledExceptionForm form = new UnhandledExceptionForm(exc, true);
                    form.AllowsToQuit = false;
                    form.Text = SR.ProblemWhenSavingConfigFileTitle;
                    form.MessageText = SR.ProblemWhenSavingConfigFileText(ConfigurationPath, exc.Message);
                    form.ShowDialog(this);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles the Load event of the EditConfigurationForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void EditConfigurationForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>The data, with a file repository's relative folder taken beside the edited configuration file.</summary>
        private VGRepositoryData BesideConfigurationFile(VGRepositoryData data)
        {
            VGFileRepositoryData fileData = data as VGFileRepositoryData;
            if (fileData != null && !string.IsNullOrEmpty(fileData.Path) && !string.IsNullOrEmpty(this.ConfigurationPath)
                && !Path.IsPathRooted(fileData.Path.Replace('\\', Path.DirectorySeparatorChar)))
            {
                fileData = (VGFileRepositoryData)fileData.Clone();
                fileData.Path = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(this.ConfigurationPath)), fileData.Path.Replace('\\', Path.DirectorySeparatorChar)));
                return fileData;
            }
            return data;
        }

        /// <summary>
        /// Handles the Click event of the testButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void testButton_Click(object sender, EventArgs e)
        {
            if (this.RepositoryData == null)
            {
                MessageBox.Show(this, SR.NoSelectedConfiguration, this.Text);
                return;
            }

            // The test uses a throwaway settings object holding just the current repository, so
            // the file being edited is not touched.
            VGSecuritySettings settings = new VGSecuritySettings();
            // A file repository's relative folder belongs to the edited configuration file's folder,
            // not to the temporary file the test writes.
            VGRepositoryData tested = BesideConfigurationFile(this.RepositoryData);
            settings.Repositories.Add(tested);
            settings.DefaultRepositoryProviderName = this.RepositoryData.Name;

            // A random folder under the temp path keeps each test's configuration file apart from
            // the others.
            DirectoryInfo tmp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));

            try
            {
                string confFile = Path.Combine(tmp.FullName, VGSecuritySettingsHelper.GetDefaultConfigurationFileName());
                VGSecuritySettingsHelper.SetSecuritySettings(confFile, settings);

                VGSecurityRuntime runtime = new VGSecurityRuntime();
                runtime.ConfigurationFile = confFile;
                runtime.SecurityError += new VGSecurityErrorEventHandler(this.OnSecurityError);

                // When anonymous sessions are supported, anonymous security is loaded before the
                // login dialog is shown.
                if (runtime.IsAnonymousSessionSupported())
                {
                    runtime.LoadAnomymousSecurity();
                }

                VGLoginForm form = new VGLoginForm(runtime);
                form.Text = SR.TestConfigurationTitle;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    MessageBox.Show(this, SR.TestConfigurationSucceeded, SR.TestConfigurationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exc)
            {
                // Configuration and reflection wrappers are removed in this order, so the dialog
                // shows the innermost of the two.
                if (exc is VGConfigurationException && exc.InnerException != null)
                {
                    exc = exc.InnerException;
                }
                if (exc is TargetInvocationException && exc.InnerException != null)
                {
                    exc = exc.InnerException;
                }

                UnhandledExceptionForm form = new UnhandledExceptionForm(exc, true);
                form.AllowsToQuit = false;
                form.Text = SR.TestConfigurationTitle;
                form.MessageText = SR.ProblemWhenTestingConfigurationText(exc.Message);
                form.ShowDialog(this);
            }
            finally
            {
                try
                {
                    // Removes the temporary folder recursively; a failure here is ignored so it
                    // cannot hide the test result.
                    tmp.Delete(true);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Handles the error event as it is for the configuration test.
        /// </summary>
        private void OnSecurityError(object sender, VGSecurityErrorEventArgs e)
        {
            // In anonymous session the message data can not be retreive.
            if (e.Exception is VGInvalidTargetTypeException)
            {
                // This kind of error is skipped so the anonymous session can go on loading.
                e.Continue = true;
                return;
            }
        }

        /// <summary>
        /// Handles the Shown event of the EditConfigurationForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void EditConfigurationForm_Shown(object sender, EventArgs e)
        {
            // Only the parameterless constructor asks for a file.
            if (!this.allowFileSelection)
                return;
            this.openFileDialog.FileName = VGSecuritySettingsHelper.GetDefaultConfigurationFileName();
            try
            {
                // The Documents folder is the starting point unless a folder can be taken from the
                // last file chosen.
                this.openFileDialog.InitialDirectory =
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                string lastSelectedFileName = VGApplicationStorageExtended.GetValue(this, "lastSelectedFileName") as string;

                if ((lastSelectedFileName != null) && (lastSelectedFileName.Length > 0))
                {
                    if (File.Exists(lastSelectedFileName))
                    {
                        this.openFileDialog.FileName = lastSelectedFileName;
                    }
                    else
                    {
                        // If the last file is gone, its folder is used when that folder still
                        // exists.
                        lastSelectedFileName = Path.GetDirectoryName(lastSelectedFileName);

                        if (Directory.Exists(lastSelectedFileName))
                        {
                            this.openFileDialog.InitialDirectory = lastSelectedFileName;
                        }
                    }
                }
            }
            catch
            {
            }

            // Cancelling the file dialog closes the form, because there is nothing to edit.
            if (this.openFileDialog.ShowDialog() != DialogResult.OK)
            {
                this.Close();
                this.propertyGrid.Focus();
            }
            else
            {
                // The choice is remembered before loading, so even a file that fails to load is
                // offered again next time.
                VGApplicationStorageExtended.SetValue(this, "lastSelectedFileName", this.openFileDialog.FileName);

                if (SetPath(this.openFileDialog.FileName))
                {
                }
                else
                {
                    this.Close();
                    this.propertyGrid.Focus();
                }
            }

        }

        /// <summary>
        /// Handles the click on the "Remove" button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void removeButton_Click(object sender, EventArgs e)
        {
            // At least one repository must always remain.
            if (this.securitySettings.Repositories.Count <= 1)
            {
                MessageBox.Show(this, SR.UnableToRemoveLastRepository, this.Text);
                return;
            }

            VGRepositoryData repository = this.RepositoryData;

            // The settings index and the combo box index are taken to match, as both lists are
            // filled in the same order.
            int repositoryIndex = this.securitySettings.Repositories.IndexOf(repository.Name);
            // Selection moves to a neighbour first, so the grid leaves the repository that is
            // about to be removed. Example: removing index 2 of 3 selects index 1; removing index
            // 0 selects index 1.
            if (repositoryIndex == this.repositoryComboBox.Items.Count - 1)
            {
                this.repositoryComboBox.SelectedIndex = repositoryIndex - 1;
            }
            else
            {
                this.repositoryComboBox.SelectedIndex = repositoryIndex + 1;
            }

            if (this.securitySettings.DefaultRepositoryProviderName == repository.Name)
            {
                // RepositoryData now returns the neighbour just selected, and that one becomes the
                // default.
                this.securitySettings.DefaultRepositoryProviderName = RepositoryData.Name;
                this.defaultButton.Enabled = false;
            }

            // Both lists are removed at the same index to keep them in step.
            this.securitySettings.Repositories.RemoveAt(repositoryIndex);
            this.repositoryComboBox.Items.RemoveAt(repositoryIndex);
        }

        /// <summary>
        /// Handles the click on the "Add" button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void addButton_Click(object sender, EventArgs e)
        {
            using (AddNewConfigurationForm form = new AddNewConfigurationForm(this.securitySettings))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    VGRepositoryData repository = form.RepositoryData;

                    this.securitySettings.Repositories.Add(repository);
                    // Items.Add returns the new index; selecting it shows the added repository in
                    // the grid.
                    this.repositoryComboBox.SelectedIndex = this.repositoryComboBox.Items.Add(repository.Name);
                }
            }
        }

        /// <summary>
        /// Handles the index changes for the "Repositories" combo box.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void repositoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means nothing is selected, so editing actions are turned off.
            if (this.repositoryComboBox.SelectedIndex < 0)
            {
                this.propertyGrid.SelectedObject = null;
                this.removeButton.Enabled = false;
                this.defaultButton.Enabled = false;
                return;
            }

            this.ChangeCurrentRepositoryData(
                this.securitySettings.Repositories[this.repositoryComboBox.SelectedIndex]);


            // The Default button is enabled only when the selected repository is not already the
            // default.
            this.defaultButton.Enabled =
                (this.securitySettings.Repositories[this.repositoryComboBox.SelectedIndex].Name !=
                 this.securitySettings.DefaultRepositoryProviderName);
        }

        /// <summary>
        /// Handles the click on the "Default" button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void defaultButton_Click(object sender, EventArgs e)
        {
            if (this.RepositoryData == null)
                return;

            this.defaultButton.Enabled = false;
            this.securitySettings.DefaultRepositoryProviderName = this.RepositoryData.Name;
        }

        /// <summary>
        /// Handles the value changes for the list of properties.
        /// </summary>
        /// <param name="s">The <see cref="System.Object"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PropertyValueChangedEventArgs"/> instance containing the event data.</param>
        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (e.ChangedItem.PropertyDescriptor.Name == "Name")
            {
                // Keeps the combo box text matching a rename made in the property grid.
                this.repositoryComboBox.Items[this.repositoryComboBox.SelectedIndex] = e.ChangedItem.Value;
            }
        }

        private void toggleSwitchToPrivateConn_Toggled(object sender, EventArgs e)
        {
            if (toggleSwitchToPrivateConn.IsOn)
            {
                // Builds identity-server client data from the data given to the constructor; the
                // URL starts empty, and OK refuses an empty URL.
                VGIdentityServerClientRepositoryData iscVgRepositoryData = 
                    new VGIdentityServerClientRepositoryData(string.Empty,
                        _repositoryData.Name,
                        _repositoryData.SupportedAuthenticationModes,
                        _repositoryData.IsAnonymousSessionSupported,
                        _repositoryData.ApplicationId);

                // The web portal is set to the empty Guid as text.
                iscVgRepositoryData.WebPortal = Guid.Empty.ToString();
                iscVgRepositoryData.CacheDuration = _repositoryData.CacheDuration;

                // Shows the new repository in the property grid and makes it the only one of the settings.
                ChangeCurrentRepositoryData(iscVgRepositoryData);
                // The settings are replaced, so the grid's descriptor, made just above, still
                // refers to the earlier settings object for rename checks.
                this.securitySettings = new VGSecuritySettings();
                this.securitySettings.Repositories.Add(iscVgRepositoryData);
                this.securitySettings.DefaultRepositoryProviderName = iscVgRepositoryData.Name;
            }
            else
            {
                // Turning the switch off brings back the data given to the constructor; anything
                // entered for the private connection is dropped.
                ChangeCurrentRepositoryData(_repositoryData);
                this.securitySettings = new VGSecuritySettings();
                this.securitySettings.Repositories.Add(_repositoryData);
                this.securitySettings.DefaultRepositoryProviderName = _repositoryData.Name;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditConfigurationForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.outputLocationLabel = new System.Windows.Forms.Label();
            this.fileTextBox = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.testButton = new System.Windows.Forms.Button();
            this.infoLabel = new System.Windows.Forms.Label();
            this.repositoryComboBox = new System.Windows.Forms.ComboBox();
            this.repositoryLabel = new System.Windows.Forms.Label();
            this.addButton = new System.Windows.Forms.Button();
            this.defaultButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.toggleSwitchToPrivateConn = new DevExpress.XtraEditors.ToggleSwitch();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitchToPrivateConn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.helpProvider.SetHelpKeyword(this.okButton, resources.GetString("okButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.okButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("okButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.okButton, resources.GetString("okButton.HelpString"));
            this.okButton.Name = "okButton";
            this.helpProvider.SetShowHelp(this.okButton, ((bool)(resources.GetObject("okButton.ShowHelp"))));
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider.SetHelpKeyword(this.cancelButton, resources.GetString("cancelButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.cancelButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cancelButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.cancelButton, resources.GetString("cancelButton.HelpString"));
            this.cancelButton.Name = "cancelButton";
            this.helpProvider.SetShowHelp(this.cancelButton, ((bool)(resources.GetObject("cancelButton.ShowHelp"))));
            // 
            // outputLocationLabel
            // 
            resources.ApplyResources(this.outputLocationLabel, "outputLocationLabel");
            this.helpProvider.SetHelpKeyword(this.outputLocationLabel, resources.GetString("outputLocationLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.outputLocationLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("outputLocationLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.outputLocationLabel, resources.GetString("outputLocationLabel.HelpString"));
            this.outputLocationLabel.Name = "outputLocationLabel";
            this.helpProvider.SetShowHelp(this.outputLocationLabel, ((bool)(resources.GetObject("outputLocationLabel.ShowHelp"))));
            // 
            // fileTextBox
            // 
            resources.ApplyResources(this.fileTextBox, "fileTextBox");
            this.fileTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.HistoryList;
            this.helpProvider.SetHelpKeyword(this.fileTextBox, resources.GetString("fileTextBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.fileTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("fileTextBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.fileTextBox, resources.GetString("fileTextBox.HelpString"));
            this.fileTextBox.Name = "fileTextBox";
            this.fileTextBox.ReadOnly = true;
            this.helpProvider.SetShowHelp(this.fileTextBox, ((bool)(resources.GetObject("fileTextBox.ShowHelp"))));
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // propertyGrid
            // 
            resources.ApplyResources(this.propertyGrid, "propertyGrid");
            this.helpProvider.SetHelpKeyword(this.propertyGrid, resources.GetString("propertyGrid.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.propertyGrid, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("propertyGrid.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.propertyGrid, resources.GetString("propertyGrid.HelpString"));
            this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.helpProvider.SetShowHelp(this.propertyGrid, ((bool)(resources.GetObject("propertyGrid.ShowHelp"))));
            this.propertyGrid.ToolbarVisible = false;
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
            // 
            // testButton
            // 
            resources.ApplyResources(this.testButton, "testButton");
            this.helpProvider.SetHelpKeyword(this.testButton, resources.GetString("testButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.testButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("testButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.testButton, resources.GetString("testButton.HelpString"));
            this.testButton.Name = "testButton";
            this.helpProvider.SetShowHelp(this.testButton, ((bool)(resources.GetObject("testButton.ShowHelp"))));
            this.testButton.UseVisualStyleBackColor = true;
            this.testButton.Click += new System.EventHandler(this.testButton_Click);
            // 
            // infoLabel
            // 
            resources.ApplyResources(this.infoLabel, "infoLabel");
            this.helpProvider.SetHelpKeyword(this.infoLabel, resources.GetString("infoLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.infoLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("infoLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.infoLabel, resources.GetString("infoLabel.HelpString"));
            this.infoLabel.Name = "infoLabel";
            this.helpProvider.SetShowHelp(this.infoLabel, ((bool)(resources.GetObject("infoLabel.ShowHelp"))));
            // 
            // repositoryComboBox
            // 
            resources.ApplyResources(this.repositoryComboBox, "repositoryComboBox");
            this.repositoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.repositoryComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpKeyword(this.repositoryComboBox, resources.GetString("repositoryComboBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.repositoryComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("repositoryComboBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.repositoryComboBox, resources.GetString("repositoryComboBox.HelpString"));
            this.repositoryComboBox.Name = "repositoryComboBox";
            this.helpProvider.SetShowHelp(this.repositoryComboBox, ((bool)(resources.GetObject("repositoryComboBox.ShowHelp"))));
            this.repositoryComboBox.SelectedIndexChanged += new System.EventHandler(this.repositoryComboBox_SelectedIndexChanged);
            // 
            // repositoryLabel
            // 
            resources.ApplyResources(this.repositoryLabel, "repositoryLabel");
            this.helpProvider.SetHelpKeyword(this.repositoryLabel, resources.GetString("repositoryLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.repositoryLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("repositoryLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.repositoryLabel, resources.GetString("repositoryLabel.HelpString"));
            this.repositoryLabel.Name = "repositoryLabel";
            this.helpProvider.SetShowHelp(this.repositoryLabel, ((bool)(resources.GetObject("repositoryLabel.ShowHelp"))));
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.helpProvider.SetHelpKeyword(this.addButton, resources.GetString("addButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.addButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("addButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.addButton, resources.GetString("addButton.HelpString"));
            this.addButton.Name = "addButton";
            this.helpProvider.SetShowHelp(this.addButton, ((bool)(resources.GetObject("addButton.ShowHelp"))));
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // defaultButton
            // 
            resources.ApplyResources(this.defaultButton, "defaultButton");
            this.helpProvider.SetHelpKeyword(this.defaultButton, resources.GetString("defaultButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.defaultButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("defaultButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.defaultButton, resources.GetString("defaultButton.HelpString"));
            this.defaultButton.Name = "defaultButton";
            this.helpProvider.SetShowHelp(this.defaultButton, ((bool)(resources.GetObject("defaultButton.ShowHelp"))));
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.defaultButton_Click);
            // 
            // removeButton
            // 
            resources.ApplyResources(this.removeButton, "removeButton");
            this.helpProvider.SetHelpKeyword(this.removeButton, resources.GetString("removeButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.removeButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("removeButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.removeButton, resources.GetString("removeButton.HelpString"));
            this.removeButton.Name = "removeButton";
            this.helpProvider.SetShowHelp(this.removeButton, ((bool)(resources.GetObject("removeButton.ShowHelp"))));
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider");
            // 
            // toggleSwitchToPrivateConn
            // 
            resources.ApplyResources(this.toggleSwitchToPrivateConn, "toggleSwitchToPrivateConn");
            this.helpProvider.SetHelpKeyword(this.toggleSwitchToPrivateConn, resources.GetString("toggleSwitchToPrivateConn.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.toggleSwitchToPrivateConn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toggleSwitchToPrivateConn.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.toggleSwitchToPrivateConn, resources.GetString("toggleSwitchToPrivateConn.HelpString"));
            this.toggleSwitchToPrivateConn.Name = "toggleSwitchToPrivateConn";
            this.toggleSwitchToPrivateConn.Properties.AccessibleDescription = resources.GetString("toggleSwitchToPrivateConn.Properties.AccessibleDescription");
            this.toggleSwitchToPrivateConn.Properties.AccessibleName = resources.GetString("toggleSwitchToPrivateConn.Properties.AccessibleName");
            this.toggleSwitchToPrivateConn.Properties.AutoHeight = ((bool)(resources.GetObject("toggleSwitchToPrivateConn.Properties.AutoHeight")));
            this.toggleSwitchToPrivateConn.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("toggleSwitchToPrivateConn.Properties.GlyphVerticalAlignment")));
            this.toggleSwitchToPrivateConn.Properties.OffText = resources.GetString("toggleSwitchToPrivateConn.Properties.OffText");
            this.toggleSwitchToPrivateConn.Properties.OnText = resources.GetString("toggleSwitchToPrivateConn.Properties.OnText");
            this.helpProvider.SetShowHelp(this.toggleSwitchToPrivateConn, ((bool)(resources.GetObject("toggleSwitchToPrivateConn.ShowHelp"))));
            this.toggleSwitchToPrivateConn.Toggled += new System.EventHandler(this.toggleSwitchToPrivateConn_Toggled);
            // 
            // EditConfigurationForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.toggleSwitchToPrivateConn);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.repositoryLabel);
            this.Controls.Add(this.repositoryComboBox);
            this.Controls.Add(this.outputLocationLabel);
            this.Controls.Add(this.fileTextBox);
            this.Controls.Add(this.testButton);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.infoLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditConfigurationForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.EditConfigurationForm_Load);
            this.Shown += new System.EventHandler(this.EditConfigurationForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitchToPrivateConn.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The ApplicationId property descriptor used during the configuration session.
        /// </summary>
        private sealed class ApplicationIdPropertyDescriptor : PropertyDescriptor
        {
            /// <summary>The property descriptor of the content.</summary>
            private readonly PropertyDescriptor _pd;
            /// <summary><code>true</code> to prohibit edition of the property; otherwise <code>false</code>.</summary>
            private readonly bool _readOnly;

            #region Constructor

            /// <summary>
            /// Initializes a new instance of the <see cref="ApplicationIdPropertyDescriptor"/> class.
            /// </summary>
            /// <param name="pd">The property descriptor of the content.</param>
            /// <param name="readOnly">The read only.</param>
            public ApplicationIdPropertyDescriptor(PropertyDescriptor pd, bool readOnly)
                : base(pd)
            {
                this._pd = pd;
                this._readOnly = readOnly;
            }

            #endregion

            #region PropertyDescriptor Overrides
            #region The VGRepositoryDescriptor properties

            /// <summary>
            /// Returns a collection of custom attributes for this member.
            /// </summary>
            /// <value></value>
            /// <returns>A System.ComponentModel.AttributeCollection containing the
            ///     attributes for this member.</returns>
            public override AttributeCollection Attributes
            {
                get
                {
                    if (!this._readOnly)
                        return this._pd.Attributes;

                    AttributeCollection c = this._pd.Attributes;

                    // One extra slot is added for ReadOnlyAttribute.Yes; since it comes last, it
                    // is the one the property grid sees when looking up that attribute type.
                    Attribute[] atts = new Attribute[c.Count + 1];
                    c.CopyTo(atts, 0);
                    atts[c.Count] = ReadOnlyAttribute.Yes;

                    return new AttributeCollection(atts);
                }
            }

            /// <summary>
            /// When overridden in a derived class, adds the attributes of the inheriting class to the specified list of attributes in the parent class.
            /// </summary>
            /// <param name="attributeList">An System.Collections.IList that lists the attributes in the parent class. Initially, this is empty.</param>
            protected override void FillAttributes(System.Collections.IList attributeList)
            {
                if (this._readOnly)
                    attributeList.Add(ReadOnlyAttribute.Yes);
            }

            /// <summary>
            /// Gets the type of the component this property is bound to.
            /// </summary>
            /// <value></value>
            /// <returns>A <see cref="T:System.Type"/> that represents the type of component this property is bound to. When the <see cref="M:GetValue(System.Object)"/> or <see cref="M:SetValue(System.Object,System.Object)"/> methods are invoked, the object specified might be an instance of this type.
            /// </returns>
            public override Type ComponentType
            {
                get { return this._pd.ComponentType; }
            }

            /// <summary>
            /// Gets the type converter for this property.
            /// </summary>
            /// <value></value>
            /// <returns>A <see cref="T:System.ComponentModel.TypeConverter"/> that is used to convert the <see cref="T:System.Type"/> of this property.</returns>
            public override TypeConverter Converter
            {
                get
                {
                    return new ApplicationIdConverter();
                }
            }

            /// <summary>
            /// Gets an editor of the specified type.
            /// </summary>
            /// <param name="editorBaseType">A <see cref="T:System.Type"/> that represents the editor for this object.</param>
            /// <returns>An instance of the requested editor type, or null if an editor cannot be found.</returns>
            public override object GetEditor(Type editorBaseType)
            {
                // No editor is offered, so the value can only be typed as text and parsed by the
                // converter.
                return null;
            }

            /// <summary>
            /// Gets a value indicating whether this property is read-only.
            /// </summary>
            /// <value></value>
            /// <returns>true if the property is read-only; otherwise, false.
            /// </returns>
            public override bool IsReadOnly
            {
                get { return this._readOnly; }
            }

            /// <summary>
            /// Gets the type of the property.
            /// </summary>
            /// <value></value>
            /// <returns>A <see cref="T:System.Type"/> that represents the type of the property.
            /// </returns>
            public override Type PropertyType
            {
                get { return this._pd.PropertyType; }
            }
            #endregion
            #region Delegations

            /// <summary>
            /// Returns whether resetting an object changes its value.
            /// </summary>
            /// <returns>true if resetting the component changes its value; otherwise, false.
            /// </returns>
            /// <param name="component">The component to test for reset capability.</param>
            public override bool CanResetValue(object component)
            {
                return this._pd.CanResetValue(component);
            }

            /// <summary>
            /// Gets the current value of the property on a component.
            /// </summary>
            /// <returns>The value of a property for a given component.
            /// </returns>
            /// <param name="component">The component with the property for which to retrieve the value.</param>
            public override object GetValue(object component)
            {
                return this._pd.GetValue(component);
            }

            /// <summary>
            /// Resets the value for this property of the component.
            /// </summary>
            /// <param name="component">The component with the property value that is to be reset to the default value.</param>
            public override void ResetValue(object component)
            {
                this._pd.ResetValue(component);
            }

            /// <summary>
            /// Sets the value of the component to a different value.
            /// </summary>
            /// <param name="component">The component with the property value that is to be set.</param>
            /// <param name="val">The new value.</param>
            public override void SetValue(object component, object val)
            {
                this._pd.SetValue(component, val);
            }

            /// <summary>
            /// Determines a value indicating whether the value of this property needs to be persisted.
            /// </summary>
            /// <param name="component">The component with the property to be examined for persistence.</param>
            /// <returns>true if the property should be persisted; otherwise, false.
            /// </returns>
            public override bool ShouldSerializeValue(object component)
            {
                // Always false, so the property grid never shows this value as changed from its
                // default, whatever it holds.
                return false;
            }
            #endregion
            #endregion
        }

        /// <summary>
        /// The applicationId property controls.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.Infrastructure)]
        public class ApplicationIdConverter : GuidConverter
        {
            /// <summary>
            /// Converts the given value object to the specified type, using the specified context and culture information.
            /// </summary>
            /// <returns>
            /// An <see cref="T:System.Object"/> that represents the converted value.
            /// </returns>
            /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that provides a format context.</param>
            /// <param name="culture">The <see cref="T:System.Globalization.CultureInfo"/> to use as the current culture.</param><param name="value">The <see cref="T:System.Object"/> to convert.</param>
            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                try
                {
                    return base.ConvertFrom(context, culture, value);
                }
                catch (FormatException exc)
                {
                    // A bad Guid is raised again with a message about the application id, keeping
                    // the first exception as the inner one.
                    throw VGTrace.TraceException(new FormatException(SR.ApplicationIdNotValid, exc));
                }
            }
        }

        /// <summary>
        /// The repository Name property descriptor that allows renaming the repository.
        /// </summary>
        private sealed class RepositoryNamePropertyDescriptor : PropertyDescriptor
        {
            /// <summary>
            /// The property descriptor of the content.
            /// </summary>
            private readonly PropertyDescriptor _pd;
            /// <summary>
            /// The owner of the repository.
            /// </summary>
            private readonly VGSecuritySettings _owner;

            #region Constructor

            /// <summary>
            /// Initializes a new instance of the <see cref="RepositoryNamePropertyDescriptor"/> class.
            /// </summary>
            /// <param name="pd">The property descriptor of the content.</param>
            /// <param name="owner">The owner of the repository.</param>
            public RepositoryNamePropertyDescriptor(
                PropertyDescriptor pd, VGSecuritySettings owner) : base(pd)
            {
                this._pd = pd;
                this._owner = owner;
            }

            #endregion

            #region PropertyDescriptor Overrides
            #region The VGRepositoryDescriptor properties

            /// <summary>
            /// Returns a collection of custom attributes for this member.
            /// </summary>
            /// <value></value>
            /// <returns>A System.ComponentModel.AttributeCollection containing the
            ///     attributes for this member.</returns>
            public override AttributeCollection Attributes
            {
                get
                {
                    AttributeCollection c = this._pd.Attributes;

                    Attribute[] atts = new Attribute[c.Count];
                    c.CopyTo(atts, 0);

                    List<Attribute> list = new List<Attribute>(c.Count);

                    for (int i = 0; i < atts.Length; i++)
                    {
                        // Keeps every attribute except a ReadOnlyAttribute that marks the property
                        // read-only, so the Name can be edited even when the data type declares it
                        // read-only.
                        if (
                            !(atts[i] is ReadOnlyAttribute) ||
                            !((ReadOnlyAttribute) atts[i]).IsReadOnly
                            )
                        {
                            list.Add(atts[i]);
                        }
                    }

                    return new AttributeCollection(list.ToArray());
                }
            }

            /// <summary>
            /// Gets the type of the component this property is bound to.
            /// </summary>
            /// <value></value>
            /// <returns>A <see cref="T:System.Type"/> that represents the type of component this property is bound to. When the <see cref="M:GetValue(System.Object)"/> or <see cref="M:SetValue(System.Object,System.Object)"/> methods are invoked, the object specified might be an instance of this type.
            /// </returns>
            public override Type ComponentType
            {
                get
                {
                    return this._pd.ComponentType;
                }
            }

            /// <summary>
            /// Gets the type converter for this property.
            /// </summary>
            /// <value></value>
            /// <returns>A <see cref="T:System.ComponentModel.TypeConverter"/> that is used to convert the <see cref="T:System.Type"/> of this property.</returns>
            public override TypeConverter Converter
            {
                get
                {
                    return this._pd.Converter;
                }
            }

            /// <summary>
            /// Gets an editor of the specified type.
            /// </summary>
            /// <param name="editorBaseType">A <see cref="T:System.Type"/> that represents the editor for this object.</param>
            /// <returns>An instance of the requested editor type, or null if an editor cannot be found.</returns>
            public override object GetEditor(Type editorBaseType)
            {
                return this._pd.GetEditor(editorBaseType);
            }

            /// <summary>
            /// Gets a value indicating whether this property is read-only.
            /// </summary>
            /// <value></value>
            /// <returns>true if the property is read-only; otherwise, false.
            /// </returns>
            public override bool IsReadOnly
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Gets the type of the property.
            /// </summary>
            /// <value></value>
            /// <returns>A <see cref="T:System.Type"/> that represents the type of the property.
            /// </returns>
            public override Type PropertyType
            {
                get { return this._pd.PropertyType; }
            }
            #endregion
            #region Delegations

            /// <summary>
            /// Returns whether resetting an object changes its value.
            /// </summary>
            /// <returns>true if resetting the component changes its value; otherwise, false.
            /// </returns>
            /// <param name="component">The component to test for reset capability.</param>
            public override bool CanResetValue(object component)
            {
                return this._pd.CanResetValue(component);
            }

            /// <summary>
            /// Gets the current value of the property on a component.
            /// </summary>
            /// <returns>The value of a property for a given component.
            /// </returns>
            /// <param name="component">The component with the property for which to retrieve the value.</param>
            public override object GetValue(object component)
            {
                return this._pd.GetValue(component);
            }

            /// <summary>
            /// Resets the value for this property of the component.
            /// </summary>
            /// <param name="component">The component with the property value that is to be reset to the default value.</param>
            public override void ResetValue(object component)
            {
                this._pd.ResetValue(component);
            }

            /// <summary>
            /// Sets the value of the component to a different value.
            /// </summary>
            /// <param name="component">The component with the property value that is to be set.</param>
            /// <param name="val">The new value.</param>
            public override void SetValue(object component, object val)
            {
                // Compares references, not string contents, so an equal name typed again still
                // goes on to the checks below and fails the duplicate-name check against itself.
                if (val == this.GetValue(component))
                    return;

                if (val is string)
                {
                    string name = ((string)val).Trim();
                    if (string.IsNullOrEmpty(name))
                    {
                        throw new ArgumentException(SR.RepositoryNameCannotBeEmpty);
                    }

                    // A new name that already belongs to any repository of the same settings is
                    // refused, so names stay unique within one configuration file.
                    if (_owner.Repositories.Contains(name))
                    {
                        throw new ArgumentException(SR.RepositoryNameAlreadyExists);
                    }

                    // The default provider name follows a rename, compared without case, so the
                    // settings never point at a name that no longer exists. Example: default
                    // "Main", renamed to "Prod", and the default becomes "Prod".
                    if (string.Compare(_owner.DefaultRepositoryProviderName, 
                        (string)this.GetValue(component), StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // This must happen before the rename below, because the old name is still
                        // read through GetValue for the comparison.
                        _owner.DefaultRepositoryProviderName = name;
                    }

                    ((VGRepositoryData)component).Name = name;
                }
                else
                {
                    this._pd.SetValue(component, val);
                }
            }

            /// <summary>
            /// Determines a value indicating whether the value of this property needs to be persisted.
            /// </summary>
            /// <param name="component">The component with the property to be examined for persistence.</param>
            /// <returns>true if the property should be persisted; otherwise, false.
            /// </returns>
            public override bool ShouldSerializeValue(object component)
            {
                return this._pd.ShouldSerializeValue(component);
            }
            #endregion
            #endregion
        }

        /// <summary>A read-only property whose value is given by the form.</summary>
        private sealed class FolderPropertyDescriptor : PropertyDescriptor
        {
            private readonly PropertyDescriptor pd;
            private readonly Func<object> value;

            public FolderPropertyDescriptor(PropertyDescriptor pd, Func<object> value) : base(pd)
            {
                this.pd = pd;
                this.value = value;
            }

            public override Type ComponentType => this.pd.ComponentType;
            public override bool IsReadOnly => true;
            public override Type PropertyType => this.pd.PropertyType;
            public override bool CanResetValue(object component) => false;
            public override object GetValue(object component) => this.value();
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { }
            public override bool ShouldSerializeValue(object component) => false;
        }

        private class DataPropertyDescriptor : ICustomTypeDescriptor, IComparer<PropertyDescriptor>
        {
            private VGRepositoryData data;
            private bool allowToEditAll;
            private VGSecuritySettings securitySettings;

            /// <summary>The form that shows the data, whose configuration file a relative folder belongs to.</summary>
            internal EditConfigurationForm Form;

            /// <summary>
            /// Gets the data value.
            /// </summary>
            public VGRepositoryData Data
            {
                get { return this.data; }
            }

            /// <summary>
            /// Initializes a new instance of the PropertyDescriptor class.
            /// </summary>
            /// <param name="data">The data.</param>
            /// <param name="allowToEditAll">if set to <c>true</c> [allow to edit all].</param>
            /// <param name="securitySettings">The security settings.</param>
            public DataPropertyDescriptor(VGRepositoryData data, bool allowToEditAll, VGSecuritySettings securitySettings)
            {
                this.data = data;
                this.allowToEditAll = allowToEditAll;
                this.securitySettings = securitySettings;
            }

            /// <summary>
            /// Returns a collection of custom attributes for this instance of a component.
            /// </summary>
            /// <returns>
            /// An <see cref="T:System.ComponentModel.AttributeCollection"/> containing the attributes for this object.
            /// </returns>
            AttributeCollection ICustomTypeDescriptor.GetAttributes()
            {
                return TypeDescriptor.GetAttributes(this.data);
            }

            /// <summary>
            /// Returns the class name of this instance of a component.
            /// </summary>
            /// <returns>
            /// The class name of the object, or null if the class does not have a name.
            /// </returns>
            string ICustomTypeDescriptor.GetClassName()
            {
                return TypeDescriptor.GetClassName(this.data);
            }

            /// <summary>
            /// Returns the name of this instance of a component.
            /// </summary>
            /// <returns>
            /// The name of the object, or null if the object does not have a name.
            /// </returns>
            string ICustomTypeDescriptor.GetComponentName()
            {
                return TypeDescriptor.GetComponentName(this.data);
            }

            /// <summary>
            /// Returns a type converter for this instance of a component.
            /// </summary>
            /// <returns>
            /// A <see cref="T:System.ComponentModel.TypeConverter"/> that is the converter for this object, or null if there is no <see cref="T:System.ComponentModel.TypeConverter"/> for this object.
            /// </returns>
            TypeConverter ICustomTypeDescriptor.GetConverter()
            {
                return TypeDescriptor.GetConverter(this.data);
            }

            /// <summary>
            /// Returns the default event for this instance of a component.
            /// </summary>
            /// <returns>
            /// An <see cref="T:System.ComponentModel.EventDescriptor"/> that represents the default event for this object, or null if this object does not have events.
            /// </returns>
            EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
            {
                return TypeDescriptor.GetDefaultEvent(this.data);
            }

            /// <summary>
            /// Returns an editor of the specified type for this instance of a component.
            /// </summary>
            /// <param name="editorBaseType">The base type of editor, which is used to differentiate between multiple editors that a property supports.</param>
            /// <returns>
            /// An <see cref="T:System.Object"/> of the specified type that is the editor for this object, or null if the editor cannot be found.
            /// </returns>
            object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
            {
                return TypeDescriptor.GetEditor(this.data, editorBaseType);
            }

            /// <summary>
            /// Returns the events for this instance of a component using the specified attribute array as a filter.
            /// </summary>
            /// <param name="attributes">An array of type <see cref="T:System.Attribute"/> that is used as a filter.</param>
            /// <returns>
            /// An <see cref="T:System.ComponentModel.EventDescriptorCollection"/> that represents the filtered events for this component instance.
            /// </returns>
            EventDescriptorCollection
                ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
            {
                return TypeDescriptor.GetEvents(this.data, attributes);
            }

            /// <summary>
            /// Returns the events for this instance of a component.
            /// </summary>
            /// <returns>
            /// An <see cref="T:System.ComponentModel.EventDescriptorCollection"/> that represents the events for this component instance.
            /// </returns>
            EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
            {
                return new EventDescriptorCollection(null, true);
            }

            /// <summary>
            /// Returns the properties for this instance of a component using the attribute array as a filter.
            /// </summary>
            /// <param name="attributes">An array of type <see cref="T:System.Attribute"/> that will be used as a filter.</param>
            /// <returns>
            /// A <see cref="T:System.ComponentModel.PropertyDescriptorCollection"/> that represents the filtered properties for this component instance.
            /// </returns>
            PropertyDescriptorCollection
                ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
            {
                PropertyDescriptorCollection origin =
                    TypeDescriptor.GetProperties(this.data, attributes);
                PropertyDescriptor[] pds = new PropertyDescriptor[origin.Count];
                for (int i = 0; i < origin.Count; i++)
                {
                    // ApplicationId is always wrapped; it is read-only unless full edition is
                    // allowed, and its text input is always parsed as a Guid by
                    // ApplicationIdConverter.
                    // The folder shown is the one the Test reaches: beside the edited configuration file.
                    if (origin[i].Name == "DisplayInformation" && this.Form != null)
                    {
                        pds[i] = new FolderPropertyDescriptor(origin[i], () => this.Form.BesideConfigurationFile(this.data).DisplayInformation);
                        continue;
                    }
                    if (origin[i].Name == "ApplicationId")
                    {
                        pds[i] = new ApplicationIdPropertyDescriptor(origin[i], !allowToEditAll);
                        continue;
                    }
                    // Name is only replaced when full edition is allowed; otherwise the original
                    // descriptor, with its own read-only state, is shown.
                    if (origin[i].Name == "Name" && allowToEditAll)
                    {
                        pds[i] = new RepositoryNamePropertyDescriptor(origin[i], this.securitySettings);
                        continue;
                    }
                    pds[i] = origin[i];
                }
                // Sorting with Compare puts Name first, ApplicationId second, then the rest by
                // name, whatever order the type reflects.
                Array.Sort(pds, this);
                return new PropertyDescriptorCollection(pds, true);
            }


            /// <summary>
            /// Returns the properties for this instance of a component.
            /// </summary>
            /// <returns>
            /// A <see cref="T:System.ComponentModel.PropertyDescriptorCollection"/> that represents the properties for this component instance.
            /// </returns>
            PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
            {
                // This overload returns the unwrapped properties, so neither the ApplicationId nor
                // the Name rules apply to callers that use it.
                return TypeDescriptor.GetProperties(this.data);
            }

            /// <summary>
            /// Returns the default property for this instance of a component.
            /// </summary>
            /// <returns>
            /// A <see cref="T:System.ComponentModel.PropertyDescriptor"/> that represents the default property for this object, or null if this object does not have properties.
            /// </returns>
            PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
            {
                return TypeDescriptor.GetDefaultProperty(this.data);
            }

            /// <summary>
            /// Returns an object that contains the property described by the specified property descriptor.
            /// </summary>
            /// <param name="pd">A <see cref="T:System.ComponentModel.PropertyDescriptor"/> that represents the property whose owner is to be found.</param>
            /// <returns>
            /// An <see cref="T:System.Object"/> that represents the owner of the specified property.
            /// </returns>
            object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
            {
                return this.data;
            }

            /// <summary>
            /// Compares two property.
            /// </summary>
            /// <param name="x">The first property.</param>
            /// <param name="y">The second property.</param>
            /// <returns>A signed number indicating the relative values of x and y.</returns>
            public int Compare(PropertyDescriptor x, PropertyDescriptor y)
            {
                if (x == y)
                    return 0;

                // Name is checked before ApplicationId, so Name sorts ahead of it. Example: for
                // Url, ApplicationId and Name, the order is Name, ApplicationId, Url.
                if (x.Name == "Name")
                    return -1;
                if (y.Name == "Name")
                    return 1;

                if (x.Name == "ApplicationId")
                    return -1;
                if (y.Name == "ApplicationId")
                    return 1;

                // The remaining properties are ordered by the current culture's string comparison.
                return string.Compare(x.Name, y.Name);
            }
        }
    }
}
