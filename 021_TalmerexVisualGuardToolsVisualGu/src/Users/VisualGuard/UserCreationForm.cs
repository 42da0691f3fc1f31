/*
 * Shows a modal dialog that collects a new user's name, password, optional email, password
 * question and answer, first and last names, and role selection for a repository. Because okButton
 * carries DialogResult.OK, clicking it closes the form unless okButton_Click finds a problem. On
 * each failed check, okButton_Click sets cancelClose, shows a message and focuses the field
 * concerned; PasswordForm_Closing then cancels the close and clears the flag. The properties read
 * the field values back, with Password, Username and the names trimmed. The window's position and
 * size are restored on load and saved on closing.
 */
using System;
using System.Windows.Forms;
using System.DirectoryServices;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.VisualGuard
{
    /// <summary>
    /// Dialog used to create a new user.
    /// </summary>
    internal class UserCreationForm : Form
	{
		#region variables
		/// <summary>
		/// Set by okButton_Click when a check fails; read and cleared by PasswordForm_Closing to
		/// keep the dialog open for one close attempt.
		/// </summary>
		private bool cancelClose;
		/// <summary>
		/// When true, okButton_Click runs the username checks; the property setter keeps it in step
		/// with the text box's ReadOnly state.
		/// </summary>
		private bool mustEditUsername;
		private RepositoryNode repository;
        private Button okButton;
        private Button cancelButton;
        private Label newPasswordLabel;
        private Label confirmationLabel;
        private Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox newPasswordTextBox;
        private Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox confirmationPasswordTextBox;
        private Label usernameLabel;
        private TextBox usernameTextBox;
        private Label emailLabel;
        private TextBox emailTextBox;
        private TextBox questionTextBox;
        private Label label1;
        private TextBox answerTextBox;
        private Label label2;
        private UserRolesSelectionUserControl userRolesSelectionUserControl;
        private HelpProvider helpProvider;
		private System.Windows.Forms.CheckBox mustChangePasswordCheckBox;
        private DevExpress.XtraEditors.SimpleButton btnGeneratePwd;
        private Label label3;
        private Label label4;
        private TextBox txtLastname;
        private TextBox txtFirstname;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private ErrorProvider errorProvider1;
		#endregion

		#region properties
		public string Password
		{
			get{return newPasswordTextBox.Text.Trim();}
		}

		public bool MustEditUsername
		{
		    get { return mustEditUsername; }
		    set
			{
				mustEditUsername = value;
				// Editable exactly when mustEditUsername is true.
				usernameTextBox.ReadOnly = !value;

				// If the textbox had the focus and must be editable:
				// Give the focus to another control
				if (usernameTextBox.Focused && value)
					newPasswordTextBox.Focus();
			}
		}

		public string Username
		{
		    get { return usernameTextBox.Text.Trim(); }
		    set
			{
				usernameTextBox.Text = value;
			}
		}

		public bool MustChangePasswordAtNextLogon
		{
		    get { return mustChangePasswordCheckBox.Checked; }
		    set
			{
				mustChangePasswordCheckBox.Checked = value;
			}
		}

		public string PasswordQuestion
		{
			get
			{
				// An empty question is reported as null, which PasswordAnswer relies on.
				if (questionTextBox.Text.Length == 0)
					return null;

				return questionTextBox.Text;
			}
			set
			{
				questionTextBox.Text = value;
			}
		}

		public string PasswordAnswer
		{
			get
			{
				// The answer is only exposed when a question was given, so a stray answer with no
				// question yields null.
				if (PasswordQuestion == null)
					return null;

				return answerTextBox.Text;
			}
		}

        public string Firstname
        {
            get
            {
                return this.txtFirstname.Text.Trim();
            }
        }

        public string Lastname
        {

            get
            {
                return this.txtLastname.Text.Trim();
            }
        }

        public VGUserRoles objVGUserRoles
        {
            // Role selection is held entirely by the embedded user control.
            get{ return this.userRolesSelectionUserControl.objVGUserRoles; }
            set { this.userRolesSelectionUserControl.objVGUserRoles = value; }
        }
        public string Email
        {
            // Not trimmed here, but okButton_Click writes the trimmed email back into the box
            // before the dialog closes.
            get { return emailTextBox.Text; }
            set { emailTextBox.Text = value; }
        }

		#endregion

		#region constructor - destructor
		public UserCreationForm(RepositoryNode repository)
		{
			this.repository = repository;

			InitializeComponent();

			// Done after InitializeComponent because the user control is only created there.
			userRolesSelectionUserControl.Runtime = repository.Runtime;
			userRolesSelectionUserControl.UserID = repository.Runtime.Principal.RepositoryId;

			// Uses the property so the username box is also made editable.
			this.MustEditUsername = true;
			// Proposes a name that the repository's user folder derives from
			// SR.DefaultNewUserName.
			usernameTextBox.Text = repository.UserFolder.GetNewName(SR.DefaultNewUserName);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}

				// Drops the reference to the repository node once the form is disposed.
				this.repository = null;
			}
			base.Dispose( disposing );
		}
		#endregion
		#region WindowsForm generated code
	    /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCreationForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.newPasswordLabel = new System.Windows.Forms.Label();
            this.confirmationLabel = new System.Windows.Forms.Label();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.emailLabel = new System.Windows.Forms.Label();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.questionTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.answerTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.mustChangePasswordCheckBox = new System.Windows.Forms.CheckBox();
            this.btnGeneratePwd = new DevExpress.XtraEditors.SimpleButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtLastname = new System.Windows.Forms.TextBox();
            this.txtFirstname = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.confirmationPasswordTextBox = new Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox();
            this.newPasswordTextBox = new Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox();
            this.userRolesSelectionUserControl = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.UserRolesSelectionUserControl();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.errorProvider1.SetError(this.okButton, resources.GetString("okButton.Error"));
            this.helpProvider.SetHelpKeyword(this.okButton, resources.GetString("okButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.okButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("okButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.okButton, resources.GetString("okButton.HelpString"));
            this.errorProvider1.SetIconAlignment(this.okButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("okButton.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.okButton, ((int)(resources.GetObject("okButton.IconPadding"))));
            this.okButton.Name = "okButton";
            this.helpProvider.SetShowHelp(this.okButton, ((bool)(resources.GetObject("okButton.ShowHelp"))));
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider1.SetError(this.cancelButton, resources.GetString("cancelButton.Error"));
            this.helpProvider.SetHelpKeyword(this.cancelButton, resources.GetString("cancelButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.cancelButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cancelButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.cancelButton, resources.GetString("cancelButton.HelpString"));
            this.errorProvider1.SetIconAlignment(this.cancelButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cancelButton.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cancelButton, ((int)(resources.GetObject("cancelButton.IconPadding"))));
            this.cancelButton.Name = "cancelButton";
            this.helpProvider.SetShowHelp(this.cancelButton, ((bool)(resources.GetObject("cancelButton.ShowHelp"))));
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // newPasswordLabel
            // 
            resources.ApplyResources(this.newPasswordLabel, "newPasswordLabel");
            this.errorProvider1.SetError(this.newPasswordLabel, resources.GetString("newPasswordLabel.Error"));
            this.helpProvider.SetHelpKeyword(this.newPasswordLabel, resources.GetString("newPasswordLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.newPasswordLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("newPasswordLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.newPasswordLabel, resources.GetString("newPasswordLabel.HelpString"));
            this.errorProvider1.SetIconAlignment(this.newPasswordLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("newPasswordLabel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.newPasswordLabel, ((int)(resources.GetObject("newPasswordLabel.IconPadding"))));
            this.newPasswordLabel.Name = "newPasswordLabel";
            this.helpProvider.SetShowHelp(this.newPasswordLabel, ((bool)(resources.GetObject("newPasswordLabel.ShowHelp"))));
            // 
            // confirmationLabel
            // 
            resources.ApplyResources(this.confirmationLabel, "confirmationLabel");
            this.errorProvider1.SetError(this.confirmationLabel, resources.GetString("confirmationLabel.Error"));
            this.helpProvider.SetHelpKeyword(this.confirmationLabel, resources.GetString("confirmationLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.confirmationLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("confirmationLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.confirmationLabel, resources.GetString("confirmationLabel.HelpString"));
            this.errorProvider1.SetIconAlignment(this.confirmationLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("confirmationLabel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.confirmationLabel, ((int)(resources.GetObject("confirmationLabel.IconPadding"))));
            this.confirmationLabel.Name = "confirmationLabel";
            this.helpProvider.SetShowHelp(this.confirmationLabel, ((bool)(resources.GetObject("confirmationLabel.ShowHelp"))));
            // 
            // usernameLabel
            // 
            resources.ApplyResources(this.usernameLabel, "usernameLabel");
            this.errorProvider1.SetError(this.usernameLabel, resources.GetString("usernameLabel.Error"));
            this.helpProvider.SetHelpKeyword(this.usernameLabel, resources.GetString("usernameLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.usernameLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("usernameLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.usernameLabel, resources.GetString("usernameLabel.HelpString"));
            this.errorProvider1.SetIconAlignment(this.usernameLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("usernameLabel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.usernameLabel, ((int)(resources.GetObject("usernameLabel.IconPadding"))));
            this.usernameLabel.Name = "usernameLabel";
            this.helpProvider.SetShowHelp(this.usernameLabel, ((bool)(resources.GetObject("usernameLabel.ShowHelp"))));
            // 
            // usernameTextBox
            // 
            resources.ApplyResources(this.usernameTextBox, "usernameTextBox");
            this.errorProvider1.SetError(this.usernameTextBox, resources.GetString("usernameTextBox.Error"));
            this.helpProvider.SetHelpKeyword(this.usernameTextBox, resources.GetString("usernameTextBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.usernameTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("usernameTextBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.usernameTextBox, resources.GetString("usernameTextBox.HelpString"));
            this.errorProvider1.SetIconAlignment(this.usernameTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("usernameTextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.usernameTextBox, ((int)(resources.GetObject("usernameTextBox.IconPadding"))));
            this.usernameTextBox.Name = "usernameTextBox";
            this.helpProvider.SetShowHelp(this.usernameTextBox, ((bool)(resources.GetObject("usernameTextBox.ShowHelp"))));
            // 
            // emailLabel
            // 
            resources.ApplyResources(this.emailLabel, "emailLabel");
            this.errorProvider1.SetError(this.emailLabel, resources.GetString("emailLabel.Error"));
            this.helpProvider.SetHelpKeyword(this.emailLabel, resources.GetString("emailLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.emailLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("emailLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.emailLabel, resources.GetString("emailLabel.HelpString"));
            this.errorProvider1.SetIconAlignment(this.emailLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("emailLabel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.emailLabel, ((int)(resources.GetObject("emailLabel.IconPadding"))));
            this.emailLabel.Name = "emailLabel";
            this.helpProvider.SetShowHelp(this.emailLabel, ((bool)(resources.GetObject("emailLabel.ShowHelp"))));
            // 
            // emailTextBox
            // 
            resources.ApplyResources(this.emailTextBox, "emailTextBox");
            this.errorProvider1.SetError(this.emailTextBox, resources.GetString("emailTextBox.Error"));
            this.helpProvider.SetHelpKeyword(this.emailTextBox, resources.GetString("emailTextBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.emailTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("emailTextBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.emailTextBox, resources.GetString("emailTextBox.HelpString"));
            this.errorProvider1.SetIconAlignment(this.emailTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("emailTextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.emailTextBox, ((int)(resources.GetObject("emailTextBox.IconPadding"))));
            this.emailTextBox.Name = "emailTextBox";
            this.helpProvider.SetShowHelp(this.emailTextBox, ((bool)(resources.GetObject("emailTextBox.ShowHelp"))));
            // 
            // questionTextBox
            // 
            resources.ApplyResources(this.questionTextBox, "questionTextBox");
            this.errorProvider1.SetError(this.questionTextBox, resources.GetString("questionTextBox.Error"));
            this.helpProvider.SetHelpKeyword(this.questionTextBox, resources.GetString("questionTextBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.questionTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("questionTextBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.questionTextBox, resources.GetString("questionTextBox.HelpString"));
            this.errorProvider1.SetIconAlignment(this.questionTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("questionTextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.questionTextBox, ((int)(resources.GetObject("questionTextBox.IconPadding"))));
            this.questionTextBox.Name = "questionTextBox";
            this.helpProvider.SetShowHelp(this.questionTextBox, ((bool)(resources.GetObject("questionTextBox.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider1.SetError(this.label1, resources.GetString("label1.Error"));
            this.helpProvider.SetHelpKeyword(this.label1, resources.GetString("label1.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
            this.errorProvider1.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            this.helpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // answerTextBox
            // 
            resources.ApplyResources(this.answerTextBox, "answerTextBox");
            this.errorProvider1.SetError(this.answerTextBox, resources.GetString("answerTextBox.Error"));
            this.helpProvider.SetHelpKeyword(this.answerTextBox, resources.GetString("answerTextBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.answerTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("answerTextBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.answerTextBox, resources.GetString("answerTextBox.HelpString"));
            this.errorProvider1.SetIconAlignment(this.answerTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("answerTextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.answerTextBox, ((int)(resources.GetObject("answerTextBox.IconPadding"))));
            this.answerTextBox.Name = "answerTextBox";
            this.helpProvider.SetShowHelp(this.answerTextBox, ((bool)(resources.GetObject("answerTextBox.ShowHelp"))));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.errorProvider1.SetError(this.label2, resources.GetString("label2.Error"));
            this.helpProvider.SetHelpKeyword(this.label2, resources.GetString("label2.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.label2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label2.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.label2, resources.GetString("label2.HelpString"));
            this.errorProvider1.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            this.helpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider");
            // 
            // mustChangePasswordCheckBox
            // 
            resources.ApplyResources(this.mustChangePasswordCheckBox, "mustChangePasswordCheckBox");
            this.errorProvider1.SetError(this.mustChangePasswordCheckBox, resources.GetString("mustChangePasswordCheckBox.Error"));
            this.helpProvider.SetHelpKeyword(this.mustChangePasswordCheckBox, resources.GetString("mustChangePasswordCheckBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.mustChangePasswordCheckBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("mustChangePasswordCheckBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.mustChangePasswordCheckBox, resources.GetString("mustChangePasswordCheckBox.HelpString"));
            this.errorProvider1.SetIconAlignment(this.mustChangePasswordCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mustChangePasswordCheckBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.mustChangePasswordCheckBox, ((int)(resources.GetObject("mustChangePasswordCheckBox.IconPadding"))));
            this.mustChangePasswordCheckBox.Name = "mustChangePasswordCheckBox";
            this.helpProvider.SetShowHelp(this.mustChangePasswordCheckBox, ((bool)(resources.GetObject("mustChangePasswordCheckBox.ShowHelp"))));
            this.mustChangePasswordCheckBox.UseVisualStyleBackColor = true;
            // 
            // btnGeneratePwd
            // 
            resources.ApplyResources(this.btnGeneratePwd, "btnGeneratePwd");
            this.errorProvider1.SetError(this.btnGeneratePwd, resources.GetString("btnGeneratePwd.Error"));
            this.helpProvider.SetHelpKeyword(this.btnGeneratePwd, resources.GetString("btnGeneratePwd.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.btnGeneratePwd, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnGeneratePwd.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.btnGeneratePwd, resources.GetString("btnGeneratePwd.HelpString"));
            this.errorProvider1.SetIconAlignment(this.btnGeneratePwd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnGeneratePwd.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnGeneratePwd, ((int)(resources.GetObject("btnGeneratePwd.IconPadding"))));
            this.btnGeneratePwd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGeneratePwd.ImageOptions.Image")));
            this.btnGeneratePwd.Name = "btnGeneratePwd";
            this.helpProvider.SetShowHelp(this.btnGeneratePwd, ((bool)(resources.GetObject("btnGeneratePwd.ShowHelp"))));
            this.btnGeneratePwd.Click += new System.EventHandler(this.btnGeneratePwd_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.errorProvider1.SetError(this.label3, resources.GetString("label3.Error"));
            this.helpProvider.SetHelpKeyword(this.label3, resources.GetString("label3.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.label3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label3.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.label3, resources.GetString("label3.HelpString"));
            this.errorProvider1.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            this.helpProvider.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.errorProvider1.SetError(this.label4, resources.GetString("label4.Error"));
            this.helpProvider.SetHelpKeyword(this.label4, resources.GetString("label4.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.label4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label4.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.label4, resources.GetString("label4.HelpString"));
            this.errorProvider1.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            this.helpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // txtLastname
            // 
            resources.ApplyResources(this.txtLastname, "txtLastname");
            this.errorProvider1.SetError(this.txtLastname, resources.GetString("txtLastname.Error"));
            this.helpProvider.SetHelpKeyword(this.txtLastname, resources.GetString("txtLastname.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.txtLastname, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtLastname.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.txtLastname, resources.GetString("txtLastname.HelpString"));
            this.errorProvider1.SetIconAlignment(this.txtLastname, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtLastname.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtLastname, ((int)(resources.GetObject("txtLastname.IconPadding"))));
            this.txtLastname.Name = "txtLastname";
            this.helpProvider.SetShowHelp(this.txtLastname, ((bool)(resources.GetObject("txtLastname.ShowHelp"))));
            // 
            // txtFirstname
            // 
            resources.ApplyResources(this.txtFirstname, "txtFirstname");
            this.errorProvider1.SetError(this.txtFirstname, resources.GetString("txtFirstname.Error"));
            this.helpProvider.SetHelpKeyword(this.txtFirstname, resources.GetString("txtFirstname.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.txtFirstname, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtFirstname.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.txtFirstname, resources.GetString("txtFirstname.HelpString"));
            this.errorProvider1.SetIconAlignment(this.txtFirstname, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtFirstname.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtFirstname, ((int)(resources.GetObject("txtFirstname.IconPadding"))));
            this.txtFirstname.Name = "txtFirstname";
            this.helpProvider.SetShowHelp(this.txtFirstname, ((bool)(resources.GetObject("txtFirstname.ShowHelp"))));
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.userRolesSelectionUserControl);
            this.errorProvider1.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.helpProvider.SetHelpKeyword(this.groupBox1, resources.GetString("groupBox1.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.groupBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox1.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.groupBox1, resources.GetString("groupBox1.HelpString"));
            this.errorProvider1.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.helpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // confirmationPasswordTextBox
            // 
            resources.ApplyResources(this.confirmationPasswordTextBox, "confirmationPasswordTextBox");
            this.errorProvider1.SetError(this.confirmationPasswordTextBox, resources.GetString("confirmationPasswordTextBox.Error"));
            this.helpProvider.SetHelpKeyword(this.confirmationPasswordTextBox, resources.GetString("confirmationPasswordTextBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.confirmationPasswordTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("confirmationPasswordTextBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.confirmationPasswordTextBox, resources.GetString("confirmationPasswordTextBox.HelpString"));
            this.errorProvider1.SetIconAlignment(this.confirmationPasswordTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("confirmationPasswordTextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.confirmationPasswordTextBox, ((int)(resources.GetObject("confirmationPasswordTextBox.IconPadding"))));
            this.confirmationPasswordTextBox.Name = "confirmationPasswordTextBox";
            this.helpProvider.SetShowHelp(this.confirmationPasswordTextBox, ((bool)(resources.GetObject("confirmationPasswordTextBox.ShowHelp"))));
            this.confirmationPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // newPasswordTextBox
            // 
            resources.ApplyResources(this.newPasswordTextBox, "newPasswordTextBox");
            this.errorProvider1.SetError(this.newPasswordTextBox, resources.GetString("newPasswordTextBox.Error"));
            this.helpProvider.SetHelpKeyword(this.newPasswordTextBox, resources.GetString("newPasswordTextBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.newPasswordTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("newPasswordTextBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.newPasswordTextBox, resources.GetString("newPasswordTextBox.HelpString"));
            this.errorProvider1.SetIconAlignment(this.newPasswordTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("newPasswordTextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.newPasswordTextBox, ((int)(resources.GetObject("newPasswordTextBox.IconPadding"))));
            this.newPasswordTextBox.Name = "newPasswordTextBox";
            this.helpProvider.SetShowHelp(this.newPasswordTextBox, ((bool)(resources.GetObject("newPasswordTextBox.ShowHelp"))));
            this.newPasswordTextBox.UseSystemPasswordChar = true;
            this.newPasswordTextBox.Leave += new System.EventHandler(this.newPasswordTextBox_Leave);
            this.newPasswordTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.newPasswordTextBox_Validating);
            // 
            // userRolesSelectionUserControl
            // 
            resources.ApplyResources(this.userRolesSelectionUserControl, "userRolesSelectionUserControl");
            this.errorProvider1.SetError(this.userRolesSelectionUserControl, resources.GetString("userRolesSelectionUserControl.Error"));
            this.helpProvider.SetHelpKeyword(this.userRolesSelectionUserControl, resources.GetString("userRolesSelectionUserControl.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.userRolesSelectionUserControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("userRolesSelectionUserControl.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.userRolesSelectionUserControl, resources.GetString("userRolesSelectionUserControl.HelpString"));
            this.errorProvider1.SetIconAlignment(this.userRolesSelectionUserControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("userRolesSelectionUserControl.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.userRolesSelectionUserControl, ((int)(resources.GetObject("userRolesSelectionUserControl.IconPadding"))));
            this.userRolesSelectionUserControl.Name = "userRolesSelectionUserControl";
            this.helpProvider.SetShowHelp(this.userRolesSelectionUserControl, ((bool)(resources.GetObject("userRolesSelectionUserControl.ShowHelp"))));
            // 
            // UserCreationForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtFirstname);
            this.Controls.Add(this.txtLastname);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnGeneratePwd);
            this.Controls.Add(this.mustChangePasswordCheckBox);
            this.Controls.Add(this.answerTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.questionTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.emailTextBox);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.usernameTextBox);
            this.Controls.Add(this.usernameLabel);
            this.Controls.Add(this.confirmationPasswordTextBox);
            this.Controls.Add(this.newPasswordTextBox);
            this.Controls.Add(this.confirmationLabel);
            this.Controls.Add(this.newPasswordLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.HelpButton = true;
            this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserCreationForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.PasswordForm_Closing);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserCreationForm_FormClosing);
            this.Load += new System.EventHandler(this.UserCreationForm_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region Form event handling
        private void UserCreationForm_Load(object sender, EventArgs e)
        {
            // Restore the last position and size of the window
            Talmerex.VisualGuard.Common.UI.VGApplicationStorageExtended.RestorePositionAndSize(this);
        }

        /// <summary>
        /// Paired with the restore in UserCreationForm_Load so the next dialog opens where this one
        /// was left.
        /// </summary>
        private void UserCreationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save position and size
            Talmerex.VisualGuard.Common.UI.VGApplicationStorageExtended.SavePositionAndSize(this);
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure; reaching the end leaves
        /// cancelClose false so the OK result closes the form.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {  
            // Checks for empty spaces before the new password
            if (CommonUIHelperFunctions.CommonCheckPasswordForBlankSpace(this.newPasswordTextBox, errorProvider1) == false)
            {
                // The helper receives errorProvider1 to mark the password box; a false result
                // keeps the dialog open without a message box from this handler.
                this.cancelClose = true;
                return;
            }
                

			// The repository is given the owner window; when it refuses, the dialog just stays
			// open.
			if (!repository.CanAddNewUser(Owner))
			{
				cancelClose = true;
				return;
			}

			// Check username
			if (mustEditUsername)
			{
				// The trimmed name is written back so the following checks and the Username
				// property all see the same text.
				usernameTextBox.Text = usernameTextBox.Text.Trim();

				if (usernameTextBox.Text.Length == 0)
				{
					cancelClose = true;
					MessageBox.Show(this, SR.UsernameCannotBeEmpty, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					usernameTextBox.Focus();
					return;
				}

				try
				{
                    // CheckNameValidity reports problems by throwing ArgumentException; the label
                    // text with trailing colons and spaces removed is passed in, e.g. "Username:"
                    // becomes "Username".
                    Talmerex.VisualGuard.Common.UI.Nodes.Node.CheckNameValidity(usernameTextBox.Text, Talmerex.VisualGuard.Common.UI.Nodes.Node.DefaultMaxLengthForName,
                                           Talmerex.VisualGuard.Common.UI.Nodes.Node.DefaultInvalidCharsForName, true, usernameLabel.Text.TrimEnd(':', ' '));
				}
				catch (ArgumentException ex)
				{
					cancelClose = true;
					MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					usernameTextBox.Focus();
					return;
				}

				// The lookup uses the lower-cased trimmed name, so an existing user is detected
				// whatever case was typed.
				if (repository.Runtime.Membership.GetUser(this.Username.ToLower()) != null)
				{
					cancelClose = true;
					MessageBox.Show(this, SR.UsernameAlreadyExists(Username), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					usernameTextBox.Focus();
					return;
				}
			}

			// Check new password confirmation
			if (newPasswordTextBox.Text.Trim() != confirmationPasswordTextBox.Text)
			{
				// Reached when the trimmed new password differs from the confirmation as typed:
				// new "abc " with confirmation "abc" passes, while new "abc" with confirmation
				// "abc " fails.
				cancelClose = true;
				confirmationPasswordTextBox.SelectAll();
				MessageBox.Show(this, SR.PasswordConfirmationDoesNotMatch, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				confirmationPasswordTextBox.Focus();
				return;
			}

			// Check new password length
			if (newPasswordTextBox.Text.Length > 64)
			{
				// Measured on the untrimmed text: 64 characters pass, 65 fail.
				cancelClose = true;
				MessageBox.Show(this, SR.PasswordTooLong(64), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				newPasswordTextBox.Focus();
				return;
			}

			// Check password format
			if (!repository.Runtime.PasswordPolicy.CheckNewPassword(Password))
			{
				// The policy is checked against the trimmed Password value.
				cancelClose = true;
				MessageBox.Show(this, string.Format(UserCreationStatusResource.UserNotCreatedAsInvalidPassword, Username), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				newPasswordTextBox.Focus();
				return;
			}

			// Check email format
			if (repository.RequiresUniqueEmail)
			{
				// If the password requires a unique email and an email is already used
				if (emailTextBox.Text.Length == 0)
				{
					// With unique emails required, an empty email is rejected, and so is one that
					// another user already has.
					cancelClose = true;
					MessageBox.Show(this, SR.ExceptionEmailCannotBeEmpty, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					emailTextBox.Focus();
					return;
				}
				else if (repository.Runtime.Membership.GetUserByEmail(emailTextBox.Text) != null)
				{
					cancelClose = true;
					MessageBox.Show(this, SR.ExceptionRequiresUniqueEmail, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					emailTextBox.Focus();
					return;
				}
			}

			// Trimming happens after the uniqueness lookup, so that lookup used the text as typed.
			emailTextBox.Text = emailTextBox.Text.Trim();
            // For security's sake, we verify the the email address matches a valid format.
            if (emailTextBox.Text.Length > 0)
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(emailTextBox.Text, @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$"))
                {
                    cancelClose = true;
                    MessageBox.Show(this, SR.ExceptionInvalidEmail, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    emailTextBox.Focus();
                    return;
                }
            }
            // Check question (can be null if not needed)
			questionTextBox.Text = questionTextBox.Text.Trim();

			// A question is only mandatory when the repository requires question and answer.
			if (questionTextBox.Text.Length == 0 && repository.RequiresQuestionAndAnswer)
			{
				cancelClose = true;
				MessageBox.Show(this, SR.PasswordQuestionIsRequired, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				questionTextBox.Focus();
				return;
			}

			// 255 characters is the longest question accepted.
			if (questionTextBox.Text.Length >= 256)
			{
				cancelClose = true;
				MessageBox.Show(this, SR.PasswordQuestionTooLong(256), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				questionTextBox.Focus();
				return;
			}

			// Check answer
			answerTextBox.Text = answerTextBox.Text.Trim();

			// Whenever a question is present, an answer is demanded, even if the repository does
			// not require one.
			if (answerTextBox.Text.Length == 0 && questionTextBox.Text.Length > 0)
			{
				cancelClose = true;
				MessageBox.Show(this, SR.PasswordAnswerIsRequired, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				answerTextBox.Focus();
				return;
			}

			// 63 characters is the longest answer accepted, one fewer than the password limit.
			if (answerTextBox.Text.Length >= 64)
			{
				cancelClose = true;
				MessageBox.Show(this, SR.PasswordAnswerTooLong(64), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				answerTextBox.Focus();
				return;
			}
            
        }

		private void PasswordForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only okButton_Click sets the flag, so a close from Cancel or the window frame is
			// never blocked; clearing it here lets the next close attempt go through.
			e.Cancel = cancelClose;
			cancelClose = false;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
        }

        private void btnGeneratePwd_Click(object sender, EventArgs e)
        {
            try
            {
                //Generate pwd
                frmGenerateNewPassword frmGeneratePwd = new frmGenerateNewPassword(this.repository.Runtime);
                // The generated password goes into both boxes so the confirmation check passes
                // unchanged.
                if (frmGeneratePwd.ShowDialog() == DialogResult.OK)
                {
                    this.newPasswordTextBox.Text = frmGeneratePwd.Password;
                    this.confirmationPasswordTextBox.Text = frmGeneratePwd.Password;
                }
            }
            catch (Exception ex)
            {
                // Any failure from the generator is shown in a dialog, and this form stays open.
                UnhandledExceptionForm frm = new UnhandledExceptionForm(ex, true);
                frm.MessageText = ex.Message;
                frm.ShowDialog();
            }
        }

        private void newPasswordTextBox_Leave(object sender, EventArgs e)
        {

        }

        private void newPasswordTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The returned value is ignored and e.Cancel is never set, so focus can still leave
            // the box; okButton_Click repeats the same check before closing.
            CommonUIHelperFunctions.CommonCheckPasswordForBlankSpace(this.newPasswordTextBox, errorProvider1);
        }


        #endregion

        #endregion
    }
}
