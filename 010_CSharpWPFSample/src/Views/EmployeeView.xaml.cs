/*
 * Window bound to the employee view model given by the caller. Security permissions are applied
 * after the controls and the data context exist.
 */
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;
using System.Windows;

namespace CSharpWPFSample.Views
{
    /// <summary>
    /// Interaction logic for employeeview.xaml
    /// </summary>
    public partial class EmployeeView : Window, VGISecurable
    {
        public EmployeeView(EmployeeViewModel empViewModel)
        {
            InitializeComponent();
            DataContext = empViewModel;
            VGSecurityManager.SetSecurity(this);
        }
    }
}
