using System;
using System.Threading;
using System.Windows.Forms;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Talmerex.VisualGuard.NorthwindSample;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.WinForm;

namespace Talmerex.VisualGuard.NorthwindSample
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    public sealed class AppStartup
    {
        public static string Password;
        public static VGAuthenticationMode VGAuthentication;

        [STAThread]
        public static void Main()
        {
            // Set the Culture Info of the locale to English (United States)"
            System.Globalization.CultureInfo locale = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            // The en-US culture is set before any form is created, so every form and the password
            // check use it.
            System.Threading.Thread.CurrentThread.CurrentCulture = locale;
            System.Threading.Thread.CurrentThread.CurrentUICulture = locale;

            Application.EnableVisualStyles();
            Application.DoEvents();

            // define the ValidatingPassword event handler
            VGSecurityManager.ValidatingPassword += OnValidatingPassword;
            VGSecurityManager.PermissionsLoading += OnPermissionLoading;
            VGSecurityManager.SecurityError += OnSecurityError;

            // Create the login form but don't show it
            VGLoginForm form = new VGLoginForm();
            // The banner shows the same demo credentials that are prefilled below.
            form.HeaderDescription =
                "To connect 'VisualGuard Sample', the default user is \"jsmith\" and the " + "password is \"pwd\"";
            form.SelectedAuthenticationMode = VGAuthenticationMode.VisualGuard;
            form.UserName = "jsmith";
            form.Password = "pwd";
            form.ShowInTaskbar = true;

            // Display the login form and wait until ok/cancel/close
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The dialog is hidden first, and its password and mode are copied out before
                // Dispose.
                form.Hide();

                Password = form.Password;
                VGAuthentication = form.SelectedAuthenticationMode;

                form.Dispose();

                // The data is loaded before the main window is created.
                NorthwindData.GetNorthwindData();


                // Open NorthWind application form
                Application.Run(new MDIForm());
            }
        }
        private static void OnSecurityError(object sender, VGSecurityErrorEventArgs e)
        {
            if (
                System.Windows.Forms.MessageBox.Show(
                         ("A Visual Guard security action is invalid" + Environment.NewLine +
                                               "The following error occured:" + Environment.NewLine +
                                               e.Exception.Message + Environment.NewLine + Environment.NewLine +
                                               "Do you want to continue?"), "Visual Guard error",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) ==
                DialogResult.Yes)
            {
                // Continue is set only on Yes; No is the default button, so pressing Enter leaves
                // the error unaccepted.
                e.Continue = true;
            }
        }

        /// <summary>
        /// Gère l'évènement Validating Password.
        /// </summary>
        /// <remarks>
        /// <para>Un mot de passe n'est pas valide s'il contient le nom de l'utilisateur.
        /// Le mot de passe ne doit pas contenir "password" "talmerex" "aaa" "bbb" "ccc"
        /// </para>
        /// </remarks>
        private static void OnValidatingPassword(object sender, VGValidatePasswordEventArgs e)
        {
            // The user's own name is one of the forbidden substrings, so a password that contains
            // the login name in any letter case is rejected.
            string[] forbiddens = {"password", "talmerex", "aaa", "bbb", "ccc", e.UserName};

            for (int i = 0; i < forbiddens.Length; i++)
            {
                string value = forbiddens[i];

                // The match is a case-insensitive substring test under the current culture, which
                // Main sets to en-US, so "MyPassword1" or "xAAAx" is rejected.
                if (e.Password.IndexOf(value, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    // Setting Cancel marks the password as invalid; the first forbidden match is
                    // enough, so the loop stops there.
                    e.Cancel = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Gère l'évènement Permission Loading.
        /// </summary>
        /// <remarks>
        /// <para>Si l'utilisateur appartient à plus d'un rôle, il faut demander à
        /// l'utilisateur dans quel rôle travailler, sinon l'application peut
        /// se retrouver dans une situation d'autorisation dégradée.
        /// </para>
        /// </remarks>
        private static void OnPermissionLoading(object sender, VGPermissionsLoadingEventArgs e)
        {
            // With a single role there is nothing to choose, so the event is left unchanged.
            if (e.Roles.Length > 1)
            {
                // Load role form
                SelectRoleForm roleForm = new SelectRoleForm();
                roleForm.Roles = e.Roles;

                if (roleForm.ShowDialog() == DialogResult.OK)
                {
                    // The role list is replaced with the user's choice before the status is set to
                    // Success.
                    e.Roles = roleForm.Roles;
                    e.Status = VGAuthorizationStatus.Success;
                }
                else
                {
                    // A cancelled role choice sets both Failure and ProcessCanceled.
                    e.Status = VGAuthorizationStatus.Failure | VGAuthorizationStatus.ProcessCanceled;
                }
            }
        }
    }
}
