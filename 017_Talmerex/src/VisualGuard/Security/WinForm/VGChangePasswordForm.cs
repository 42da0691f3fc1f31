/*
 * A dialog that shows the account name read-only and takes the old password, the new one and its
 * confirmation. OK passes the four texts to the runtime's ChangePassword and keeps the result in
 * State. Success closes the dialog with DialogResult.OK; a failure shows the first matching reason
 * and moves the focus to the box to correct. The runtime is the one given to the constructor or,
 * when none was given, VGSecurityManager.Runtime as read at each use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Security.WinForm
{
    /// <summary>
    /// Standard dialog that changes the password of an account of the repository through
    /// <see cref="VGSecurityRuntime.ChangePassword"/>. By default the account is the current
    /// principal's; the login dialog sets <see cref="UserName"/> when a change is required before
    /// the user is logged on.
    /// </summary>
    public class VGChangePasswordForm : Form
    {
        private Label userNameLabel;
        private TextBox userNameTextBox;
        private Label oldPasswordLabel;
        private VGPasswordTextBox oldPasswordTextBox;
        private Label newPasswordLabel;
        private VGPasswordTextBox newPasswordTextBox;
        private Label confirmationLabel;
        private VGPasswordTextBox confirmationTextBox;
        private Button okButton;
        private Button cancelButton;

        private readonly VGSecurityRuntime runtime;

        /// <summary>A dialog for the program's runtime (<see cref="VGSecurityManager.Runtime"/>).</summary>
        public VGChangePasswordForm() : this(null)
        {
        }

        /// <summary>A dialog that changes the password in the given runtime's repository.</summary>
        public VGChangePasswordForm(VGSecurityRuntime runtime)
        {
            // The controls must exist before the name box is filled, so InitializeComponent runs
            // first. The principal is read through the Runtime property, so a null runtime
            // argument falls back to the manager's runtime.
            this.runtime = runtime;
            InitializeComponent();
            VGIPrincipal principal = Runtime.Principal;
            // Without a principal, the name box stays empty until UserName is set.
            if (principal != null && principal.Identity != null)
            {
                userNameTextBox.Text = principal.Identity.Name;
            }
        }

        /// <summary>
        /// The rows are 30 pixels apart, starting at 16. The boxes take tab indexes 0 to 3 and the
        /// buttons 4 and 5. The name box is read-only and outside the tab order, so the first tab
        /// stop is the old password.
        /// </summary>
        private void InitializeComponent()
        {
            userNameLabel = new Label();
            userNameTextBox = new TextBox();
            oldPasswordLabel = new Label();
            oldPasswordTextBox = new VGPasswordTextBox();
            newPasswordLabel = new Label();
            newPasswordTextBox = new VGPasswordTextBox();
            confirmationLabel = new Label();
            confirmationTextBox = new VGPasswordTextBox();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();

            AddRow(userNameLabel, "User name:", userNameTextBox, "userNameTextBox", 16, 0);
            userNameTextBox.ReadOnly = true;
            userNameTextBox.TabStop = false;
            AddRow(oldPasswordLabel, "Old password:", oldPasswordTextBox, "oldPasswordTextBox", 46, 1);
            AddRow(newPasswordLabel, "New password:", newPasswordTextBox, "newPasswordTextBox", 76, 2);
            AddRow(confirmationLabel, "Confirmation:", confirmationTextBox, "confirmationTextBox", 106, 3);

            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.Location = new Point(164, 146);
            okButton.Size = new Size(80, 26);
            okButton.TabIndex = 4;
            okButton.Click += OkButton_Click;

            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Cancel";
            cancelButton.Location = new Point(252, 146);
            cancelButton.Size = new Size(80, 26);
            cancelButton.TabIndex = 5;
            cancelButton.DialogResult = DialogResult.Cancel;

            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(348, 186);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "VGChangePasswordForm";
            Text = "Change password";
            ResumeLayout(false);
        }

        private void AddRow(Label label, string caption, TextBox textBox, string name, int top, int tabIndex)
        {
            label.Text = caption;
            // The label sits 3 pixels below the top of its box so that its text lines up with the
            // box's text.
            label.Location = new Point(12, top + 3);
            label.Size = new Size(110, 18);
            textBox.Name = name;
            textBox.Location = new Point(128, top);
            textBox.Size = new Size(204, 20);
            textBox.TabIndex = tabIndex;
            Controls.Add(label);
            Controls.Add(textBox);
        }

        /// <summary>The runtime whose repository holds the account.</summary>
        public VGSecurityRuntime Runtime
        {
            // Read on every access, so a dialog built without a runtime uses whatever
            // VGSecurityManager.Runtime is at that moment.
            get { return runtime ?? VGSecurityManager.Runtime; }
        }

        /// <summary>The account whose password is changed.</summary>
        public string UserName
        {
            get { return userNameTextBox.Text; }
            // Writing the read-only box is the only way to change the account after construction.
            set { userNameTextBox.Text = value; }
        }

        public string OldPassword
        {
            get { return oldPasswordTextBox.Text; }
            // Settable so that a caller can fill in the old password in advance.
            set { oldPasswordTextBox.Text = value; }
        }

        /// <summary>The new password as typed.</summary>
        public string NewPassword
        {
            get { return newPasswordTextBox.Text; }
        }

        /// <summary>The result of the last attempt, or null before the first one.</summary>
        public VGPasswordModificationState State { get; private set; }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The confirmation is checked by the runtime, not here, so a mismatch comes back in
            // the state as PasswordConfirmationDoesNotMatch.
            State = Runtime.ChangePassword(UserName, oldPasswordTextBox.Text, newPasswordTextBox.Text, confirmationTextBox.Text);
            if (!State.IsFailed)
            {
                MessageBox.Show(this, "Your password has been changed.", Text);
                // Setting DialogResult closes a dialog shown with ShowDialog; the caller can read
                // State afterwards.
                DialogResult = DialogResult.OK;
                return;
            }

            // Any failure keeps the dialog open for another try.
            string message;
            Control focus = newPasswordTextBox;
            // Only the first true check is reported, so a locked account wins over a wrong old
            // password. The focus moves to the old-password box or the confirmation box for those
            // errors, and otherwise to the new-password box.
            if (State.IsUserAccountLockedOut)
            {
                message = "Your account is locked out. Contact your administrator.";
            }
            else if (State.OldPasswordDoesNotMatch)
            {
                message = "The old password is invalid.";
                focus = oldPasswordTextBox;
            }
            else if (State.PasswordConfirmationDoesNotMatch)
            {
                message = "The confirmation does not match the new password.";
                focus = confirmationTextBox;
            }
            else if (State.NewPasswordDoesNotPassValidation)
            {
                message = "The new password is not secure enough.";
            }
            else
            {
                message = "The password could not be changed.";
            }
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            focus.Focus();
        }
    }
}
