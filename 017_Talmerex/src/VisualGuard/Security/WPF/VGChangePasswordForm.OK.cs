using System.Windows;

namespace Talmerex.VisualGuard.Security.WPF
{
    public partial class VGChangePasswordForm
    {
        /// <summary>
        /// Changes the password of <see cref="UserName"/>: closes the dialog once it is changed (or
        /// when the account gets locked), otherwise stays open on the field to correct.
        /// </summary>
        void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (!CommonCheckPasswordForBlankSpace(txtOldPwd) || !CommonCheckPasswordForBlankSpace(txtNewPwd) || !CommonCheckPasswordForBlankSpace(txtConfPwd))
            {
                return;
            }
            if (txtNewPwd.Password.Length == 0)
            {
                MessageBox.Show(this, SR.PasswordIsRequired, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                txtNewPwd.Focus();
                return;
            }
            using (new WaitCursor(this))
            {
                PasswordModificationState = runtime.ChangePassword(UserName, OldPassword, txtNewPwd.Password.Trim(), txtConfPwd.Password.Trim());
            }
            string message = null;
            bool? result = null;
            AnalyzePasswordModificationState(ref message, ref result);
            if (result == true)
            {
                DialogResult = true;
            }
            else if (PasswordModificationState.IsUserAccountLockedOut)
            {
                DialogResult = false;
            }
        }
    }
}
