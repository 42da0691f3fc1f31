/*
 * Product list window that creates a new AllProductsViewModel each time it opens. Security is
 * applied after the controls and the data context exist.
 */
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;
using System.Windows;

namespace CSharpWPFSample.Views
{
    /// <summary>
    /// Interaction logic for productslistview.xaml
    /// </summary>
    public partial class ProductsListView : Window, VGISecurable
    {
        public ProductsListView()
        {
            this.InitializeComponent();
            DataContext = new AllProductsViewModel();
            VGSecurityManager.SetSecurity(this);
        }
    }
}
