/*
 * Runs the application's startup sequence. It first switches the application to explicit shutdown,
 * then shows a login dialog prefilled with a demo account. On success, it copies the chosen
 * authentication mode, user name and password onto this App instance and opens the main window
 * modally. If the login is cancelled, it ends the application.
 */
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.WPF;
using System;
using System.Windows;

namespace CSharpWPFSample
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public string UserName { get; set; }

        public string Password { get; set; }
        
        public VGAuthenticationMode VGAuthentication { get; set; }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                // Without explicit shutdown, closing the login dialog would end the application
                // before the main window opens, because at that point the dialog is the only
                // window.
                Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;

                VGLoginForm Dlg = new VGLoginForm
                {
                    // If you checked "Set login form title and header", the following instructions will not be taken in consideration.
                    Title = "VisualGuard WPF Sample", // Login form title 
                    HeaderDescription = "To connect 'VisualGuard Sample', the default user is \"demo.user\" and the password is \"pwd\"",// Login form header description
                    SelectedAuthenticationMode = VGAuthenticationMode.UserDefinitionOrActiveDirectoryImport,
                    UserName = "demo.user",
                    Password = "pwd",
                    ShowInTaskbar = true
                };

                // Only a true dialog result counts as a successful login. Any other result falls
                // to the else branch.
                if (Dlg.ShowDialog().Value)
                {
                    // The values are read back from the dialog because the user may have changed
                    // the prefilled mode, name and password.
                    this.VGAuthentication = Dlg.SelectedAuthenticationMode;
                    this.UserName = Dlg.UserName;
                    this.Password = Dlg.Password;

                    MainWindow window = new MainWindow();
                    // This call blocks until the main window closes, so the startup handler stays
                    // inside this call for the whole session.
                    window.ShowDialog();
                }
                else
                {
                    // Explicit shutdown mode means nothing else would stop the application once
                    // the dialog is gone.
                    Application.Current.Shutdown();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
