namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.IdentityClient
{
    partial class frmAddPlatformType
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddPlatformType));
            this.btnWebApps = new DevExpress.XtraEditors.SimpleButton();
            this.btnSPAs = new DevExpress.XtraEditors.SimpleButton();
            this.btnNative = new DevExpress.XtraEditors.SimpleButton();
            this.btnServiceApp = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // btnWebApps
            // 
            this.btnWebApps.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnWebApps.Appearance.ForeColor")));
            this.btnWebApps.Appearance.Options.UseForeColor = true;
            this.btnWebApps.Appearance.Options.UseTextOptions = true;
            this.btnWebApps.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.btnWebApps, "btnWebApps");
            this.btnWebApps.Name = "btnWebApps";
            this.btnWebApps.Click += new System.EventHandler(this.btnWebApps_Click);
            // 
            // btnSPAs
            // 
            this.btnSPAs.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnSPAs.Appearance.ForeColor")));
            this.btnSPAs.Appearance.Options.UseForeColor = true;
            this.btnSPAs.Appearance.Options.UseTextOptions = true;
            this.btnSPAs.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.btnSPAs, "btnSPAs");
            this.btnSPAs.Name = "btnSPAs";
            this.btnSPAs.Click += new System.EventHandler(this.btnSPAs_Click);
            // 
            // btnNative
            // 
            this.btnNative.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnNative.Appearance.ForeColor")));
            this.btnNative.Appearance.Options.UseForeColor = true;
            this.btnNative.Appearance.Options.UseTextOptions = true;
            this.btnNative.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.btnNative, "btnNative");
            this.btnNative.Name = "btnNative";
            this.btnNative.Click += new System.EventHandler(this.btnNative_Click);
            // 
            // btnServiceApp
            // 
            this.btnServiceApp.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnServiceApp.Appearance.ForeColor")));
            this.btnServiceApp.Appearance.Options.UseForeColor = true;
            this.btnServiceApp.Appearance.Options.UseTextOptions = true;
            this.btnServiceApp.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.btnServiceApp, "btnServiceApp");
            this.btnServiceApp.Name = "btnServiceApp";
            this.btnServiceApp.Click += new System.EventHandler(this.btnServiceApp_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("btnCancel.Appearance.ForeColor")));
            this.btnCancel.Appearance.Options.UseForeColor = true;
            this.btnCancel.Appearance.Options.UseTextOptions = true;
            this.btnCancel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmAddPlatformType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnServiceApp);
            this.Controls.Add(this.btnNative);
            this.Controls.Add(this.btnSPAs);
            this.Controls.Add(this.btnWebApps);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmAddPlatformType";
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnWebApps;
        private DevExpress.XtraEditors.SimpleButton btnSPAs;
        private DevExpress.XtraEditors.SimpleButton btnNative;
        private DevExpress.XtraEditors.SimpleButton btnServiceApp;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
