/*
 * Shows a fixed-size login dialog where the user picks either a repository account or the Windows
 * account running the program, and authenticates it against a runtime: the one passed in,
 * otherwise VGSecurityManager.Runtime. The constructor builds the controls, then fills the mode
 * list and selects its first entry, which fires the list handler that enables or fills the text
 * boxes. OK runs Runtime.Authenticate in a loop. A required password change goes through
 * VGChangePasswordForm and is retried. Any other failure raises AuthenticationFailed and keeps the
 * dialog open. Success raises AuthenticationSucceeded and sets DialogResult.OK. Each attempt's
 * result is kept in state for the State property.
 */
using System;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Security.WinForm
{
    /// <summary>
    /// Standard login dialog of the runtime. OK authenticates the typed credentials through
    /// <see cref="VGSecurityManager"/>; the dialog closes with <see cref="DialogResult.OK"/> only
    /// once the user is authenticated, and stays open after a failure so the user can try again.
    /// A password that must be changed at logon is changed here through
    /// <see cref="VGChangePasswordForm"/> before the user is let in.
    /// </summary>
    public class VGLoginForm : Form
    {
        /// <summary>
        /// Texts of the two list entries. Index 0 means VisualGuard and index 1 means Windows, and
        /// the mode properties and the OK handler read the mode from these positions only.
        /// VisualGuardAuthenticationName can replace the text of entry 0.
        /// </summary>
        private const string VisualGuardAuthenticationText = "Visual Guard authentication";
        private const string WindowsAuthenticationText = "Windows authentication";

        /// <summary>
        /// Controls created and placed by InitializeComponent, which must run before any of them is
        /// used.
        /// </summary>
        private Panel headerPanel;
        private Label headerTitleLabel;
        private Label headerDescriptionLabel;
        private Label authenticationLabel;
        private ComboBox authenticationComboBox;
        private Label userNameLabel;
        private TextBox userNameTextBox;
        private Label passwordLabel;
        private VGPasswordTextBox passwordTextBox;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// May be null; the Runtime property then falls back to VGSecurityManager.Runtime each time
        /// it is read.
        /// </summary>
        private readonly VGSecurityRuntime runtime;
        /// <summary>
        /// Overwritten by every Authenticate call in OkButton_Click, including the retries after a
        /// password change.
        /// </summary>
        private VGAuthenticationState state;

        /// <summary>
        /// Raised only from OkButton_Click: on success, on a failure that needs no password change,
        /// and on any exception thrown during an attempt.
        /// </summary>
        public event VGAuthenticationSucceededEventHandler AuthenticationSucceeded;
        public event VGAuthenticationFailedEventHandler AuthenticationFailed;
        public event VGAuthenticationExceptionEventHandler AuthenticationException;

        /// <summary>A login dialog for the program's runtime (<see cref="VGSecurityManager.Runtime"/>).</summary>
        public VGLoginForm() : this(null)
        {
        }

        /// <summary>A login dialog that authenticates against the given runtime.</summary>
        public VGLoginForm(VGSecurityRuntime runtime)
        {
            // Kept as given; null is allowed and resolved lazily by the Runtime property.
            this.runtime = runtime;
            // Must come first, because it creates the combo box and wires its SelectedIndexChanged
            // handler.
            InitializeComponent();
            authenticationComboBox.Items.Add(VisualGuardAuthenticationText);
            authenticationComboBox.Items.Add(WindowsAuthenticationText);
            // Moving from no selection to 0 fires the handler, so the user name and password boxes
            // start enabled for a repository account.
            authenticationComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Lays out the banner, the three input rows and the buttons with tab order 0 to 4. Enter
        /// triggers OK through AcceptButton. Cancel closes the dialog by its own DialogResult,
        /// without any handler.
        /// </summary>
        private void InitializeComponent()
        {
            headerPanel = new Panel();
            headerTitleLabel = new Label();
            headerDescriptionLabel = new Label();
            authenticationLabel = new Label();
            authenticationComboBox = new ComboBox();
            userNameLabel = new Label();
            userNameTextBox = new TextBox();
            passwordLabel = new Label();
            passwordTextBox = new VGPasswordTextBox();
            okButton = new Button();
            cancelButton = new Button();
            headerPanel.SuspendLayout();
            SuspendLayout();

            headerPanel.BackColor = Color.White;
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Height = 72;
            headerPanel.Name = "headerPanel";
            headerPanel.Controls.Add(headerDescriptionLabel);
            headerPanel.Controls.Add(headerTitleLabel);

            headerTitleLabel.Font = new Font(Font.FontFamily, 11f, FontStyle.Bold);
            headerTitleLabel.Location = new Point(12, 8);
            headerTitleLabel.Size = new Size(380, 22);
            headerTitleLabel.Name = "headerTitleLabel";
            headerTitleLabel.Text = "Login";

            headerDescriptionLabel.Location = new Point(24, 32);
            headerDescriptionLabel.Size = new Size(368, 36);
            headerDescriptionLabel.Name = "headerDescriptionLabel";
            headerDescriptionLabel.Text = "Enter your user name and password.";

            authenticationLabel.Text = "Authentication:";
            authenticationLabel.Location = new Point(12, 91);
            authenticationLabel.Size = new Size(100, 18);
            authenticationComboBox.Name = "authenticationComboBox";
            authenticationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            authenticationComboBox.Location = new Point(120, 88);
            authenticationComboBox.Size = new Size(272, 21);
            authenticationComboBox.TabIndex = 0;
            authenticationComboBox.SelectedIndexChanged += AuthenticationComboBox_SelectedIndexChanged;

            userNameLabel.Text = "User name:";
            userNameLabel.Location = new Point(12, 123);
            userNameLabel.Size = new Size(100, 18);
            userNameTextBox.Name = "userNameTextBox";
            userNameTextBox.Location = new Point(120, 120);
            userNameTextBox.Size = new Size(272, 20);
            userNameTextBox.TabIndex = 1;

            passwordLabel.Text = "Password:";
            passwordLabel.Location = new Point(12, 155);
            passwordLabel.Size = new Size(100, 18);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.Location = new Point(120, 152);
            passwordTextBox.Size = new Size(272, 20);
            passwordTextBox.TabIndex = 2;

            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.Location = new Point(224, 190);
            okButton.Size = new Size(80, 26);
            okButton.TabIndex = 3;
            okButton.Click += OkButton_Click;

            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Cancel";
            cancelButton.Location = new Point(312, 190);
            cancelButton.Size = new Size(80, 26);
            cancelButton.TabIndex = 4;
            cancelButton.DialogResult = DialogResult.Cancel;

            Controls.Add(authenticationLabel);
            Controls.Add(authenticationComboBox);
            Controls.Add(userNameLabel);
            Controls.Add(userNameTextBox);
            Controls.Add(passwordLabel);
            Controls.Add(passwordTextBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            Controls.Add(headerPanel);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(404, 230);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "VGLoginForm";
            Text = "Login";
            headerPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>Bold first line of the banner.</summary>
        public string HeaderTitle
        {
            get { return headerTitleLabel.Text; }
            set { headerTitleLabel.Text = value; }
        }

        /// <summary>Text under the banner's title, for example which demo account to use.</summary>
        public string HeaderDescription
        {
            get { return headerDescriptionLabel.Text; }
            set { headerDescriptionLabel.Text = value; }
        }

        public string UserName
        {
            get { return userNameTextBox.Text; }
            set { userNameTextBox.Text = value; }
        }

        public string Password
        {
            get { return passwordTextBox.Text; }
            set { passwordTextBox.Text = value; }
        }

        /// <summary>Name shown in the list for the accounts kept in the repository.</summary>
        public string VisualGuardAuthenticationName
        {
            // The entry is stored as a string, so the cast holds until a non-string is put in
            // Items[0].
            get { return (string)authenticationComboBox.Items[0]; }
            set
            {
                // The selection is read before the entry is replaced, so that a selected first
                // entry is selected again afterwards and the mode stays VisualGuard.
                bool selected = authenticationComboBox.SelectedIndex == 0;
                authenticationComboBox.Items[0] = value;
                if (selected)
                {
                    authenticationComboBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The chosen kind of account: <see cref="VGAuthenticationMode.VisualGuard"/> (an account of
        /// the repository, checked with its password) or <see cref="VGAuthenticationMode.Windows"/>
        /// (the Windows account running the program).
        /// </summary>
        public VGAuthenticationMode SelectedAuthenticationMode
        {
            get
            {
                // Every index other than 1, including -1 when nothing is selected, reads as
                // VisualGuard.
                return authenticationComboBox.SelectedIndex == 1 ? VGAuthenticationMode.Windows : VGAuthenticationMode.VisualGuard;
            }
            set
            {
                // Only an exact Windows value selects index 1. A value holding the VisualGuard
                // flag selects index 0, so VisualGuard | Windows selects 0. Any other value
                // throws.
                if (value == VGAuthenticationMode.Windows)
                {
                    authenticationComboBox.SelectedIndex = 1;
                }
                else if ((value & VGAuthenticationMode.VisualGuard) == VGAuthenticationMode.VisualGuard)
                {
                    authenticationComboBox.SelectedIndex = 0;
                }
                else
                {
                    throw new ArgumentException("The authentication mode '" + value.ToString("F") + "' is not supported by this dialog.", "SelectedAuthenticationMode");
                }
            }
        }

        /// <summary>The modes the dialog offers.</summary>
        public VGAuthenticationMode SupportedAuthenticationModes
        {
            get { return VGAuthenticationMode.VisualGuard | VGAuthenticationMode.Windows; }
        }

        /// <summary>The runtime the dialog authenticates against.</summary>
        public VGSecurityRuntime Runtime
        {
            get { return runtime ?? VGSecurityManager.Runtime; }
        }

        /// <summary>Name of the custom authentication chosen; this dialog offers none.</summary>
        public string SelectedCustomAuthenticationMode
        {
            // The getter always returns null. The setter throws for every value, null included,
            // because IsCustomAuthenticationModeSupported returns false.
            get { return null; }
            set
            {
                if (!IsCustomAuthenticationModeSupported(value))
                {
                    throw new InvalidOperationException("The custom authentication mode '" + value + "' is not supported.");
                }
            }
        }

        /// <summary>Whether the dialog offers the named custom authentication: it offers none.</summary>
        public bool IsCustomAuthenticationModeSupported(string customAuthenticationModeName)
        {
            return false;
        }

        /// <summary>The result of the last attempt, or null before the first one.</summary>
        public VGAuthenticationState State
        {
            get { return state; }
        }

        /// <summary>
        /// Switching back to a repository account enables the boxes again but leaves the Windows
        /// name in the user name box.
        /// </summary>
        private void AuthenticationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A Windows account is the one running the program: nothing to type.
            bool windows = authenticationComboBox.SelectedIndex == 1;
            userNameTextBox.Enabled = !windows;
            passwordTextBox.Enabled = !windows;
            if (windows)
            {
                userNameTextBox.Text = WindowsIdentity.GetCurrent().Name;
                passwordTextBox.Text = string.Empty;
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The OK button carries no dialog result: only a successful logon closes the dialog, so
            // every other path keeps it open for another try.
            VGAuthenticationMode mode = SelectedAuthenticationMode;

            // The user name is required only for a repository account, and a name of spaces counts
            // as empty. The dialog stays open.
            if (mode != VGAuthenticationMode.Windows && UserName.Trim().Length == 0)
            {
                MessageBox.Show(this, "The user name is required.", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                userNameTextBox.Focus();
                return;
            }

            try
            {
                // A local copy, so that a password changed in the loop is the one sent on the next
                // pass.
                string password = Password;
                // Leaves by break only on success. Every other outcome returns, which keeps the
                // dialog open.
                while (true)
                {
                    // A Windows logon sends a null password, because the account is the one
                    // already running the program.
                    state = Runtime.Authenticate(UserName, mode == VGAuthenticationMode.Windows ? null : password, mode);

                    if (!state.IsFailed)
                    {
                        break;
                    }
                    // Checked only once the attempt has failed; a canceled attempt returns with no
                    // message and no event.
                    if (state.IsCanceled)
                    {
                        return;
                    }

                    // A password change is offered only when the failure is not due to invalid
                    // credentials or a locked-out account; those fall through to the failure
                    // message.
                    if (state.MustChangePasswordAtNextLogon && !state.IsCredentialInvalid && !state.IsUserAccountLockedOut)
                    {
                        // The account is valid but its password must be changed first; the next
                        // pass logs on with the new password.
                        MessageBox.Show(this, ChangeReason(state) + Environment.NewLine + "You are required to change it.", Text);
                        string newPassword = AskNewPassword(password);
                        // Null means the change dialog was closed without OK. The logon is
                        // abandoned and the dialog stays open.
                        if (newPassword == null)
                        {
                            return;
                        }
                        password = newPassword;
                        // Written back to the box as well, so the dialog shows the password that
                        // the retry uses.
                        Password = newPassword;
                        continue;
                    }

                    string message = FailureMessage(state);
                    // The Failure flag is added to the state's status. A generic identity is built
                    // from the typed name, because no principal exists after a failure.
                    VGAuthenticationFailedEventArgs failed = new VGAuthenticationFailedEventArgs(new GenericIdentity(UserName), state.Status | VGAuthenticationStatus.Failure, message);
                    AuthenticationFailed?.Invoke(this, failed);
                    // Shows the event args' Message after the handlers have run.
                    MessageBox.Show(this, failed.Message, "Authentication failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    passwordTextBox.Focus();
                    // The password is selected so the user can type over it on the next try.
                    passwordTextBox.SelectAll();
                    return;
                }

                // Reached only on success. Windows logons never get the proposal. If the user
                // declines or cancels, the logon still succeeds with the old password.
                if (!state.IsPasswordSecure && mode != VGAuthenticationMode.Windows)
                {
                    // A weak or expired password on a successful logon only proposes a change.
                    if (MessageBox.Show(this, ChangeReason(state) + Environment.NewLine + "Do you want to change it?", Text,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string newPassword = AskNewPassword(password);
                        if (newPassword != null)
                        {
                            Password = newPassword;
                        }
                    }
                }

                // The identity comes from the runtime's principal when there is one, otherwise
                // from the typed name.
                VGIPrincipal principal = Runtime.Principal;
                AuthenticationSucceeded?.Invoke(this, new VGAuthenticationSucceededEventArgs(
                    principal != null ? principal.Identity : new GenericIdentity(UserName), state.Status, string.Empty));
                // Setting DialogResult on a modal form closes it; this is the only line that does
                // so with OK.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Catches exceptions from authentication and from the change dialog alike. The
                // dialog stays open either way.
                VGAuthenticationExceptionEventArgs args = new VGAuthenticationExceptionEventArgs(ex);
                AuthenticationException?.Invoke(this, args);
                // A handler that sets Continue suppresses the message box.
                if (!args.Continue)
                {
                    MessageBox.Show(this, ex.Message, "Authentication failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Opens the change dialog modally over this form, prefilled with the typed user name and
        /// the current password. Returns the new password on OK, otherwise null. The form is
        /// disposed on return.
        /// </summary>
        private string AskNewPassword(string oldPassword)
        {
            using (VGChangePasswordForm form = new VGChangePasswordForm(Runtime))
            {
                form.UserName = UserName;
                form.OldPassword = oldPassword;
                return form.ShowDialog(this) == DialogResult.OK ? form.NewPassword : null;
            }
        }

        /// <summary>
        /// Checked in priority order: an expired password wins over a weak one, and both win over a
        /// plain change-at-logon request.
        /// </summary>
        private static string ChangeReason(VGAuthenticationState state)
        {
            if (state.IsPasswordExpired)
            {
                return "Your password has expired.";
            }
            if (!state.IsPasswordSecure)
            {
                return "Your password is not secure enough.";
            }
            return "Your password must be changed at this logon.";
        }

        /// <summary>The message shown for a failed attempt, from the most specific reason.</summary>
        internal static string FailureMessage(VGAuthenticationState state)
        {
            if (state.IsUserAccountLockedOut)
            {
                return "Your account is locked out. Contact your administrator.";
            }
            if (state.IsCredentialInvalid)
            {
                return state.IsLastBadLogin
                    ? "Invalid user or password." + Environment.NewLine + "The next bad login will lock out your account."
                    : "Invalid user or password.";
            }
            if (state.IsUserAccountExpired)
            {
                return "Your account is no longer valid. Contact your administrator.";
            }
            if (state.IsUserAccountNotYetAvailable)
            {
                return "Your account is not yet available.";
            }
            if (state.IsNotApproved)
            {
                return "Your account is not yet approved.";
            }
            if (state.IsUserNotAuthorized)
            {
                return "You are not authorized to log on to this application.";
            }
            return "The authentication has failed.";
        }
    }
}
