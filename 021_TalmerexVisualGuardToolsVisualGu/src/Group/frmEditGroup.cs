using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
    /// <summary>
    /// Edits a group in a dialog, with the same editor the group node shows (properties, roles,
    /// members and profile values); the editor saves the changes itself.
    /// </summary>
    internal class frmEditGroup : Form
    {
        private ucEditGroup ucEditGroup1;
        private Button cancelButton;

        public frmEditGroup(RepositoryNode repository, VGGroup group)
        {
            InitializeComponent();

            this.Text = group.Name;
            this.ucEditGroup1.InitializeValues(repository.Runtime, group, repository);
        }

        private void InitializeComponent()
        {
            this.ucEditGroup1 = new ucEditGroup();
            this.cancelButton = new Button();
            this.SuspendLayout();

            this.ucEditGroup1.Dock = DockStyle.Fill;

            // Cancel closes the dialog (also Escape), right of the tabs; the editor saves by itself.
            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cancelButton.Location = new System.Drawing.Point(722, 0);

            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.ucEditGroup1);
            this.CancelButton = this.cancelButton;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
