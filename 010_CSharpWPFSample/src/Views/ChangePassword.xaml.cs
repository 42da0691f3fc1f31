using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;
using System.Security.Permissions;
using System.Windows;

namespace CSharpWPFSample.Views
{
    /// <summary>
    /// Interaction logic for ChangePassword.xaml
    /// </summary>
    public partial class ChangePassword : Window, VGISecurable
    {
        public ChangePassword()
        {
            InitializeComponent();
			// A new view model per window, so no entered values carry over between openings.
			DataContext = new ChangePasswordViewModel();
            // Permissions are applied last, after the controls and data context exist.
            VGSecurityManager.SetSecurity(this);
        }

        // A password box does not bind its password: each change is handed to the view model.
        private void txtOldPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((ChangePasswordViewModel)DataContext).OldPassword = txtOldPassword.Password;
        }

        private void txtNewPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((ChangePasswordViewModel)DataContext).NewPassword = txtNewPassword.Password;
        }

        private void txtConfirmPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((ChangePasswordViewModel)DataContext).ConfirmPassword = txtConfirmPassword.Password;
        }
    }
}
