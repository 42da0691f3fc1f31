/*
 * Hosts the user search panel as a modal picker. Both constructors hand the panel the repository,
 * its runtime, the target groups and the AssignUsersToGroup mode, then listen for
 * OperationCompleted. That event is the only path to an OK result; Cancel or Escape returns
 * Cancel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
    /// <summary>
    /// Picks users with the user search panel and adds them to the groups chosen in the group
    /// search; the dialog closes with OK once the panel has assigned them.
    /// </summary>
    internal class AssignUsersToGroup : Form
    {
        private ucSearchUsers ucSearchUsers1;
        private Button cancelButton;

        public AssignUsersToGroup(List<VGGroup> groups, RepositoryNode repository)
        {
            InitializeComponent();

            ucSearchUsers1.SetRepository(repository);
            ucSearchUsers1.SetRuntime(repository.Runtime);
            ucSearchUsers1.SetSelectedGroups(groups);
            ucSearchUsers1.SetUserControlType(ucType.AssignUsersToGroup);
            ucSearchUsers1.OperationCompleted += this.OnUsersAssigned;
        }

        /// <summary>
        /// Wraps the single group in a one-element list, so both constructors set up the panel the
        /// same way.
        /// </summary>
        public AssignUsersToGroup(VGGroup group, RepositoryNode repository)
            : this(new List<VGGroup> { group }, repository)
        {
        }

        /// <summary>
        /// Setting DialogResult already ends a modal ShowDialog; Close also ends the form when it
        /// is shown modeless.
        /// </summary>
        private void OnUsersAssigned(object sender, EventArgs e)
        {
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
            this.Text = "Assign users to groups";
            this.ResumeLayout(false);
        }
    }
}
