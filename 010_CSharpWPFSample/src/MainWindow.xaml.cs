/*
 * Main window that reads the current principal from the security runtime, binds to the shared main
 * view model, builds its controls and applies security permissions. Closing it ends the
 * application.
 */
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;
using System.Security.Permissions;
using System.Windows;

namespace CSharpWPFSample
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, VGISecurable
    {
        public MainWindow()
        {
            new VGPrincipalPermission(PermissionState.None);
            VGSecurityRuntime runtime = VGSecurityManager.Runtime;
            string userName = runtime.Principal.Identity.Name;

            DataContext = MainWindowViewModel.Instance;

            InitializeComponent();
            VGSecurityManager.SetSecurity(this);
        }

        private void Window_Closed(object sender, System.EventArgs e)
        {
            // Shutdown is needed here because startup set explicit shutdown mode.
            Application.Current.Shutdown();
        }
    }
}
