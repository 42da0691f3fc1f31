/*
 * Dialog that collects a deployment configuration file, a repository type and a connection string
 * (plus a schema for Oracle), checks them, and imports the file into the chosen repository. The OK
 * handler validates the inputs and asks for confirmation. It then builds a security runtime for
 * the selected type and shows a login form whose events set IsConnectedToRepository. The import
 * runs only when that flag is true. Changing the repository type swaps the help texts, shows or
 * hides the schema row and resizes the form. RepositoryType parses the combo item text back into
 * the enum, so the items must be enum names.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace Talmerex.VisualGuard.Security.Deployment
{
	internal class VGOptionForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Form height as laid out by the designer, with the schema row included; Oracle uses it as
		/// is, and every other type subtracts 58 from it.
		/// </summary>
		int heigthWithSchema;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Button pathButton;
		private System.Windows.Forms.TextBox pathTextBox;
		private System.Windows.Forms.Label pathLabel;
		private System.Windows.Forms.ComboBox typeComboBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox connectionTextBox;
		private System.Windows.Forms.Label connectionLabel;
		private System.Windows.Forms.Label helpLabel;
		private System.Windows.Forms.Label schemaLabel;
		private System.Windows.Forms.TextBox schemaTextBox;
		private System.Windows.Forms.Label schemaHelpLabel;
		private System.Windows.Forms.Button editConnectionButton;

		public VGOptionForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Captured before SelectedIndex is set below, because that assignment raises
			// SelectedIndexChanged, which may shrink the form; reading it afterwards would store
			// the reduced height.
			this.heigthWithSchema = base.Height;
			// Items are added as enum names so that Enum.Parse in RepositoryType and in the
			// selection handler can read them back; the small business edition offers only File.
			if (VGProductInformation.IsSmallBusinessEdition)
			{
				typeComboBox.Items.Add(Enum.GetName(typeof(VGRepositoryType), VGRepositoryType.File));
			}
			else
			{
				foreach (String oracProvider in Enum.GetNames(typeof(VGRepositoryType)))
				{
					typeComboBox.Items.Add(oracProvider);
				}
			}

			// Moving from no selection to index 0 raises typeComboBox_SelectedIndexChanged, which
			// sets the labels and height for the first type.
			typeComboBox.SelectedIndex = 0;

			// Default path is the executable's directory joined with the dialog's designer file
			// name, "deployment.config".
			pathTextBox.Text = System.IO.Path.Combine(
				System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath),
				openFileDialog.FileName);
		}

		/// <summary>
		/// Keeps labels, schema controls and form height in step with the selected repository type;
		/// only Oracle shows the schema row, and any type other than File or Oracle gets the SQL
		/// Server help text.
		/// </summary>
		private void typeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			VGRepositoryType repositoryType =
				(VGRepositoryType)Enum.Parse(typeof(VGRepositoryType), typeComboBox.SelectedItem.ToString());

			Boolean showOracleSchemaName = false;
			switch (repositoryType)
			{
				case VGRepositoryType.File:
					helpLabel.Text = SR.ConnectionStringHelpForFile;
					connectionLabel.Text = SR.RepositoryPathText;
					break;

				case VGRepositoryType.Oracle:
					helpLabel.Text = SR.ConnectionStringHelpOracle;
					connectionLabel.Text = SR.ConnectionStringText;
					showOracleSchemaName = true;
					break;

				default:
					helpLabel.Text = SR.ConnectionStringHelpSQLServer;
					connectionLabel.Text = SR.ConnectionStringText;
					break;
			}

			this.schemaTextBox.Enabled = showOracleSchemaName;
			this.schemaTextBox.Visible = showOracleSchemaName;
			this.schemaLabel.Visible = showOracleSchemaName;
			this.schemaHelpLabel.Visible = showOracleSchemaName;

			if (showOracleSchemaName)
			{
				this.Height = heigthWithSchema;
			}
			else
			{
				// Hiding the schema row removes 58 pixels; if the captured height were 340,
				// non-Oracle types would get 282.
				this.Height = heigthWithSchema - 58;
			}
		}

		private void pathButton_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				pathTextBox.Text = openFileDialog.FileName;
			}
		}

		/// <summary>
		/// Only checks that the trimmed connection string is non-empty; the message names a path
		/// for File repositories and a connection string otherwise.
		/// </summary>
		bool ValidateRepository(bool displayError)
		{
			if (this.ConnectionString.Length == 0)
			{
				if (displayError)
				{
					MessageBox.Show(this,
						(this.RepositoryType == VGRepositoryType.File ? SR.RepositoryPathRequired : SR.ConnectionStringRequired));
				}

				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns true only for a non-blank path naming an existing file. A missing file is raised
		/// as an exception so it shares the catch, and one message, with malformed paths that make
		/// FileInfo throw.
		/// </summary>
		bool ValidateConfigFile(bool displayError, string path)
		{
			if (path != null)
			{
				path = path.Trim();
			}

			if (path == null || path.Length == 0)
			{
				if (displayError)
				{
					MessageBox.Show(this,
						SR.DeploymentConfigurationFileRequired);
				}

				return false;
			}

			try
			{
				System.IO.FileInfo configFile =
					new System.IO.FileInfo(path);

				if (!configFile.Exists)
				{
					throw new ArgumentException(SR.FileDoesNotExist(path));
				}
			}
			catch (Exception ex)
			{
				if (displayError)
				{
					MessageBox.Show(this,
						SR.InvalidConfigFile(path, ex.Message));
				}

				return false;
			}

			return true;
		}

		/// <summary>
		/// okButton carries DialogResult.OK from the designer, so a click would close the form;
		/// each early exit resets DialogResult to None to keep the dialog open.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
 			if (!this.ValidateConfigFile(true, this.ConfigurationFile))
			{
				this.DialogResult = DialogResult.None;
				return;
			}

			if (!this.ValidateRepository(true))
			{
				this.DialogResult = DialogResult.None;
				return;
			}

			// Ask user confirmation
			DialogResult dr =
				MessageBox.Show(this,
				SR.DeploymentConfirmation(this.ConnectionString),
				this.Text, MessageBoxButtons.YesNo,
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (dr != DialogResult.Yes)
			{
				this.DialogResult = DialogResult.None;
				return;
			}

			this.UseWaitCursor = true;

			try
			{
				// Prepare environment, for connect to repository.
				VGSecurityRuntime securityRuntime = null;

				// Each supported type builds a runtime with the same name, console id and timeout
				// of 30; the connection string is a directory path for File and a provider
				// connection string otherwise.
				switch (this.RepositoryType)
				{
					case VGRepositoryType.SQLServer:
						securityRuntime =
							VGSecurityRuntime.CreateRuntimeForSQLServer(
							"Test", VGAuthenticationMode.All,
							false, App.VGApplicationInformation.VisualGuardConsoleId,
							this.ConnectionString, 30);
						break;

					case VGRepositoryType.Oracle:
						securityRuntime =
							VGSecurityRuntime.CreateRuntimeForOracle(
							"Test", VGAuthenticationMode.All,
							false, App.VGApplicationInformation.VisualGuardConsoleId,
							this.ConnectionString, this.SchemaName, 30);
				  		break;

					case VGRepositoryType.File:
                        VGAuthenticationMode authenticationModeForFile = VGAuthenticationMode.None;
                        // Clearing the ActiveDirectory bit leaves every other mode in All enabled
                        // for file repositories.
                        authenticationModeForFile = VGAuthenticationMode.All & ~VGAuthenticationMode.ActiveDirectory;

						securityRuntime =
							VGSecurityRuntime.CreateRuntimeForFile(
							"Test", authenticationModeForFile,
							false, App.VGApplicationInformation.VisualGuardConsoleId,
							this.ConnectionString, 30);
						break;
					default:
                        // Reached for any enum value other than the three handled above; the outer
                        // catch shows it in the error form.
                        throw new System.InvalidOperationException("The type of repository is not supported");
				}

				Exception loginException = null;

				if (securityRuntime == null)
				{
					throw new InvalidOperationException("Runtime is null");
				}

				Talmerex.VisualGuard.Security.WinForm.VGLoginForm loginForm =
					new Talmerex.VisualGuard.Security.WinForm.VGLoginForm(securityRuntime);

				// The flag persists between clicks, so it is reset before each login; otherwise an
				// earlier success would allow an import without a new login.
				IsConnectedToRepository = false;

				// Success and failure events set or clear the flag that gates the import;
				// exceptions raised during login are only shown to the user.
				loginForm.AuthenticationSucceeded +=
					new Talmerex.VisualGuard.Security.WinForm.VGAuthenticationSucceededEventHandler(objLoginForm_AuthenticationSucceeded);
				loginForm.AuthenticationFailed +=
					new Talmerex.VisualGuard.Security.WinForm.VGAuthenticationFailedEventHandler(objLoginForm_AuthenticationFailed);
				loginForm.AuthenticationException +=
					new Talmerex.VisualGuard.Security.WinForm.VGAuthenticationExceptionEventHandler(objLoginForm_AuthenticationException);

				try
				{
					// A second confirmation before connecting; answering No keeps the dialog open
					// without changes.
					if (MessageBox.Show(SR.MustbeConectedToRepoistory, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						this.UseWaitCursor = false;
						this.DialogResult = DialogResult.None;
						return;
					}

					if (loginForm.ShowDialog(this) == DialogResult.Cancel)
					{
						this.UseWaitCursor = false;
						this.DialogResult = DialogResult.None;
						return;
					}

					// ImportDeployFile reports errors through the ref parameter instead of
					// throwing, so the error is checked and rethrown just below.
					if (IsConnectedToRepository)
					{
						securityRuntime.Deployment.ImportDeployFile(this.ConfigurationFile, ref loginException);
					}

					if (loginException != null)
					{
 						// Rethrown into the inner catch, which traces it, shows its message and
 						// leaves the dialog open.
 						throw loginException;
					}

					this.UseWaitCursor = false;

					// Offers another deployment: Yes clears the path and keeps the dialog open for
					// the next file, while No closes the form with OK.
					dr =
						MessageBox.Show(this,
						SR.DeploymentSucceeds,
						Text, MessageBoxButtons.YesNo,
						MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

					// If user not continue deploiment, close window and set DailogResult.OK
					if (dr == DialogResult.Yes)
					{
						pathTextBox.Text = string.Empty;
						pathTextBox.Focus();
						this.DialogResult = DialogResult.None;
					}
					else
					{
						DialogResult = DialogResult.OK;
						Close();
					}
				}
				catch (Exception ex)
				{
					// Errors from login and import are traced and shown here; the wait cursor is
					// reset in this path, and the dialog stays open.
					this.UseWaitCursor = false;
					this.DialogResult = DialogResult.None;
					Common.VGTrace.TraceException(ex);
					MessageBox.Show(ex.Message);
					return;
				}
			}
			catch (Exception ex)
			{
				// Catches failures outside the login and import block, mainly runtime creation; a
				// TargetInvocationException with an inner exception is unwrapped, and only that
				// case passes true to the error form.
				UseWaitCursor = false;

				if (ex is TargetInvocationException && ex.InnerException != null)
				{
					ex = ex.InnerException;
					UnhandledExceptionForm errorForm =
						new UnhandledExceptionForm(ex, true);
					errorForm.ShowDialog();
				}
				else
				{
					UnhandledExceptionForm errorForm =
						new UnhandledExceptionForm(ex, false);
					errorForm.ShowDialog();
				}

				DialogResult = DialogResult.None;
			}
		}

		private void objLoginForm_AuthenticationException(object sender, WinForm.VGAuthenticationExceptionEventArgs e)
		{
			MessageBox.Show(e.Exception.Message);
		}

		private void objLoginForm_AuthenticationFailed(object sender, WinForm.VGAuthenticationFailedEventArgs e)
		{
            IsConnectedToRepository = false;
		}

		/// <summary>
		/// Written by the login form's success and failure handlers during ShowDialog and read
		/// right after it returns.
		/// </summary>
		internal Boolean IsConnectedToRepository { get; set; }

		private void objLoginForm_AuthenticationSucceeded(object sender, WinForm.VGAuthenticationSucceededEventArgs e)
		{
			IsConnectedToRepository = true;
		}

		/// <summary>
		/// Trimmed text used for validation, the confirmation message, runtime creation and the
		/// editor dialogs.
		/// </summary>
		public String ConnectionString
		{
			get
			{
				return this.connectionTextBox.Text.Trim();
			}
		}

		/// <summary>
		/// Returns empty for non-Oracle types, so text left in the hidden schema box is ignored;
		/// the setter stores the value untrimmed.
		/// </summary>
		public String SchemaName
		{
			get
			{
				if (this.RepositoryType != VGRepositoryType.Oracle)
				{
					return string.Empty;
				}

				return this.schemaTextBox.Text.Trim();
			}
			set
			{
				this.schemaTextBox.Text = value;
			}
		}

		/// <summary>
		/// Blank text or text with invalid path characters is returned unchanged so
		/// ValidateConfigFile can reject it. A relative path is resolved against the executable's
		/// directory: with the executable in C:\Tools, "deploy\a.config" becomes
		/// C:\Tools\deploy\a.config, and FullName normalizes segments such as "..". Rooted paths
		/// come back trimmed but not normalized.
		/// </summary>
		public String ConfigurationFile
		{
			get
			{
				String path = this.pathTextBox.Text.Trim();
				if (path.Length == 0 || path.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >= 0)
				{
					return path;
				}

				if (!System.IO.Path.IsPathRooted(path))
				{
					path = System.IO.Path.Combine(
						System.IO.Path.GetDirectoryName(
						System.Windows.Forms.Application.ExecutablePath),
						path);
					try
					{
						// Returns a fully qualified path.
						path = new System.IO.FileInfo(path).FullName;
					}
					catch
					{
						// Best effort
						return path;
					}
				}

				return path;
			}
		}

		/// <summary>
		/// Falls back to SQLServer when nothing is selected; otherwise parses the item text, which
		/// works because every item is an enum name.
		/// </summary>
		public VGRepositoryType RepositoryType
		{
			get
			{
				if (this.typeComboBox.SelectedItem == null)
				{
					return VGRepositoryType.SQLServer;
				}

				return
					(VGRepositoryType)Enum.Parse(typeof(VGRepositoryType), this.typeComboBox.SelectedItem.ToString());
			}
		}

		/// <summary>
		/// Closes with the Cancel result that the designer assigns to this button.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// For File, the folder browser starts at the current directory, or at the typed path when
		/// it is an existing directory. Any error from checking that path is ignored. For Oracle
		/// and SQL Server, an editor is seeded with the current string and its result is copied
		/// back only on OK. Editor errors go to the error form with the same unwrapping as the OK
		/// handler.
		/// </summary>
		private void editConnectionButton_Click(object sender, EventArgs e)
		{
			switch (this.RepositoryType)
			{
				case VGRepositoryType.File:
					FolderBrowserDialog browseDirectoryDialog =
						new FolderBrowserDialog();
					browseDirectoryDialog.Description = SR.SelectDirectoryDescription;
					browseDirectoryDialog.ShowNewFolderButton = false;
					browseDirectoryDialog.SelectedPath = System.Environment.CurrentDirectory;

					try
					{
						if (System.IO.Directory.Exists(this.ConnectionString))
						{
							browseDirectoryDialog.SelectedPath = this.ConnectionString;
						}
					}
					catch
					{
					}

					if (browseDirectoryDialog.ShowDialog(this) == DialogResult.OK)
					{
						this.connectionTextBox.Text = browseDirectoryDialog.SelectedPath;
					}

					break;

				case VGRepositoryType.Oracle:
					Talmerex.VisualGuard.Common.UI.OracleConfiguration.EditOracleConnectionStringForm connString =
						new Talmerex.VisualGuard.Common.UI.OracleConfiguration.EditOracleConnectionStringForm();

					try
					{
						connString.ConnectionString = ConnectionString;

						if (connString.ShowDialog(this) == DialogResult.OK)
						{
							this.connectionTextBox.Text = connString.ConnectionString;
						}
					}
					catch (Exception ex)
					{
						if (ex is TargetInvocationException && ex.InnerException != null)
						{
							ex =  ex.InnerException;
							UnhandledExceptionForm errorForm =
								new UnhandledExceptionForm(ex, true);
						
							errorForm.ShowDialog();
						}
						else
						{
							UnhandledExceptionForm errorForm =
								new UnhandledExceptionForm(ex, false);
						
							errorForm.ShowDialog();
						}
					}

					break;

				case VGRepositoryType.SQLServer:
					Talmerex.VisualGuard.Common.UI.SQLConfiguration.EditSQLServerConnectionStringForm sqlConnString =
						new Talmerex.VisualGuard.Common.UI.SQLConfiguration.EditSQLServerConnectionStringForm();

					try
					{
						sqlConnString.ConnectionString = ConnectionString;

						if (sqlConnString.ShowDialog(this) == DialogResult.OK)
						{
							this.connectionTextBox.Text = sqlConnString.ConnectionString;
						}
					}
					catch (Exception ex)
					{
						if (ex is TargetInvocationException && ex.InnerException != null)
						{
							ex =  ex.InnerException;
							UnhandledExceptionForm errorForm =
								new UnhandledExceptionForm(ex, true);
						
							errorForm.ShowDialog();
						}
						else
						{
							UnhandledExceptionForm errorForm =
								new UnhandledExceptionForm(ex, false);
						
							errorForm.ShowDialog();
						}
					}

					break;

			}   // End switch
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose; the finalizer path
			// skips managed objects.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VGOptionForm));
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.pathButton = new System.Windows.Forms.Button();
			this.pathTextBox = new System.Windows.Forms.TextBox();
			this.pathLabel = new System.Windows.Forms.Label();
			this.typeComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.connectionTextBox = new System.Windows.Forms.TextBox();
			this.connectionLabel = new System.Windows.Forms.Label();
			this.helpLabel = new System.Windows.Forms.Label();
			this.schemaLabel = new System.Windows.Forms.Label();
			this.schemaTextBox = new System.Windows.Forms.TextBox();
			this.schemaHelpLabel = new System.Windows.Forms.Label();
			this.editConnectionButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.okButton.Location = new System.Drawing.Point(266, 267);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 12;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cancelButton.Location = new System.Drawing.Point(354, 267);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 13;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = "deployment.config";
			this.openFileDialog.Filter = "Configuration files|*.config|All files|*.*";
			this.openFileDialog.Title = "Select the deployment configuration file";
			// 
			// pathButton
			// 
			this.pathButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pathButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.pathButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pathButton.Location = new System.Drawing.Point(435, 32);
			this.pathButton.Name = "pathButton";
			this.pathButton.Size = new System.Drawing.Size(24, 23);
			this.pathButton.TabIndex = 2;
			this.pathButton.Text = "...";
			this.pathButton.Click += new System.EventHandler(this.pathButton_Click);
			// 
			// pathTextBox
			// 
			this.pathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pathTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.pathTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
			this.pathTextBox.Location = new System.Drawing.Point(22, 34);
			this.pathTextBox.Name = "pathTextBox";
			this.pathTextBox.Size = new System.Drawing.Size(407, 24);
			this.pathTextBox.TabIndex = 1;
			// 
			// pathLabel
			// 
			this.pathLabel.AutoSize = true;
			this.pathLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pathLabel.Location = new System.Drawing.Point(20, 18);
			this.pathLabel.Name = "pathLabel";
			this.pathLabel.Size = new System.Drawing.Size(191, 17);
			this.pathLabel.TabIndex = 0;
			this.pathLabel.Text = "Deployment configuration file:";
			// 
			// typeComboBox
			// 
			this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.typeComboBox.FormattingEnabled = true;
			this.typeComboBox.Location = new System.Drawing.Point(140, 68);
			this.typeComboBox.Name = "typeComboBox";
			this.typeComboBox.Size = new System.Drawing.Size(284, 25);
			this.typeComboBox.TabIndex = 4;
			this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(20, 71);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(114, 17);
			this.label1.TabIndex = 3;
			this.label1.Text = "Repository Type:";
			// 
			// connectionTextBox
			// 
			this.connectionTextBox.Location = new System.Drawing.Point(22, 123);
			this.connectionTextBox.Name = "connectionTextBox";
			this.connectionTextBox.Size = new System.Drawing.Size(374, 24);
			this.connectionTextBox.TabIndex = 6;
			// 
			// connectionLabel
			// 
			this.connectionLabel.AutoSize = true;
			this.connectionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.connectionLabel.Location = new System.Drawing.Point(19, 107);
			this.connectionLabel.Name = "connectionLabel";
			this.connectionLabel.Size = new System.Drawing.Size(123, 17);
			this.connectionLabel.TabIndex = 5;
			this.connectionLabel.Text = "Connection String:";
			// 
			// helpLabel
			// 
			this.helpLabel.Location = new System.Drawing.Point(19, 146);
			this.helpLabel.Name = "helpLabel";
			this.helpLabel.Size = new System.Drawing.Size(377, 51);
			this.helpLabel.TabIndex = 8;
			// 
			// schemaLabel
			// 
			this.schemaLabel.AutoSize = true;
			this.schemaLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.schemaLabel.Location = new System.Drawing.Point(20, 203);
			this.schemaLabel.Name = "schemaLabel";
			this.schemaLabel.Size = new System.Drawing.Size(101, 17);
			this.schemaLabel.TabIndex = 9;
			this.schemaLabel.Text = "Schema Name:";
			// 
			// schemaTextBox
			// 
			this.schemaTextBox.Enabled = false;
			this.schemaTextBox.Location = new System.Drawing.Point(127, 200);
			this.schemaTextBox.Name = "schemaTextBox";
			this.schemaTextBox.Size = new System.Drawing.Size(284, 24);
			this.schemaTextBox.TabIndex = 10;
			// 
			// schemaHelpLabel
			// 
			this.schemaHelpLabel.Location = new System.Drawing.Point(109, 224);
			this.schemaHelpLabel.Name = "schemaHelpLabel";
			this.schemaHelpLabel.Size = new System.Drawing.Size(287, 31);
			this.schemaHelpLabel.TabIndex = 11;
			this.schemaHelpLabel.Text = "Indicates the name of the schema containing the Visual Guard tables. this name is " +
    "case sensitive";
			this.schemaHelpLabel.Visible = false;
			// 
			// editConnectionButton
			// 
			this.editConnectionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.editConnectionButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editConnectionButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.editConnectionButton.Location = new System.Drawing.Point(435, 121);
			this.editConnectionButton.Name = "editConnectionButton";
			this.editConnectionButton.Size = new System.Drawing.Size(24, 23);
			this.editConnectionButton.TabIndex = 7;
			this.editConnectionButton.Text = "...";
			this.editConnectionButton.Click += new System.EventHandler(this.editConnectionButton_Click);
			// 
			// VGOptionForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(471, 302);
			this.Controls.Add(this.editConnectionButton);
			this.Controls.Add(this.schemaHelpLabel);
			this.Controls.Add(this.pathTextBox);
			this.Controls.Add(this.connectionTextBox);
			this.Controls.Add(this.schemaLabel);
			this.Controls.Add(this.schemaTextBox);
			this.Controls.Add(this.helpLabel);
			this.Controls.Add(this.connectionLabel);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.typeComboBox);
			this.Controls.Add(this.pathLabel);
			this.Controls.Add(this.pathButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VGOptionForm";
			this.Text = "Visual Guard Deployment Tool";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

    }
}
