/*
 * Shows a dialog for an account that logs on with a second factor only. It collects a name,
 * prefilled from the user folder, plus an e-mail address, a phone number and the roles to grant.
 * Its rows are stacked top to bottom by AddField, which advances nextTop, so the order of calls in
 * InitializeComponent fixes the layout. OK needs a name and at least one contact.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.MFA
{
    /// <summary>
    /// Creates an account that logs on with a second factor only: its name, the e-mail address
    /// and the phone number the codes are sent to; the roles checked below are granted to it.
    /// </summary>
    internal class VGMFAUserCreationForm : Form
    {
        private RepositoryNode repository;
        private TextBox txtUsername;
        private TextBox txtEmailAddress;
        private TextBox txtContactNumber;
        private UserRolesSelectionUserControl userRolesSelectionUserControl;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// This is the y coordinate of the next row. It starts at 12 and grows by 30 per field and
        /// by 230 after the roles control.
        /// </summary>
        private int nextTop = 12;

        public VGMFAUserCreationForm(RepositoryNode repository)
        {
            this.repository = repository;
            InitializeComponent();

            userRolesSelectionUserControl.Runtime = repository.Runtime;
            userRolesSelectionUserControl.UserID = repository.Runtime.Principal.RepositoryId;
            // This must come after InitializeComponent, which creates txtUsername. The user may
            // keep or overwrite the proposed name.
            txtUsername.Text = repository.UserFolder.GetNewName(SR.DefaultNewUserName);
        }

        public string Username
        {
            get { return txtUsername.Text.Trim(); }
        }

        public string EmailAddress
        {
            get { return txtEmailAddress.Text.Trim(); }
        }

        public string ContactNumber
        {
            get { return txtContactNumber.Text.Trim(); }
        }

        public VGUserRoles objVGUserRoles
        {
            get { return this.userRolesSelectionUserControl.objVGUserRoles; }
            set { this.userRolesSelectionUserControl.objVGUserRoles = value; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string message = null;
            // The values are trimmed, so a name of only spaces fails this check.
            if (Username.Length == 0)
            {
                message = "A user name is required.";
            }
            else if (EmailAddress.Length == 0 && ContactNumber.Length == 0)
            {
                // Either contact suffices: an e-mail with an empty phone number passes, and only
                // both empty fails.
                message = "An e-mail address or a phone number is required.";
            }
            if (message != null)
            {
                MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Resetting the result to None cancels the close that btnOk's DialogResult.OK
                // would cause.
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
        /// Places each label 3 pixels below its text box's top so the two line up. The first call
        /// puts the box at y=12 and the label at 15, then moves nextTop to 42.
        /// </summary>
        private TextBox AddField(string caption)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(12, nextTop + 3);
            TextBox textBox = new TextBox();
            textBox.Location = new System.Drawing.Point(130, nextTop);
            textBox.Width = 290;
            this.Controls.Add(label);
            this.Controls.Add(textBox);
            nextTop += 30;
            return textBox;
        }

        /// <summary>
        /// Traced through the code: the three fields move nextTop from 12 to 102. The roles control
        /// then sits at y=102, 220 high, and nextTop becomes 332. The buttons go at 332, and the
        /// client height is 367.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtUsername = AddField("User name:");
            this.txtEmailAddress = AddField("E-mail:");
            this.txtContactNumber = AddField("Phone number:");

            this.userRolesSelectionUserControl = new UserRolesSelectionUserControl();
            this.userRolesSelectionUserControl.Location = new System.Drawing.Point(12, nextTop);
            this.userRolesSelectionUserControl.Size = new System.Drawing.Size(408, 220);
            this.Controls.Add(this.userRolesSelectionUserControl);
            nextTop += 230;

            this.btnOk = new Button();
            this.btnOk.Text = "OK";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(264, nextTop);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel = new Button();
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(345, nextTop);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(432, nextTop + 35);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New MFA account";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
