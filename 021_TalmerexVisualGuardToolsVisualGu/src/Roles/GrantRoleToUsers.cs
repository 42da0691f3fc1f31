/*
 * Hosts the user search panel in a dialog set up to grant one role of one application. The
 * constructor hands the panel the repository, its runtime, the application and role, and the grant
 * mode, then listens for the panel's OperationCompleted. When that event fires the dialog closes
 * with OK, while the Cancel button or Escape closes it with Cancel.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Picks users with the user search panel and grants them the role of the application; the
    /// dialog closes with OK once the panel has granted it.
    /// </summary>
    internal class GrantRoleToUsers : Form
    {
        private ucSearchUsers ucSearchUsers1;
        private Button cancelButton;

        public GrantRoleToUsers(VGApplication application, VGRole role, RepositoryNode repository)
        {
            InitializeComponent();

            ucSearchUsers1.SetRepository(repository);
            ucSearchUsers1.SetRuntime(repository.Runtime);
            ucSearchUsers1.SetSelectedRole(application, role);
            ucSearchUsers1.SetUserControlType(ucType.GrantRoleToUsers);
            // Subscribed only after the panel has been given everything it needs, so OK from this
            // dialog means the panel finished its grant.
            ucSearchUsers1.OperationCompleted += this.OnRoleGranted;
        }

        private void OnRoleGranted(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return OK, so the caller can tell
            // a completed grant from a cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.ucSearchUsers1 = new ucSearchUsers();
            this.cancelButton = new Button();
            this.SuspendLayout();

            this.ucSearchUsers1.Dock = DockStyle.Fill;
            this.ucSearchUsers1.BackColor = System.Drawing.Color.Transparent;

            // Cancel closes the dialog without a choice (also Escape), right of the panel's buttons.
            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.Location = new System.Drawing.Point(805, 538);

            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.ucSearchUsers1);
            this.CancelButton = this.cancelButton;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Grant role to users";
            this.ResumeLayout(false);
        }
    }
}
