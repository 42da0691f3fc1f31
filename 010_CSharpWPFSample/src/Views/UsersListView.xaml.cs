/*
 * Shows the user list bound to the shared AllUsersViewModel instance and applies VGSecurityManager
 * security after InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;

namespace CSharpWPFSample.Views
{
    /// <summary>
    /// Interaction logic for UsersListView.xaml
    /// </summary>
    public partial class UsersListView : Window, VGISecurable
    {
        public UsersListView()
        {
            InitializeComponent();

            this.DataContext = AllUsersViewModel.Instance;
            VGSecurityManager.SetSecurity(this);
        }

        /// <summary>
        /// A double-click runs EditCommand only when a user is selected and the command's
        /// CanExecute allows it.
        /// </summary>
        private void lstviewUsers_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            AllUsersViewModel userDataContext = this.DataContext as AllUsersViewModel;

            if (userDataContext.SelectedUserViewModel != null)
                if (userDataContext.EditCommand.CanExecute(null))
                    userDataContext.EditCommand.Execute(null);
        }
    }
}
