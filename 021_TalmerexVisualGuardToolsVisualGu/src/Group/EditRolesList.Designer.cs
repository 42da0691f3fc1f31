namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
    internal partial class EditRolesList
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button _validBt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel unselectedPanel;
        private System.Windows.Forms.Label unselectedLabel;
        private System.Windows.Forms.Panel selectedPanel;
        private System.Windows.Forms.Label selectedLabel;
        private System.Windows.Forms.Panel buttonsPanel;
        private System.Windows.Forms.ImageList _imageList;
        private System.Windows.Forms.TreeView tvUnselectedRoles;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TreeView tvSelectedRoles;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button _cancel;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.CheckBox showSpecialRolesCheckBox;
        private DevExpress.XtraEditors.SimpleButton btnRevokeAll;
        private DevExpress.XtraEditors.SimpleButton btnRevoke;
        private DevExpress.XtraEditors.SimpleButton btnGrant;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit txtSearchAllRoles;
        private DevExpress.XtraEditors.ComboBoxEdit cboApplications;
        private System.Windows.Forms.Label label1;
        private Talmerex.VisualGuard.Common.UI.TreeNodes.VGTreeViewActionMenu tvUnselectedRolesActionMenu;
        private Talmerex.VisualGuard.Common.UI.TreeNodes.VGTreeViewActionMenu tvSelectedRolesActionMenu;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditRolesList));
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.unselectedPanel = new System.Windows.Forms.Panel();
            this.tvUnselectedRoles = new System.Windows.Forms.TreeView();
            this._imageList = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.unselectedLabel = new System.Windows.Forms.Label();
            this.selectedPanel = new System.Windows.Forms.Panel();
            this.tvSelectedRoles = new System.Windows.Forms.TreeView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.selectedLabel = new System.Windows.Forms.Label();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.btnRevokeAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnRevoke = new DevExpress.XtraEditors.SimpleButton();
            this.btnGrant = new DevExpress.XtraEditors.SimpleButton();
            this._validBt = new System.Windows.Forms.Button();
            this.showSpecialRolesCheckBox = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this._cancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSearchAllRoles = new DevExpress.XtraEditors.TextEdit();
            this.cboApplications = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.tvUnselectedRolesActionMenu = new Talmerex.VisualGuard.Common.UI.TreeNodes.VGTreeViewActionMenu();
            this.tvSelectedRolesActionMenu = new Talmerex.VisualGuard.Common.UI.TreeNodes.VGTreeViewActionMenu();
            this.tableLayoutPanel.SuspendLayout();
            this.unselectedPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.selectedPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchAllRoles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboApplications.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.unselectedPanel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.selectedPanel, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonsPanel, 1, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.helpProvider.SetShowHelp(this.tableLayoutPanel, ((bool)(resources.GetObject("tableLayoutPanel.ShowHelp"))));
            // 
            // unselectedPanel
            // 
            this.unselectedPanel.Controls.Add(this.tvUnselectedRoles);
            this.unselectedPanel.Controls.Add(this.panel2);
            resources.ApplyResources(this.unselectedPanel, "unselectedPanel");
            this.unselectedPanel.Name = "unselectedPanel";
            this.helpProvider.SetShowHelp(this.unselectedPanel, ((bool)(resources.GetObject("unselectedPanel.ShowHelp"))));
            // 
            // tvUnselectedRoles
            // 
            this.tvUnselectedRoles.CheckBoxes = true;
            resources.ApplyResources(this.tvUnselectedRoles, "tvUnselectedRoles");
            this.tvUnselectedRoles.FullRowSelect = true;
            this.tvUnselectedRoles.HideSelection = false;
            this.tvUnselectedRoles.ImageList = this._imageList;
            this.tvUnselectedRoles.Name = "tvUnselectedRoles";
            this.helpProvider.SetShowHelp(this.tvUnselectedRoles, ((bool)(resources.GetObject("tvUnselectedRoles.ShowHelp"))));
            this.tvUnselectedRoles.ShowNodeToolTips = true;
            // 
            // _imageList
            // 
            this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
            this._imageList.TransparentColor = System.Drawing.Color.Transparent;
            this._imageList.Images.SetKeyName(0, "ApplicationNode.ico");
            this._imageList.Images.SetKeyName(1, "RoleNode.ico");
            this._imageList.Images.SetKeyName(2, "SharedRoleNode.ico");
            this._imageList.Images.SetKeyName(3, "MembershipRoleNode.ico");
            this._imageList.Images.SetKeyName(4, "SpecialRoleEditorHeader.PNG");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tvUnselectedRolesActionMenu);
            this.panel2.Controls.Add(this.unselectedLabel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.helpProvider.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            // 
            // unselectedLabel
            // 
            resources.ApplyResources(this.unselectedLabel, "unselectedLabel");
            this.unselectedLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.unselectedLabel.Name = "unselectedLabel";
            this.helpProvider.SetShowHelp(this.unselectedLabel, ((bool)(resources.GetObject("unselectedLabel.ShowHelp"))));
            // 
            // selectedPanel
            // 
            this.selectedPanel.Controls.Add(this.tvSelectedRoles);
            this.selectedPanel.Controls.Add(this.panel3);
            resources.ApplyResources(this.selectedPanel, "selectedPanel");
            this.selectedPanel.Name = "selectedPanel";
            this.helpProvider.SetShowHelp(this.selectedPanel, ((bool)(resources.GetObject("selectedPanel.ShowHelp"))));
            // 
            // tvSelectedRoles
            // 
            this.tvSelectedRoles.CheckBoxes = true;
            resources.ApplyResources(this.tvSelectedRoles, "tvSelectedRoles");
            this.tvSelectedRoles.FullRowSelect = true;
            this.tvSelectedRoles.HideSelection = false;
            this.tvSelectedRoles.ImageList = this._imageList;
            this.tvSelectedRoles.Name = "tvSelectedRoles";
            this.helpProvider.SetShowHelp(this.tvSelectedRoles, ((bool)(resources.GetObject("tvSelectedRoles.ShowHelp"))));
            this.tvSelectedRoles.ShowNodeToolTips = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tvSelectedRolesActionMenu);
            this.panel3.Controls.Add(this.selectedLabel);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.helpProvider.SetShowHelp(this.panel3, ((bool)(resources.GetObject("panel3.ShowHelp"))));
            // 
            // selectedLabel
            // 
            resources.ApplyResources(this.selectedLabel, "selectedLabel");
            this.selectedLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.selectedLabel.Name = "selectedLabel";
            this.helpProvider.SetShowHelp(this.selectedLabel, ((bool)(resources.GetObject("selectedLabel.ShowHelp"))));
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.btnRevokeAll);
            this.buttonsPanel.Controls.Add(this.btnRevoke);
            this.buttonsPanel.Controls.Add(this.btnGrant);
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.Name = "buttonsPanel";
            this.helpProvider.SetShowHelp(this.buttonsPanel, ((bool)(resources.GetObject("buttonsPanel.ShowHelp"))));
            // 
            // btnRevokeAll
            // 
            this.btnRevokeAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRevokeAll.ImageOptions.Image")));
            resources.ApplyResources(this.btnRevokeAll, "btnRevokeAll");
            this.btnRevokeAll.Name = "btnRevokeAll";
            this.helpProvider.SetShowHelp(this.btnRevokeAll, ((bool)(resources.GetObject("btnRevokeAll.ShowHelp"))));
            this.btnRevokeAll.Click += new System.EventHandler(this.btnRevokeAll_Click);
            // 
            // btnRevoke
            // 
            this.btnRevoke.ImageOptions.Image = ImageResource._401_left;
            this.btnRevoke.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            resources.ApplyResources(this.btnRevoke, "btnRevoke");
            this.btnRevoke.Name = "btnRevoke";
            this.helpProvider.SetShowHelp(this.btnRevoke, ((bool)(resources.GetObject("btnRevoke.ShowHelp"))));
            this.btnRevoke.Click += new System.EventHandler(this._revokeBt_Click);
            // 
            // btnGrant
            // 
            this.btnGrant.ImageOptions.Image = ImageResource._400_right;
            this.btnGrant.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            resources.ApplyResources(this.btnGrant, "btnGrant");
            this.btnGrant.Name = "btnGrant";
            this.helpProvider.SetShowHelp(this.btnGrant, ((bool)(resources.GetObject("btnGrant.ShowHelp"))));
            this.btnGrant.Click += new System.EventHandler(this._grantBt_Click);
            // 
            // _validBt
            // 
            resources.ApplyResources(this._validBt, "_validBt");
            this._validBt.Name = "_validBt";
            this.helpProvider.SetShowHelp(this._validBt, ((bool)(resources.GetObject("_validBt.ShowHelp"))));
            this._validBt.UseVisualStyleBackColor = true;
            this._validBt.Click += new System.EventHandler(this._validBt_Click);
            // 
            // showSpecialRolesCheckBox
            // 
            resources.ApplyResources(this.showSpecialRolesCheckBox, "showSpecialRolesCheckBox");
            this.helpProvider.SetHelpString(this.showSpecialRolesCheckBox, resources.GetString("showSpecialRolesCheckBox.HelpString"));
            this.showSpecialRolesCheckBox.Name = "showSpecialRolesCheckBox";
            this.helpProvider.SetShowHelp(this.showSpecialRolesCheckBox, ((bool)(resources.GetObject("showSpecialRolesCheckBox.ShowHelp"))));
            this.showSpecialRolesCheckBox.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.showSpecialRolesCheckBox);
            this.panel1.Controls.Add(this._cancel);
            this.panel1.Controls.Add(this._validBt);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.helpProvider.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancel.Name = "_cancel";
            this.helpProvider.SetShowHelp(this._cancel, ((bool)(resources.GetObject("_cancel.ShowHelp"))));
            this._cancel.UseVisualStyleBackColor = true;
            this._cancel.Click += new System.EventHandler(this._cancel_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.helpProvider.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // txtSearchAllRoles
            // 
            resources.ApplyResources(this.txtSearchAllRoles, "txtSearchAllRoles");
            this.txtSearchAllRoles.Name = "txtSearchAllRoles";
            this.txtSearchAllRoles.Properties.NullText = resources.GetString("txtSearchAllRoles.Properties.NullText");
            this.txtSearchAllRoles.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.helpProvider.SetShowHelp(this.txtSearchAllRoles, ((bool)(resources.GetObject("txtSearchAllRoles.ShowHelp"))));
            this.txtSearchAllRoles.EditValueChanged += new System.EventHandler(this.txtSearchAllRoles_EditValueChanged);
            // 
            // cboApplications
            // 
            resources.ApplyResources(this.cboApplications, "cboApplications");
            this.cboApplications.Name = "cboApplications";
            this.cboApplications.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboApplications.Properties.Buttons"))))});
            this.cboApplications.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.cboApplications.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.helpProvider.SetShowHelp(this.cboApplications, ((bool)(resources.GetObject("cboApplications.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.helpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // tvUnselectedRolesActionMenu
            // 
            resources.ApplyResources(this.tvUnselectedRolesActionMenu, "tvUnselectedRolesActionMenu");
            this.tvUnselectedRolesActionMenu.AssignedTreeView = this.tvUnselectedRoles;
            this.tvUnselectedRolesActionMenu.BackColor = System.Drawing.SystemColors.Control;
            this.tvUnselectedRolesActionMenu.FlatAppearance.BorderSize = 0;
            this.tvUnselectedRolesActionMenu.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.tvUnselectedRolesActionMenu.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.tvUnselectedRolesActionMenu.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tvUnselectedRolesActionMenu.Name = "tvUnselectedRolesActionMenu";
            this.tvUnselectedRolesActionMenu.UseVisualStyleBackColor = false;
            // 
            // tvSelectedRolesActionMenu
            // 
            resources.ApplyResources(this.tvSelectedRolesActionMenu, "tvSelectedRolesActionMenu");
            this.tvSelectedRolesActionMenu.AssignedTreeView = this.tvSelectedRoles;
            this.tvSelectedRolesActionMenu.BackColor = System.Drawing.SystemColors.Control;
            this.tvSelectedRolesActionMenu.FlatAppearance.BorderSize = 0;
            this.tvSelectedRolesActionMenu.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.tvSelectedRolesActionMenu.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.tvSelectedRolesActionMenu.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tvSelectedRolesActionMenu.Name = "tvSelectedRolesActionMenu";
            this.tvSelectedRolesActionMenu.UseVisualStyleBackColor = false;
            // 
            // EditRolesList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancel;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSearchAllRoles);
            this.Controls.Add(this.cboApplications);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.panel1);
            this.MinimizeBox = false;
            this.Name = "EditRolesList";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditRolesList_FormClosing);
            this.tableLayoutPanel.ResumeLayout(false);
            this.unselectedPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.selectedPanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.buttonsPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchAllRoles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboApplications.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
