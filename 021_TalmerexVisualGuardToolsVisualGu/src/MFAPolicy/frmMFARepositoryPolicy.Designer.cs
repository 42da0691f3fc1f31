namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.MFAPolicy
{
	partial class frmMFARepositoryPolicy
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMFARepositoryPolicy));
			this.btnSave = new System.Windows.Forms.Button();
			this.nmGraceLogins = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.toggleLinkEmail = new DevExpress.XtraEditors.ToggleSwitch();
			this.grpPreferences = new System.Windows.Forms.GroupBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.toggleMicrosoftTOTP = new DevExpress.XtraEditors.ToggleSwitch();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.picSMS = new System.Windows.Forms.PictureBox();
			this.toggleOTPSMS = new DevExpress.XtraEditors.ToggleSwitch();
			this.toggleOTPEmail = new DevExpress.XtraEditors.ToggleSwitch();
			this.toggleLinkSMS = new DevExpress.XtraEditors.ToggleSwitch();
			this.txtEnrollmentUrl = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cboEnrollmentType = new System.Windows.Forms.ComboBox();
			this.EnrollmentUrlPic = new System.Windows.Forms.PictureBox();
			this.lblCustomUrl = new System.Windows.Forms.Label();
			this.lblIdServerUrl = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.picGraceLogins = new System.Windows.Forms.PictureBox();
			this.grpScopeInformation = new System.Windows.Forms.GroupBox();
			this.cboSessionScopeType = new System.Windows.Forms.ComboBox();
			this.cboSessionDurationTypes = new System.Windows.Forms.ComboBox();
			this.picSessionDurationInfo = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.nmSessionScopeDuration = new System.Windows.Forms.NumericUpDown();
			this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
			((System.ComponentModel.ISupportInitialize)(this.nmGraceLogins)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleLinkEmail.Properties)).BeginInit();
			this.grpPreferences.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleMicrosoftTOTP.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picSMS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleOTPSMS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleOTPEmail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleLinkSMS.Properties)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EnrollmentUrlPic)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picGraceLogins)).BeginInit();
			this.grpScopeInformation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSessionDurationInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nmSessionScopeDuration)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// nmGraceLogins
			// 
			resources.ApplyResources(this.nmGraceLogins, "nmGraceLogins");
			this.nmGraceLogins.Maximum = new decimal(new int[] {
			2147483647,
			0,
			0,
			0});
			this.nmGraceLogins.Name = "nmGraceLogins";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// toggleLinkEmail
			// 
			resources.ApplyResources(this.toggleLinkEmail, "toggleLinkEmail");
			this.toggleLinkEmail.Name = "toggleLinkEmail";
			this.toggleLinkEmail.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("toggleLinkEmail.Properties.GlyphAlignment")));
			this.toggleLinkEmail.Properties.OffText = resources.GetString("toggleLinkEmail.Properties.OffText");
			this.toggleLinkEmail.Properties.OnText = resources.GetString("toggleLinkEmail.Properties.OnText");
			// 
			// grpPreferences
			// 
			this.grpPreferences.Controls.Add(this.pictureBox2);
			this.grpPreferences.Controls.Add(this.toggleMicrosoftTOTP);
			this.grpPreferences.Controls.Add(this.pictureBox4);
			this.grpPreferences.Controls.Add(this.pictureBox3);
			this.grpPreferences.Controls.Add(this.pictureBox1);
			this.grpPreferences.Controls.Add(this.picSMS);
			this.grpPreferences.Controls.Add(this.toggleOTPSMS);
			this.grpPreferences.Controls.Add(this.toggleOTPEmail);
			this.grpPreferences.Controls.Add(this.toggleLinkSMS);
			this.grpPreferences.Controls.Add(this.toggleLinkEmail);
			resources.ApplyResources(this.grpPreferences, "grpPreferences");
			this.grpPreferences.Name = "grpPreferences";
			this.grpPreferences.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ImageResource.totp_24;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// toggleMicrosoftTOTP
			// 
			resources.ApplyResources(this.toggleMicrosoftTOTP, "toggleMicrosoftTOTP");
			this.toggleMicrosoftTOTP.Name = "toggleMicrosoftTOTP";
			this.toggleMicrosoftTOTP.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("toggleMicrosoftTOTP.Properties.GlyphAlignment")));
			this.toggleMicrosoftTOTP.Properties.OffText = resources.GetString("toggleMicrosoftTOTP.Properties.OffText");
			this.toggleMicrosoftTOTP.Properties.OnText = resources.GetString("toggleMicrosoftTOTP.Properties.OnText");
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ImageResource._081_message1;
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ImageResource._018_email_unread1;
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ImageResource._081_message1;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// picSMS
			// 
			this.picSMS.Image = ImageResource._018_email_unread1;
			resources.ApplyResources(this.picSMS, "picSMS");
			this.picSMS.Name = "picSMS";
			this.picSMS.TabStop = false;
			// 
			// toggleOTPSMS
			// 
			resources.ApplyResources(this.toggleOTPSMS, "toggleOTPSMS");
			this.toggleOTPSMS.Name = "toggleOTPSMS";
			this.toggleOTPSMS.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("toggleOTPSMS.Properties.GlyphAlignment")));
			this.toggleOTPSMS.Properties.OffText = resources.GetString("toggleOTPSMS.Properties.OffText");
			this.toggleOTPSMS.Properties.OnText = resources.GetString("toggleOTPSMS.Properties.OnText");
			// 
			// toggleOTPEmail
			// 
			resources.ApplyResources(this.toggleOTPEmail, "toggleOTPEmail");
			this.toggleOTPEmail.Name = "toggleOTPEmail";
			this.toggleOTPEmail.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("toggleOTPEmail.Properties.GlyphAlignment")));
			this.toggleOTPEmail.Properties.OffText = resources.GetString("toggleOTPEmail.Properties.OffText");
			this.toggleOTPEmail.Properties.OnText = resources.GetString("toggleOTPEmail.Properties.OnText");
			// 
			// toggleLinkSMS
			// 
			resources.ApplyResources(this.toggleLinkSMS, "toggleLinkSMS");
			this.toggleLinkSMS.Name = "toggleLinkSMS";
			this.toggleLinkSMS.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("toggleLinkSMS.Properties.GlyphAlignment")));
			this.toggleLinkSMS.Properties.OffText = resources.GetString("toggleLinkSMS.Properties.OffText");
			this.toggleLinkSMS.Properties.OnText = resources.GetString("toggleLinkSMS.Properties.OnText");
			// 
			// txtEnrollmentUrl
			// 
			resources.ApplyResources(this.txtEnrollmentUrl, "txtEnrollmentUrl");
			this.txtEnrollmentUrl.Name = "txtEnrollmentUrl";
			this.txtEnrollmentUrl.Leave += new System.EventHandler(this.txtEnrollmentUrl_Leave);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cboEnrollmentType);
			this.groupBox1.Controls.Add(this.EnrollmentUrlPic);
			this.groupBox1.Controls.Add(this.txtEnrollmentUrl);
			this.groupBox1.Controls.Add(this.lblCustomUrl);
			this.groupBox1.Controls.Add(this.lblIdServerUrl);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// cboEnrollmentType
			// 
			this.cboEnrollmentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEnrollmentType.FormattingEnabled = true;
			resources.ApplyResources(this.cboEnrollmentType, "cboEnrollmentType");
			this.cboEnrollmentType.Name = "cboEnrollmentType";
			this.cboEnrollmentType.SelectedIndexChanged += new System.EventHandler(this.cboEnrollmentType_SelectedIndexChanged);
			// 
			// EnrollmentUrlPic
			// 
			this.EnrollmentUrlPic.Image = ImageResource.information_frame;
			resources.ApplyResources(this.EnrollmentUrlPic, "EnrollmentUrlPic");
			this.EnrollmentUrlPic.Name = "EnrollmentUrlPic";
			this.EnrollmentUrlPic.TabStop = false;
			// 
			// lblCustomUrl
			// 
			resources.ApplyResources(this.lblCustomUrl, "lblCustomUrl");
			this.lblCustomUrl.ForeColor = System.Drawing.Color.DarkBlue;
			this.lblCustomUrl.Name = "lblCustomUrl";
			// 
			// lblIdServerUrl
			// 
			resources.ApplyResources(this.lblIdServerUrl, "lblIdServerUrl");
			this.lblIdServerUrl.ForeColor = System.Drawing.Color.DarkBlue;
			this.lblIdServerUrl.Name = "lblIdServerUrl";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.picGraceLogins);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.nmGraceLogins);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// picGraceLogins
			// 
			this.picGraceLogins.Image = ImageResource.information_frame;
			resources.ApplyResources(this.picGraceLogins, "picGraceLogins");
			this.picGraceLogins.Name = "picGraceLogins";
			this.picGraceLogins.TabStop = false;
			// 
			// grpScopeInformation
			// 
			this.grpScopeInformation.Controls.Add(this.cboSessionScopeType);
			this.grpScopeInformation.Controls.Add(this.cboSessionDurationTypes);
			this.grpScopeInformation.Controls.Add(this.picSessionDurationInfo);
			this.grpScopeInformation.Controls.Add(this.label5);
			this.grpScopeInformation.Controls.Add(this.nmSessionScopeDuration);
			resources.ApplyResources(this.grpScopeInformation, "grpScopeInformation");
			this.grpScopeInformation.Name = "grpScopeInformation";
			this.grpScopeInformation.TabStop = false;
			// 
			// cboSessionScopeType
			// 
			this.cboSessionScopeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSessionScopeType.FormattingEnabled = true;
			resources.ApplyResources(this.cboSessionScopeType, "cboSessionScopeType");
			this.cboSessionScopeType.Name = "cboSessionScopeType";
			// 
			// cboSessionDurationTypes
			// 
			this.cboSessionDurationTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSessionDurationTypes.FormattingEnabled = true;
			resources.ApplyResources(this.cboSessionDurationTypes, "cboSessionDurationTypes");
			this.cboSessionDurationTypes.Name = "cboSessionDurationTypes";
			// 
			// picSessionDurationInfo
			// 
			this.picSessionDurationInfo.Image = ImageResource.information_frame;
			resources.ApplyResources(this.picSessionDurationInfo, "picSessionDurationInfo");
			this.picSessionDurationInfo.Name = "picSessionDurationInfo";
			this.picSessionDurationInfo.TabStop = false;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// nmSessionScopeDuration
			// 
			resources.ApplyResources(this.nmSessionScopeDuration, "nmSessionScopeDuration");
			this.nmSessionScopeDuration.Maximum = new decimal(new int[] {
			2147483647,
			0,
			0,
			0});
			this.nmSessionScopeDuration.Name = "nmSessionScopeDuration";
			// 
			// header
			// 
			this.header.BackColor = System.Drawing.SystemColors.Control;
			this.header.CausesValidation = false;
			resources.ApplyResources(this.header, "header");
			this.header.Image = ImageResource._729_win_details;
			this.header.Name = "header";
			// 
			// frmMFARepositoryPolicy
			// 
			this.AcceptButton = this.btnSave;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.grpScopeInformation);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.grpPreferences);
			this.Controls.Add(this.header);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmMFARepositoryPolicy";
			((System.ComponentModel.ISupportInitialize)(this.nmGraceLogins)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleLinkEmail.Properties)).EndInit();
			this.grpPreferences.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleMicrosoftTOTP.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSMS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleOTPSMS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleOTPEmail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleLinkSMS.Properties)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.EnrollmentUrlPic)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picGraceLogins)).EndInit();
			this.grpScopeInformation.ResumeLayout(false);
			this.grpScopeInformation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSessionDurationInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nmSessionScopeDuration)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.NumericUpDown nmGraceLogins;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnCancel;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header header;
		private DevExpress.XtraEditors.ToggleSwitch toggleLinkEmail;
		private System.Windows.Forms.GroupBox grpPreferences;
		private DevExpress.XtraEditors.ToggleSwitch toggleOTPSMS;
		private DevExpress.XtraEditors.ToggleSwitch toggleOTPEmail;
		private DevExpress.XtraEditors.ToggleSwitch toggleLinkSMS;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox picSMS;
		private System.Windows.Forms.TextBox txtEnrollmentUrl;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblIdServerUrl;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.PictureBox EnrollmentUrlPic;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.PictureBox picGraceLogins;
		private System.Windows.Forms.GroupBox grpScopeInformation;
		private System.Windows.Forms.PictureBox picSessionDurationInfo;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown nmSessionScopeDuration;
		private System.Windows.Forms.ComboBox cboSessionDurationTypes;
		private System.Windows.Forms.ComboBox cboSessionScopeType;
		private System.Windows.Forms.ComboBox cboEnrollmentType;
		private System.Windows.Forms.Label lblCustomUrl;
		private System.Windows.Forms.PictureBox pictureBox2;
		private DevExpress.XtraEditors.ToggleSwitch toggleMicrosoftTOTP;
	}
}
