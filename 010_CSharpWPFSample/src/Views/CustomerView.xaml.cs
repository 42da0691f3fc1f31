/*
 * Window showing the customer view model passed in by the caller. Security is applied once the
 * controls and that data context are in place.
 */
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;
using System.Windows;

namespace CSharpWPFSample.Views
{
    /// <summary>
    /// Interaction logic for customerview.xaml
    /// </summary>
    public partial class CustomerView : Window, VGISecurable
    {
        public CustomerView(CustomerViewModel customerViewModel)
        {
            InitializeComponent();
            DataContext = customerViewModel;
            VGSecurityManager.SetSecurity(this);
        }
    }
}
