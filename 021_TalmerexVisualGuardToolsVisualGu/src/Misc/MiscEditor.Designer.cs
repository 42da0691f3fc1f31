using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Misc
{
    partial class MiscEditor 
	{
        private IContainer components = null;
        internal SimpleButton btnRefresh;
        private Header header1;
        private TextBox txtWorkflowImpersonatedUser;
        private Label label6;
        private TextBox txtIdentityServerImpersonatedUser;
        private Label label5;
        private GroupBox groupBox2;
        internal SimpleButton btnChangeIdServerUser;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox pnlButtons1;
        internal SimpleButton btnChangeWorkflowUser;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MiscEditor));
            this.btnRefresh = new SimpleButton();
            this.header1 = new Header();
            this.txtWorkflowImpersonatedUser = new TextBox();
            this.label6 = new Label();
            this.txtIdentityServerImpersonatedUser = new TextBox();
            this.label5 = new Label();
            this.groupBox2 = new GroupBox();
            this.btnChangeWorkflowUser = new SimpleButton();
            this.btnChangeIdServerUser = new SimpleButton();
            this.panel3 = new Panel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.pnlButtons1 = new GroupBox();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.pnlButtons1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.ImageOptions.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.Refresh___16x16;
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // header1
            // 
            this.header1.BackColor = System.Drawing.SystemColors.Control;
            this.header1.CausesValidation = false;
            resources.ApplyResources(this.header1, "header1");
            this.header1.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource._012_options_48;
            this.header1.Name = "header1";
            // 
            // txtWorkflowImpersonatedUser
            // 
            resources.ApplyResources(this.txtWorkflowImpersonatedUser, "txtWorkflowImpersonatedUser");
            this.txtWorkflowImpersonatedUser.Name = "txtWorkflowImpersonatedUser";
            this.txtWorkflowImpersonatedUser.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtIdentityServerImpersonatedUser
            // 
            resources.ApplyResources(this.txtIdentityServerImpersonatedUser, "txtIdentityServerImpersonatedUser");
            this.txtIdentityServerImpersonatedUser.Name = "txtIdentityServerImpersonatedUser";
            this.txtIdentityServerImpersonatedUser.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnChangeWorkflowUser);
            this.groupBox2.Controls.Add(this.txtWorkflowImpersonatedUser);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtIdentityServerImpersonatedUser);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.btnChangeIdServerUser);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnChangeWorkflowUser
            // 
            resources.ApplyResources(this.btnChangeWorkflowUser, "btnChangeWorkflowUser");
            this.btnChangeWorkflowUser.Name = "btnChangeWorkflowUser";
            this.btnChangeWorkflowUser.Click += new System.EventHandler(this.btnChangeWorkflowUser_Click);
            // 
            // btnChangeIdServerUser
            // 
            resources.ApplyResources(this.btnChangeIdServerUser, "btnChangeIdServerUser");
            this.btnChangeIdServerUser.Name = "btnChangeIdServerUser";
            this.btnChangeIdServerUser.Click += new System.EventHandler(this.btnChangeIdServerUser_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnlButtons1, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // pnlButtons1
            // 
            this.pnlButtons1.Controls.Add(this.btnRefresh);
            resources.ApplyResources(this.pnlButtons1, "pnlButtons1");
            this.pnlButtons1.Name = "pnlButtons1";
            this.pnlButtons1.TabStop = false;
            // 
            // MiscEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.header1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "MiscEditor";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.pnlButtons1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
