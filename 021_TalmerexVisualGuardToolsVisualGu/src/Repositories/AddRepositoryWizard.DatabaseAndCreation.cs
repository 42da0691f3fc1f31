/*
 * Holds the database and creation steps of a Windows Forms wizard that registers or creates a
 * repository stored in SQL Server, Oracle or a folder. It builds connection strings from the
 * wizard's fields, lists SQL Server databases, detects a repository already in the tree, and
 * adjusts the admin page for each user type. Creation runs on a background worker that calls the
 * repository manager. Its CanCreateStorage callback asks the user on the UI thread, and the
 * completion handler routes the wizard by the returned state or exception while a timer copies the
 * shared Progress object into progress bars. In the express edition a license request page
 * validates contact details, saves them to application storage, and drives a second worker and
 * timer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Security.Repository.RepositoryData.Information;
using Talmerex.VisualGuard.Security.Action.Design;
using Talmerex.VisualGuard.Security.SQLServer.Repository.Configuration;
using System.Data.SqlClient;
using Talmerex.VisualGuard.Security.Database;
using Talmerex.VisualGuard.Security.SQLServer;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.SQLServer.Repository;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Security.Database.Configuration;
using Talmerex.VisualGuard.Security.Oracle;
using Talmerex.VisualGuard.Security.Oracle.Repository.Configuration;
using Oracle.ManagedDataAccess.Client;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.License;
using Talmerex.VisualGuard.Security.Oracle.Repository;
using Talmerex.VisualGuard.Security.VGIdentityServerClient;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.PACS.Runtime;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.RequestLicense;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
	public partial class AddRepositoryWizard : System.Windows.Forms.Form
	{
		#region Load AddRepository

		/// <summary>
		/// Returns the name of the first node under rootNode whose stored connection points at the
		/// server and database typed in the wizard, or null if none does. SQL Server nodes must
		/// match both DataSource and InitialCatalog, ignoring case. Oracle nodes are compared only
		/// by DataSource against the TNS alias box. Any exception, such as a connection string the
		/// builders cannot parse, ends the search and yields null.
		/// </summary>
		private string GetRepositoryNameIfAlreadyExist()
		{
			try
			{
				VGDatabaseRepositoryData rep;
				foreach (RepositoryNode theNode in rootNode.Nodes)
				{
					if (theNode.RepositoryConfigurationData is VGSQLServerRepositoryData)
					{
						rep = (VGDatabaseRepositoryData)theNode.RepositoryConfigurationData;
						SqlConnectionStringBuilder sqlConStrBuilder = new SqlConnectionStringBuilder(rep.ConnectionString);
						if (string.Compare(sqlConStrBuilder.DataSource, sqlServerNameTextBox.Text.Trim(), StringComparison.OrdinalIgnoreCase) == 0
							&& string.Compare(sqlConStrBuilder.InitialCatalog, sqlServerDatabaseComboBox.Text.Trim(), StringComparison.OrdinalIgnoreCase) == 0)
						{
							return theNode.Name;
						}
					}
					else if (theNode.RepositoryConfigurationData is VGOracleRepositoryData)
					{
						rep = (VGDatabaseRepositoryData)theNode.RepositoryConfigurationData;
						OracleConnectionStringBuilder oracleConnStrBuilder = new OracleConnectionStringBuilder(rep.ConnectionString);
						if (string.Compare(oracleConnStrBuilder.DataSource, this.txtOracleServerTNSAlias.Text.Trim(), StringComparison.OrdinalIgnoreCase) == 0)
						{
							return theNode.Name;
						}
					}
				}
			}
			catch
			{
			}

			return null;
		}

		/// <summary>
		/// Checks the SQL Server fields in a fixed order (server, then database, then user name
		/// when trusted connection is off). It stops at the first gap, shows its message, and
		/// returns false.
		/// </summary>
		private bool ValidateSQLRepoCreationUIControls()
		{
			if (this.sqlServerNameTextBox.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, SR.ServerRequired, SR.ConnectionFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (this.sqlServerDatabaseComboBox.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, SR.DatabaseNameRequired, SR.ConnectionFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (this.DBTrustedConnection == false && this.DBUserName.Length == 0)
			{
				MessageBox.Show(this, SR.DBUserNameRequired, SR.ConnectionFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Shorthand for the overload below with encrypt set to false, giving plain credentials.
		/// </summary>
		private static string ConstructSQLServerConnectionString(string server,string user,string password,string database,bool trusted)
		{
			return ConstructSQLServerConnectionString(server, user, password, database, trusted, false);
		}

		private static string ConstructSQLServerConnectionString(string server,string user,string password,string database,bool trusted,bool encrypt)
		{
			server = server.Trim();
			
			if (database == null)
			{
				database = string.Empty;
			}
			else
			{
				database = database.Trim();
			}

			user = user.Trim();
			password = password.Trim();

			if (server == "localhost")
			{
				server = "127.0.0.1";
			}

			string strConnection = "server=" + server;

			if (database.Length > 0)
			{
				strConnection += ";Initial Catalog=" + database;
			}

			if (trusted == true)
			{
				return strConnection + ";Trusted_Connection=true;";
			}
			else
			{
				// With no user name the string ends after server and catalog, so no UID or PWD is
				// sent.
				if (user == null || user.Length == 0)
				{
					return strConnection + ";";
				}
				else if (encrypt == true)
				{
					// When encrypt is set, UID and PWD hold VGDatabaseHelper.EncryptValue output
					// in place of the plain text.
					return strConnection + ";UID=" + VGDatabaseHelper.EncryptValue(user) + ";PWD=" + VGDatabaseHelper.EncryptValue(password) + ";";
				}
				else
				{
					return strConnection + ";UID=" + user + ";PWD=" + password + ";";
				}

			}
		}

		/// <summary>
		/// Maps only the literal "(local)" to 127.0.0.1. The connection string builder separately
		/// maps "localhost", so each alias is covered.
		/// </summary>
		private string GetSQLServerName()
		{
			string serverName = this.sqlServerNameTextBox.Text.Trim();
			if (serverName == "(local)")
			{
				serverName = "127.0.0.1";
			}
			return serverName;
		}

		/// <summary>
		/// Fills the database combo from master.dbo.sysdatabases, sorted by name. It runs only
		/// while buildSqlServerDatabaseDropDown is set. The login-change handlers set that flag,
		/// and it is cleared only after a successful fill, so a failed attempt is retried on the
		/// next call.
		/// </summary>
		private void BuildSqlServerDatabaseList()
		{
			using (new WaitCursor())
			{
				if (buildSqlServerDatabaseDropDown)
				{
					SqlDataReader objReader = null;
					SqlConnection connection = null;
					SqlCommand objCommand = null;

					// The combo is emptied before connecting, so on any failure it stays empty and
					// no stale names from another server remain.
					this.sqlServerDatabaseComboBox.Items.Clear();

					// A null database leaves out Initial Catalog, so the connection uses the
					// login's default database, from which master's catalog can be queried.
					string connectionString = ConstructSQLServerConnectionString(GetSQLServerName(), this.DBUserName, this.DBPassword, null, this.DBTrustedConnection);

					try
					{
						using (connection = new SqlConnection(connectionString))
						{
							objCommand = new SqlCommand("SELECT name FROM master.dbo.sysdatabases ORDER BY name", connection);

							try
							{
								connection.Open();
							}
							catch (Exception excep)
							{
								VGTrace.WriteError("Exception in connection Open");
								VGTrace.TraceException(excep);
								connection.Close();
								connection.Dispose();
								MessageBox.Show(SR.ExceptionListDBNameFailed(excep.Message), SR.ConnectionFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

								return;
							}

                            // Names are collected into a list first, so a read error partway
                            // through adds nothing to the combo.
                            List<string> dblist = new List<string>();

							using (objReader = objCommand.ExecuteReader())
							{
								try
								{
									while (objReader.Read())
									{
                                        dblist.Add(objReader.GetString(0));
									}

									objReader.Close();
								}
								catch (Exception e)
								{
									VGTrace.WriteError("Exception in reading the list of database.");
									VGTrace.TraceException(e);
									this.Invalidate();
									MessageBox.Show(SR.ExceptionListDBNameFailed(e.Message), SR.ConnectionFailedCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

									return;
								}
							}
							
							this.sqlServerDatabaseComboBox.Items.Clear();

                            foreach (string databaseName in dblist)
                            {
                                this.sqlServerDatabaseComboBox.Items.Add(databaseName);
                            }

							this.Invalidate();
							// Marks the list as current so reopening the combo does not query
							// again until login details change.
							this.buildSqlServerDatabaseDropDown = false;
						}
					}
					catch (Exception exception)
					{
						MessageBox.Show(exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Handles the repository manager's CanCreateStorage request, raised during Create on the
		/// worker thread. Both the combo read and the message box go through Invoke when called off
		/// the UI thread, because WinForms controls must be used on their own thread. Only a Yes
		/// answer sets CanCreateStorage to true. Any other result refuses creation of the database.
		/// </summary>
		private void objRepositoryManager_CanCreateStorage(StorageCreationArgs arg)
		{
			string strmessage = string.Empty;
			if (this.sqlServerDatabaseComboBox.InvokeRequired == true)
			{
				this.Invoke(new MethodInvoker(() =>
				{
					strmessage = this.sqlServerDatabaseComboBox.Text.Trim();
				}));
			}
			else
			{
				strmessage = this.sqlServerDatabaseComboBox.Text.Trim();
			}
			DialogResult result = DialogResult.None;

			if (this.InvokeRequired == true)
			{
				this.Invoke(new MethodInvoker(() => 
				{
					result = MessageBox.Show(this, SR.SqlServerConfirmDatabaseCreation(strmessage), SR.RepositoryCreationErrorCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				}));
			}
			else
			{
				result = MessageBox.Show(this, SR.SqlServerConfirmDatabaseCreation(strmessage), SR.RepositoryCreationErrorCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}

			if (result == DialogResult.Yes)
			{
				arg.CanCreateStorage = true;
			}
			else
			{
				arg.CanCreateStorage = false;
			}
		}

		/// <summary>
		/// Any change to server or login text marks the database list stale, so
		/// BuildSqlServerDatabaseList queries again.
		/// </summary>
		private void OnSQLServerLoginInfoTextChanged(object sender, EventArgs e)
		{
			this.buildSqlServerDatabaseDropDown = true;
		}
        
		/// <summary>
		/// Switching authentication also makes the list stale. User name and password are editable
		/// only when SQL Server authentication is chosen.
		/// </summary>
		private void OnSQLServerAuthenticationChanged(object sender, EventArgs e)
		{
			this.buildSqlServerDatabaseDropDown = true;
			this.sqlServerUsernameTextBox.Enabled = this.sqlServerAuthenticationRadioButton.Checked;
			this.sqlServerUsernameTextBox.ReadOnly = !this.sqlServerAuthenticationRadioButton.Checked;
			this.sqlServerPasswordTextBox.Enabled = this.sqlServerAuthenticationRadioButton.Checked;
			this.sqlServerPasswordTextBox.ReadOnly = !this.sqlServerAuthenticationRadioButton.Checked;
		}

		private void OnOracleAuthenticationChanged(object sender, EventArgs e)
		{
			this.txtOracleUserName_Adv.Enabled = this.oracleAuthenticationRadioButton.Checked;
			this.txtOracleUserName_Adv.ReadOnly = !this.oracleAuthenticationRadioButton.Checked;
			this.txtOraclePassword_Adv.Enabled = this.oracleAuthenticationRadioButton.Checked;
			this.txtOraclePassword_Adv.ReadOnly = !this.oracleAuthenticationRadioButton.Checked;
		}


		/// <summary>
		/// Builds the Oracle connection string. Advanced mode writes a full TCP descriptor from
		/// host and port, with either SID or SERVICE_NAME chosen by rdSID. Otherwise it uses the
		/// TNS alias as Data Source, with "localhost" in any case mapped to 127.0.0.1.
		/// </summary>
		private string ConstructOracleConnectionString(string user, string password, bool trusted, bool encrypt)
		{
			string strConnection = string.Empty;

			string sid = string.Format("(SID = {0})", this.txtOracleServerSID.Text.Trim());
			string serviceName = string.Format("(SERVICE_NAME = {0})", this.txtOracleServerServiceName.Text.Trim());
			string connectionData = this.rdSID.Checked ? sid : serviceName;

			if (this.rdbtnAdvanced.Checked )
			{				
				strConnection = string.Format(@"Data Source =
                (DESCRIPTION =
                  (ADDRESS_LIST =
                    (ADDRESS = (PROTOCOL = TCP)(HOST = {0})(PORT = {1}))
                  )
                  (CONNECT_DATA =
                    {2}
                  )
                )", this.txtOracleServerHostName.Text.Trim(), this.txtOracleServerPortNo.Text.Trim(), connectionData);
			}
			else
			{
				string tnsAlias = this.txtOracleServerTNSAlias.Text.Trim();

				if (tnsAlias.ToLower() == "localhost")
				{
					tnsAlias = "127.0.0.1";
				}
				strConnection = string.Format("Data Source= {0}", tnsAlias);
			}

			user = user.Trim();
			password = password.Trim();

			// A blank user is checked before trusted. Either case gives "User ID=/", which Oracle
			// treats as operating-system authentication, so the password is left out.
			if (user == null || user.Length == 0)
			{
				return string.Format("{0};User ID=/;", strConnection);
			}
			else if (trusted == true)
			{
				return string.Format("{0} ;User ID=/;", strConnection);
			}
			else if (encrypt == true)
			{
				// With encrypt set, the user and password are passed through
				// VGDatabaseHelper.EncryptValue. For example, alias "ORCL", user "sys", password
				// "pw" unencrypted gives "Data Source= ORCL; User ID=sys ; Password=pw;".
				return string.Format("{0}; User ID={1} ; Password={2};", strConnection, VGDatabaseHelper.EncryptValue(user), VGDatabaseHelper.EncryptValue(password));
			}
			else
			{
				return string.Format("{0}; User ID={1} ; Password={2};", strConnection, user, password);
			}
		}

		/// <summary>
		/// Browses for an existing repository folder, so creating new folders is turned off. An
		/// empty or missing path starts the dialog in the user's Personal folder. A valid path is
		/// written back trimmed.
		/// </summary>
		private void folderBrowserButton_Click(object sender, System.EventArgs e)
		{
			string path = this.pathTextBox.Text.Trim();

			if (path.Length == 0 || Directory.Exists(path) == false)
			{
				path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			}
			else
			{
				this.pathTextBox.Text = path;
			}

			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.Description = SR.RepositoryBrowserDescription;
			folderBrowserDialog.SelectedPath = path;
			folderBrowserDialog.ShowNewFolderButton = false;
			
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				this.pathTextBox.Text = folderBrowserDialog.SelectedPath;
			}
		}

		/// <summary>
		/// Browses for the folder in which to create a repository, so new folders are allowed. It
		/// starts from pathTextBox, or from the Personal folder (empty if that lookup throws). The
		/// choice goes into creationPathTextBox.
		/// </summary>
		private void creationPathButton_Click(object sender, System.EventArgs e)
		{
			string path = this.pathTextBox.Text.Trim();
			if (path.Length == 0 || Directory.Exists(path) == false)
			{
				try
				{
					path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				}
				catch
				{
					path = string.Empty;
				}
			}

			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.Description = SR.RepositoryBrowserDescription;
			folderBrowserDialog.SelectedPath = path;
			folderBrowserDialog.ShowNewFolderButton = true;
		
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				this.creationPathTextBox.Text = folderBrowserDialog.SelectedPath;
			}

			// Validation runs even when the dialog is cancelled, so the current creation path is
			// rechecked every time.
			this.ValidateRepositoryPathForCreation();
		}

		private void textBox_Enter(object sender, System.EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}

		#endregion

		/// <summary>
		/// Reconfigures the admin page for the selected user type. currentSelectedUserType still
		/// holds the previous type here, so a name typed for a VisualGuardUser is saved before the
		/// fields change and restored when that type is chosen again.
		/// </summary>
		private void authenticationModeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.currentSelectedUserType == UserType.VisualGuardUser)
			{
				currentUserName = this.usernameTextBox.Text;
			}
			ClearErrorForAdminPage();

			switch (this.UserType)
			{
				// An internal user gets an editable name (defaulting to
				// SR.DefaultAdministratorName when blank), a password with a confirmation field,
				// and the warning.
				case UserType.VisualGuardUser:
				{
					this.usernameTextBox.Text = currentUserName;
					if (this.usernameTextBox.Text.Trim().Length == 0)
					{
						this.usernameTextBox.Text = SR.DefaultAdministratorName;
					}

					this.usernameTextBox.ReadOnly = false;
					this.usernameTextBox.Enabled = true;
					this.newPasswordTextBox.Enabled = true;
					this.confirmationTextBox.Enabled = true;
					this.confirmationTextBox.Visible = true;
					this.confirmationLabel.Visible = true;
					this.warningLabel.Visible = true;
					this.warningPictureBox.Visible = true;
					break;
				}
				// A Windows account uses the current Windows identity name, read-only. The
				// password and confirmation fields are disabled because no password is set here.
				case UserType.WindowsAccount:
				{
					this.usernameTextBox.Text = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
					this.usernameTextBox.ReadOnly = true;
					this.usernameTextBox.Enabled = false;

					this.newPasswordTextBox.Enabled = false;
					this.confirmationTextBox.Enabled = false;
					this.confirmationTextBox.Visible = false;
					this.confirmationLabel.Visible = false;
					this.warningLabel.Visible = false;
					this.warningPictureBox.Visible = false;

					break;
				}
				// Any other type (database accounts) starts from the database login name. The
				// password is enabled but has no confirmation field.
				default:
				{
					this.usernameTextBox.Text = this.DBUserName;
					this.usernameTextBox.ReadOnly = false;
					this.usernameTextBox.Enabled = true;

					this.newPasswordTextBox.Enabled = true;
					this.confirmationTextBox.Enabled = false;
					this.confirmationTextBox.Visible = false;
					this.confirmationLabel.Visible = false;
					this.warningLabel.Visible = false;
					this.warningPictureBox.Visible = false;
					break;
				}
			}

			// Updated last so the next change can tell which type is being left.
			this.currentSelectedUserType = this.UserType;
		}

		/// <summary>
		/// Next is enabled only while at least one of the three authentication modes is checked.
		/// </summary>
		private void vgAuthenticationModeCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this.wizard.NextEnabled = vgAuthenticationModeCheckBox.Checked || windowsAuthenticationModeCheckBox.Checked || databaseAuthenticationModeCheckBox.Checked;
		}

		private void sqlServerDatabaseComboBox_DropDown(object sender, EventArgs e)
		{
		}

		private void sqlServerDatabaseComboBox_KeyDown(object sender, KeyEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void oracleSchemaTextBox_Leave(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// In the express edition, when this is the first repository and the wizard opened in
		/// auto-suggest mode, the create-or-select page is skipped. The create option is forced and
		/// the wizard jumps to type selection. In every other case the create-or-select page
		/// follows.
		/// </summary>
		private void firstWizardPage_CloseFromNext(object sender, Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventArgs e)
		{
			if (CommonUIHelperFunctions.IsVGExpressEdition && IsFirstRepository
				&& this.isWizardOpenAutoSuggest == true)
			{
				this.createRepositoryRadioButton.Checked = true;
				e.Page = selectTypeWizardPage;
            }
            else
            {
                e.Page = createOrSelectWizardPage;
			}

		}

		#region Request Lic for first launch Express

		/// <summary>
		/// Created on first access and reused, so the country list and later license calls share
		/// one runtime object.
		/// </summary>
		private PACSRuntime PacsRuntime
		{
			get
			{
				if (_pacsRuntime == null)
				{
					_pacsRuntime = new PACSRuntime();
				}
				return _pacsRuntime;
			}
		}

		private void RepoCreationStatus_AfterShowFromNext(object sender, EventArgs e)
		{
			//to disable all the buttons if the repository creation faces error or success
			wizard.NextEnabled = false;
			wizard.BackEnabled = false;
			wizard.CancelEnabled = false;
		}
		private void repoCreationStatusWizardPage_ShowFromNext(object sender, Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventArgs e)
		{

		}

		private void repoCreationStatusWizardPage_CloseFromNext(object sender, Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventArgs e)
		{
		}

		/// <summary>
		/// Worker body. e.Argument must be an object array holding the repository manager at index
		/// 0 and the credential at index 1. e.Result is set either to an Exception (from the
		/// manager's Exception property or a throw) or to the RepositoryState, and
		/// _worker_RunWorkerCompleted relies on exactly these two shapes.
		/// </summary>
		private void _worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			object[] args = (object[])e.Argument;

			VGRepositoryManager repositoryManager = (VGRepositoryManager)args[0];
			VGICredential credential = (VGICredential)args[1];

			try
			{
				// Subscribing before Create lets the manager ask, during creation, whether a
				// missing database may be created.
				repositoryManager.CanCreateStorage += new Talmerex.VisualGuard.Security.Repository.RepositoryData.Information.CreateStorageDelegate(objRepositoryManager_CanCreateStorage);

				RepositoryState state = repositoryManager.Create(credential);
				Exception exception = repositoryManager.Exception;

				// pass the exception back from this thread
				if (exception != null)
				{
					e.Result = exception;
					return;
				}

				// exchange the state from the thread
				e.Result = state;
			}
			catch (Exception exception)
			{
				e.Result = exception;
			}
		}

		/// <summary>
		/// Runs on the UI thread after creation. Exceptions are rethrown inside the try so the
		/// catch blocks can report them. VGInvalidOperationException gets a plain message box, and
		/// anything else gets UnhandledExceptionForm. Both first send the wizard back to the admin
		/// page with Cancel re-enabled. progressTimer is stopped in finally on every path.
		/// </summary>
		private void _worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Errors in thread
			try
			{
				if (e.Result is VGInvalidOperationException)
				{
					this.wizard.BackTo(this.defineAdminWizardPage);
					this.defineAdminWizardPage.PriorPage = this.supportedAuthenticationModeWizardPage;
					this.wizard.CancelEnabled = true;

					throw (VGInvalidOperationException)e.Result;
				}

				if (e.Result is Exception)
				{
					this.wizard.BackTo(this.defineAdminWizardPage);
					this.defineAdminWizardPage.PriorPage = this.supportedAuthenticationModeWizardPage;
					this.wizard.CancelEnabled = true;

					throw (Exception)e.Result;
				}

				RepositoryState state = (RepositoryState)e.Result;

				// Migrated and NotFound show the same error and leave the wizard on the status
				// page with only Cancel available, since the status page turned off the other
				// buttons.
				if (state == RepositoryState.Migrated)
				{
					MessageBox.Show(SR.RepositoryNotMigratedSuccessfully, SR.AddRepositoryMenuText, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.wizard.CancelEnabled = true;
					return;
				}
				else if (state == RepositoryState.NotFound)
				{
					MessageBox.Show(SR.RepositoryNotMigratedSuccessfully, SR.AddRepositoryMenuText, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.wizard.CancelEnabled = true;
					return;
				}
				else if (state == RepositoryState.SecondaryAdministratorMissing)
				{
					this.wizard.BackTo(this.defineAdminWizardPage);
					this.defineAdminWizardPage.PriorPage = this.supportedAuthenticationModeWizardPage;
					this.wizard.CancelEnabled = true;
					return;
				}
				else if (state != RepositoryState.Valid)
				{
					this.DialogResult = DialogResult.None;
					this.wizard.CancelEnabled = true;
					return;
				}

				// here repo create successfully

				IsRepositoryCreated = true;
				// On success the bars are forced to their totals, because the timer may not have
				// ticked after the last step.
				this.primaryProgressbar.Value = this.Progress.Primary.TotalStep;
				this.secondaryProgressBar.Value = this.Progress.Secondary.TotalStep;
				this.lblPrimary.Text = "Repository is created...";
				this.lblSecondary.Text = string.Empty;
				this.wizard.NextEnabled = true;

				Talmerex.VisualGuard.Security.Action.Design.Wizard.WizardPage nextPage = null;
                
                // The full edition goes straight to the ready page. The express edition continues
                // to the license request page.
                if (CommonUIHelperFunctions.IsVGExpressEdition == false)
                {
                    nextPage = this.RepositorReadyWizard;
                }
                else
                {
                    nextPage = this.requestLicForExpressWizard;
                }

				this.wizard.NextTo(nextPage);
				this.wizard.BackEnabled = false;
			}
			catch (VGInvalidOperationException exp)
			{
				this.progressTimer.Stop();
				MessageBox.Show(this, exp.Message, SR.RepositoryCreationErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = DialogResult.None;
			}
			catch (Exception exp)
			{
				this.progressTimer.Stop();
				UnhandledExceptionForm unhandledExceptionForm = new UnhandledExceptionForm(exp, true);
				unhandledExceptionForm.AllowsToQuit = false;
				unhandledExceptionForm.MessageText = SR.DatabaseUnableToCreateRepository(exp.Message);
				unhandledExceptionForm.Text = SR.RepositoryCreationErrorCaption;
				unhandledExceptionForm.ShowDialog();

				this.DialogResult = DialogResult.None;
			}
			finally
			{
				this.progressTimer.Stop();
			}

		}

		/// <summary>
		/// Copies the shared Progress into the creation bars. Each value is capped at its total,
		/// because a ProgressBar throws when Value exceeds Maximum. For example, CurrentStep 12
		/// with TotalStep 10 shows 10. Any exception is swallowed so a bad tick cannot interrupt
		/// creation.
		/// </summary>
		private void progressTimer_Tick(object sender, System.EventArgs e)
		{
			try
			{
				this.primaryProgressbar.Maximum = this.Progress.Primary.TotalStep;
				this.primaryProgressbar.Value = (this.Progress.Primary.CurrentStep > this.Progress.Primary.TotalStep) ? this.Progress.Primary.TotalStep : this.Progress.Primary.CurrentStep;
				this.lblPrimary.Text = this.Progress.Primary.Title;

				this.secondaryProgressBar.Maximum = this.Progress.Secondary.TotalStep;
				this.secondaryProgressBar.Value = (this.Progress.Secondary.CurrentStep > this.Progress.Secondary.TotalStep) ? this.Progress.Secondary.TotalStep : this.Progress.Secondary.CurrentStep;
				this.lblSecondary.Text = this.Progress.Secondary.Title;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Validates the license request fields in order: email present, email format, first name,
		/// last name, company, phone, country. The first failure shows a message, focuses the
		/// field, cancels the page change and keeps the form open. State is optional. On success
		/// the values are saved and the generation progress page follows.
		/// </summary>
		private void requestLicForExpressWizard_CloseFromNext(object sender, Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventArgs e)
		{
			if (emailTextBox.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, SR.FieldIsRequired(SR.EmailFieldName));
				emailTextBox.Focus();
				e.Cancel = true;

				DialogResult = DialogResult.None;
				return;
			}

			//Email validation with regEx
			string strRegex = @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";
			if (System.Text.RegularExpressions.Regex.IsMatch(emailTextBox.Text, strRegex) == false)
			{
				MessageBox.Show(this, SR.ExceptionInvalidEmail);
				emailTextBox.Focus();
				e.Cancel = true;

				DialogResult = DialogResult.None;
				return;
			}

			if (nameTextBox.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, SR.FieldIsRequired(SR.NameFieldName));
				nameTextBox.Focus();
				e.Cancel = true;

				DialogResult = DialogResult.None;
				return;
			}

			if (this.txtLastName.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, SR.FieldIsRequired(SR.LastNamePropertyName));
				txtLastName.Focus();
				e.Cancel = true;

				DialogResult = DialogResult.None;
				return;
			}

			if (companyTextBox.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, SR.FieldIsRequired(SR.CompanyFieldName));
				companyTextBox.Focus();
				e.Cancel = true;

				DialogResult = DialogResult.None;
				return;
			}

			if (phoneNumberTextBox.Text.Trim().Length == 0)
			{
				MessageBox.Show(this, SR.FieldIsRequired(SR.PhoneFieldName));
				phoneNumberTextBox.Focus();
				e.Cancel = true;

				DialogResult = DialogResult.None;
				return;
			}
			if (countryComboBox.SelectedIndex < 0)
			{
				MessageBox.Show(this, SR.FieldIsRequired(SR.CountryFieldName));
				countryComboBox.Focus();
				e.Cancel = true;

				DialogResult = DialogResult.None;
				return;
			}

			Set_RequestLicValuesToApplicationStorage();

			e.Page = this.GenerateLicenseProgressWizard;
		}

		/// <summary>
		/// Back is disabled because the repository already exists. Sorted is turned off before the
		/// country list is bound, so the countries keep the runtime's order, with Name shown and Id
		/// as the value. Saved entries are then restored.
		/// </summary>
		private void requestLicForExpressWizard_ShowFromNext(object sender, Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventArgs e)
		{
			//disable the back button
			wizard.BackButton.Enabled = false;

			//set the countries
			this.countryComboBox.Sorted = false;
			var countryList = PacsRuntime.GetCountryList();
			this.countryComboBox.DataSource = countryList;
			this.countryComboBox.DisplayMember = "Name";
			this.countryComboBox.ValueMember = "Id";

			Get_RequestLicValuesFromApplicationStorage();

		}

		/// <summary>
		/// Loads the contact details saved under the "VGRequestLicStorageInfo" key. When nothing is
		/// stored, a new default object fills the fields instead.
		/// </summary>
		private void Get_RequestLicValuesFromApplicationStorage()
		{
			VGRequestLicStorageInfo applicationStorageInfo = null;

			applicationStorageInfo = VGApplicationStorage.GetValue<VGRequestLicStorageInfo>("VGRequestLicStorageInfo", null);

			if (applicationStorageInfo == null)
			{
				applicationStorageInfo = new VGRequestLicStorageInfo();
			}

			if (applicationStorageInfo != null)
			{
				emailTextBox.Text = applicationStorageInfo.Email;
				nameTextBox.Text = applicationStorageInfo.FirstName;
				txtLastName.Text = applicationStorageInfo.LastName;
				companyTextBox.Text = applicationStorageInfo.CompanyName;
				phoneNumberTextBox.Text = applicationStorageInfo.Phone;
				stateTextBox.Text = applicationStorageInfo.State;

				// Restoring the country by its stored Id. If that assignment throws, SelectedValue
				// is set to -1 so no country is shown.
				int counryId = applicationStorageInfo.Country;
				try
				{
					countryComboBox.SelectedValue = counryId;
				}
				catch
				{
					countryComboBox.SelectedValue = -1; //if Id not found in the list display none country
				}
			}
		}

		/// <summary>
		/// Saves the trimmed field values under the same key that
		/// Get_RequestLicValuesFromApplicationStorage reads. The country is stored as -1 when none
		/// is selected. Otherwise SelectedValue is cast to int, which requires the country list's
		/// Id values to be ints.
		/// </summary>
		private void Set_RequestLicValuesToApplicationStorage()
		{
			VGRequestLicStorageInfo applicationStorageInfo = new VGRequestLicStorageInfo();

			applicationStorageInfo.Email = emailTextBox.Text.Trim();
			applicationStorageInfo.FirstName = nameTextBox.Text.Trim();
			applicationStorageInfo.LastName = txtLastName.Text.Trim();
			applicationStorageInfo.CompanyName = companyTextBox.Text.Trim();
			applicationStorageInfo.Phone = phoneNumberTextBox.Text.Trim();
			applicationStorageInfo.State = stateTextBox.Text.Trim();

			int CountryId = -1;
			if (countryComboBox.SelectedValue != null)
			{
				CountryId = (int)countryComboBox.SelectedValue;
			}
			applicationStorageInfo.Country = CountryId;

			if (applicationStorageInfo != null)
			{
				VGApplicationStorage.SetValue("VGRequestLicStorageInfo", applicationStorageInfo, true);
			}
		}

		/// <summary>
		/// Mirrors Progress.Primary into the license progress bar with the same cap at the total.
		/// The timer stops itself once the current step equals the total. Exceptions are swallowed.
		/// </summary>
		private void _timerRequestLic_Tick(object sender, EventArgs e)
		{
			try
			{
				this.primaryProgressBar_GenerateLic.Maximum = this.Progress.Primary.TotalStep;
				this.primaryProgressBar_GenerateLic.Value = (this.Progress.Primary.CurrentStep > this.Progress.Primary.TotalStep) ? this.Progress.Primary.TotalStep : this.Progress.Primary.CurrentStep;
				this.lblTitle_generateLic.Text = this.Progress.Primary.Title;

				if (Progress.Primary.CurrentStep == Progress.Primary.TotalStep)
				{
					_timerRequestLic.Stop();
				}
			}
			catch (Exception)
			{
			}
		}

		private void GenerateLicenseProgressWizard_CloseFromNext(object sender, Talmerex.VisualGuard.Security.Action.Design.Wizard.PageEventArgs e)
		{
			//nothing to do now
		}

		/// <summary>
		/// Disables every button while the license is generated. It creates a 200 ms timer,
		/// attaches the worker handlers, and starts the timer before the worker so progress is
		/// shown from the first step.
		/// </summary>
		private void GenerateLicenseProgressWizard_AfterShowFromNext(object sender, EventArgs e)
		{

			wizard.BackEnabled = false;
			wizard.NextEnabled = false;
			wizard.CancelEnabled = false;

			//intiate timer
			_timerRequestLic = new System.Windows.Forms.Timer();
			_timerRequestLic.Interval = 200;
			_timerRequestLic.Tick += new EventHandler(_timerRequestLic_Tick);

			this._workerRequestLic.DoWork += new System.ComponentModel.DoWorkEventHandler(this._workerRequestLic_DoWork);
			this._workerRequestLic.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._workerRequestLic_RunWorkerCompleted);

			_timerRequestLic.Start();
			this._workerRequestLic.RunWorkerAsync();
		}

		private void _workerRequestLic_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
		}
		#endregion Request Lic
    }
}
