/*
 * Validates the repository wizard's pages, moves it between them and starts creating the
 * repository. Oracle connection fields, VG Server URLs (checked by an HTTP request or a TCP
 * connect) and the file repository folder are validated before the wizard advances. The
 * supported-authentication page fills the mode combo box on the administrator page. When Next is
 * pressed on the administrator page, the code builds the repository data and an administrator
 * credential from RepositoryType and UserType. It then runs the creation on a BackgroundWorker
 * while progressTimer ticks. All of these steps share the form's text boxes, errorProvider,
 * _RepositoryData, repositoryManager and Progress.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Reflection;
using System.Security.Principal;
using System.Net;
using System.Net.Sockets;

using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.EntLib.Configuration;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.ResourceFiles;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security;



namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    /// <summary>
    /// Form that guide the administrator to create a repository.
    /// </summary>
    /// <remarks>
    /// <para>During the creation process, the file, or the database are created,
    /// and an administrator is defined for this repository.</para>
    /// </remarks>
    public partial class AddRepositoryWizard : Form
    {
        /// <summary>
        /// Validates UI controls for unconfigured oracle repository creation.
        /// </summary>
        /// <returns><c>true</c> if all controls are validated; otherwise, <c>false</c></returns>
        private bool ValidateOracleRepoCreationUIControls()
        {
            // Basic mode needs only the TNS alias or data source. Advanced mode needs a host, a
            // numeric port, and either a service name or a SID. Checks stop at the first failure:
            // they show an error box, select the control that failed and return false.
            if (rdbtnBasic.Checked)
            {
                if (txtOracleServerTNSAlias.Text.Trim().Length == 0)
                {
                    MessageBox.Show(this, RepositoryResources.DataSourceOrTNSIsRequired, SR.ConnectionFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtOracleServerTNSAlias.Select();
                    return false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(txtOracleServerHostName.Text.Trim()))
                {
                    MessageBox.Show(this, RepositoryResources.HostIsRequired, SR.ConnectionFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtOracleServerHostName.Select();
                    return false;
                }

                // An empty port is reported before the numeric check, so each case gets its own
                // message.
                if (string.IsNullOrEmpty(txtOracleServerPortNo.Text.Trim()))
                {
                    MessageBox.Show(this, RepositoryResources.PortNoIsRequired, SR.ConnectionFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtOracleServerPortNo.Select();
                    return false;
                }
                Int32 intPort = 0;
                // The port only has to parse as an Int32, so "1521" passes. "15a1" fails, and the
                // field is also cleared so the user retypes it.
                if (!Int32.TryParse(txtOracleServerPortNo.Text.Trim(), out intPort))
                {
                    MessageBox.Show(this, RepositoryResources.InvalidPortNo, SR.ConnectionFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtOracleServerPortNo.Text = String.Empty;
                    txtOracleServerPortNo.Select();
                    return false;
                }

                // Only the option that is checked, service name or SID, must be filled; the other
                // box may stay empty.
                if (rdServiceName.Checked && String.IsNullOrEmpty(txtOracleServerServiceName.Text.Trim()))
                {
                    MessageBox.Show(this, RepositoryResources.ServiceNameisRequired, SR.ConnectionFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtOracleServerServiceName.Select();
                    return false;
                }

                if (rdSID.Checked && String.IsNullOrEmpty(txtOracleServerSID.Text.Trim()))
                {
                    MessageBox.Show(this, RepositoryResources.SIDIsRequired, SR.ConnectionFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtOracleServerSID.Select();
                    return false;
                }
            }

            // The schema is required in both Basic and Advanced mode, because it is later passed
            // to CreateRepositoryDataForOracle.
            if (txtOracleServerSchema.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, RepositoryResources.SchemaNameIsRequired, SR.ConnectionFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtOracleServerSchema.Select();
                return false;
            }

            // A user name is required only without a trusted connection. Focus goes to the
            // advanced user-name box whichever mode is active.
            if (!DBTrustedConnection && DBUserName.Length == 0)
            {
                MessageBox.Show(this, SR.DBUserNameRequired, SR.ConnectionFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtOracleUserName_Adv.Select();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hands the page change to SelectRepositoryToCreateOrAdd with the same event arguments, so
        /// that method decides whether to cancel and which page follows.
        /// </summary>
        private void wizardSelectVGServerRepo_CloseFromNext(object sender, PageEventArgs e)
        {
            this.SelectRepositoryToCreateOrAdd(sender, e);
        }

        private string GetPortNumber(string strVGServerURL)
        {
            int index = strVGServerURL.LastIndexOf(":");
            return strVGServerURL.Substring(index + 1, strVGServerURL.Length - (index + 1));
        }

        /// <summary>
        /// Returns true only if a TCP connection to the URL's host and port succeeds. Any
        /// exception, including a URL that UriBuilder cannot parse, yields false without a message.
        /// The connect is synchronous, so the UI waits until it succeeds or fails.
        /// </summary>
        private bool IsValidTcpConnection(string strURL)
        {
            using (TcpClient tcpClient = new TcpClient())
            {
                try
                {
                    UriBuilder uri = new UriBuilder(strURL);
                    int portNum = Convert.ToInt32(uri.Port);

                    tcpClient.Connect(uri.Uri.Host, portNum);
                    tcpClient.Close();
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// To Validate the URL of Visualguard Server.
        /// </summary>
        /// <param name="strURL"></param>
        /// <returns>IsValidURL(in bool form).</returns>
        internal static bool IsValidHttpURL(String strURL)
        {
            // Shows a wait cursor while a request is sent to the URL. The URL counts as valid only
            // if GetResponse returns. Any exception, including the WebException raised for an HTTP
            // error status, is shown in an UnhandledExceptionForm and gives false. Being internal
            // static, other classes can call it without a wizard instance.
            using (new WaitCursor())
            {
                try
                {
                    UriBuilder uri = new UriBuilder(strURL);
                    WebRequest request = WebRequest.Create(uri.Uri);
                    request.GetResponse();
                }
                catch (WebException ex)
                {                    
                    new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
                    return false;
                }
                catch (Exception ex)
                {                 
                    new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Validates UI controls (except password store) on VG repository add page 
        /// </summary>
        /// <returns><c>true</c> if all controls are validated; otherwise, <c>false</c></returns>
        private bool ValidateVGServerRepoCreationUIControls()
        {
            // An empty URL is refused at once, with the label's prompt text as the message.
            if (string.IsNullOrEmpty(txtVGServerURL.Text.Trim()))
            {
                MessageBox.Show(lblPleaseSelectVGServerURL.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }


            // The scheme is chosen by a case-insensitive substring test, and "http" is tested
            // first, so "https" URLs also take this branch.
            if (txtVGServerURL.Text.Trim().ToLower().Contains("http"))
            {
                // When this fails, IsValidHttpURL has already shown the exception dialog, so the
                // user sees that dialog and then this warning.
                if (!IsValidHttpURL(txtVGServerURL.Text.Trim()))
                {
                    // MessageBox to pop up 
                    MessageBox.Show(lblInvalidVGServerUrl.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else if (txtVGServerURL.Text.Trim().ToLower().Contains("tcp"))
            {
                // A failed TCP check shows only this warning, because IsValidTcpConnection reports
                // nothing itself.
                if (!IsValidTcpConnection(txtVGServerURL.Text.Trim()))
                {
                    // MessageBox to pop up 
                    MessageBox.Show(lblInvalidVGServerUrl.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            else
            {
                // MessageBox to pop up 
                MessageBox.Show(lblInvalidVGServerUrl.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // URLs that contain neither "http" nor "tcp" are refused without any network
                // attempt.
                return false;
            }


            return true;
        }

        /// <summary>
        /// Like the VG Server page, page selection is delegated to SelectRepositoryToCreateOrAdd.
        /// </summary>
        private void selectVGIdentityServerRepo_CloseFromNext(object sender, PageEventArgs e)
        {
            this.SelectRepositoryToCreateOrAdd(sender, e);
        }

        /// <summary>
        /// Page change is cancelled if the path is empty or the user declines to create a missing
        /// folder. Otherwise the path is made absolute when needed and handed on.
        /// </summary>
        private void createFileRepositoryWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {
            if (String.IsNullOrEmpty(creationPathTextBox.Text.Trim()))
            {
                MessageBox.Show(this, SR.PleaseSelectLocation, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            // A path with no backslash is resolved against the executing assembly's folder. With
            // the assembly at C:\App\Console.exe, "Repo" becomes C:\App\Repo. The text box is
            // overwritten so later steps use the full path.
            if (!creationPathTextBox.Text.Trim().Contains(@"\"))
            {
                // If the path does not contain \, it is relative to the assembly location
                string assemblyPath = Assembly.GetExecutingAssembly().Location;
                int pos = assemblyPath.LastIndexOf(@"\");
                // If the assembly location had no backslash, the text is left as typed.
                if (pos > 0)
                {
                    string assemblyDirectory = assemblyPath.Substring(0, pos);
                    assemblyDirectory = Path.Combine(assemblyDirectory, creationPathTextBox.Text.Trim());
                    creationPathTextBox.Text = assemblyDirectory;
                }
            }

            if (!Directory.Exists(creationPathTextBox.Text.Trim()))
            {
                // The user must approve creating a missing folder. Answering No keeps the wizard
                // on this page.
                DialogResult result = MessageBox.Show(SR.DoYouWantToCreateDirectoryMessage(creationPathTextBox.Text.Trim()), String.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    Directory.CreateDirectory(creationPathTextBox.Text.Trim());
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Reached only once the folder exists, so the next step can rely on it.
            SelectRepositoryToCreateOrAdd(sender, e);
        }

        /// <summary>
        /// Prefills the creation path only if it is empty. It first copies the path from the
        /// existing-repository page. Failing that, it uses the value stored for
        /// creationPathTextBox, which defineAdminWizardPage_CloseFromNext saves, and then the value
        /// stored for pathTextBox.
        /// </summary>
        private void createFileRepositoryWizardPage_ShowFromNext(object sender, PageEventArgs e)
        {
            if (creationPathTextBox.Text.Trim().Length == 0)
            {
                if (pathTextBox.Text.Trim().Length != 0)
                {
                    creationPathTextBox.Text = pathTextBox.Text;
                }
                else
                {
                    string path = VGApplicationStorageExtended.GetStringValue(creationPathTextBox);
                    if (path == null)
                    {
                        path = VGApplicationStorageExtended.GetStringValue(pathTextBox);
                    }

                    if (path != null)
                    {
                        creationPathTextBox.Text = path;
                    }
                }
            }
            creationPathTextBox.Focus();
        }

        /// <summary>
        /// Returns the error rather than throwing it, so the caller decides how to fail. Only a
        /// Windows credential whose authentication type is CloudAP and whose user name starts with
        /// AzureAD\ is refused. Every other credential, and null, gives null.
        /// </summary>
        private Exception ValidateCredential(VGICredential credential)
        {
            if (credential is VGWindowsCredential vgWindowsCredential)
            {
                if (!string.IsNullOrWhiteSpace(vgWindowsCredential.AuthenticationType) &&
                    vgWindowsCredential.AuthenticationType.Equals("CloudAP", StringComparison.OrdinalIgnoreCase) &&
                    vgWindowsCredential.Username.StartsWith(@"AzureAD\", StringComparison.OrdinalIgnoreCase))
                {
                    // TraceException records the exception and returns it, which is what the
                    // caller then throws.
                    return VGTrace.TraceException(new VGInvalidOperationException("This repository is not set up to use Entra ID under Domains. Please continue with another user type."));
                }
            }
            return null;
        }

        /// <summary>
        /// Runs when Next is pressed on the administrator page. It validates the page and saves the
        /// creation path. It then builds the repository data and credential and starts the creation
        /// on a background worker. On success e.Cancel stays false, so the wizard advances while
        /// the worker runs.
        /// </summary>
        private void defineAdminWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {
            using (new WaitCursor())
            {
                // ValidateAdministrator(true) has already shown its own message, so this only
                // keeps the page open.
                if (!ValidateAdministrator(true))
                {
                    e.Cancel = true;
                    return;
                }

                if (creationPathTextBox.Text.Trim().Length > 0)
                {
                    // Saved so createFileRepositoryWizardPage_ShowFromNext can offer this path
                    // next time.
                    VGApplicationStorageExtended.SetValue(creationPathTextBox, creationPathTextBox.Text);
                }

                // The timer ticks every 100 ms once it is started below, after the worker is set
                // up.
                progressTimer.Tick += new EventHandler(progressTimer_Tick);
                progressTimer.Interval = 100;

                // A fresh BackgroundWorker is created on each Next press, with the DoWork and
                // completion handlers attached before it runs.
                _worker = new BackgroundWorker();
                _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
                _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);

                VGRepositoryData repositoryData = null;
                VGICredential credential = null;
                string dbConnectionString = String.Empty;
                //
                // Create the repository data
                //
                try
                {
                    // Only SQL Server, Oracle and File repositories are built here. Each case
                    // names the data after repositoryNameTextBox, whose default the page set when
                    // it was shown.
                    switch (RepositoryType)
                    {
                        case RepositoryTypes.SQLServer:
                            // The final argument is true here, whereas ValidateAdministrator
                            // passes false when it builds the same kind of string.
                            dbConnectionString = ConstructSQLServerConnectionString(
                                GetSQLServerName(),
                                DBUserName,
                                DBPassword,
                                sqlServerDatabaseComboBox.Text,
                                DBTrustedConnection,
                                true);


                            repositoryData = VGRepositoryManager.CreateRepositoryDataForSQLServer(
                                this.SupportedAuthenticationModes,
                                dbConnectionString);
                            repositoryData.Name = repositoryNameTextBox.Text;
                            break;

                        case RepositoryTypes.Oracle:
                            // construct connectionstring from UI control data

                            dbConnectionString = ConstructOracleConnectionString(
                                DBUserName,
                                DBPassword,
                                DBTrustedConnection,
                                true);

                            repositoryData = VGRepositoryManager.CreateRepositoryDataForOracle(
                                this.SupportedAuthenticationModes,
                                dbConnectionString,
                                txtOracleServerSchema.Text);
                            repositoryData.Name = repositoryNameTextBox.Text;
                            break;

                        case RepositoryTypes.File:
                            repositoryData = VGRepositoryManager.CreateRepositoryDataForFile(
                                this.SupportedAuthenticationModes,
                                creationPathTextBox.Text);
                            repositoryData.Name = repositoryNameTextBox.Text;
                            break;
                    }

                    // Stored on the form before the credential is checked, so it is set even if a
                    // later step throws.
                    this._RepositoryData = repositoryData;

                    // The credential type follows the administrator user type. VisualGuard and
                    // database accounts use the typed name and new password; the Windows
                    // credential is built with no arguments.
                    switch (UserType)
                    {
                        case Users.UserType.VisualGuardUser:
                            credential = new VGNamePasswordCredential(usernameTextBox.Text, newPasswordTextBox.Text);
                            break;

                        case Users.UserType.WindowsAccount:
                            credential = new VGWindowsCredential();
                            break;

                        case Users.UserType.DatabaseAccount:
                            credential = new VGDatabaseCredential(usernameTextBox.Text, newPasswordTextBox.Text);
                            break;
                    }

                    // A refused credential is thrown so it reaches the catch below, which shows
                    // the creation error dialog and keeps the page open.
                    Exception ex = ValidateCredential(credential);
                    if (ex != null)
                    {
                        e.Cancel = true;
                        throw ex;
                    }

                    repositoryManager = new VGRepositoryManager(repositoryData);

                    // The manager's progress reporter is exposed through Progress while the
                    // creation runs.
                    Progress = repositoryManager.ProgressReporter;

                    // The worker receives the manager and credential as a two-element array, in
                    // that order.
                    object[] parameters = new object[2] { repositoryManager, credential };

                    // The timer is started just before the worker so progress is polled from the
                    // first moment of the work.
                    progressTimer.Start();
                    _worker.RunWorkerAsync(parameters);
                }
                catch (Exception generalException)
                {
                    // Any failure while building data, checking the credential or starting the
                    // worker ends here. The dialog cannot quit the application, shows the
                    // repository-creation message, and the wizard stays on the page.
                    UnhandledExceptionForm unhandExForm = new UnhandledExceptionForm(generalException, true);
                    unhandExForm.AllowsToQuit = false;
                    unhandExForm.MessageText = SR.DatabaseUnableToCreateRepository(generalException.Message);
                    unhandExForm.Text = SR.RepositoryCreationErrorCaption;
                    unhandExForm.ShowDialog(this);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Prepares the administrator page. It clears old error marks and proposes a repository
        /// name: the SQL Server database name or the Oracle schema, and empty for File. It then
        /// rebuilds the authentication-mode list from the modes checked on the previous page.
        /// </summary>
        private void defineAdminWizardPage_ShowFromNext(object sender, PageEventArgs e)
        {
            ClearErrorForAdminPage();

            string defaultRepositoryName = String.Empty;

            if (RepositoryType == RepositoryTypes.SQLServer)
            {
                defaultRepositoryName = sqlServerDatabaseComboBox.Text.Trim();
            }
            else if (RepositoryType == RepositoryTypes.Oracle)
            {
                defaultRepositoryName = txtOracleServerSchema.Text.Trim();
            }

            repositoryNameTextBox.Text = defaultRepositoryName;

            // Store selected authentication Mode.
            int strAuthMode = authenticationModeComboBox.SelectedIndex;
            authenticationModeComboBox.Items.Clear();

            // Each checked mode is appended. The VisualGuard and Windows entries both become
            // selected as they are added, so Windows wins when both are checked. The database
            // entry is selected only if nothing else was.
            if (vgAuthenticationModeCheckBox.Checked)
            {
                authenticationModeComboBox.SelectedIndex = authenticationModeComboBox.Items.Add(vgAuthenticationModeCheckBox.Text);
            }

            if (windowsAuthenticationModeCheckBox.Checked)
            {
                authenticationModeComboBox.SelectedIndex = authenticationModeComboBox.Items.Add(windowsAuthenticationModeCheckBox.Text);
            }

            if (databaseAuthenticationModeCheckBox.Checked)
            {
                int index = authenticationModeComboBox.Items.Add(databaseAuthenticationModeCheckBox.Text);
                if (authenticationModeComboBox.SelectedIndex == -1)
                {
                    authenticationModeComboBox.SelectedIndex = index;
                }
            }

            // If authentication Mode was selected already then retain that selection.
            if ((strAuthMode >= 0) && (strAuthMode <= authenticationModeComboBox.Items.Count - 1))
            {
                authenticationModeComboBox.SelectedIndex = strAuthMode;
            }

            repositoryNameTextBox.Focus();

        }

        /// <summary>
        /// Database authentication is offered only for SQL Server and Oracle, and Windows
        /// authentication not in the Small Business edition. A disabled box is also unchecked. Next
        /// is enabled only if at least one enabled box is checked.
        /// </summary>
        private void supportedAuthenticationModeWizardPage_ShowFromNext(object sender, PageEventArgs e)
        {
            bool isDatabaseAuthOuSecretsCmdLnAuthEnabled = (RepositoryType == RepositoryTypes.SQLServer
                || RepositoryType == RepositoryTypes.Oracle);

            databaseAuthenticationModeCheckBox.Enabled = isDatabaseAuthOuSecretsCmdLnAuthEnabled;
            databaseAuthenticationModeLabel.Enabled = isDatabaseAuthOuSecretsCmdLnAuthEnabled;
            if (!isDatabaseAuthOuSecretsCmdLnAuthEnabled)
            {
                databaseAuthenticationModeCheckBox.Checked = false;
            }

            windowsAuthenticationModeCheckBox.Enabled = !VGProductInformation.IsSmallBusinessEdition;
            windowsAuthenticationHelpLabel.Enabled = !VGProductInformation.IsSmallBusinessEdition;
            if (VGProductInformation.IsSmallBusinessEdition)
            {
                windowsAuthenticationModeCheckBox.Checked = false;
            }
            wizard.NextEnabled = (vgAuthenticationModeCheckBox.Checked && vgAuthenticationModeCheckBox.Enabled)
                || (windowsAuthenticationModeCheckBox.Checked && windowsAuthenticationModeCheckBox.Enabled)
                || (databaseAuthenticationModeCheckBox.Checked && databaseAuthenticationModeCheckBox.Enabled);
        }

        /// <summary>
        /// Recomputes Next from the check states alone, without looking at whether each box is
        /// enabled.
        /// </summary>
        private void supportedAuthenticationModeWizardPage_AfterShowFromNext(object sender, EventArgs e)
        {
            wizard.NextEnabled = vgAuthenticationModeCheckBox.Checked || windowsAuthenticationModeCheckBox.Checked || databaseAuthenticationModeCheckBox.Checked;
        }

        /// <summary>
        /// Cancels when no mode is checked. The target page is always set to the administrator
        /// page, which is where the wizard goes once this page may close.
        /// </summary>
        private void supportedAuthenticationModeWizardPage_CloseFromNext(object sender, PageEventArgs e)
        {
            if (!vgAuthenticationModeCheckBox.Checked && !windowsAuthenticationModeCheckBox.Checked && !databaseAuthenticationModeCheckBox.Checked)
            {
                MessageBox.Show(this, SR.AuthenticationModeIsRequired, this.Text);
                e.Cancel = true;
            }
            e.Page = defineAdminWizardPage;
        }

        #region Private Functions

        /// <summary>
        /// Adds the Database, File images to the image list.
        /// </summary>
        private void AddImagesToImageList()
        {
            Bitmap bmp;

            bmp = new Bitmap(typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.File.FileRepositoryNode),
                typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.File.FileRepositoryNode).Name + ".ico");
            fileRepositoryImageIndex = imageList.Images.Add(bmp,
                System.Drawing.Color.Transparent);

            bmp = new Bitmap(typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.Database.SQLServer.SQLServerRepositoryNode),
                typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.Database.SQLServer.SQLServerRepositoryNode).Name + ".ico");
            SQLServerRepositoryImageIndex = imageList.Images.Add(bmp,
                System.Drawing.Color.Transparent);

            bmp = new Bitmap(typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.Database.Oracle.OracleRepositoryNode),
                typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.Database.Oracle.OracleRepositoryNode).Name + ".ico");
            OracleRepositoryImageIndex = imageList.Images.Add(bmp,
                System.Drawing.Color.Transparent);

            bmp = ImageResource.VGServerRepositoryNode.ToBitmap();
            VGServerRepositoryImageIndex = imageList.Images.Add(bmp,
                System.Drawing.Color.Transparent);

            bmp = ImageResource.id_server_16;
            VGIdentityServerRepositoryImageIndex = imageList.Images.Add(bmp,
                System.Drawing.Color.Transparent);

            bmp = new Bitmap(this.GetType(), "notYetAvailable.ico");
            notAvailableRepositoryImageIndex = imageList.Images.Add(bmp,
                System.Drawing.Color.Transparent);
        }

        /// <summary>
        /// Adds the repository types to list.
        /// </summary>
        /// <param name="IsForExistingRepository">if set to <c>true</c> [is for existing repository].</param>
        private void FillRepositoryTypes(bool IsForExistingRepository)
        {

            typeListView.Items.Clear();
            typeListView.Items.Add(new ListViewItem(SR.FileRepositoryTypeName, fileRepositoryImageIndex));
            typeListView.Items.Add(new ListViewItem(SR.SQLServerRepositoryTypeName, SQLServerRepositoryImageIndex));
            typeListView.Items.Add(new ListViewItem(SR.OracleRepositoryTypeName, OracleRepositoryImageIndex));
            if (IsForExistingRepository)
            {
                typeListView.Items.Add(new ListViewItem(RepositoryResources.VGIdentityServerRepositoryTypeName, VGIdentityServerRepositoryImageIndex));
                typeListView.Items.Add(new ListViewItem(SR.VGServerRepositoryTypeName, VGServerRepositoryImageIndex));
            }
        }

        /// <summary>
        /// Validates the path where the repository is created.
        /// </summary>
        /// <returns>Valid Status</returns>
        private RepositoryPathValidationStatus ValidateRepositoryPathForCreation()
        {
            this.Invalidate();
            string path = creationPathTextBox.Text.Trim();
            if (path == String.Empty)
            {
                errorProvider.SetError(creationPathButton, SR.InvalidDirectoryPath(path));
                return RepositoryPathValidationStatus.NotValid;
            }

            creationPathTextBox.Text = path;

            try
            {
                // GetFullPath resolves a relative path against the process's current directory and
                // throws on malformed input. The resolved path is written back to the text box.
                path = Path.GetFullPath(path);
            }
            catch
            {
                errorProvider.SetError(creationPathButton, SR.InvalidDirectoryPath(path));
                return (RepositoryPathValidationStatus.NotValid);
            }

            creationPathTextBox.Text = path;

            if (!Directory.Exists(path))
            {
                string parentPath = "";
                try
                {
                    parentPath = Path.GetDirectoryName(path);
                }
                catch
                {
                    errorProvider.SetError(creationPathButton, SR.InvalidDirectoryPath(path));
                    return (RepositoryPathValidationStatus.NotValid);
                }

                // Only the last folder level may be missing. With C:\Data\VG\Repo, C:\Data\VG must
                // already exist.
                if (!Directory.Exists(parentPath))
                {
                    errorProvider.SetError(creationPathButton, SR.InvalidDirectoryPath(path));
                    return RepositoryPathValidationStatus.NotValid;
                }

                DialogResult result = MessageBox.Show(this, SR.DoYouWantToCreateDirectoryMessage(path),
                    SR.RepositoryCreationErrorCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        this.Invalidate();
                        Directory.CreateDirectory(path);
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        VGTrace.TraceException(ex);
                        errorProvider.SetError(creationPathButton, SR.DirectoryCreationNotAuthorized(path));
                        return (RepositoryPathValidationStatus.NotValid);
                    }
                    catch (IOException ioEx)
                    {
                        VGTrace.TraceException(ioEx);
                        errorProvider.SetError(creationPathButton, SR.UnableToCreateDirectory(path));
                        return (RepositoryPathValidationStatus.NotValid);
                    }
                    catch (Exception ex)
                    {
                        VGTrace.TraceException(ex);
                        errorProvider.SetError(creationPathButton, SR.InvalidDirectoryPathForCreation(path));
                        return RepositoryPathValidationStatus.NotValid;
                    }
                }
                else
                {
                    errorProvider.SetError(creationPathButton, SR.DirectoryDoesNotExist(path));
                    // Declining is reported as Cancel rather than NotValid, so callers can tell a
                    // user choice from a bad path.
                    return RepositoryPathValidationStatus.Cancel;
                }
            }
            errorProvider.SetError(creationPathButton, String.Empty);
            return RepositoryPathValidationStatus.Valid;
        }

        /// <summary>
        /// Validates the administrator.
        /// </summary>
        /// <param name="showError">if set to <c>true</c> [show error].</param>
        /// <returns>Valid Status</returns>
        private bool ValidateAdministrator(bool showError)
        {
            bool isValid = true;
            string errorMessage = null;
            ClearErrorForAdminPage();

            if (UserType == Users.UserType.VisualGuardUser)
            {
                // For a VisualGuard user the order is confirmation mismatch, empty password, then
                // user name. An empty password with an empty confirmation passes the match check
                // but fails the empty check.
                if (newPasswordTextBox.Text != confirmationTextBox.Text)
                {
                    errorMessage = SR.PasswordConfirmationDoesNotMatch;
                    errorProvider.SetError(confirmationTextBox, errorMessage);
                    confirmationTextBox.Focus();
                    isValid = false;
                }

                if (newPasswordTextBox.Text.Trim().Length == 0)
                {
                    errorMessage = SR.PasswordCannotBeEmpty;
                    errorProvider.SetError(newPasswordTextBox, errorMessage);
                    newPasswordTextBox.Focus();
                    isValid = false;
                }

                if (usernameTextBox.Text.Trim().Length == 0)
                {
                    errorMessage = SR.AdministratorNameCannotBeEmpty;
                    errorProvider.SetError(usernameTextBox, errorMessage);
                    usernameTextBox.Focus();
                    isValid = false;
                }
                else
                {
                    try
                    {
                        // The name rules are checked by CheckNameValidity, which throws
                        // ArgumentException. The label text, without its trailing colon and
                        // spaces, is passed as the field name.
                        Node.CheckNameValidity(usernameTextBox.Text.Trim(), Node.DefaultMaxLengthForName, VGMembershipUser.DefaultInvalidCharsForName, true, userNameLabel.Text.TrimEnd(new char[] { ':', ' ' }));
                    }
                    catch (ArgumentException argEx)
                    {
                        errorMessage = argEx.Message;
                        errorProvider.SetError(usernameTextBox, argEx.Message);
                        usernameTextBox.Focus();
                        isValid = false;
                    }                    
                }
            }
            else if (UserType == Users.UserType.DatabaseAccount)
            {
                if (usernameTextBox.Text.Trim().Length == 0)
                {
                    errorMessage = SR.AdministratorNameCannotBeEmpty;
                    errorProvider.SetError(usernameTextBox, errorMessage);
                    usernameTextBox.Focus();
                    isValid = false;
                }
                else
                {
                    // For a database account the connection string is built and the result
                    // discarded. Any exception from building it is not caught here and leaves this
                    // method.
                    switch (RepositoryType)
                    {
                        case RepositoryTypes.SQLServer:
                            ConstructSQLServerConnectionString(
                                GetSQLServerName(),
                                DefaultAdministorName,
                                DefaultAdministorPassword,
                                sqlServerDatabaseComboBox.Text.Trim(),
                                false);
                            break;

                        case RepositoryTypes.Oracle:
                            ConstructOracleConnectionString(
                                DBUserName,
                                DBPassword,
                                DBTrustedConnection,
                                false);
                            break;

                        default:
                            // Reached when a database account is combined with a File repository.
                            throw new NotSupportedException("the repository type is not supported for checking a database account");
                    }
                }
            }
            // The repository name is checked for every user type. A Windows account has no other
            // check.
            if (repositoryNameTextBox.Text.Trim().Length == 0)
            {
                errorMessage = SR.RepositoryNameCannotBeEmpty;
                errorProvider.SetError(repositoryNameTextBox, errorMessage);
                repositoryNameTextBox.Focus();
                isValid = false;
            }
            else
            {
                try
                {
                    Node.CheckNameValidity(repositoryNameTextBox.Text.Trim(), Node.DefaultMaxLengthForName, VGMembershipUser.DefaultInvalidCharsForName, true, repositoryNameLabel.Text.TrimEnd(new char[] { ':', ' ' }));
                }
                catch (ArgumentException argEx)
                {
                    errorMessage = argEx.Message;
                    errorProvider.SetError(repositoryNameTextBox, argEx.Message);
                    repositoryNameTextBox.Focus();
                    isValid = false;
                }
            }
            if (showError && !isValid)
            {
                if (String.IsNullOrEmpty(errorMessage))
                {
                    MessageBox.Show(this, SR.ValidationFailedMessage, this.Text);
                }
                else
                {
                    MessageBox.Show(this, errorMessage, this.Text);
                }
            }
            return isValid;
        }

        /// <summary>
        /// Clears the error.
        /// </summary>
        private void ClearErrorForAdminPage()
        {
            errorProvider.SetError(confirmationTextBox, String.Empty);
            errorProvider.SetError(newPasswordTextBox, String.Empty);
            errorProvider.SetError(usernameTextBox, String.Empty);
            errorProvider.SetError(repositoryNameTextBox, String.Empty);
        }
        #endregion

    }
}
