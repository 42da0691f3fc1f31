/*
 * Employee list window bound to the shared AllEmployeesViewModel instance, so every opening shows
 * the same view model state. Double-clicking a row runs its edit command.
 */
using System.Windows.Input;
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;
using System.Windows;

namespace CSharpWPFSample.Views
{
    /// <summary>
    /// Interaction logic for employeeslistview.xaml
    /// </summary>
    public partial class EmployeesListView : Window, VGISecurable
    {
        public EmployeesListView()
        {
            InitializeComponent();
            DataContext = AllEmployeesViewModel.Instance;
            VGSecurityManager.SetSecurity(this);
        }

        private void lstviewEmployee_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            AllEmployeesViewModel viewModel = this.DataContext as AllEmployeesViewModel;

            // Edit runs only when a row is selected and the command allows it. A double-click with
            // nothing selected does nothing.
            if (viewModel.SelectedEmployeeViewModel != null)
                if (viewModel.EditCommand.CanExecute(null))
                    viewModel.EditCommand.Execute(null);
        }
    }
}
