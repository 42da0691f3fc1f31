/*
 * Modal dialog for choosing the impersonated user for either the identity server or the workflow.
 * The constructor sets up the embedded search control with the repository, runtime,
 * assign-impersonated-user mode and current username, and titles the window and save button by
 * user type. Save takes the first marked user as SelectedImpersonatedUser and closes with OK; with
 * nothing marked it warns and stays open. Cancel closes without setting a user.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Settings.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Misc
{
    public class frmChangeImpersonatedUser : Form
    {
        private IContainer components = null;
        private ucSearchUsers ucSearchUsers1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private DevExpress.XtraEditors.SimpleButton btnCancelImpersonatedUser;
        private DevExpress.XtraEditors.SimpleButton btnSaveImpersonatedUser;
        public frmChangeImpersonatedUser(RepositoryNode repository, Security.VGSecurityRuntime runtime, ImpersonatedUserType userType, string currentUsername)
        {
            InitializeComponent();
            // Set after InitializeComponent, so it replaces the FixedToolWindow style from the
            // designer.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // For any other userType the designer title is kept, and the save button copies it
            // too.
            if (userType == ImpersonatedUserType.IdentityServer)
            {
                Text = SettingsResources.IdentityServerChangeImpUser;
            }
            else if (userType == ImpersonatedUserType.Workflow)
            {
                Text = SettingsResources.WorkflowChangeImpUser;
            }
            btnSaveImpersonatedUser.Text = Text;
            ucSearchUsers1.SetRepository(repository);
            ucSearchUsers1.SetRuntime(runtime);
            ucSearchUsers1.SetUserControlType(ucType.AssignImpersonatedUser);
            ucSearchUsers1.SetImpersonatedUserLabel(currentUsername);
        }
        public VGMembershipUIUser SelectedImpersonatedUser
        {
            get;
            set;
        }
        private void btnSaveImpersonatedUser_Click(object sender, EventArgs e)
        {
            // Covers both a null selection list and an empty one.
            if (ucSearchUsers1.chkMarkSelection.selection != null && ucSearchUsers1.chkMarkSelection.selection.Count > 0)
            {
                // Only the first marked entry is used when several are marked; the as-cast gives
                // null for any other type, yet the dialog still closes with OK, which is why
                // callers check for null.
                SelectedImpersonatedUser = ucSearchUsers1.chkMarkSelection.selection[0] as VGMembershipUIUser;
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Please select the user", "Chnage Impersonated User", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // None keeps the modal dialog open so the operator can pick a user.
                DialogResult = DialogResult.None;
            }
        }
        private void btnCancelImpersonatedUser_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmChangeImpersonatedUser));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.ucSearchUsers1 = new ucSearchUsers();
            this.panel1 = new Panel();
            this.btnCancelImpersonatedUser = new DevExpress.XtraEditors.SimpleButton();
            this.btnSaveImpersonatedUser = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ucSearchUsers1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ucSearchUsers1
            // 
            resources.ApplyResources(this.ucSearchUsers1, "ucSearchUsers1");
            this.ucSearchUsers1.BackColor = System.Drawing.Color.Transparent;
            this.ucSearchUsers1.Name = "ucSearchUsers1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnCancelImpersonatedUser);
            this.panel1.Controls.Add(this.btnSaveImpersonatedUser);
            this.panel1.Name = "panel1";
            // 
            // btnCancelImpersonatedUser
            // 
            resources.ApplyResources(this.btnCancelImpersonatedUser, "btnCancelImpersonatedUser");
            this.btnCancelImpersonatedUser.Name = "btnCancelImpersonatedUser";
            this.btnCancelImpersonatedUser.Click += new EventHandler(this.btnCancelImpersonatedUser_Click);
            // 
            // btnSaveImpersonatedUser
            // 
            resources.ApplyResources(this.btnSaveImpersonatedUser, "btnSaveImpersonatedUser");
            this.btnSaveImpersonatedUser.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnSaveImpersonatedUser.ImageOptions.Image");
            this.btnSaveImpersonatedUser.ImageOptions.ImageIndex = 20;
            this.btnSaveImpersonatedUser.Name = "btnSaveImpersonatedUser";
            this.btnSaveImpersonatedUser.Click += new EventHandler(this.btnSaveImpersonatedUser_Click);
            // 
            // frmChangeImpersonatedUser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmChangeImpersonatedUser";
            this.ShowIcon = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
