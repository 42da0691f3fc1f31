/*
 * Creates the user window with the supplied UserViewModel as its DataContext, then calls
 * VGSecurityManager.SetSecurity once the XAML components exist.
 */
using System.Windows;
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;

namespace CSharpWPFSample.Views
{
    /// <summary>
    /// Interaction logic for UserView.xaml
    /// </summary>
    public partial class UserView : Window, VGISecurable
    {
        public UserView(UserViewModel userViewModel){

            InitializeComponent();

            this.DataContext = userViewModel;
            VGSecurityManager.SetSecurity(this);
        }
    }
}
