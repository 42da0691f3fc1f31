/*
 * Collects the account for a duplicated user and keeps the dialog open until the input passes its
 * checks. InitializeComponent builds the rows top to bottom through AddField, which uses and
 * advances the shared nextTop. The constructor then configures the common controls and the
 * proposed name, so it must run after InitializeComponent. The caller reads the entered values
 * through the properties once the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.VisualGuard
{
    /// <summary>
    /// Asks for the account of the copy of a user: its name, password and details, and whether
    /// the copy joins the same groups and receives the same roles as the original.
    /// </summary>
    internal class DuplicateUserCreationForm : Form
    {
        private RepositoryNode repository;
        private TextBox usernameTextBox;
        private TextBox newPasswordTextBox;
        private TextBox confirmationPasswordTextBox;
        private TextBox emailTextBox;
        private TextBox txtFirstname;
        private TextBox txtLastname;
        private TextBox questionTextBox;
        private TextBox answerTextBox;
        private CheckBox mustChangePasswordCheckBox;
        private ucDuplicateUserCommonControls ucDuplicateUserCommonControls1;
        private Button okButton;
        private Button cancelButton;
        /// <summary>
        /// Top edge in pixels of the next row; starts at 12 and grows as each row is added.
        /// </summary>
        private int nextTop = 12;

        public DuplicateUserCreationForm(RepositoryNode repository, bool canReadAllGroups)
        {
            this.repository = repository;
            InitializeComponent();

            // Only valid after InitializeComponent has created the common controls;
            // canReadAllGroups goes straight to their identical-groups setting.
            this.ucDuplicateUserCommonControls1.chkIsAssignUserToIdenticalGroups_Enabled = canReadAllGroups;
            usernameTextBox.Text = repository.UserFolder.GetNewName(SR.DefaultNewUserName);
        }

        public string Username
        {
            get { return usernameTextBox.Text.Trim(); }
        }

        public string Password
        {
            get { return newPasswordTextBox.Text.Trim(); }
        }

        public string Email
        {
            get { return emailTextBox.Text; }
        }

        public string Firstname
        {
            get { return txtFirstname.Text.Trim(); }
        }

        public string Lastname
        {
            get { return txtLastname.Text.Trim(); }
        }

        public string PasswordQuestion
        {
            // An empty question gives null, not an empty string; the text isn't trimmed, so spaces
            // alone count as a question.
            get { return questionTextBox.Text.Length == 0 ? null : questionTextBox.Text; }
        }

        public string PasswordAnswer
        {
            // The answer depends on the question: with no question it is null even if the answer
            // box holds text.
            get { return PasswordQuestion == null ? null : answerTextBox.Text; }
        }

        public bool MustChangePasswordAtNextLogon
        {
            get { return mustChangePasswordCheckBox.Checked; }
        }

        public bool IsAssignUserToIdenticalGroups
        {
            get { return this.ucDuplicateUserCommonControls1.IsAssignUserToIdenticalGroups; }
        }

        public bool IsGrantIdenticalRolesToUser
        {
            get { return this.ucDuplicateUserCommonControls1.IsGrantIdenticalRolesToUser; }
        }

        /// <summary>
        /// The OK button's DialogResult closes the form after this handler unless the handler sets
        /// DialogResult to None, which is how each failed check keeps the dialog open. Only the
        /// first failure is reported.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            string message = null;
            if (Username.Length == 0)
            {
                message = "A user name is required.";
            }
            else if (newPasswordTextBox.Text != confirmationPasswordTextBox.Text)
            {
                message = "The password and its confirmation differ.";
            }
            if (message != null)
            {
                MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.None;
                return;
            }

            // Reached only when both checks pass; a false answer from the repository node also
            // keeps the dialog open.
            if (!this.repository.CanAddNewUser(this))
            {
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
        /// Adds a label at x 12, three pixels below the row's top, and a text box at x 150 that is
        /// 270 wide, then moves nextTop down 30. The first row lands at 12 and the eighth at 222.
        /// </summary>
        private TextBox AddField(string caption)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(12, nextTop + 3);
            TextBox textBox = new TextBox();
            textBox.Location = new System.Drawing.Point(150, nextTop);
            textBox.Width = 270;
            this.Controls.Add(label);
            this.Controls.Add(textBox);
            nextTop += 30;
            return textBox;
        }

        /// <summary>
        /// The eight rows sit at 12 to 222 and the check box at 252. The common controls start at
        /// 282, the buttons go 10 pixels below them, and the client height is the last nextTop plus
        /// 35.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.usernameTextBox = AddField("User name:");
            this.newPasswordTextBox = AddField("Password:");
            this.newPasswordTextBox.UseSystemPasswordChar = true;
            this.confirmationPasswordTextBox = AddField("Confirm password:");
            this.confirmationPasswordTextBox.UseSystemPasswordChar = true;
            this.emailTextBox = AddField("E-mail:");
            this.txtFirstname = AddField("First name:");
            this.txtLastname = AddField("Last name:");
            this.questionTextBox = AddField("Password question:");
            this.answerTextBox = AddField("Password answer:");

            this.mustChangePasswordCheckBox = new CheckBox();
            this.mustChangePasswordCheckBox.Text = "User must change password at next logon";
            this.mustChangePasswordCheckBox.AutoSize = true;
            this.mustChangePasswordCheckBox.Location = new System.Drawing.Point(12, nextTop);
            this.Controls.Add(this.mustChangePasswordCheckBox);
            nextTop += 30;

            this.ucDuplicateUserCommonControls1 = new ucDuplicateUserCommonControls();
            this.ucDuplicateUserCommonControls1.Location = new System.Drawing.Point(12, nextTop);
            this.ucDuplicateUserCommonControls1.Width = 408;
            this.Controls.Add(this.ucDuplicateUserCommonControls1);
            nextTop += this.ucDuplicateUserCommonControls1.Height + 10;

            this.okButton = new Button();
            this.okButton.Text = "OK";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(264, nextTop);
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton = new Button();
            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(345, nextTop);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);

            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(432, nextTop + 35);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Duplicate user";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
