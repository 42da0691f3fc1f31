/*
 * Window bound to the product selection view model given by the caller. Security is applied once
 * the controls and that data context are set.
 */
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;
using System.Windows;

namespace CSharpWPFSample.Views
{
    /// <summary>
    /// Interaction logic for selectproductsview.xaml
    /// </summary>
    public partial class SelectProductsView : Window, VGISecurable
    {
        public SelectProductsView(SelectProductsViewModel viewmodel)
        {
            InitializeComponent();
            DataContext = viewmodel;
            VGSecurityManager.SetSecurity(this);
        }
    }
}
