/*
 * Edits a SQL Server connection string through the AddField rows of the base form, each bound to a
 * connection-string keyword. A check box stands for Windows authentication and disables the user
 * name and password boxes while it is checked. Loaded sets the box from the Integrated Security
 * value. Complete writes it back, removing the login keywords when Windows authentication is
 * chosen and removing Integrated Security otherwise.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Common.UI.SQLConfiguration
{
    /// <summary>
    /// Edits a SQL Server connection string: the server, the database, and either Windows
    /// authentication or a SQL Server login and its password.
    /// </summary>
    public class EditSQLServerConnectionStringForm : ConnectionStringEditorForm
    {
        private readonly CheckBox windowsAuthenticationCheckBox;
        private readonly TextBox userBox;
        private readonly TextBox passwordBox;

        public EditSQLServerConnectionStringForm()
        {
            this.Text = "SQL Server connection";
            AddField("Server:", "Data Source", false);
            AddField("Database:", "Initial Catalog", false);
            windowsAuthenticationCheckBox = new CheckBox { Text = "Windows authentication", Location = new Point(148, ClientSize.Height - 50), Size = new Size(260, 20) };
            Controls.Add(windowsAuthenticationCheckBox);
            // The keyword gets a hidden row of its own; the check box is what the user sees for
            // it.
            AddField(string.Empty, "Integrated Security", false).Visible = false;
            userBox = AddField("User name:", "User ID", false);
            passwordBox = AddField("Password:", "Password", true);
            windowsAuthenticationCheckBox.CheckedChanged += (sender, e) => UpdateLogin();
            // Called once so the login boxes start out enabled, matching the unchecked box before
            // any string is loaded.
            UpdateLogin();
        }

        private void UpdateLogin()
        {
            userBox.Enabled = !windowsAuthenticationCheckBox.Checked;
            passwordBox.Enabled = !windowsAuthenticationCheckBox.Checked;
        }

        protected override void Loaded(DbConnectionStringBuilder connection)
        {
            object value;
            string integrated = connection.TryGetValue("Integrated Security", out value) ? Convert.ToString(value) : string.Empty;
            // Only "true", "sspi" or "yes", in any case, check the box: "SSPI" checks it, while
            // "False", an absent keyword or any other text leaves it unchecked. Changing Checked
            // also runs UpdateLogin through the handler.
            windowsAuthenticationCheckBox.Checked = integrated.Equals("true", StringComparison.OrdinalIgnoreCase) || integrated.Equals("sspi", StringComparison.OrdinalIgnoreCase) || integrated.Equals("yes", StringComparison.OrdinalIgnoreCase);
        }

        protected override void Complete(DbConnectionStringBuilder connection)
        {
            if (windowsAuthenticationCheckBox.Checked)
            {
                connection["Integrated Security"] = "True";
                // The login keywords are dropped so the string doesn't carry them with Windows
                // authentication. Remove just returns false when a key is absent.
                connection.Remove("User ID");
                connection.Remove("Password");
            }
            else
            {
                // Without Windows authentication, the keyword is dropped so the user name and
                // password fields take effect.
                connection.Remove("Integrated Security");
            }
        }
    }
}
