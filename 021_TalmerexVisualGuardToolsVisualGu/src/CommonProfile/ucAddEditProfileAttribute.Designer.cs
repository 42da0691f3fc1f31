using System;
using System.Linq.Expressions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile
{
    partial class ucAddEditProfileAttribute
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboGroups;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboDataTypeValue;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblReadOnlyForAPI;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkIsSearchAllowed;
        private System.Windows.Forms.CheckBox chkIsReadOnlyAPI;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkIsRequired;
        private System.Windows.Forms.CheckBox chkVisible;
        private System.Windows.Forms.TextBox txtPropertyName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDisplayName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlButtons;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnCancel;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAddEditProfileAttribute));
            this.cboGroups = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboDataTypeValue = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblReadOnlyForAPI = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.chkIsSearchAllowed = new System.Windows.Forms.CheckBox();
            this.chkIsReadOnlyAPI = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkIsRequired = new System.Windows.Forms.CheckBox();
            this.chkVisible = new System.Windows.Forms.CheckBox();
            this.txtPropertyName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDisplayName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpOtherInfo = new DevExpress.XtraEditors.GroupControl();
            this.chkNeedToSaveInLog = new System.Windows.Forms.CheckBox();
            this.lblNeedtoSaveInLog = new System.Windows.Forms.Label();
            this.lblReadOnlyForUI = new System.Windows.Forms.Label();
            this.chkIsReadOnlyUI = new System.Windows.Forms.CheckBox();
            this.grpPrimaryInformation = new DevExpress.XtraEditors.GroupControl();
            this.lblPropertyId = new System.Windows.Forms.Label();
            this.txtPropertyId = new System.Windows.Forms.TextBox();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpOtherInfo)).BeginInit();
            this.grpOtherInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPrimaryInformation)).BeginInit();
            this.grpPrimaryInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboGroups
            // 
            resources.ApplyResources(this.cboGroups, "cboGroups");
            this.toolTipController1.SetAllowHtmlText(this.cboGroups, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("cboGroups.AllowHtmlText"))));
            this.cboGroups.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cboGroups.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGroups.FormattingEnabled = true;
            this.cboGroups.Name = "cboGroups";
            this.toolTipController1.SetTitle(this.cboGroups, resources.GetString("cboGroups.Title"));
            this.toolTipController1.SetToolTip(this.cboGroups, resources.GetString("cboGroups.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.cboGroups, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cboGroups.ToolTipIconType"))));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.toolTipController1.SetAllowHtmlText(this.label3, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label3.AllowHtmlText"))));
            this.label3.Name = "label3";
            this.toolTipController1.SetTitle(this.label3, resources.GetString("label3.Title"));
            this.toolTipController1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label3, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label3.ToolTipIconType"))));
            // 
            // cboDataTypeValue
            // 
            resources.ApplyResources(this.cboDataTypeValue, "cboDataTypeValue");
            this.toolTipController1.SetAllowHtmlText(this.cboDataTypeValue, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("cboDataTypeValue.AllowHtmlText"))));
            this.cboDataTypeValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataTypeValue.FormattingEnabled = true;
            this.cboDataTypeValue.Name = "cboDataTypeValue";
            this.toolTipController1.SetTitle(this.cboDataTypeValue, resources.GetString("cboDataTypeValue.Title"));
            this.toolTipController1.SetToolTip(this.cboDataTypeValue, resources.GetString("cboDataTypeValue.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.cboDataTypeValue, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("cboDataTypeValue.ToolTipIconType"))));
            this.cboDataTypeValue.SelectedIndexChanged += new System.EventHandler(this.cboDataTypeValue_SelectedIndexChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.toolTipController1.SetAllowHtmlText(this.label13, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label13.AllowHtmlText"))));
            this.label13.Name = "label13";
            this.toolTipController1.SetTitle(this.label13, resources.GetString("label13.Title"));
            this.toolTipController1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label13, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label13.ToolTipIconType"))));
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.toolTipController1.SetAllowHtmlText(this.label12, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label12.AllowHtmlText"))));
            this.label12.Name = "label12";
            this.toolTipController1.SetTitle(this.label12, resources.GetString("label12.Title"));
            this.toolTipController1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label12, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label12.ToolTipIconType"))));
            // 
            // lblReadOnlyForAPI
            // 
            resources.ApplyResources(this.lblReadOnlyForAPI, "lblReadOnlyForAPI");
            this.toolTipController1.SetAllowHtmlText(this.lblReadOnlyForAPI, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblReadOnlyForAPI.AllowHtmlText"))));
            this.lblReadOnlyForAPI.Name = "lblReadOnlyForAPI";
            this.toolTipController1.SetTitle(this.lblReadOnlyForAPI, resources.GetString("lblReadOnlyForAPI.Title"));
            this.toolTipController1.SetToolTip(this.lblReadOnlyForAPI, resources.GetString("lblReadOnlyForAPI.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.lblReadOnlyForAPI, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblReadOnlyForAPI.ToolTipIconType"))));
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.toolTipController1.SetAllowHtmlText(this.label10, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label10.AllowHtmlText"))));
            this.label10.Name = "label10";
            this.toolTipController1.SetTitle(this.label10, resources.GetString("label10.Title"));
            this.toolTipController1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label10, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label10.ToolTipIconType"))));
            // 
            // chkIsSearchAllowed
            // 
            resources.ApplyResources(this.chkIsSearchAllowed, "chkIsSearchAllowed");
            this.toolTipController1.SetAllowHtmlText(this.chkIsSearchAllowed, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkIsSearchAllowed.AllowHtmlText"))));
            this.chkIsSearchAllowed.Name = "chkIsSearchAllowed";
            this.toolTipController1.SetTitle(this.chkIsSearchAllowed, resources.GetString("chkIsSearchAllowed.Title"));
            this.toolTipController1.SetToolTip(this.chkIsSearchAllowed, resources.GetString("chkIsSearchAllowed.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkIsSearchAllowed, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkIsSearchAllowed.ToolTipIconType"))));
            this.chkIsSearchAllowed.UseVisualStyleBackColor = true;
            // 
            // chkIsReadOnlyAPI
            // 
            resources.ApplyResources(this.chkIsReadOnlyAPI, "chkIsReadOnlyAPI");
            this.toolTipController1.SetAllowHtmlText(this.chkIsReadOnlyAPI, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkIsReadOnlyAPI.AllowHtmlText"))));
            this.chkIsReadOnlyAPI.Name = "chkIsReadOnlyAPI";
            this.toolTipController1.SetTitle(this.chkIsReadOnlyAPI, resources.GetString("chkIsReadOnlyAPI.Title"));
            this.toolTipController1.SetToolTip(this.chkIsReadOnlyAPI, resources.GetString("chkIsReadOnlyAPI.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkIsReadOnlyAPI, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkIsReadOnlyAPI.ToolTipIconType"))));
            this.chkIsReadOnlyAPI.UseVisualStyleBackColor = true;
            this.chkIsReadOnlyAPI.CheckedChanged += new System.EventHandler(this.chkIsReadOnlyAPI_CheckedChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.toolTipController1.SetAllowHtmlText(this.label7, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label7.AllowHtmlText"))));
            this.label7.Name = "label7";
            this.toolTipController1.SetTitle(this.label7, resources.GetString("label7.Title"));
            this.toolTipController1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label7, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label7.ToolTipIconType"))));
            // 
            // chkIsRequired
            // 
            resources.ApplyResources(this.chkIsRequired, "chkIsRequired");
            this.toolTipController1.SetAllowHtmlText(this.chkIsRequired, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkIsRequired.AllowHtmlText"))));
            this.chkIsRequired.Name = "chkIsRequired";
            this.toolTipController1.SetTitle(this.chkIsRequired, resources.GetString("chkIsRequired.Title"));
            this.toolTipController1.SetToolTip(this.chkIsRequired, resources.GetString("chkIsRequired.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkIsRequired, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkIsRequired.ToolTipIconType"))));
            this.chkIsRequired.UseVisualStyleBackColor = true;
            // 
            // chkVisible
            // 
            resources.ApplyResources(this.chkVisible, "chkVisible");
            this.toolTipController1.SetAllowHtmlText(this.chkVisible, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkVisible.AllowHtmlText"))));
            this.chkVisible.Checked = true;
            this.chkVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVisible.Name = "chkVisible";
            this.toolTipController1.SetTitle(this.chkVisible, resources.GetString("chkVisible.Title"));
            this.toolTipController1.SetToolTip(this.chkVisible, resources.GetString("chkVisible.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkVisible, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkVisible.ToolTipIconType"))));
            this.chkVisible.UseVisualStyleBackColor = true;
            // 
            // txtPropertyName
            // 
            resources.ApplyResources(this.txtPropertyName, "txtPropertyName");
            this.toolTipController1.SetAllowHtmlText(this.txtPropertyName, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("txtPropertyName.AllowHtmlText"))));
            this.txtPropertyName.Name = "txtPropertyName";
            this.toolTipController1.SetTitle(this.txtPropertyName, resources.GetString("txtPropertyName.Title"));
            this.toolTipController1.SetToolTip(this.txtPropertyName, resources.GetString("txtPropertyName.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.txtPropertyName, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("txtPropertyName.ToolTipIconType"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.toolTipController1.SetAllowHtmlText(this.label1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label1.AllowHtmlText"))));
            this.label1.Name = "label1";
            this.toolTipController1.SetTitle(this.label1, resources.GetString("label1.Title"));
            this.toolTipController1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label1.ToolTipIconType"))));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.toolTipController1.SetAllowHtmlText(this.label2, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label2.AllowHtmlText"))));
            this.label2.Name = "label2";
            this.toolTipController1.SetTitle(this.label2, resources.GetString("label2.Title"));
            this.toolTipController1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label2.ToolTipIconType"))));
            // 
            // txtDisplayName
            // 
            resources.ApplyResources(this.txtDisplayName, "txtDisplayName");
            this.toolTipController1.SetAllowHtmlText(this.txtDisplayName, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("txtDisplayName.AllowHtmlText"))));
            this.txtDisplayName.Name = "txtDisplayName";
            this.toolTipController1.SetTitle(this.txtDisplayName, resources.GetString("txtDisplayName.Title"));
            this.toolTipController1.SetToolTip(this.txtDisplayName, resources.GetString("txtDisplayName.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.txtDisplayName, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("txtDisplayName.ToolTipIconType"))));
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.toolTipController1.SetAllowHtmlText(this.txtDescription, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("txtDescription.AllowHtmlText"))));
            this.txtDescription.Name = "txtDescription";
            this.toolTipController1.SetTitle(this.txtDescription, resources.GetString("txtDescription.Title"));
            this.toolTipController1.SetToolTip(this.txtDescription, resources.GetString("txtDescription.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.txtDescription, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("txtDescription.ToolTipIconType"))));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.toolTipController1.SetAllowHtmlText(this.label9, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("label9.AllowHtmlText"))));
            this.label9.Name = "label9";
            this.toolTipController1.SetTitle(this.label9, resources.GetString("label9.Title"));
            this.toolTipController1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.label9, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("label9.ToolTipIconType"))));
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.toolTipController1.SetAllowHtmlText(this.btnOK, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("btnOK.AllowHtmlText"))));
            this.btnOK.Name = "btnOK";
            this.toolTipController1.SetTitle(this.btnOK, resources.GetString("btnOK.Title"));
            this.toolTipController1.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.btnOK, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnOK.ToolTipIconType"))));
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.toolTipController1.SetAllowHtmlText(this.btnCancel, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("btnCancel.AllowHtmlText"))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.toolTipController1.SetTitle(this.btnCancel, resources.GetString("btnCancel.Title"));
            this.toolTipController1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.btnCancel, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnCancel.ToolTipIconType"))));
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.toolTipController1.SetAllowHtmlText(this.tableLayoutPanel1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("tableLayoutPanel1.AllowHtmlText"))));
            this.tableLayoutPanel1.Controls.Add(this.grpOtherInfo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.grpPrimaryInformation, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlButtons, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.toolTipController1.SetTitle(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.Title"));
            this.toolTipController1.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.tableLayoutPanel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tableLayoutPanel1.ToolTipIconType"))));
            // 
            // grpOtherInfo
            // 
            resources.ApplyResources(this.grpOtherInfo, "grpOtherInfo");
            this.grpOtherInfo.Controls.Add(this.chkNeedToSaveInLog);
            this.grpOtherInfo.Controls.Add(this.lblNeedtoSaveInLog);
            this.grpOtherInfo.Controls.Add(this.lblReadOnlyForUI);
            this.grpOtherInfo.Controls.Add(this.chkIsReadOnlyUI);
            this.grpOtherInfo.Controls.Add(this.label7);
            this.grpOtherInfo.Controls.Add(this.cboGroups);
            this.grpOtherInfo.Controls.Add(this.label10);
            this.grpOtherInfo.Controls.Add(this.chkIsSearchAllowed);
            this.grpOtherInfo.Controls.Add(this.chkIsReadOnlyAPI);
            this.grpOtherInfo.Controls.Add(this.chkVisible);
            this.grpOtherInfo.Controls.Add(this.label12);
            this.grpOtherInfo.Controls.Add(this.label13);
            this.grpOtherInfo.Controls.Add(this.chkIsRequired);
            this.grpOtherInfo.Controls.Add(this.lblReadOnlyForAPI);
            this.grpOtherInfo.LookAndFeel.SkinName = "Office 2013";
            this.grpOtherInfo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpOtherInfo.Name = "grpOtherInfo";
            // 
            // chkNeedToSaveInLog
            // 
            resources.ApplyResources(this.chkNeedToSaveInLog, "chkNeedToSaveInLog");
            this.toolTipController1.SetAllowHtmlText(this.chkNeedToSaveInLog, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkNeedToSaveInLog.AllowHtmlText"))));
            this.chkNeedToSaveInLog.Name = "chkNeedToSaveInLog";
            this.toolTipController1.SetTitle(this.chkNeedToSaveInLog, resources.GetString("chkNeedToSaveInLog.Title"));
            this.toolTipController1.SetToolTip(this.chkNeedToSaveInLog, resources.GetString("chkNeedToSaveInLog.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkNeedToSaveInLog, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkNeedToSaveInLog.ToolTipIconType"))));
            this.chkNeedToSaveInLog.UseVisualStyleBackColor = true;
            // 
            // lblNeedtoSaveInLog
            // 
            resources.ApplyResources(this.lblNeedtoSaveInLog, "lblNeedtoSaveInLog");
            this.toolTipController1.SetAllowHtmlText(this.lblNeedtoSaveInLog, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblNeedtoSaveInLog.AllowHtmlText"))));
            this.lblNeedtoSaveInLog.Name = "lblNeedtoSaveInLog";
            this.toolTipController1.SetTitle(this.lblNeedtoSaveInLog, resources.GetString("lblNeedtoSaveInLog.Title"));
            this.toolTipController1.SetToolTip(this.lblNeedtoSaveInLog, resources.GetString("lblNeedtoSaveInLog.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.lblNeedtoSaveInLog, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblNeedtoSaveInLog.ToolTipIconType"))));
            // 
            // lblReadOnlyForUI
            // 
            resources.ApplyResources(this.lblReadOnlyForUI, "lblReadOnlyForUI");
            this.toolTipController1.SetAllowHtmlText(this.lblReadOnlyForUI, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblReadOnlyForUI.AllowHtmlText"))));
            this.lblReadOnlyForUI.Name = "lblReadOnlyForUI";
            this.toolTipController1.SetTitle(this.lblReadOnlyForUI, resources.GetString("lblReadOnlyForUI.Title"));
            this.toolTipController1.SetToolTip(this.lblReadOnlyForUI, resources.GetString("lblReadOnlyForUI.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.lblReadOnlyForUI, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblReadOnlyForUI.ToolTipIconType"))));
            // 
            // chkIsReadOnlyUI
            // 
            resources.ApplyResources(this.chkIsReadOnlyUI, "chkIsReadOnlyUI");
            this.toolTipController1.SetAllowHtmlText(this.chkIsReadOnlyUI, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("chkIsReadOnlyUI.AllowHtmlText"))));
            this.chkIsReadOnlyUI.Name = "chkIsReadOnlyUI";
            this.toolTipController1.SetTitle(this.chkIsReadOnlyUI, resources.GetString("chkIsReadOnlyUI.Title"));
            this.toolTipController1.SetToolTip(this.chkIsReadOnlyUI, resources.GetString("chkIsReadOnlyUI.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.chkIsReadOnlyUI, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("chkIsReadOnlyUI.ToolTipIconType"))));
            this.chkIsReadOnlyUI.UseVisualStyleBackColor = true;
            // 
            // grpPrimaryInformation
            // 
            resources.ApplyResources(this.grpPrimaryInformation, "grpPrimaryInformation");
            this.grpPrimaryInformation.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("grpPrimaryInformation.Appearance.BorderColor")));
            this.grpPrimaryInformation.Appearance.FontSizeDelta = ((int)(resources.GetObject("grpPrimaryInformation.Appearance.FontSizeDelta")));
            this.grpPrimaryInformation.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grpPrimaryInformation.Appearance.FontStyleDelta")));
            this.grpPrimaryInformation.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grpPrimaryInformation.Appearance.GradientMode")));
            this.grpPrimaryInformation.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("grpPrimaryInformation.Appearance.Image")));
            this.grpPrimaryInformation.Appearance.Options.UseBackColor = true;
            this.grpPrimaryInformation.Appearance.Options.UseBorderColor = true;
            this.grpPrimaryInformation.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.grpPrimaryInformation.Controls.Add(this.lblPropertyId);
            this.grpPrimaryInformation.Controls.Add(this.txtPropertyId);
            this.grpPrimaryInformation.Controls.Add(this.panelControl1);
            this.grpPrimaryInformation.Controls.Add(this.label3);
            this.grpPrimaryInformation.Controls.Add(this.txtDescription);
            this.grpPrimaryInformation.Controls.Add(this.txtPropertyName);
            this.grpPrimaryInformation.Controls.Add(this.label9);
            this.grpPrimaryInformation.Controls.Add(this.cboDataTypeValue);
            this.grpPrimaryInformation.Controls.Add(this.txtDisplayName);
            this.grpPrimaryInformation.Controls.Add(this.label1);
            this.grpPrimaryInformation.Controls.Add(this.label2);
            this.grpPrimaryInformation.LookAndFeel.SkinName = "Office 2013";
            this.grpPrimaryInformation.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpPrimaryInformation.Name = "grpPrimaryInformation";
            // 
            // lblPropertyId
            // 
            resources.ApplyResources(this.lblPropertyId, "lblPropertyId");
            this.toolTipController1.SetAllowHtmlText(this.lblPropertyId, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblPropertyId.AllowHtmlText"))));
            this.lblPropertyId.Name = "lblPropertyId";
            this.toolTipController1.SetTitle(this.lblPropertyId, resources.GetString("lblPropertyId.Title"));
            this.toolTipController1.SetToolTip(this.lblPropertyId, resources.GetString("lblPropertyId.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.lblPropertyId, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblPropertyId.ToolTipIconType"))));
            // 
            // txtPropertyId
            // 
            resources.ApplyResources(this.txtPropertyId, "txtPropertyId");
            this.toolTipController1.SetAllowHtmlText(this.txtPropertyId, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("txtPropertyId.AllowHtmlText"))));
            this.txtPropertyId.Name = "txtPropertyId";
            this.txtPropertyId.ReadOnly = true;
            this.toolTipController1.SetTitle(this.txtPropertyId, resources.GetString("txtPropertyId.Title"));
            this.toolTipController1.SetToolTip(this.txtPropertyId, resources.GetString("txtPropertyId.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.txtPropertyId, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("txtPropertyId.ToolTipIconType"))));
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.toolTipController1.SetAllowHtmlText(this.panelControl1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panelControl1.AllowHtmlText"))));
            this.panelControl1.Controls.Add(this.propertyGrid1);
            this.panelControl1.Name = "panelControl1";
            this.toolTipController1.SetTitle(this.panelControl1, resources.GetString("panelControl1.Title"));
            this.toolTipController1.SetToolTip(this.panelControl1, resources.GetString("panelControl1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.panelControl1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panelControl1.ToolTipIconType"))));
            // 
            // propertyGrid1
            // 
            resources.ApplyResources(this.propertyGrid1, "propertyGrid1");
            this.toolTipController1.SetAllowHtmlText(this.propertyGrid1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("propertyGrid1.AllowHtmlText"))));
            this.propertyGrid1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.propertyGrid1.CommandsForeColor = System.Drawing.SystemColors.GrayText;
            this.propertyGrid1.LineColor = System.Drawing.SystemColors.ControlDark;
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.toolTipController1.SetTitle(this.propertyGrid1, resources.GetString("propertyGrid1.Title"));
            this.toolTipController1.SetToolTip(this.propertyGrid1, resources.GetString("propertyGrid1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.propertyGrid1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("propertyGrid1.ToolTipIconType"))));
            this.propertyGrid1.Enter += new System.EventHandler(this.propertyGrid1_Enter);
            this.propertyGrid1.Leave += new System.EventHandler(this.propertyGrid1_Leave);
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.toolTipController1.SetAllowHtmlText(this.pnlButtons, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pnlButtons.AllowHtmlText"))));
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Name = "pnlButtons";
            this.toolTipController1.SetTitle(this.pnlButtons, resources.GetString("pnlButtons.Title"));
            this.toolTipController1.SetToolTip(this.pnlButtons, resources.GetString("pnlButtons.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.pnlButtons, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pnlButtons.ToolTipIconType"))));
            // 
            // toolTipController1
            // 
            this.toolTipController1.Rounded = true;
            // 
            // ucAddEditProfileAttribute
            // 
            resources.ApplyResources(this, "$this");
            this.toolTipController1.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucAddEditProfileAttribute";
            this.toolTipController1.SetTitle(this, resources.GetString("$this.Title"));
            this.toolTipController1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpOtherInfo)).EndInit();
            this.grpOtherInfo.ResumeLayout(false);
            this.grpOtherInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpPrimaryInformation)).EndInit();
            this.grpPrimaryInformation.ResumeLayout(false);
            this.grpPrimaryInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.GroupControl grpPrimaryInformation;
        private DevExpress.XtraEditors.GroupControl grpOtherInfo;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Label lblPropertyId;
        private System.Windows.Forms.TextBox txtPropertyId;
        private System.Windows.Forms.Label lblReadOnlyForUI;
        private System.Windows.Forms.CheckBox chkIsReadOnlyUI;
        private System.Windows.Forms.CheckBox chkNeedToSaveInLog;
        private System.Windows.Forms.Label lblNeedtoSaveInLog;
        private DevExpress.Utils.ToolTipController toolTipController1;
    }
}
