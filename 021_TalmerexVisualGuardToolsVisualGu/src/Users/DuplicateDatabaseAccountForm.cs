/*
 * Shows a modal dialog for duplicating a database user. A drop-down lists every database user from
 * the repository runtime, and a shared user control holds the "same groups" and "same roles"
 * choices. After the dialog returns OK, the caller reads SelectedDBUser and the two flags. The OK
 * handler keeps the dialog open while no user is picked or while the repository node refuses a new
 * user.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    /// <summary>
    /// Asks for the database login of the copy of a database user, and whether the copy joins
    /// the same groups and receives the same roles as the original.
    /// </summary>
    internal class DuplicateDatabaseAccountForm : Form
    {
        private RepositoryNode repository;
        private Label dbUserLabel;
        private ComboBox dbUserComboBox;
        private ucDuplicateUserCommonControls ucDuplicateUserCommonControls1;
        private Button okButton;
        private Button cancelButton;

        public DuplicateDatabaseAccountForm(RepositoryNode repository, bool canReadAllGroups)
        {
            this.repository = repository;
            InitializeComponent();

            // This must come after InitializeComponent, which creates the common control. The
            // group option is enabled only when the caller can read all groups.
            this.ucDuplicateUserCommonControls1.chkIsAssignUserToIdenticalGroups_Enabled = canReadAllGroups;
            // The items are the VGDBUser objects themselves, so SelectedDBUser can cast the
            // selected item straight back.
            foreach (VGDBUser dbUser in repository.Runtime.Repository.GetAllDBUsers())
            {
                dbUserComboBox.Items.Add(dbUser);
            }
        }

        public VGDBUser SelectedDBUser
        {
            get { return dbUserComboBox.SelectedItem as VGDBUser; }
        }

        public bool IsAssignUserToIdenticalGroups
        {
            get { return this.ucDuplicateUserCommonControls1.IsAssignUserToIdenticalGroups; }
        }

        public bool IsGrantIdenticalRolesToUser
        {
            get { return this.ucDuplicateUserCommonControls1.IsGrantIdenticalRolesToUser; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (SelectedDBUser == null)
            {
                // The label's own text serves as the warning message.
                MessageBox.Show(this, dbUserLabel.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // okButton carries DialogResult.OK, so the click would close the dialog. Resetting
                // the result to None cancels that close.
                this.DialogResult = DialogResult.None;
                return;
            }
            // The repository node decides, given this form, whether another user may be added. On
            // false the dialog stays open.
            if (!this.repository.CanAddNewUser(this))
            {
                this.DialogResult = DialogResult.None;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The form stops referencing the repository node once it is disposed.
                this.repository = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button row sits 10 pixels below the common control, which starts at y=45. For
        /// example, a control height of 100 gives buttonsTop 155 and a client height of 190.
        /// </summary>
        private void InitializeComponent()
        {
            this.dbUserLabel = new Label();
            this.dbUserComboBox = new ComboBox();
            this.ucDuplicateUserCommonControls1 = new ucDuplicateUserCommonControls();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();

            this.dbUserLabel.Text = "Database user:";
            this.dbUserLabel.Location = new System.Drawing.Point(12, 15);
            this.dbUserLabel.AutoSize = true;

            this.dbUserComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dbUserComboBox.Location = new System.Drawing.Point(120, 12);
            this.dbUserComboBox.Width = 300;

            this.ucDuplicateUserCommonControls1.Location = new System.Drawing.Point(12, 45);
            this.ucDuplicateUserCommonControls1.Width = 408;
            int buttonsTop = 55 + this.ucDuplicateUserCommonControls1.Height;

            this.okButton.Text = "OK";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(264, buttonsTop);
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(345, buttonsTop);

            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(432, buttonsTop + 35);
            this.Controls.AddRange(new Control[] { dbUserLabel, dbUserComboBox, ucDuplicateUserCommonControls1, okButton, cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Duplicate database account";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
