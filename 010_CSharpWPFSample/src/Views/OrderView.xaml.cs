/*
 * Window for the order view model supplied by the caller. Security is applied after the controls
 * are built and the data context is set.
 */
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;
using System.Windows;

namespace CSharpWPFSample.Views
{
    /// <summary>
    /// Interaction logic for orderview.xaml
    /// </summary>
    public partial class OrderView : Window, VGISecurable
    {
        public OrderView(OrderViewModel orderViewModel)
        {
            InitializeComponent();
            DataContext = orderViewModel;
            VGSecurityManager.SetSecurity(this);
        }
    }
}
