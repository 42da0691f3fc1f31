/*
 * Runs a WPF dialog in which the user of a security runtime enters an old, a new and a
 * confirmation password, and shows the outcome of a change attempt. The constructor takes a
 * runtime; the parameterless constructor uses VGSecurityManager.Runtime. It shows the policy link
 * only when a policy message exists, and it fills UserName from the current principal, which also
 * formats the window title. Presetting OldPassword locks the old-password box, and NewPassword is
 * exposed only after a true DialogResult. AnalyzePasswordModificationState turns the state object
 * into a message box, a focus move and a dialog result. When PasswordModificationRequired is set,
 * cancelling or closing without success asks for confirmation first.
 */
namespace Talmerex.VisualGuard.Security.WPF
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Security.Principal;
    using Talmerex.VisualGuard.Security.App;
    using Talmerex.VisualGuard.Security.Membership;
    using Talmerex.VisualGuard.Security.AuthenticationModule;
    using Talmerex.VisualGuard.Security.Authentication;
    using Talmerex.VisualGuard.Security.Common;
    using Talmerex.VisualGuard.Security.WPF.UIHelper;

    /// <summary>
    /// Interaction logic for VGChangePasswordForm.xaml
    /// </summary>
    public partial class VGChangePasswordForm : Window, IDisposable, IBaseWindow
    {
        string userName;
        VGSecurityRuntime runtime;

        internal VGMembershipUser objMembershipUser;
        internal VGICredential objCredentinal;

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName
        {
            get { return userName; }
            set
            {
                if (value == null)
                    throw VGTrace.TraceExceptionIf(VGTrace.TraceVerbose, new ArgumentNullException("value"));

                userName = value;
                // Title serves as a format string, with {0} taking the user name and {1} the main
                // window title. A second assignment formats the already formatted title, so only
                // the first one fills the placeholders. Application.Current.MainWindow must not be
                // null here.
                this.Title = String.Format(System.Globalization.CultureInfo.CurrentCulture, this.Title, this.userName, Application.Current.MainWindow.Title);
            }
        }

        public bool PasswordModificationRequired { get; set; }

        VGPasswordModificationState PasswordModificationState;

        public VGPasswordModificationState State
        {
            get { return PasswordModificationState; }
        }

        public string NewPassword
        {
            // GetValueOrDefault turns an unset (null) DialogResult into false, so this returns
            // null unless the dialog ended with true.
            get { return this.DialogResult.GetValueOrDefault() ? this.txtNewPwd.Password.Trim() : null; }
        }

        public string OldPassword
        {
            get { return this.txtOldPwd.Password.Trim(); }
            set
            {
                // A non-null value prefills and disables the old-password box and switches the
                // header to the instruction without an old password. It also moves focus to the
                // new-password box if the old box had it. Null clears and re-enables the box.
                if (value != null)
                {
                    this.txtOldPwd.Password = value;
                    this.txtOldPwd.IsEnabled = false;
                    this.lblHeaderDescription.Content = SR.PasswordModificationInstructionWithoutOldPassword;
                    if (this.txtOldPwd.IsFocused == true)
                    {
                        this.txtNewPwd.Focus();
                    }
                }
                else
                {
                    this.txtOldPwd.Password = string.Empty;
                    this.txtOldPwd.IsEnabled = true;
                    this.lblHeaderDescription.Content = SR.PasswordModificationInstructionWithOldPassword;
                }
            }
        }

        public VGSecurityRuntime Runtime
        {
            get { return this.runtime; }
        }

        public VGChangePasswordForm()
            : this(VGSecurityManager.Runtime)
        {

        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            IconHelper.RemoveIcon(this);
        }

        public VGChangePasswordForm(VGSecurityRuntime runtime)
        {
            VGArgumentValidation.CheckForNullReference(runtime, "runtime");

            InitializeComponent();
            this.runtime = runtime;

            // PasswordModificationMessage is read as a string here, so it must not be null. An
            // empty string hides the link, and Hidden keeps its layout space.
            if (this.runtime.PasswordPolicyMessage.Length > 0)
                this.lnkbtnPasswordPolicy.Visibility = Visibility.Visible;
            else
                this.lnkbtnPasswordPolicy.Visibility = Visibility.Hidden;

            // Without a principal, UserName stays null and the title keeps its unformatted
            // placeholders.
            if (this.runtime.Principal != null)
                this.UserName = this.runtime.Principal.Identity.Name;

            PasswordModificationState = new VGPasswordModificationState(VGPasswordModificationStatus.Unknown);
            
            this.Loaded += VGChangePasswordForm_Loaded;
        }

        void VGChangePasswordForm_Loaded(object sender, RoutedEventArgs e)
        {
            SetLanguage();
        }

        /// <summary>
        /// Returns true for an empty password or one with no leading or trailing white space.
        /// Otherwise it warns and returns false. For example, " abc" trims to "abc", which differs
        /// from the original, so the warning shows and the result is false.
        /// </summary>
        internal static bool CommonCheckPasswordForBlankSpace(PasswordBox control)
        {
            if (string.IsNullOrEmpty(control.Password))
            {
                return true;
            }

            var pass = control.Password.Trim();

            if (control.Password != pass)
            {
                MessageBox.Show(SR.PasswordTrimMessage, "", MessageBoxButton.OK, MessageBoxImage.Warning);

                return false;
            }

            return true;
        }

        void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (!PasswordModificationRequired)
            {
                MessageBox.Show(this, SR.PasswordNotModified, this.Title);
            }

            // Setting DialogResult closes a modal window and raises Window_Closing, where a
            // required change can still cancel the close.
            this.DialogResult = false;
        }

        void lbtnPasswordPolicy_Click(object sender, RoutedEventArgs e)
        {

        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The prompt appears only while a change is required and has not ended with
            // DialogResult true. Answering No keeps the window open.
            if (PasswordModificationRequired && DialogResult != true)
            {
                if (MessageBox.Show(this, SR.ClosePasswordModificationConfirmation, Title, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // When the old password was preset, typing starts in the new-password box.
            if (txtOldPwd.Password.Length > 0)
            {
                txtNewPwd.Focus();
            }
        }

        private void txtConfPwd_GotFocus(object sender, RoutedEventArgs e)
        {
            ((PasswordBox)sender).SelectAll();
        }

        /// <summary>
        /// Checks run in a fixed order: lockout, then success, then old-password mismatch,
        /// validation failure, confirmation mismatch and finally generic failure. Lockout and
        /// success return early and leave strMessage unchanged. Each failure branch moves focus to
        /// the box to correct and hands back the shown message.
        /// </summary>
        void AnalyzePasswordModificationState(ref string strMessage, ref bool? dialogResult)
        {
            string message = null;

            if (this.PasswordModificationState.IsUserAccountLockedOut)
            {
                MessageBox.Show(this, SR.LockedAccountContactAdmin);
                dialogResult = false;

                return;
            }

            if (this.PasswordModificationState.IsFailed == false)
            {
                MessageBox.Show(this, SR.PasswordIsModified, this.Title);
                dialogResult = true;

                return;
            }

            if (this.PasswordModificationState.OldPasswordDoesNotMatch)
            {
                message = SR.OldPasswordDoesNotMatch;

                if (this.PasswordModificationState.IsLastBadLogin)
                {
                    // Warns that the next bad attempt will lock the account.
                    message += Environment.NewLine + SR.NextFailedLogonLockAccount;
                }

                this.txtOldPwd.Focus();
            }
            else if (this.PasswordModificationState.NewPasswordDoesNotPassValidation)
            {
                // Appends the runtime's policy text so the user sees the rules the new password
                // broke.
                message = SR.NewPasswordDoesNotPassValidation + Environment.NewLine + this.runtime.PasswordPolicyMessage;
                this.txtNewPwd.Focus();
            }
            else if (this.PasswordModificationState.PasswordConfirmationDoesNotMatch)
            {
                message = SR.PasswordConfirmationDoesNotMatch;
                this.txtConfPwd.Focus();
            }
            else
            {
                message = SR.PasswordModificationHasFailed;
                this.txtNewPwd.Focus();
            }

            MessageBox.Show(this, message, this.Title, MessageBoxButton.OK, MessageBoxImage.Error);
            dialogResult = false;
            strMessage = message;
        }

        public void Dispose()
        {
            // Only drops the runtime reference; no window resources are released.
            this.runtime = null;
        }

        public void SetLanguage()
        {
            UIHelperMethods.SetLanguage(this);
        }

        private void txtNewPwd_LostFocus(object sender, RoutedEventArgs e)
        {
            // The result is ignored, so the warning is advisory and focus still leaves the box.
            CommonCheckPasswordForBlankSpace(txtNewPwd);
        }
    }
}
