/*
 * Lists the repository's database users in a drop-down so one can be chosen as the login of a new
 * account. Beside it is a role selection bound to the runtime and its principal's RepositoryId. OK
 * shows a warning and keeps the dialog open until a login is chosen. Afterwards the caller reads
 * SelectedDBUser and objVGUserRoles.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    /// <summary>
    /// Creates an account for a database login: the login is chosen among the database users
    /// of the repository's database, and the roles checked below are granted to the new user.
    /// </summary>
    internal class DatabaseAccountCreationForm : Form
    {
        private RepositoryNode repository;
        private Label dbUserLabel;
        private ComboBox dbUserComboBox;
        private UserRolesSelectionUserControl userRolesSelectionUserControl;
        private Button okButton;
        private Button cancelButton;

        public DatabaseAccountCreationForm(RepositoryNode repository)
        {
            this.repository = repository;
            InitializeComponent();

            userRolesSelectionUserControl.Runtime = repository.Runtime;
            userRolesSelectionUserControl.UserID = repository.Runtime.Principal.RepositoryId;

            // Filled once, at construction. The items are VGDBUser objects, so the list shows each
            // one's ToString text.
            foreach (VGDBUser dbUser in repository.Runtime.Repository.GetAllDBUsers())
            {
                dbUserComboBox.Items.Add(dbUser);
            }
        }

        /// <summary>The database login chosen for the new account.</summary>
        public VGDBUser SelectedDBUser
        {
            // Null while nothing is chosen, since the drop-down list starts with no selection.
            get { return dbUserComboBox.SelectedItem as VGDBUser; }
        }

        public VGUserRoles objVGUserRoles
        {
            get { return this.userRolesSelectionUserControl.objVGUserRoles; }
            set { this.userRolesSelectionUserControl.objVGUserRoles = value; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The dialog stays open until a login is chosen.
            if (SelectedDBUser == null)
            {
                // The label's own text doubles as the warning message.
                MessageBox.Show(this, dbUserLabel.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Replaces the OK button's DialogResult, so the form does not close.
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

        private void InitializeComponent()
        {
            this.dbUserLabel = new Label();
            this.dbUserComboBox = new ComboBox();
            this.userRolesSelectionUserControl = new UserRolesSelectionUserControl();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();

            this.dbUserLabel.Text = "Database user:";
            this.dbUserLabel.Location = new System.Drawing.Point(12, 15);
            this.dbUserLabel.AutoSize = true;

            this.dbUserComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dbUserComboBox.Location = new System.Drawing.Point(120, 12);
            this.dbUserComboBox.Width = 300;

            this.userRolesSelectionUserControl.Location = new System.Drawing.Point(12, 45);
            this.userRolesSelectionUserControl.Size = new System.Drawing.Size(408, 260);

            this.okButton.Text = "OK";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(264, 315);
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(345, 315);

            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(432, 350);
            this.Controls.AddRange(new Control[] { dbUserLabel, dbUserComboBox, userRolesSelectionUserControl, okButton, cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = SR.AddDatabaseAccountMenuText;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
