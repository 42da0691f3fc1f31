/*
 * Category list window that gets a new AllCategoriesViewModel each time it opens. Security is
 * applied only after the controls and the data context are set.
 */
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;
using System.Windows;

namespace CSharpWPFSample.Views
{
    /// <summary>
    /// Interaction logic for CategoriesListView.xaml
    /// </summary>
    public partial class CategoriesListView : Window, VGISecurable
    {
        public CategoriesListView()
        {
            this.InitializeComponent();
            DataContext = new AllCategoriesViewModel();
            VGSecurityManager.SetSecurity(this);
        }
    }
}
