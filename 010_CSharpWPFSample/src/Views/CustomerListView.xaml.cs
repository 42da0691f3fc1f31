using System.Windows.Input;
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;
using System.Windows;

namespace CSharpWPFSample.Views
{
    /// <summary>
    /// Interaction logic for customerlistview.xaml
    /// </summary>
    public partial class CustomerListView : Window, VGISecurable
    {
        public CustomerListView()
        {
            InitializeComponent();

            AllCustomersViewModel viewModel = AllCustomersViewModel.Instance;

            // Columns are built by the view model instead of being declared in XAML.
            lstviewCustomer.View = viewModel.GenerateGridView();

            DataContext = viewModel;
            // Permissions are applied once the view model is attached and the columns are
            // generated, so they cover both.
            VGSecurityManager.SetSecurity(this);
        }

        private void lstviewCustomer_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            AllCustomersViewModel viewModel = this.DataContext as AllCustomersViewModel;

            // A double-click edits only when a customer is selected and the command allows it;
            // otherwise it does nothing.
            if (viewModel.SelectedCustomerViewModel != null)
                if (viewModel.EditCustomerCommand.CanExecute(null))
                    viewModel.EditCustomerCommand.Execute(null);
        }
    }
}
