using System.Windows;
using System.Windows.Controls;
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;

namespace CSharpWPFSample.Views
{
    /// <summary>
    /// Interaction logic for NewUser.xaml
    /// </summary>
    public partial class NewUserView : Window, VGISecurable
    {
        public NewUserView(NewUserViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            VGSecurityManager.SetSecurity(this);
            // Focus is requested in the constructor so typing starts in the user name box.
            txtUserName.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Clears the user name once loaded, overriding any value the binding supplied.
            txtUserName.Text = string.Empty;
        }

        // A password box does not bind its password: each change is handed to the view model.
        private void Pwd_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((NewUserViewModel)DataContext).Password = Pwd.Password;
        }

        private void confirmPwd_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ((NewUserViewModel)DataContext).ConfirmPassword = confirmPwd.Password;
        }
    }
}
