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
    }
}
