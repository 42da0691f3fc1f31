namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer
{
    partial class frmAddIdentityServer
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddIdentityServer));
            this.txtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtServerId = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.chkIsOverwrite = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpPrimaryInfo = new DevExpress.XtraEditors.GroupControl();
            this.nmCheckForRestartAtEveryXMin = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.chkAllowAutoRestart = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtIssuerUri = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.chkIsClustered = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSelectCertificate = new DevExpress.XtraEditors.SimpleButton();
            this.txtCertiPath = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chkIsAutomaticWindowsAuthEnabled = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.chkIsWindowsAuthEnabled = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cboDefaultAuthentication = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtDefaultDomain = new DevExpress.XtraEditors.TextEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.grpGrpc = new DevExpress.XtraEditors.GroupControl();
            this.nmGrcpPortNo = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.chkIsGrpcWebEnabled = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.chkIsGrpcEnabled = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPrimaryInfo)).BeginInit();
            this.grpPrimaryInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmCheckForRestartAtEveryXMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuerUri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCertiPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultDomain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpGrpc)).BeginInit();
            this.grpGrpc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmGrcpPortNo)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.Properties.MaxLength = 50;
            // 
            // txtServerId
            // 
            resources.ApplyResources(this.txtServerId, "txtServerId");
            this.txtServerId.Name = "txtServerId";
            this.txtServerId.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("txtServerId.Properties.Appearance.BackColor")));
            this.txtServerId.Properties.Appearance.Options.UseBackColor = true;
            this.txtServerId.Properties.ReadOnly = true;
            this.txtServerId.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chkIsOverwrite
            // 
            resources.ApplyResources(this.chkIsOverwrite, "chkIsOverwrite");
            this.chkIsOverwrite.Name = "chkIsOverwrite";
            this.chkIsOverwrite.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // grpPrimaryInfo
            // 
            this.grpPrimaryInfo.Controls.Add(this.nmCheckForRestartAtEveryXMin);
            this.grpPrimaryInfo.Controls.Add(this.label10);
            this.grpPrimaryInfo.Controls.Add(this.chkAllowAutoRestart);
            this.grpPrimaryInfo.Controls.Add(this.label9);
            this.grpPrimaryInfo.Controls.Add(this.label8);
            this.grpPrimaryInfo.Controls.Add(this.txtIssuerUri);
            this.grpPrimaryInfo.Controls.Add(this.label4);
            this.grpPrimaryInfo.Controls.Add(this.chkIsClustered);
            this.grpPrimaryInfo.Controls.Add(this.label3);
            this.grpPrimaryInfo.Controls.Add(this.btnSelectCertificate);
            this.grpPrimaryInfo.Controls.Add(this.txtCertiPath);
            this.grpPrimaryInfo.Controls.Add(this.label2);
            this.grpPrimaryInfo.Controls.Add(this.chkIsOverwrite);
            this.grpPrimaryInfo.Controls.Add(this.txtDescription);
            this.grpPrimaryInfo.Controls.Add(this.label7);
            this.grpPrimaryInfo.Controls.Add(this.label1);
            this.grpPrimaryInfo.Controls.Add(this.label6);
            this.grpPrimaryInfo.Controls.Add(this.label5);
            this.grpPrimaryInfo.Controls.Add(this.txtServerId);
            this.grpPrimaryInfo.Controls.Add(this.txtName);
            resources.ApplyResources(this.grpPrimaryInfo, "grpPrimaryInfo");
            this.grpPrimaryInfo.Name = "grpPrimaryInfo";
            // 
            // nmCheckForRestartAtEveryXMin
            // 
            resources.ApplyResources(this.nmCheckForRestartAtEveryXMin, "nmCheckForRestartAtEveryXMin");
            this.nmCheckForRestartAtEveryXMin.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nmCheckForRestartAtEveryXMin.Name = "nmCheckForRestartAtEveryXMin";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // chkAllowAutoRestart
            // 
            resources.ApplyResources(this.chkAllowAutoRestart, "chkAllowAutoRestart");
            this.chkAllowAutoRestart.Name = "chkAllowAutoRestart";
            this.chkAllowAutoRestart.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtIssuerUri
            // 
            resources.ApplyResources(this.txtIssuerUri, "txtIssuerUri");
            this.txtIssuerUri.Name = "txtIssuerUri";
            this.txtIssuerUri.Properties.MaxLength = 500;
            this.txtIssuerUri.TextChanged += new System.EventHandler(this.txtIssuerUri_TextChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // chkIsClustered
            // 
            resources.ApplyResources(this.chkIsClustered, "chkIsClustered");
            this.chkIsClustered.Name = "chkIsClustered";
            this.chkIsClustered.UseVisualStyleBackColor = true;
            this.chkIsClustered.CheckedChanged += new System.EventHandler(this.chkIsClustered_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnSelectCertificate
            // 
            resources.ApplyResources(this.btnSelectCertificate, "btnSelectCertificate");
            this.btnSelectCertificate.Name = "btnSelectCertificate";
            this.btnSelectCertificate.Click += new System.EventHandler(this.btnSelectCertificate_Click);
            // 
            // txtCertiPath
            // 
            resources.ApplyResources(this.txtCertiPath, "txtCertiPath");
            this.txtCertiPath.Name = "txtCertiPath";
            this.txtCertiPath.Properties.MaxLength = 50;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.chkIsAutomaticWindowsAuthEnabled);
            this.groupControl1.Controls.Add(this.label15);
            this.groupControl1.Controls.Add(this.chkIsWindowsAuthEnabled);
            this.groupControl1.Controls.Add(this.label16);
            this.groupControl1.Controls.Add(this.cboDefaultAuthentication);
            this.groupControl1.Controls.Add(this.label11);
            this.groupControl1.Controls.Add(this.txtDefaultDomain);
            this.groupControl1.Controls.Add(this.label17);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // chkIsAutomaticWindowsAuthEnabled
            // 
            resources.ApplyResources(this.chkIsAutomaticWindowsAuthEnabled, "chkIsAutomaticWindowsAuthEnabled");
            this.chkIsAutomaticWindowsAuthEnabled.Name = "chkIsAutomaticWindowsAuthEnabled";
            this.chkIsAutomaticWindowsAuthEnabled.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // chkIsWindowsAuthEnabled
            // 
            resources.ApplyResources(this.chkIsWindowsAuthEnabled, "chkIsWindowsAuthEnabled");
            this.chkIsWindowsAuthEnabled.Name = "chkIsWindowsAuthEnabled";
            this.chkIsWindowsAuthEnabled.UseVisualStyleBackColor = true;
            this.chkIsWindowsAuthEnabled.CheckedChanged += new System.EventHandler(this.chkIsWindowsAuthEnabled_CheckedChanged);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // cboDefaultAuthentication
            // 
            this.cboDefaultAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDefaultAuthentication.FormattingEnabled = true;
            resources.ApplyResources(this.cboDefaultAuthentication, "cboDefaultAuthentication");
            this.cboDefaultAuthentication.Name = "cboDefaultAuthentication";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txtDefaultDomain
            // 
            resources.ApplyResources(this.txtDefaultDomain, "txtDefaultDomain");
            this.txtDefaultDomain.Name = "txtDefaultDomain";
            this.txtDefaultDomain.Properties.MaxLength = 50;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // grpGrpc
            // 
            this.grpGrpc.Controls.Add(this.nmGrcpPortNo);
            this.grpGrpc.Controls.Add(this.label14);
            this.grpGrpc.Controls.Add(this.chkIsGrpcWebEnabled);
            this.grpGrpc.Controls.Add(this.label13);
            this.grpGrpc.Controls.Add(this.chkIsGrpcEnabled);
            this.grpGrpc.Controls.Add(this.label12);
            resources.ApplyResources(this.grpGrpc, "grpGrpc");
            this.grpGrpc.Name = "grpGrpc";
            // 
            // nmGrcpPortNo
            // 
            resources.ApplyResources(this.nmGrcpPortNo, "nmGrcpPortNo");
            this.nmGrcpPortNo.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nmGrcpPortNo.Name = "nmGrcpPortNo";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // chkIsGrpcWebEnabled
            // 
            resources.ApplyResources(this.chkIsGrpcWebEnabled, "chkIsGrpcWebEnabled");
            this.chkIsGrpcWebEnabled.Name = "chkIsGrpcWebEnabled";
            this.chkIsGrpcWebEnabled.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // chkIsGrpcEnabled
            // 
            resources.ApplyResources(this.chkIsGrpcEnabled, "chkIsGrpcEnabled");
            this.chkIsGrpcEnabled.Name = "chkIsGrpcEnabled";
            this.chkIsGrpcEnabled.UseVisualStyleBackColor = true;
            this.chkIsGrpcEnabled.CheckedChanged += new System.EventHandler(this.chkIsGrpcEnabled_CheckedChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // frmAddIdentityServer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpGrpc);
            this.Controls.Add(this.grpPrimaryInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddIdentityServer";
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPrimaryInfo)).EndInit();
            this.grpPrimaryInfo.ResumeLayout(false);
            this.grpPrimaryInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmCheckForRestartAtEveryXMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIssuerUri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCertiPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultDomain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpGrpc)).EndInit();
            this.grpGrpc.ResumeLayout(false);
            this.grpGrpc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmGrcpPortNo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.MemoEdit txtDescription;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.TextEdit txtServerId;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.GroupControl grpPrimaryInfo;
        private System.Windows.Forms.CheckBox chkIsOverwrite;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.SimpleButton btnSelectCertificate;
        private DevExpress.XtraEditors.TextEdit txtCertiPath;
        private System.Windows.Forms.CheckBox chkIsClustered;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit txtIssuerUri;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkAllowAutoRestart;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown nmCheckForRestartAtEveryXMin;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.TextEdit txtDefaultDomain;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cboDefaultAuthentication;
        private DevExpress.XtraEditors.GroupControl grpGrpc;
        private System.Windows.Forms.CheckBox chkIsGrpcWebEnabled;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkIsGrpcEnabled;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown nmGrcpPortNo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chkIsAutomaticWindowsAuthEnabled;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox chkIsWindowsAuthEnabled;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
