/*
 * Shows a dialog that creates a federated account. The drop-down lists the runtime's federation
 * servers and preselects the first. Two text boxes take the login and password, and a roles
 * control records the grants. After OK the caller reads the server, login, password and
 * objVGUserRoles. The OK handler keeps the dialog open until a server is chosen and a non-blank
 * login is entered.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    /// <summary>
    /// Creates a federated account: the federation server it authenticates against is chosen
    /// among the repository's servers, with the account's login and password on that server;
    /// the roles checked below are granted to the new user.
    /// </summary>
    internal class FederatedUserCreationForm : Form
    {
        private RepositoryNode repository;
        private Label dbUserLabel;
        private ComboBox dbUserComboBox;
        private Label loginLabel;
        private TextBox loginTextBox;
        private Label passwordLabel;
        private TextBox passwordTextBox;
        private UserRolesSelectionUserControl userRolesSelectionUserControl;
        private Button okButton;
        private Button cancelButton;

        public FederatedUserCreationForm(RepositoryNode repository)
        {
            this.repository = repository;
            InitializeComponent();

            // FillRoles returns early while Runtime is null, so the roles control lists nothing
            // until this is set.
            userRolesSelectionUserControl.Runtime = repository.Runtime;
            userRolesSelectionUserControl.UserID = repository.Runtime.Principal.RepositoryId;

            foreach (VGAdfsServer server in repository.Runtime.AdfsServers.GetAllAdfsServer())
            {
                dbUserComboBox.Items.Add(server);
            }
            // With no servers, nothing is selected and OK shows the server warning.
            if (dbUserComboBox.Items.Count > 0)
            {
                dbUserComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>The federation server the new account authenticates against.</summary>
        public VGAdfsServer objVGAdfsServer
        {
            get { return dbUserComboBox.SelectedItem as VGAdfsServer; }
        }

        public string FederatedUserLogin
        {
            // Trimmed, so "  bob " becomes "bob" and a login of only spaces counts as empty in
            // okButton_Click.
            get { return loginTextBox.Text.Trim(); }
        }

        public string FederatedUserPassord
        {
            // The password is returned exactly as typed: untrimmed, and possibly empty.
            get { return passwordTextBox.Text; }
        }

        public VGUserRoles objVGUserRoles
        {
            get { return this.userRolesSelectionUserControl.objVGUserRoles; }
            // Assigning replaces the control's record and rebuilds its check boxes from it. A null
            // value becomes a fresh VGUserRoles.
            set { this.userRolesSelectionUserControl.objVGUserRoles = value; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The dialog stays open until a server is chosen and a login given.
            if (objVGAdfsServer == null)
            {
                MessageBox.Show(this, dbUserLabel.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.None;
            }
            else if (FederatedUserLogin.Length == 0)
            {
                MessageBox.Show(this, loginLabel.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.None;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.repository = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Uses fixed 30-pixel rows. The roles control spans y=105 to 365, the buttons sit at 375,
        /// and the client area is 410 high.
        /// </summary>
        private void InitializeComponent()
        {
            this.dbUserLabel = new Label();
            this.dbUserComboBox = new ComboBox();
            this.loginLabel = new Label();
            this.loginTextBox = new TextBox();
            this.passwordLabel = new Label();
            this.passwordTextBox = new TextBox();
            this.userRolesSelectionUserControl = new UserRolesSelectionUserControl();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();

            this.dbUserLabel.Text = "Federation server:";
            this.dbUserLabel.Location = new System.Drawing.Point(12, 15);
            this.dbUserLabel.AutoSize = true;

            this.dbUserComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dbUserComboBox.Location = new System.Drawing.Point(120, 12);
            this.dbUserComboBox.Width = 300;

            this.loginLabel.Text = "Login:";
            this.loginLabel.Location = new System.Drawing.Point(12, 45);
            this.loginLabel.AutoSize = true;
            this.loginTextBox.Location = new System.Drawing.Point(120, 42);
            this.loginTextBox.Width = 300;

            this.passwordLabel.Text = "Password:";
            this.passwordLabel.Location = new System.Drawing.Point(12, 75);
            this.passwordLabel.AutoSize = true;
            this.passwordTextBox.Location = new System.Drawing.Point(120, 72);
            this.passwordTextBox.Width = 300;
            this.passwordTextBox.UseSystemPasswordChar = true;

            this.userRolesSelectionUserControl.Location = new System.Drawing.Point(12, 105);
            this.userRolesSelectionUserControl.Size = new System.Drawing.Size(408, 260);

            this.okButton.Text = "OK";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(264, 375);
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(345, 375);

            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(432, 410);
            this.Controls.AddRange(new Control[] { dbUserLabel, dbUserComboBox, loginLabel, loginTextBox, passwordLabel, passwordTextBox, userRolesSelectionUserControl, okButton, cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = SR.AddNewFederatedUserMenuText;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
