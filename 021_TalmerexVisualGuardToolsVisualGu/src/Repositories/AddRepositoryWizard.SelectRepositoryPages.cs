/*
 * Drives the repository-selection part of a Windows Forms wizard that either creates a new
 * VisualGuard repository or attaches an existing one (file, SQL Server, Oracle, VGServer or
 * VGIdentityServer). The type page reads the chosen list item and routes Next to a type-specific
 * page. That page's CloseFromNext goes through SelectRepositoryToCreateOrAdd, which validates the
 * inputs, builds repository data, checks the storage connection and, when attaching, stores the
 * result in RepositoryData. Every step reads its state from the form's controls, so it depends on
 * the user's selections on earlier pages.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Security.Oracle.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.ResourceFiles;
using Talmerex.VisualGuard.Security.SQLServer.Repository.Configuration;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Security.VGServerClient.Repository.Configuration;
using Talmerex.VisualGuard.Security.VGIdentityServerClient.Repository.Configuration;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    public partial class AddRepositoryWizard : Form
    {
        #region Constructors

        /// <summary>
        /// Passes a null root node into the main constructor, which reads rootNode.Nodes right
        /// away.
        /// </summary>
        private AddRepositoryWizard() : this(null, null, false)
        {
        }

        /// <summary>
        /// The root node's children are the repositories already declared;
        /// GetMyRepositoryNameIfAlreadyExist searches them later for duplicates.
        /// </summary>
        public AddRepositoryWizard(Talmerex.VisualGuard.Security.EntLib.Configuration.ConfigurationContext context, RootNode rootNode, bool isWizardOpenAutoSuggest)
        {
            this.context = context;
            this.rootNode = rootNode;
            // True when the root holds zero or one child node; for example, with one declared
            // repository this counts as the first, and with two it does not.
            this.IsFirstRepository = rootNode.Nodes.Count >= 0 && rootNode.Nodes.Count < 2 ? true : false;
            this.isWizardOpenAutoSuggest = isWizardOpenAutoSuggest;
            InitializeComponent();
            this.AddImagesToImageList();
            // Enter moves the wizard forward and Escape cancels it, because the wizard's own Next
            // and Cancel buttons become the form's accept and cancel buttons.
            this.AcceptButton = this.wizard.NextButton;
            this.CancelButton = this.wizard.CancelButton;
            // Sets the SQL Server database name the user sees before typing anything;
            // CheckIfRepositoryConnectionExists puts this combo text into the connection string.
            this.sqlServerDatabaseComboBox.Text = "visualguarddb";
        }
        #endregion

        #region Properties

        /// <summary>
        /// Maps the single selected list item to a repository type by comparing its ImageIndex
        /// against the stored per-type image indices, so an item's type depends on the icon it was
        /// given. No selection, several selected items or an unknown index all give NotAvailable.
        /// </summary>
        private RepositoryTypes RepositoryType
        {
            get
            {
                if (this.typeListView.SelectedItems.Count == 1)
                {
                    int imageIndex = this.typeListView.SelectedItems[0].ImageIndex;
                    if (imageIndex == this.fileRepositoryImageIndex)
                    {
                        return RepositoryTypes.File;
                    }
                    if (imageIndex == this.SQLServerRepositoryImageIndex)
                    {
                        return RepositoryTypes.SQLServer;
                    }
                    if (imageIndex == this.OracleRepositoryImageIndex)
                    {
                        return RepositoryTypes.Oracle;
                    }
                    if (imageIndex == this.VGServerRepositoryImageIndex)
                    {
                        return RepositoryTypes.VGServer;
                    }
                    if (imageIndex == this.VGIdentityServerRepositoryImageIndex)
                    {
                        return RepositoryTypes.VGIdentityServer;
                    }
                }

                return RepositoryTypes.NotAvailable;
            }
        }

        /// <summary>
        /// Hidden from the property grid. Reading it before a value has been assigned throws a
        /// traced NotSupportedException instead of returning null. In this file only
        /// AddMyRepositoryAsExistingRepository assigns it, after an existing repository passes the
        /// checks.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        internal VGRepositoryData RepositoryData
        {
            get
            {
                if (this._RepositoryData != null)
                {
                    return this._RepositoryData;
                }

                throw VGTrace.TraceException(new NotSupportedException("RepositoryData is not available"));
            }
            set { this._RepositoryData = value; }
        }

        internal bool RepositoryMustBeCreated
        {
            // Create mode is anything other than the select radio button being checked, so in this
            // file it depends only on that one control.
            get { return !this.selectRepositoryRadioButton.Checked; }
        }

        internal UserType UserType
        {
            // Compares the combo box text with the captions of the authentication check boxes. A
            // match with the Windows caption gives WindowsAccount, a match with the database
            // caption gives DatabaseAccount, and any other text falls back to VisualGuardUser.
            get
            {
                if (this.authenticationModeComboBox.Text == this.windowsAuthenticationModeCheckBox.Text)
                {
                    return UserType.WindowsAccount;
                }
                if (this.authenticationModeComboBox.Text == this.databaseAuthenticationModeCheckBox.Text)
                {
                    return UserType.DatabaseAccount;
                }
                return UserType.VisualGuardUser;
            }
        }

        internal VGAuthenticationMode SupportedAuthenticationModes
        {
            // Builds a flags value from the three check boxes. For example, Windows and Database
            // checked gives Windows | Database, and none checked leaves None.
            get
            {
                VGAuthenticationMode authenticationMode = VGAuthenticationMode.None;
                if (this.windowsAuthenticationModeCheckBox.Checked)
                {
                    authenticationMode = VGAuthenticationMode.Windows;
                }

                if (this.vgAuthenticationModeCheckBox.Checked)
                {
                    authenticationMode |= VGAuthenticationMode.VisualGuard;
                }

                if (this.databaseAuthenticationModeCheckBox.Checked)
                {
                    authenticationMode |= VGAuthenticationMode.Database;
                }

                return authenticationMode;
            }
        }

        internal string DefaultAdministorName
        {
            // Leading and trailing spaces are trimmed from both the administrator name and the
            // password before they are returned.
            get { return this.usernameTextBox.Text.Trim(); }
        }

        internal string DefaultAdministorPassword
        {
            get { return this.newPasswordTextBox.Text.Trim(); }
        }

        private string DBUserName
        {
            // Gives an empty string under a trusted (Windows) connection so that no credentials go
            // into the connection string. It throws for any type other than SQL Server or Oracle,
            // so callers must read it only inside those cases, as
            // CheckIfRepositoryConnectionExists does.
            get
            {
                switch (this.RepositoryType)
                {
                    case RepositoryTypes.SQLServer:
                        return !this.DBTrustedConnection ? this.sqlServerUsernameTextBox.Text.Trim() : string.Empty;
                    case RepositoryTypes.Oracle:
                        string dbUsername = string.Empty;
                        if (!this.DBTrustedConnection)
                            dbUsername = this.txtOracleUserName_Adv.Text.Trim();

                        return dbUsername;
                    default:
                        throw new NotSupportedException("there is no dbusername for the current repository type");
                }
            }
        }

        private string DBPassword
        {
            // Follows the same rules as DBUserName: empty under a trusted connection, the trimmed
            // password box text otherwise, and a NotSupportedException for non-database types.
            get
            {
                switch (this.RepositoryType)
                {
                    case RepositoryTypes.SQLServer:
                        return !this.DBTrustedConnection ? this.sqlServerPasswordTextBox.Text.Trim() : string.Empty;
                    case RepositoryTypes.Oracle:
                        string password = string.Empty;
                        if (!this.DBTrustedConnection)
                            password = this.txtOraclePassword_Adv.Text.Trim();

                        return password;
                    default:
                        throw new NotSupportedException("there is no dbpassword for the current repository type");
                }
            }
        }

        private bool DBTrustedConnection
        {
            // Each database type has its own Windows-authentication radio button. File and server
            // types report false.
            get
            {
                switch (this.RepositoryType)
                {
                    case RepositoryTypes.SQLServer:
                        return this.sqlServerWindowsAuthenticationRadioButton.Checked;
                    case RepositoryTypes.Oracle:
                        return this.oracleWindowsAuthenticationRadioButton.Checked;
                    default:
                        return false;
                }
            }
        }

        private bool UseDatabaseLogon
        {
            get
            {
                // Reads the database-login radio button of the selected type. File and server
                // types report false.
                switch (this.RepositoryType)
                {
                    case RepositoryTypes.SQLServer:
                        return this.sqlServerAuthenticationRadioButton.Checked;
                    case RepositoryTypes.Oracle:
                        return this.oracleAuthenticationRadioButton.Checked;
                    default:
                        return false;
                }
            }
        }

        private string currentUserName = string.Empty;
        private bool buildSqlServerDatabaseDropDown = true;
        #endregion

        #region Methods

        private void selectTypeWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {
            // In the small business edition only file repositories are allowed. Any other choice
            // shows a warning and cancels, which keeps the wizard on the type page.
            if (VGProductInformation.IsSmallBusinessEdition)
            {
                if (this.RepositoryType != RepositoryTypes.File)
                {
                    this.Invalidate();
                    MessageBox.Show(this, SR.InvalidRepositoryTypeForSBE, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
            }

            // Chooses the next page from the selected type. Only the file type splits into
            // separate select and create pages; the database and server pages handle both modes
            // themselves.
            switch (this.RepositoryType)
            {
                case RepositoryTypes.File:
                    e.Page = this.selectRepositoryRadioButton.Checked ? this.selectFileRepositoryWizardPage : this.createFileRepositoryWizardPage;
                    break;
                case RepositoryTypes.SQLServer:
                    e.Page = this.selectSQLServerDatabaseWizardPage;
                    break;
                case RepositoryTypes.Oracle:
                    e.Page = this.selectOracleDatabaseWizardPage;
                    break;
                case RepositoryTypes.VGServer:
                    e.Page = this.wizardSelectVGServerRepo;
                    break;
                case RepositoryTypes.VGIdentityServer:
                    e.Page = this.selectVGIdentityServerRepo;
                    break;
                // NotAvailable, meaning no single item selected or an unknown icon, reaches this
                // branch and keeps the user on the page.
                default:
                    MessageBox.Show(this, SR.RepositoryTypeNotAvailable);
                    this.Invalidate();
                    e.Cancel = true;
                    break;
            }
        }

        private void selectTypeWizardPage_ShowFromNext(object sender, PageEventArgs e)
        {
            // The header wording and the list contents both depend on whether the user chose to
            // select or to create a repository.
            if (this.selectRepositoryRadioButton.Checked)
            {
                this.selectTypeHeader.Description = SR.SelectRepositoryTypeHeaderDescriptionForSelection;
            }
            else
            {
                this.selectTypeHeader.Description = SR.SelectRepositoryTypeHeaderDescriptionForCreation;
            }

            this.FillRepositoryTypes(this.selectRepositoryRadioButton.Checked);
            // Preselects the first entry, so FillRepositoryTypes must leave at least one item in
            // the list.
            this.typeListView.Items[0].Selected = true;
            this.typeListView.Focus();
        }

        /// <summary>
        /// Shared CloseFromNext handler for the SQL Server, file and Oracle pages. Steps run in
        /// order: control validation, building repository data and checking the connection, then
        /// mode-specific status rules. Any failure shows a message and sets e.Cancel so the user
        /// stays on the current page. Any exception, including one from runtime creation or URL
        /// conversion, is shown in an error form and also cancels.
        /// </summary>
        private void SelectRepositoryToCreateOrAdd(object sender, PageEventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    if (!this.ValidateUIControls(this.RepositoryMustBeCreated))
                    {
                        e.Cancel = true;
                        return;
                    }

                    VGRepositoryData MyRepositoryData;
                    VGConnectionStorageStatus repositoryStatus = this.CheckIfRepositoryConnectionExists(out MyRepositoryData);
                    // In create mode a status of OK means a repository already exists at that
                    // location, so the user is asked to pick another location instead of
                    // overwriting it.
                    if (this.RepositoryMustBeCreated)
                    {
                        if (repositoryStatus == VGConnectionStorageStatus.OK)
                        {
                            MessageBox.Show(SR.PleaseChangeStorageLocation, this.Text, MessageBoxButtons.OK,
                                             MessageBoxIcon.Error);
                            e.Cancel = true;
                            return;
                        }
                        if (repositoryStatus == VGConnectionStorageStatus.ConnectionError)
                        {
                            MessageBox.Show(SR.DatabaseConnectionFailed, this.Text, MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            e.Cancel = true;
                            return;
                        }
                        // An Oracle schema failure is rejected in both modes; other types never
                        // test for this status.
                        if (this.RepositoryType == RepositoryTypes.Oracle &&
                            repositoryStatus == VGConnectionStorageStatus.SchemaFailedOky)
                        {
                            MessageBox.Show(RepositoryResources.SchemaFailedMessage, this.Text, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            e.Cancel = true;
                            return;
                        }
                    }
                    else
                    {
                        // When attaching, the repository must already exist. A missing repository
                        // and a failed connection share one message, and a missing database or
                        // storage gets its own message.
                        if (repositoryStatus == VGConnectionStorageStatus.ConnectionError || repositoryStatus == VGConnectionStorageStatus.RepositoryDoesNotExist)
                        {
                            MessageBox.Show(SR.DatabaseConnectionFailed, this.Text, MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            e.Cancel = true;
                            return;
                        }

                        if (repositoryStatus == VGConnectionStorageStatus.StorageDoesNotExist)
                        {
                            MessageBox.Show(SR.DatabaseConnectionFailedAsDBNotFound, this.Text, MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                            e.Cancel = true;
                            return;
                        }
                        if (this.RepositoryType == RepositoryTypes.Oracle && repositoryStatus == VGConnectionStorageStatus.SchemaFailedOky)
                        {
                            MessageBox.Show(RepositoryResources.SchemaFailedMessage, this.Text, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            e.Cancel = true;
                            return;
                        }
                        // Only the attach path records RepositoryData here; in create mode
                        // RepositoryData is left unset on this path.
                        if (!this.AddMyRepositoryAsExistingRepository(MyRepositoryData))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }

                    // Both modes go on to the authentication-mode page once every check passes.
                    e.Page = this.supportedAuthenticationModeWizardPage;
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message, Text = SR.RepositoryCreationErrorCaption }.ShowDialog();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns false only when a repository pointing at the same storage is already declared
        /// and the user answers No; No is the default button. Otherwise it stores the data and
        /// returns true.
        /// </summary>
        private bool AddMyRepositoryAsExistingRepository(VGRepositoryData MyRepositoryData)
        {
            try
            {
                string myRepositoryName = this.GetMyRepositoryNameIfAlreadyExist(MyRepositoryData);
                if (!string.IsNullOrEmpty(myRepositoryName))
                {
                    if (MessageBox.Show(this, SR.DatabaseRepositoryAlreadyDeclared(myRepositoryName), this.Text,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return false;
                    }
                }

                // File and database repositories are refreshed through VGRepositoryManager before
                // they are stored. Server data is stored as built, because it already holds the
                // name read from the server.
                if (this.RepositoryType != RepositoryTypes.VGServer && this.RepositoryType != RepositoryTypes.VGIdentityServer)
                {
                    MyRepositoryData = new VGRepositoryManager(MyRepositoryData).GetUpdatedRepositoryData();
                }
                this.RepositoryData = MyRepositoryData;
                return true;
            }
            catch (Exception)
            {
                // Exceptions pass up unchanged to SelectRepositoryToCreateOrAdd, which reports
                // them and cancels the page.
                throw;
            }
        }

        /// <summary>
        /// Finds a declared repository whose storage matches the new one and returns its node name,
        /// or null when there is none. Each check needs both sides to be the same concrete type.
        /// SQL Server and Oracle match on DisplayInformation, file on Path, and the server types on
        /// Url, all by exact string equality, so "C:\Repo" and "c:\repo" count as different. The
        /// first match wins.
        /// </summary>
        private string GetMyRepositoryNameIfAlreadyExist(VGRepositoryData MyRepositoryData)
        {
            try
            {
                VGSQLServerRepositoryData sqlRepoDataToSearch = MyRepositoryData as VGSQLServerRepositoryData;
                VGOracleRepositoryData oracleRepoDataToSearch = MyRepositoryData as VGOracleRepositoryData;
                VGFileRepositoryData fileRepoDataToSearch = MyRepositoryData as VGFileRepositoryData;
                VGServerClientRepositoryData vgServerDataToSearch = MyRepositoryData as VGServerClientRepositoryData;
                VGIdentityServerClientRepositoryData vgIdentityServerDataToSearch = MyRepositoryData as VGIdentityServerClientRepositoryData;

                foreach (RepositoryNode repositoryNode in rootNode.Nodes)
                {
                    VGSQLServerRepositoryData sqlRepoData = repositoryNode.RepositoryConfigurationData as VGSQLServerRepositoryData;
                    if (sqlRepoData != null && sqlRepoDataToSearch != null && sqlRepoData.DisplayInformation == sqlRepoDataToSearch.DisplayInformation)
                    {
                        return repositoryNode.Name;
                    }
                    VGOracleRepositoryData oracleRepoData = repositoryNode.RepositoryConfigurationData as VGOracleRepositoryData;
                    if (oracleRepoData != null && oracleRepoDataToSearch != null && oracleRepoData.DisplayInformation == oracleRepoDataToSearch.DisplayInformation)
                    {
                        return repositoryNode.Name;
                    }
                    VGFileRepositoryData fileRepoData = repositoryNode.RepositoryConfigurationData as VGFileRepositoryData;
                    if (fileRepoData != null && fileRepoDataToSearch != null && fileRepoData.Path == fileRepoDataToSearch.Path)
                    {
                        return repositoryNode.Name;
                    }
                    VGServerClientRepositoryData vgServerData = repositoryNode.RepositoryConfigurationData as VGServerClientRepositoryData;
                    if (vgServerData != null && vgServerDataToSearch != null && vgServerData.Url == vgServerDataToSearch.Url)
                    {
                        return repositoryNode.Name;
                    }
                    VGIdentityServerClientRepositoryData vgIdentityServerData = repositoryNode.RepositoryConfigurationData as VGIdentityServerClientRepositoryData;
                    if (vgIdentityServerData != null && vgIdentityServerDataToSearch != null && vgIdentityServerData.Url == vgIdentityServerDataToSearch.Url)
                    {
                        return repositoryNode.Name;
                    }
                }
            }
            catch
            {
                // no exception to manage
            }

            return null;
        }

        /// <summary>
        /// Dispatches to the validator for the current type. Both modes call the same validators,
        /// which read RepositoryMustBeCreated themselves where the mode matters. NotAvailable
        /// matches no case and yields false.
        /// </summary>
        private bool ValidateUIControls(bool blnIsCreateNew)
        {
            bool bIsValidate = false;
            if (blnIsCreateNew)
            {
                switch (this.RepositoryType)
                {
                    case RepositoryTypes.SQLServer:
                        bIsValidate = this.ValidateSQLRepoCreationUIControls();
                        break;
                    case RepositoryTypes.Oracle:
                        bIsValidate = this.ValidateOracleRepoCreationUIControls();
                        break;
                    case RepositoryTypes.File:
                        bIsValidate = this.ValidateFileRepoCreationUIControls();
                        break;
                    case RepositoryTypes.VGServer:
                        bIsValidate = this.ValidateVGServerRepoCreationUIControls();
                        break;
                    case RepositoryTypes.VGIdentityServer:
                        bIsValidate = this.ValidateVGIdentityServerRepoCreationUIControls();
                        break;
                }
                return bIsValidate;
            }
            else
            {
                switch (this.RepositoryType)
                {
                    case RepositoryTypes.SQLServer:
                        bIsValidate = this.ValidateSQLRepoCreationUIControls();
                        break;
                    case RepositoryTypes.Oracle:
                        bIsValidate = this.ValidateOracleRepoCreationUIControls();
                        break;
                    case RepositoryTypes.File:
                        bIsValidate = this.ValidateFileRepoCreationUIControls();
                        break;
                    case RepositoryTypes.VGServer:
                        bIsValidate = this.ValidateVGServerRepoCreationUIControls();
                        break;
                    case RepositoryTypes.VGIdentityServer:
                        bIsValidate = this.ValidateVGIdentityServerRepoCreationUIControls();
                        break;
                }
            }


            return bIsValidate;
        }

        internal static string GetVGIdentityServerPrivateConnectionUrl(string url)
        {
            //checking https connection 
            if (!url.StartsWith("http", true, System.Globalization.CultureInfo.InvariantCulture))
            {
                if (url.StartsWith("grpc2:", true, System.Globalization.CultureInfo.InvariantCulture))
                {
                    // Replace acts on every occurrence of the scheme text in the string, not just
                    // the prefix.
                    url = url.Replace("grpc2", "https");
                }
                else if (url.StartsWith("grpc:", true, System.Globalization.CultureInfo.InvariantCulture))
                {
                    url = url.Replace("grpc", "https");
                }
                else if (url.StartsWith("grpcweb:", true, System.Globalization.CultureInfo.InvariantCulture))
                {
                    url = url.Replace("grpcweb", "https");
                }
                else
                {
                    throw new Talmerex.VisualGuard.Security.Common.VGInvalidOperationException("Invalid url");
                }
            }

            return url;
        }

        private bool ValidateVGIdentityServerRepoCreationUIControls()
        {
            // A blank or whitespace-only URL is rejected before any conversion is attempted.
            if (string.IsNullOrEmpty(this.txtVGIdentityServerURL.Text.Trim()))
            {
                MessageBox.Show(RepositoryResources.PleaseProvideVGIdentityServerUrl, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }


            //checking https connection 
            string newurl = GetVGIdentityServerPrivateConnectionUrl(this.txtVGIdentityServerURL.Text.Trim());
            if (newurl.ToLower().Contains("http"))
            {
                if (!IsValidHttpURL(newurl))
                {
                    MessageBox.Show(RepositoryResources.InvalidIdentityServerUrl, this.Text,
                     MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                MessageBox.Show(RepositoryResources.InvalidIdentityServerUrl, this.Text,
              MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }


            return true;
        }

        internal string IdentityServerUrl
        {
            // Trims the text and passes null through, so a null Text gives null instead of an
            // exception.
            get { return (this.txtVGIdentityServerURL.Text)?.Trim(); }
        }

        /// <summary>
        /// Builds repository data from the page controls and reports a storage status through the
        /// out parameter and the return value. File and database types get their status from
        /// VGRepositoryManager.CheckConnectionOnStorage. The server types are reported OK once a
        /// runtime has been created and has returned the current repository's name; if that fails,
        /// the exception passes to the caller instead of producing a status.
        /// </summary>
        private VGConnectionStorageStatus CheckIfRepositoryConnectionExists(out VGRepositoryData MyRepositoryData)
        {
            // Starts at ConnectionError, but every path assigns the status again before returning.
            VGConnectionStorageStatus status = VGConnectionStorageStatus.ConnectionError;
            VGRepositoryData repositoryData = null;
            switch (this.RepositoryType)
            {
                case RepositoryTypes.SQLServer:
                    // Passing true as the last argument to both connection-string builders
                    // controls how the string is built, and the same connection string feeds both
                    // the storage check and the stored repository data.
                    string sqlServerConnectionString = ConstructSQLServerConnectionString(GetSQLServerName(), this.DBUserName, this.DBPassword,
                                                                                          this.sqlServerDatabaseComboBox.Text, this.DBTrustedConnection, true);
                    repositoryData = VGRepositoryManager.CreateRepositoryDataForSQLServer(VGAuthenticationMode.All, sqlServerConnectionString);
                    break;

                case RepositoryTypes.Oracle:
                    string oracleConnectionString = ConstructOracleConnectionString(this.DBUserName, this.DBPassword,
                                                                                    this.DBTrustedConnection, true);
                    repositoryData = VGRepositoryManager.CreateRepositoryDataForOracle(VGAuthenticationMode.All, oracleConnectionString, this.txtOracleServerSchema.Text);
                    break;

                case RepositoryTypes.File:
                    // File repositories are always checked with VisualGuard authentication only,
                    // and the path comes from pathTextBox. In create mode,
                    // ValidateFileRepoCreationUIControls has already copied the creation path into
                    // that box.
                    repositoryData = VGRepositoryManager.CreateRepositoryDataForFile(VGAuthenticationMode.VisualGuard, this.pathTextBox.Text);
                    break;

                case RepositoryTypes.VGServer:
                    repositoryData = new VGServerClientRepositoryData(txtVGServerURL.Text.Trim());
                    // A runtime is created only to read the repository name from the server, which
                    // also shows the URL is reachable.
                    var runtime = VGSecurityRuntime.CreateRuntimeForVGServer(txtVGServerURL.Text.Trim(),
                        "test", Guid.Empty, false, 30);
                    repositoryData.Name = runtime.Repository.GetCurrentRepository().RepositoryName;
                    break;
                case RepositoryTypes.VGIdentityServer:
                    repositoryData = new VGIdentityServerClientRepositoryData(this.IdentityServerUrl);
                    var newruntime = VGSecurityRuntime.CreateRuntimeForVGIdentityServer(this.IdentityServerUrl,
                        "test", false, Guid.Empty, 30);
                    // These handlers are attached before the name is read, so connection problems
                    // raised by this runtime show a message box and are traced.
                    newruntime.RepositoryLostConnection += newruntime_RepositoryLostConnection;
                    newruntime.RepositoryConnectionError += newruntime_RepositoryConnectionError;
                    repositoryData.Name = newruntime.Repository.GetCurrentRepository().RepositoryName;
                    break;
            }

            if (this.RepositoryType != RepositoryTypes.VGServer && this.RepositoryType != RepositoryTypes.VGIdentityServer)
            {
                status = VGRepositoryManager.CheckConnectionOnStorage(repositoryData);
            }
            else
            {
                status = VGConnectionStorageStatus.OK;
            }
            MyRepositoryData = repositoryData;
            return status;
        }

        /// <summary>
        /// Shows the error message and stack trace, then traces the exception through VGTrace.
        /// </summary>
        private void newruntime_RepositoryConnectionError(object sender, VGRepositoryConnectionErrorEventArgs e)
        {
            MessageBox.Show(
                $"Error while connecting to repository. Error: {e.Error.Message}, StackTrace: {e.Error.StackTrace}");
            VGTrace.TraceException(e.Error);
        }

        /// <summary>
        /// Same reporting as the connection-error handler, but it reads the lost-connection event's
        /// Exception property.
        /// </summary>
        private void newruntime_RepositoryLostConnection(object sender, VGRepositoryLostConnectionEventArgs e)
        {
            MessageBox.Show(
                $"Error while connecting to repository. Error: {e.Exception.Message}, StackTrace: {e.Exception.StackTrace}");
            VGTrace.TraceException(e.Exception);
        }
        #endregion

        private void selectSQLServerDatabaseWizardPage_ShowFromNext(object sender, PageEventArgs e)
        {
            // The note and the credential warning appear only when creating. When selecting, this
            // page is the last one, so the wizard can finish here.
            this.sqlServerNoteLabel.Visible = this.createRepositoryRadioButton.Checked;
            this.sqlServerCredentialWarningLabel.Visible = this.createRepositoryRadioButton.Checked;
            this.selectSQLServerDatabaseWizardPage.IsFinishPage = !this.createRepositoryRadioButton.Checked;
        }

        private void selectSQLServerDatabaseWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {
            this.SelectRepositoryToCreateOrAdd(sender, e);
        }

        /// <summary>
        /// Prefills an empty path box in priority order: the path typed on the creation page, then
        /// the stored value for pathTextBox, then the stored value for creationPathTextBox. A path
        /// the user already entered is never overwritten.
        /// </summary>
        private void selectFileRepositoryWizardPage_ShowFromNext(object sender, PageEventArgs e)
        {
            if (this.pathTextBox.Text.Trim().Length == 0)
            {
                if (this.creationPathTextBox.Text.Trim().Length != 0)
                {
                    this.pathTextBox.Text = this.creationPathTextBox.Text;
                }
                else
                {
                    string filePath = VGApplicationStorageExtended.GetStringValue(pathTextBox);

                    if (filePath == null || filePath.Length == 0)
                    {
                        filePath = VGApplicationStorageExtended.GetStringValue(creationPathTextBox);
                    }

                    if (filePath != null && filePath.Length > 0)
                    {
                        this.pathTextBox.Text = filePath;
                    }
                }
            }
            this.pathTextBox.Focus();
        }

        private void selectFileRepositoryWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {
            this.SelectRepositoryToCreateOrAdd(sender, e);
        }

        private bool ValidateFileRepoCreationUIControls()
        {
            string repoPath = string.Empty;
            // In create mode the trimmed creation path is checked; in select mode the path box
            // text is checked exactly as entered.
            if (this.RepositoryMustBeCreated)
            {
                repoPath = this.creationPathTextBox.Text.Trim();
            }
            else
            {
                repoPath = this.pathTextBox.Text;
            }

            // The directory must already exist in both modes; a new file repository is placed
            // inside an existing folder.
            if (repoPath == string.Empty || !System.IO.Directory.Exists(repoPath))
            {
                this.errorProvider.SetError(this.folderBrowserButton, SR.InvalidRepositoryPath);
                return false;
            }

            try
            {
                // Normalises the path to an absolute form. Invalid path syntax is reported through
                // the same error provider instead of throwing.
                repoPath = System.IO.Path.GetFullPath(repoPath);
            }
            catch
            {
                this.errorProvider.SetError(this.folderBrowserButton, SR.InvalidRepositoryPath);
                return false;
            }
            // Writes the normalised path back so that later steps, the connection check and the
            // duplicate search, all use the same absolute path in either mode.
            this.pathTextBox.Text = repoPath;
            return true;
        }

        private void selectOracleDatabaseWizardPage_ShowFromNext(object sender, PageEventArgs e)
        {
            // Both CheckedChanged handlers are called directly with null sender and arguments each
            // time the page is shown.
            rdAdvanced_CheckedChanged(null, null);
            rdServiceName_CheckedChanged(null, null);
            
            
            // When selecting, the Oracle page becomes the finish page and shows the selection
            // wording for schema information; when creating, it shows the credential warning and
            // the creation wording.
            this.oracleCredentialWarningLabel.Visible = this.RepositoryMustBeCreated;
            this.selectOracleDatabaseWizardPage.IsFinishPage = !this.RepositoryMustBeCreated;
            this.oracleSchemaInfoLabel.Text = this.RepositoryMustBeCreated ? SR.SchemaInformationForCreation : SR.SchemaInformationForSelection;
        }

        /// <summary>
        /// Oracle uses the same validate-check-attach sequence as the SQL Server and file pages.
        /// </summary>
        private void selectOracleDatabaseWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {
            this.SelectRepositoryToCreateOrAdd(sender, e);
        }

        /// <summary>
        /// The timer and the background worker are created with the form, and the request
        /// identifier starts out empty.
        /// </summary>
        private System.Windows.Forms.Timer progressTimer = new System.Windows.Forms.Timer();
        private System.ComponentModel.BackgroundWorker _workerRequestLic = new System.ComponentModel.BackgroundWorker();
        private string requestIdentifier = string.Empty;
    }
}
