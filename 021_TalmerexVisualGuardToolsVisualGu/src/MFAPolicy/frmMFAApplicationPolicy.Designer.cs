using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.WinForm;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.MFAPolicy
{
	partial class frmMFAApplicationPolicy
	{
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMFAApplicationPolicy));
			this.nmGraceLogins = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.chkIsOverrideGraceLogins = new DevExpress.XtraEditors.CheckEdit();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.grpPreferences = new System.Windows.Forms.GroupBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.toggleMicrosoftTOTP = new DevExpress.XtraEditors.ToggleSwitch();
			this.label1 = new System.Windows.Forms.Label();
			this.chkIsOverridePreferences = new DevExpress.XtraEditors.CheckEdit();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.picSMS = new System.Windows.Forms.PictureBox();
			this.toggleOTPSMS = new DevExpress.XtraEditors.ToggleSwitch();
			this.toggleOTPEmail = new DevExpress.XtraEditors.ToggleSwitch();
			this.toggleLinkSMS = new DevExpress.XtraEditors.ToggleSwitch();
			this.toggleLinkEmail = new DevExpress.XtraEditors.ToggleSwitch();
			this.grpGraceLogin = new System.Windows.Forms.GroupBox();
			this.picGraceLogins = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.grpOther = new System.Windows.Forms.GroupBox();
			this.picSkipUser = new System.Windows.Forms.PictureBox();
			this.chkSkipUserIfNotMFAEnabled = new DevExpress.XtraEditors.CheckEdit();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.grpScopeInformation = new System.Windows.Forms.GroupBox();
			this.cboSessionScopeType = new System.Windows.Forms.ComboBox();
			this.cboSessionDurationTypes = new System.Windows.Forms.ComboBox();
			this.picSessionScope = new System.Windows.Forms.PictureBox();
			this.label5 = new System.Windows.Forms.Label();
			this.nmSessionScopeDuration = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.chkIsOverrideSessionScope = new DevExpress.XtraEditors.CheckEdit();
			this.toggleIsEnabled = new DevExpress.XtraEditors.ToggleSwitch();
			this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
			((System.ComponentModel.ISupportInitialize)(this.nmGraceLogins)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsOverrideGraceLogins.Properties)).BeginInit();
			this.grpPreferences.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleMicrosoftTOTP.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsOverridePreferences.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picSMS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleOTPSMS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleOTPEmail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleLinkSMS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleLinkEmail.Properties)).BeginInit();
			this.grpGraceLogin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picGraceLogins)).BeginInit();
			this.grpOther.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSkipUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSkipUserIfNotMFAEnabled.Properties)).BeginInit();
			this.grpScopeInformation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSessionScope)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nmSessionScopeDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsOverrideSessionScope.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleIsEnabled.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// nmGraceLogins
			// 
			resources.ApplyResources(this.nmGraceLogins, "nmGraceLogins");
			this.nmGraceLogins.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			this.nmGraceLogins.Name = "nmGraceLogins";
			this.toolTip1.SetToolTip(this.nmGraceLogins, resources.GetString("nmGraceLogins.ToolTip"));
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.ForeColor = System.Drawing.Color.DarkBlue;
			this.label3.Name = "label3";
			this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// chkIsOverrideGraceLogins
			// 
			resources.ApplyResources(this.chkIsOverrideGraceLogins, "chkIsOverrideGraceLogins");
			this.chkIsOverrideGraceLogins.Name = "chkIsOverrideGraceLogins";
			this.chkIsOverrideGraceLogins.Properties.AccessibleDescription = resources.GetString("chkIsOverrideGraceLogins.Properties.AccessibleDescription");
			this.chkIsOverrideGraceLogins.Properties.AccessibleName = resources.GetString("chkIsOverrideGraceLogins.Properties.AccessibleName");
			this.chkIsOverrideGraceLogins.Properties.AutoHeight = ((bool)(resources.GetObject("chkIsOverrideGraceLogins.Properties.AutoHeight")));
			this.chkIsOverrideGraceLogins.Properties.Caption = resources.GetString("chkIsOverrideGraceLogins.Properties.Caption");
			this.chkIsOverrideGraceLogins.Properties.DisplayValueChecked = resources.GetString("chkIsOverrideGraceLogins.Properties.DisplayValueChecked");
			this.chkIsOverrideGraceLogins.Properties.DisplayValueGrayed = resources.GetString("chkIsOverrideGraceLogins.Properties.DisplayValueGrayed");
			this.chkIsOverrideGraceLogins.Properties.DisplayValueUnchecked = resources.GetString("chkIsOverrideGraceLogins.Properties.DisplayValueUnchecked");
			this.chkIsOverrideGraceLogins.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkIsOverrideGraceLogins.Properties.GlyphVerticalAlignment")));
			this.toolTip1.SetToolTip(this.chkIsOverrideGraceLogins, resources.GetString("chkIsOverrideGraceLogins.ToolTip"));
			this.chkIsOverrideGraceLogins.CheckedChanged += new System.EventHandler(this.chkIsOverrideGraceLogins_CheckedChanged);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.toolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.toolTip1.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.Color.DarkBlue;
			this.label2.Name = "label2";
			this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// grpPreferences
			// 
			resources.ApplyResources(this.grpPreferences, "grpPreferences");
			this.grpPreferences.Controls.Add(this.pictureBox5);
			this.grpPreferences.Controls.Add(this.toggleMicrosoftTOTP);
			this.grpPreferences.Controls.Add(this.label1);
			this.grpPreferences.Controls.Add(this.chkIsOverridePreferences);
			this.grpPreferences.Controls.Add(this.pictureBox4);
			this.grpPreferences.Controls.Add(this.pictureBox3);
			this.grpPreferences.Controls.Add(this.pictureBox1);
			this.grpPreferences.Controls.Add(this.picSMS);
			this.grpPreferences.Controls.Add(this.toggleOTPSMS);
			this.grpPreferences.Controls.Add(this.toggleOTPEmail);
			this.grpPreferences.Controls.Add(this.toggleLinkSMS);
			this.grpPreferences.Controls.Add(this.toggleLinkEmail);
			this.grpPreferences.Name = "grpPreferences";
			this.grpPreferences.TabStop = false;
			this.toolTip1.SetToolTip(this.grpPreferences, resources.GetString("grpPreferences.ToolTip"));
			// 
			// pictureBox5
			// 
			resources.ApplyResources(this.pictureBox5, "pictureBox5");
			this.pictureBox5.Image = ImageResource.totp_24;
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox5, resources.GetString("pictureBox5.ToolTip"));
			// 
			// toggleMicrosoftTOTP
			// 
			resources.ApplyResources(this.toggleMicrosoftTOTP, "toggleMicrosoftTOTP");
			this.toggleMicrosoftTOTP.Name = "toggleMicrosoftTOTP";
			this.toggleMicrosoftTOTP.Properties.AccessibleDescription = resources.GetString("toggleMicrosoftTOTP.Properties.AccessibleDescription");
			this.toggleMicrosoftTOTP.Properties.AccessibleName = resources.GetString("toggleMicrosoftTOTP.Properties.AccessibleName");
			this.toggleMicrosoftTOTP.Properties.AutoHeight = ((bool)(resources.GetObject("toggleMicrosoftTOTP.Properties.AutoHeight")));
			this.toggleMicrosoftTOTP.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("toggleMicrosoftTOTP.Properties.GlyphAlignment")));
			this.toggleMicrosoftTOTP.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("toggleMicrosoftTOTP.Properties.GlyphVerticalAlignment")));
			this.toggleMicrosoftTOTP.Properties.OffText = resources.GetString("toggleMicrosoftTOTP.Properties.OffText");
			this.toggleMicrosoftTOTP.Properties.OnText = resources.GetString("toggleMicrosoftTOTP.Properties.OnText");
			this.toolTip1.SetToolTip(this.toggleMicrosoftTOTP, resources.GetString("toggleMicrosoftTOTP.ToolTip"));
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.DarkBlue;
			this.label1.Name = "label1";
			this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// chkIsOverridePreferences
			// 
			resources.ApplyResources(this.chkIsOverridePreferences, "chkIsOverridePreferences");
			this.chkIsOverridePreferences.Name = "chkIsOverridePreferences";
			this.chkIsOverridePreferences.Properties.AccessibleDescription = resources.GetString("chkIsOverridePreferences.Properties.AccessibleDescription");
			this.chkIsOverridePreferences.Properties.AccessibleName = resources.GetString("chkIsOverridePreferences.Properties.AccessibleName");
			this.chkIsOverridePreferences.Properties.AutoHeight = ((bool)(resources.GetObject("chkIsOverridePreferences.Properties.AutoHeight")));
			this.chkIsOverridePreferences.Properties.Caption = resources.GetString("chkIsOverridePreferences.Properties.Caption");
			this.chkIsOverridePreferences.Properties.DisplayValueChecked = resources.GetString("chkIsOverridePreferences.Properties.DisplayValueChecked");
			this.chkIsOverridePreferences.Properties.DisplayValueGrayed = resources.GetString("chkIsOverridePreferences.Properties.DisplayValueGrayed");
			this.chkIsOverridePreferences.Properties.DisplayValueUnchecked = resources.GetString("chkIsOverridePreferences.Properties.DisplayValueUnchecked");
			this.chkIsOverridePreferences.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkIsOverridePreferences.Properties.GlyphVerticalAlignment")));
			this.toolTip1.SetToolTip(this.chkIsOverridePreferences, resources.GetString("chkIsOverridePreferences.ToolTip"));
			this.chkIsOverridePreferences.CheckedChanged += new System.EventHandler(this.chkIsEnabledPreferences_CheckedChanged);
			// 
			// pictureBox4
			// 
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.Image = ImageResource._081_message1;
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox4, resources.GetString("pictureBox4.ToolTip"));
			// 
			// pictureBox3
			// 
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Image = ImageResource._018_email_unread1;
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox3, resources.GetString("pictureBox3.ToolTip"));
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Image = ImageResource._081_message1;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
			// 
			// picSMS
			// 
			resources.ApplyResources(this.picSMS, "picSMS");
			this.picSMS.Image = ImageResource._018_email_unread1;
			this.picSMS.Name = "picSMS";
			this.picSMS.TabStop = false;
			this.toolTip1.SetToolTip(this.picSMS, resources.GetString("picSMS.ToolTip"));
			// 
			// toggleOTPSMS
			// 
			resources.ApplyResources(this.toggleOTPSMS, "toggleOTPSMS");
			this.toggleOTPSMS.Name = "toggleOTPSMS";
			this.toggleOTPSMS.Properties.AccessibleDescription = resources.GetString("toggleOTPSMS.Properties.AccessibleDescription");
			this.toggleOTPSMS.Properties.AccessibleName = resources.GetString("toggleOTPSMS.Properties.AccessibleName");
			this.toggleOTPSMS.Properties.AutoHeight = ((bool)(resources.GetObject("toggleOTPSMS.Properties.AutoHeight")));
			this.toggleOTPSMS.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("toggleOTPSMS.Properties.GlyphAlignment")));
			this.toggleOTPSMS.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("toggleOTPSMS.Properties.GlyphVerticalAlignment")));
			this.toggleOTPSMS.Properties.OffText = resources.GetString("toggleOTPSMS.Properties.OffText");
			this.toggleOTPSMS.Properties.OnText = resources.GetString("toggleOTPSMS.Properties.OnText");
			this.toolTip1.SetToolTip(this.toggleOTPSMS, resources.GetString("toggleOTPSMS.ToolTip"));
			// 
			// toggleOTPEmail
			// 
			resources.ApplyResources(this.toggleOTPEmail, "toggleOTPEmail");
			this.toggleOTPEmail.Name = "toggleOTPEmail";
			this.toggleOTPEmail.Properties.AccessibleDescription = resources.GetString("toggleOTPEmail.Properties.AccessibleDescription");
			this.toggleOTPEmail.Properties.AccessibleName = resources.GetString("toggleOTPEmail.Properties.AccessibleName");
			this.toggleOTPEmail.Properties.AutoHeight = ((bool)(resources.GetObject("toggleOTPEmail.Properties.AutoHeight")));
			this.toggleOTPEmail.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("toggleOTPEmail.Properties.GlyphAlignment")));
			this.toggleOTPEmail.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("toggleOTPEmail.Properties.GlyphVerticalAlignment")));
			this.toggleOTPEmail.Properties.OffText = resources.GetString("toggleOTPEmail.Properties.OffText");
			this.toggleOTPEmail.Properties.OnText = resources.GetString("toggleOTPEmail.Properties.OnText");
			this.toolTip1.SetToolTip(this.toggleOTPEmail, resources.GetString("toggleOTPEmail.ToolTip"));
			// 
			// toggleLinkSMS
			// 
			resources.ApplyResources(this.toggleLinkSMS, "toggleLinkSMS");
			this.toggleLinkSMS.Name = "toggleLinkSMS";
			this.toggleLinkSMS.Properties.AccessibleDescription = resources.GetString("toggleLinkSMS.Properties.AccessibleDescription");
			this.toggleLinkSMS.Properties.AccessibleName = resources.GetString("toggleLinkSMS.Properties.AccessibleName");
			this.toggleLinkSMS.Properties.AutoHeight = ((bool)(resources.GetObject("toggleLinkSMS.Properties.AutoHeight")));
			this.toggleLinkSMS.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("toggleLinkSMS.Properties.GlyphAlignment")));
			this.toggleLinkSMS.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("toggleLinkSMS.Properties.GlyphVerticalAlignment")));
			this.toggleLinkSMS.Properties.OffText = resources.GetString("toggleLinkSMS.Properties.OffText");
			this.toggleLinkSMS.Properties.OnText = resources.GetString("toggleLinkSMS.Properties.OnText");
			this.toolTip1.SetToolTip(this.toggleLinkSMS, resources.GetString("toggleLinkSMS.ToolTip"));
			// 
			// toggleLinkEmail
			// 
			resources.ApplyResources(this.toggleLinkEmail, "toggleLinkEmail");
			this.toggleLinkEmail.Name = "toggleLinkEmail";
			this.toggleLinkEmail.Properties.AccessibleDescription = resources.GetString("toggleLinkEmail.Properties.AccessibleDescription");
			this.toggleLinkEmail.Properties.AccessibleName = resources.GetString("toggleLinkEmail.Properties.AccessibleName");
			this.toggleLinkEmail.Properties.AutoHeight = ((bool)(resources.GetObject("toggleLinkEmail.Properties.AutoHeight")));
			this.toggleLinkEmail.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("toggleLinkEmail.Properties.GlyphAlignment")));
			this.toggleLinkEmail.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("toggleLinkEmail.Properties.GlyphVerticalAlignment")));
			this.toggleLinkEmail.Properties.OffText = resources.GetString("toggleLinkEmail.Properties.OffText");
			this.toggleLinkEmail.Properties.OnText = resources.GetString("toggleLinkEmail.Properties.OnText");
			this.toolTip1.SetToolTip(this.toggleLinkEmail, resources.GetString("toggleLinkEmail.ToolTip"));
			// 
			// grpGraceLogin
			// 
			resources.ApplyResources(this.grpGraceLogin, "grpGraceLogin");
			this.grpGraceLogin.Controls.Add(this.picGraceLogins);
			this.grpGraceLogin.Controls.Add(this.label4);
			this.grpGraceLogin.Controls.Add(this.nmGraceLogins);
			this.grpGraceLogin.Controls.Add(this.label2);
			this.grpGraceLogin.Controls.Add(this.chkIsOverrideGraceLogins);
			this.grpGraceLogin.Name = "grpGraceLogin";
			this.grpGraceLogin.TabStop = false;
			this.toolTip1.SetToolTip(this.grpGraceLogin, resources.GetString("grpGraceLogin.ToolTip"));
			// 
			// picGraceLogins
			// 
			resources.ApplyResources(this.picGraceLogins, "picGraceLogins");
			this.picGraceLogins.Image = ImageResource.information_frame;
			this.picGraceLogins.Name = "picGraceLogins";
			this.picGraceLogins.TabStop = false;
			this.toolTip1.SetToolTip(this.picGraceLogins, resources.GetString("picGraceLogins.ToolTip"));
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// grpOther
			// 
			resources.ApplyResources(this.grpOther, "grpOther");
			this.grpOther.Controls.Add(this.picSkipUser);
			this.grpOther.Controls.Add(this.chkSkipUserIfNotMFAEnabled);
			this.grpOther.Name = "grpOther";
			this.grpOther.TabStop = false;
			this.toolTip1.SetToolTip(this.grpOther, resources.GetString("grpOther.ToolTip"));
			// 
			// picSkipUser
			// 
			resources.ApplyResources(this.picSkipUser, "picSkipUser");
			this.picSkipUser.Image = ImageResource.information_frame;
			this.picSkipUser.Name = "picSkipUser";
			this.picSkipUser.TabStop = false;
			this.toolTip1.SetToolTip(this.picSkipUser, resources.GetString("picSkipUser.ToolTip"));
			// 
			// chkSkipUserIfNotMFAEnabled
			// 
			resources.ApplyResources(this.chkSkipUserIfNotMFAEnabled, "chkSkipUserIfNotMFAEnabled");
			this.chkSkipUserIfNotMFAEnabled.AutoSizeInLayoutControl = true;
			this.chkSkipUserIfNotMFAEnabled.Name = "chkSkipUserIfNotMFAEnabled";
			this.chkSkipUserIfNotMFAEnabled.Properties.AccessibleDescription = resources.GetString("chkSkipUserIfNotMFAEnabled.Properties.AccessibleDescription");
			this.chkSkipUserIfNotMFAEnabled.Properties.AccessibleName = resources.GetString("chkSkipUserIfNotMFAEnabled.Properties.AccessibleName");
			this.chkSkipUserIfNotMFAEnabled.Properties.AutoHeight = ((bool)(resources.GetObject("chkSkipUserIfNotMFAEnabled.Properties.AutoHeight")));
			this.chkSkipUserIfNotMFAEnabled.Properties.Caption = resources.GetString("chkSkipUserIfNotMFAEnabled.Properties.Caption");
			this.chkSkipUserIfNotMFAEnabled.Properties.DisplayValueChecked = resources.GetString("chkSkipUserIfNotMFAEnabled.Properties.DisplayValueChecked");
			this.chkSkipUserIfNotMFAEnabled.Properties.DisplayValueGrayed = resources.GetString("chkSkipUserIfNotMFAEnabled.Properties.DisplayValueGrayed");
			this.chkSkipUserIfNotMFAEnabled.Properties.DisplayValueUnchecked = resources.GetString("chkSkipUserIfNotMFAEnabled.Properties.DisplayValueUnchecked");
			this.chkSkipUserIfNotMFAEnabled.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkSkipUserIfNotMFAEnabled.Properties.GlyphVerticalAlignment")));
			this.toolTip1.SetToolTip(this.chkSkipUserIfNotMFAEnabled, resources.GetString("chkSkipUserIfNotMFAEnabled.ToolTip"));
			// 
			// grpScopeInformation
			// 
			resources.ApplyResources(this.grpScopeInformation, "grpScopeInformation");
			this.grpScopeInformation.Controls.Add(this.cboSessionScopeType);
			this.grpScopeInformation.Controls.Add(this.cboSessionDurationTypes);
			this.grpScopeInformation.Controls.Add(this.picSessionScope);
			this.grpScopeInformation.Controls.Add(this.label5);
			this.grpScopeInformation.Controls.Add(this.nmSessionScopeDuration);
			this.grpScopeInformation.Controls.Add(this.label6);
			this.grpScopeInformation.Controls.Add(this.chkIsOverrideSessionScope);
			this.grpScopeInformation.Name = "grpScopeInformation";
			this.grpScopeInformation.TabStop = false;
			this.toolTip1.SetToolTip(this.grpScopeInformation, resources.GetString("grpScopeInformation.ToolTip"));
			// 
			// cboSessionScopeType
			// 
			resources.ApplyResources(this.cboSessionScopeType, "cboSessionScopeType");
			this.cboSessionScopeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSessionScopeType.FormattingEnabled = true;
			this.cboSessionScopeType.Name = "cboSessionScopeType";
			this.toolTip1.SetToolTip(this.cboSessionScopeType, resources.GetString("cboSessionScopeType.ToolTip"));
			// 
			// cboSessionDurationTypes
			// 
			resources.ApplyResources(this.cboSessionDurationTypes, "cboSessionDurationTypes");
			this.cboSessionDurationTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSessionDurationTypes.FormattingEnabled = true;
			this.cboSessionDurationTypes.Name = "cboSessionDurationTypes";
			this.toolTip1.SetToolTip(this.cboSessionDurationTypes, resources.GetString("cboSessionDurationTypes.ToolTip"));
			// 
			// picSessionScope
			// 
			resources.ApplyResources(this.picSessionScope, "picSessionScope");
			this.picSessionScope.Image = ImageResource.information_frame;
			this.picSessionScope.Name = "picSessionScope";
			this.picSessionScope.TabStop = false;
			this.toolTip1.SetToolTip(this.picSessionScope, resources.GetString("picSessionScope.ToolTip"));
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
			// 
			// nmSessionScopeDuration
			// 
			resources.ApplyResources(this.nmSessionScopeDuration, "nmSessionScopeDuration");
			this.nmSessionScopeDuration.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			this.nmSessionScopeDuration.Name = "nmSessionScopeDuration";
			this.toolTip1.SetToolTip(this.nmSessionScopeDuration, resources.GetString("nmSessionScopeDuration.ToolTip"));
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.ForeColor = System.Drawing.Color.DarkBlue;
			this.label6.Name = "label6";
			this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			// 
			// chkIsOverrideSessionScope
			// 
			resources.ApplyResources(this.chkIsOverrideSessionScope, "chkIsOverrideSessionScope");
			this.chkIsOverrideSessionScope.Name = "chkIsOverrideSessionScope";
			this.chkIsOverrideSessionScope.Properties.AccessibleDescription = resources.GetString("chkIsOverrideSessionScope.Properties.AccessibleDescription");
			this.chkIsOverrideSessionScope.Properties.AccessibleName = resources.GetString("chkIsOverrideSessionScope.Properties.AccessibleName");
			this.chkIsOverrideSessionScope.Properties.AutoHeight = ((bool)(resources.GetObject("chkIsOverrideSessionScope.Properties.AutoHeight")));
			this.chkIsOverrideSessionScope.Properties.Caption = resources.GetString("chkIsOverrideSessionScope.Properties.Caption");
			this.chkIsOverrideSessionScope.Properties.DisplayValueChecked = resources.GetString("chkIsOverrideSessionScope.Properties.DisplayValueChecked");
			this.chkIsOverrideSessionScope.Properties.DisplayValueGrayed = resources.GetString("chkIsOverrideSessionScope.Properties.DisplayValueGrayed");
			this.chkIsOverrideSessionScope.Properties.DisplayValueUnchecked = resources.GetString("chkIsOverrideSessionScope.Properties.DisplayValueUnchecked");
			this.chkIsOverrideSessionScope.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkIsOverrideSessionScope.Properties.GlyphVerticalAlignment")));
			this.toolTip1.SetToolTip(this.chkIsOverrideSessionScope, resources.GetString("chkIsOverrideSessionScope.ToolTip"));
			this.chkIsOverrideSessionScope.CheckedChanged += new System.EventHandler(this.chkIsOverrideSessionScope_CheckedChanged);
			// 
			// toggleIsEnabled
			// 
			resources.ApplyResources(this.toggleIsEnabled, "toggleIsEnabled");
			this.toggleIsEnabled.Name = "toggleIsEnabled";
			this.toggleIsEnabled.Properties.AccessibleDescription = resources.GetString("toggleIsEnabled.Properties.AccessibleDescription");
			this.toggleIsEnabled.Properties.AccessibleName = resources.GetString("toggleIsEnabled.Properties.AccessibleName");
			this.toggleIsEnabled.Properties.AutoHeight = ((bool)(resources.GetObject("toggleIsEnabled.Properties.AutoHeight")));
			this.toggleIsEnabled.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("toggleIsEnabled.Properties.GlyphVerticalAlignment")));
			this.toggleIsEnabled.Properties.OffText = resources.GetString("toggleIsEnabled.Properties.OffText");
			this.toggleIsEnabled.Properties.OnText = resources.GetString("toggleIsEnabled.Properties.OnText");
			this.toolTip1.SetToolTip(this.toggleIsEnabled, resources.GetString("toggleIsEnabled.ToolTip"));
			this.toggleIsEnabled.Toggled += new System.EventHandler(this.toggleIsEnabled_Toggled);
			// 
			// header
			// 
			resources.ApplyResources(this.header, "header");
			this.header.BackColor = System.Drawing.SystemColors.Control;
			this.header.CausesValidation = false;
			this.header.Image = ImageResource._729_win_details;
			this.header.Name = "header";
			this.toolTip1.SetToolTip(this.header, resources.GetString("header.ToolTip"));
			// 
			// frmMFAApplicationPolicy
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toggleIsEnabled);
			this.Controls.Add(this.grpScopeInformation);
			this.Controls.Add(this.grpOther);
			this.Controls.Add(this.grpGraceLogin);
			this.Controls.Add(this.grpPreferences);
			this.Controls.Add(this.header);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.label3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMFAApplicationPolicy";
			this.ShowIcon = false;
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			((System.ComponentModel.ISupportInitialize)(this.nmGraceLogins)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsOverrideGraceLogins.Properties)).EndInit();
			this.grpPreferences.ResumeLayout(false);
			this.grpPreferences.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleMicrosoftTOTP.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsOverridePreferences.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSMS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleOTPSMS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleOTPEmail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleLinkSMS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleLinkEmail.Properties)).EndInit();
			this.grpGraceLogin.ResumeLayout(false);
			this.grpGraceLogin.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picGraceLogins)).EndInit();
			this.grpOther.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picSkipUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSkipUserIfNotMFAEnabled.Properties)).EndInit();
			this.grpScopeInformation.ResumeLayout(false);
			this.grpScopeInformation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSessionScope)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nmSessionScopeDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsOverrideSessionScope.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toggleIsEnabled.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header header;
		private System.Windows.Forms.NumericUpDown nmGraceLogins;
		private System.Windows.Forms.Label label3;
		private DevExpress.XtraEditors.CheckEdit chkIsOverrideGraceLogins;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox grpPreferences;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox picSMS;
		private DevExpress.XtraEditors.ToggleSwitch toggleOTPSMS;
		private DevExpress.XtraEditors.ToggleSwitch toggleOTPEmail;
		private DevExpress.XtraEditors.ToggleSwitch toggleLinkSMS;
		private DevExpress.XtraEditors.ToggleSwitch toggleLinkEmail;
		private System.Windows.Forms.GroupBox grpGraceLogin;
		private System.Windows.Forms.PictureBox picGraceLogins;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox grpOther;
		private System.Windows.Forms.PictureBox picSkipUser;
		private DevExpress.XtraEditors.CheckEdit chkIsOverridePreferences;
		private DevExpress.XtraEditors.CheckEdit chkSkipUserIfNotMFAEnabled;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.GroupBox grpScopeInformation;
		private System.Windows.Forms.Label label6;
		private DevExpress.XtraEditors.CheckEdit chkIsOverrideSessionScope;
		private System.Windows.Forms.ComboBox cboSessionScopeType;
		private System.Windows.Forms.ComboBox cboSessionDurationTypes;
		private System.Windows.Forms.PictureBox picSessionScope;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown nmSessionScopeDuration;
		private DevExpress.XtraEditors.ToggleSwitch toggleIsEnabled;
		private DevExpress.XtraEditors.ToggleSwitch toggleMicrosoftTOTP;
		private System.Windows.Forms.PictureBox pictureBox5;
	}
}
