/*
 * Sales order list window bound to the shared AllSalesOrderViewModel. Orders are reloaded and
 * security is applied again on every load and on each ResetContext call. Closing the window flags
 * the view model, and double-clicking a row runs its edit command.
 */
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace CSharpWPFSample.Views
{
    /// <summary>
    /// Interaction logic for salesorderlistview.xaml
    /// </summary>
    public partial class SalesOrderListView : Window, VGISecurable
    {
        public SalesOrderListView()
        {
            this.InitializeComponent();
            DataContext = AllSalesOrderViewModel.Instance;
            VGSecurityManager.SetSecurity(this);
          }

        /// <summary>
        /// Reset the context of this view to the default one
        /// </summary>
        public void ResetContext()
        {
            // Reassigning the shared instance restores it if the data context was replaced. The
            // orders are then reloaded and permissions applied again.
            DataContext = AllSalesOrderViewModel.Instance;
            AllSalesOrderViewModel.Instance.InitializeSalesOrders();
            VGSecurityManager.SetSecurity(this);
        }
        /// <summary>
        /// The cast assumes the data context derives from ViewModelBase.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            ((CSharpWPFSample.Common.ViewModelBase)this.DataContext).IsClosing = true;
        }
      
		private void lstviewOrders_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
			AllSalesOrderViewModel viewModel = this.DataContext as AllSalesOrderViewModel;

			// Edit runs only with an order selected and the command allowing it.
			if (viewModel.SelectedOrder != null)
				if (viewModel.EditOrderCommand.CanExecute(null))
					viewModel.EditOrderCommand.Execute(null);
        }

        /// <summary>
        /// Reloads the orders each time the window loads, then applies security again after the
        /// reload.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            AllSalesOrderViewModel.Instance.InitializeSalesOrders();
            VGSecurityManager.SetSecurity(this);
        }
    }
}
