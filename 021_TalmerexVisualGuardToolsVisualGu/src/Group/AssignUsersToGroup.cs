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

        public AssignUsersToGroup(List<VGGroup> groups, RepositoryNode repository)
        {
            InitializeComponent();

            ucSearchUsers1.SetRepository(repository);
            ucSearchUsers1.SetRuntime(repository.Runtime);
            ucSearchUsers1.SetSelectedGroups(groups);
            ucSearchUsers1.SetUserControlType(ucType.AssignUsersToGroup);
            ucSearchUsers1.OperationCompleted += this.OnUsersAssigned;
        }

        public AssignUsersToGroup(VGGroup group, RepositoryNode repository)
            : this(new List<VGGroup> { group }, repository)
        {
        }

        private void OnUsersAssigned(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.ucSearchUsers1 = new ucSearchUsers();
            this.SuspendLayout();

            this.ucSearchUsers1.Dock = DockStyle.Fill;
            this.ucSearchUsers1.BackColor = System.Drawing.Color.Transparent;

            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.ucSearchUsers1);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Assign users to groups";
            this.ResumeLayout(false);
        }
    }
}
