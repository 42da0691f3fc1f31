namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules
{
    partial class frmViewModuleFeatures
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewModuleFeatures));
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdModuleFeatures = new DevExpress.XtraGrid.GridControl();
            this.grdviewModuleFeatures = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcolGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolFeatureName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolIsEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdcolInterface = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblViewSupportedFeatures = new System.Windows.Forms.Label();
            this.lblViewAllFeatures = new System.Windows.Forms.Label();
            this.lnkViewSupportedFeatures = new System.Windows.Forms.LinkLabel();
            this.lblModuleName = new System.Windows.Forms.Label();
            this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdModuleFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewModuleFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Name = "gridView1";
            // 
            // grdModuleFeatures
            // 
            resources.ApplyResources(this.grdModuleFeatures, "grdModuleFeatures");
            this.grdModuleFeatures.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdModuleFeatures.EmbeddedNavigator.AccessibleDescription");
            this.grdModuleFeatures.EmbeddedNavigator.AccessibleName = resources.GetString("grdModuleFeatures.EmbeddedNavigator.AccessibleName");
            this.grdModuleFeatures.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdModuleFeatures.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdModuleFeatures.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdModuleFeatures.EmbeddedNavigator.Anchor")));
            this.grdModuleFeatures.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdModuleFeatures.EmbeddedNavigator.BackgroundImage")));
            this.grdModuleFeatures.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdModuleFeatures.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdModuleFeatures.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdModuleFeatures.EmbeddedNavigator.ImeMode")));
            this.grdModuleFeatures.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grdModuleFeatures.EmbeddedNavigator.MaximumSize")));
            this.grdModuleFeatures.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdModuleFeatures.EmbeddedNavigator.TextLocation")));
            this.grdModuleFeatures.EmbeddedNavigator.ToolTip = resources.GetString("grdModuleFeatures.EmbeddedNavigator.ToolTip");
            this.grdModuleFeatures.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdModuleFeatures.EmbeddedNavigator.ToolTipIconType")));
            this.grdModuleFeatures.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdModuleFeatures.EmbeddedNavigator.ToolTipTitle");
            this.grdModuleFeatures.MainView = this.grdviewModuleFeatures;
            this.grdModuleFeatures.Name = "grdModuleFeatures";
            this.grdModuleFeatures.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdModuleFeatures.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdviewModuleFeatures});
            // 
            // grdviewModuleFeatures
            // 
            resources.ApplyResources(this.grdviewModuleFeatures, "grdviewModuleFeatures");
            this.grdviewModuleFeatures.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolGroupName,
            this.grdcolFeatureName,
            this.grdcolIsEnabled,
            this.grdcolInterface,
            this.grdcolDescription});
            this.grdviewModuleFeatures.GridControl = this.grdModuleFeatures;
            this.grdviewModuleFeatures.GroupCount = 1;
            this.grdviewModuleFeatures.Name = "grdviewModuleFeatures";
            this.grdviewModuleFeatures.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdviewModuleFeatures.OptionsBehavior.Editable = false;
            this.grdviewModuleFeatures.OptionsBehavior.ReadOnly = true;
            this.grdviewModuleFeatures.OptionsView.GroupDrawMode = DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Standard;
            this.grdviewModuleFeatures.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.grdviewModuleFeatures.OptionsView.ShowGroupPanel = false;
            this.grdviewModuleFeatures.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdcolGroupName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // grdcolGroupName
            // 
            resources.ApplyResources(this.grdcolGroupName, "grdcolGroupName");
            this.grdcolGroupName.FieldName = "GroupName";
            this.grdcolGroupName.Name = "grdcolGroupName";
            this.grdcolGroupName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.grdcolGroupName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // grdcolFeatureName
            // 
            resources.ApplyResources(this.grdcolFeatureName, "grdcolFeatureName");
            this.grdcolFeatureName.FieldName = "FeatureName";
            this.grdcolFeatureName.Name = "grdcolFeatureName";
            this.grdcolFeatureName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // grdcolIsEnabled
            // 
            this.grdcolIsEnabled.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolIsEnabled.AppearanceHeader.FontSizeDelta")));
            this.grdcolIsEnabled.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolIsEnabled.AppearanceHeader.FontStyleDelta")));
            this.grdcolIsEnabled.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolIsEnabled.AppearanceHeader.GradientMode")));
            this.grdcolIsEnabled.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolIsEnabled.AppearanceHeader.Image")));
            this.grdcolIsEnabled.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolIsEnabled.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolIsEnabled, "grdcolIsEnabled");
            this.grdcolIsEnabled.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolIsEnabled.FieldName = "IsSupported";
            this.grdcolIsEnabled.Name = "grdcolIsEnabled";
            this.grdcolIsEnabled.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // grdcolInterface
            // 
            resources.ApplyResources(this.grdcolInterface, "grdcolInterface");
            this.grdcolInterface.FieldName = "InterfaceName";
            this.grdcolInterface.Name = "grdcolInterface";
            this.grdcolInterface.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // grdcolDescription
            // 
            resources.ApplyResources(this.grdcolDescription, "grdcolDescription");
            this.grdcolDescription.FieldName = "Description";
            this.grdcolDescription.Name = "grdcolDescription";
            this.grdcolDescription.OptionsColumn.AllowEdit = false;
            this.grdcolDescription.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdcolDescription.OptionsColumn.AllowShowHide = false;
            this.grdcolDescription.OptionsColumn.ReadOnly = true;
            this.grdcolDescription.OptionsFilter.AllowAutoFilter = false;
            this.grdcolDescription.OptionsFilter.AllowFilter = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.defaultToolTipController1.SetAllowHtmlText(this.tableLayoutPanel1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("tableLayoutPanel1.AllowHtmlText"))));
            this.tableLayoutPanel1.Controls.Add(this.grdModuleFeatures, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.defaultToolTipController1.SetSuperTip(this.tableLayoutPanel1, ((DevExpress.Utils.SuperToolTip)(resources.GetObject("tableLayoutPanel1.SuperTip"))));
            this.defaultToolTipController1.SetTitle(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.Title"));
            this.defaultToolTipController1.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
            this.defaultToolTipController1.SetToolTipIconType(this.tableLayoutPanel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tableLayoutPanel1.ToolTipIconType"))));
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.defaultToolTipController1.SetAllowHtmlText(this.panel2, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panel2.AllowHtmlText"))));
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Name = "panel2";
            this.defaultToolTipController1.SetSuperTip(this.panel2, ((DevExpress.Utils.SuperToolTip)(resources.GetObject("panel2.SuperTip"))));
            this.defaultToolTipController1.SetTitle(this.panel2, resources.GetString("panel2.Title"));
            this.defaultToolTipController1.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            this.defaultToolTipController1.SetToolTipIconType(this.panel2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panel2.ToolTipIconType"))));
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.defaultToolTipController1.SetAllowHtmlText(this.btnClose, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("btnClose.AllowHtmlText"))));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.defaultToolTipController1.SetSuperTip(this.btnClose, ((DevExpress.Utils.SuperToolTip)(resources.GetObject("btnClose.SuperTip"))));
            this.defaultToolTipController1.SetTitle(this.btnClose, resources.GetString("btnClose.Title"));
            this.defaultToolTipController1.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
            this.defaultToolTipController1.SetToolTipIconType(this.btnClose, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnClose.ToolTipIconType"))));
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.defaultToolTipController1.SetAllowHtmlText(this.groupBox1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("groupBox1.AllowHtmlText"))));
            this.groupBox1.Controls.Add(this.lblViewSupportedFeatures);
            this.groupBox1.Controls.Add(this.lblViewAllFeatures);
            this.groupBox1.Controls.Add(this.lnkViewSupportedFeatures);
            this.groupBox1.Controls.Add(this.lblModuleName);
            this.groupBox1.Name = "groupBox1";
            this.defaultToolTipController1.SetSuperTip(this.groupBox1, ((DevExpress.Utils.SuperToolTip)(resources.GetObject("groupBox1.SuperTip"))));
            this.groupBox1.TabStop = false;
            this.defaultToolTipController1.SetTitle(this.groupBox1, resources.GetString("groupBox1.Title"));
            this.defaultToolTipController1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            this.defaultToolTipController1.SetToolTipIconType(this.groupBox1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("groupBox1.ToolTipIconType"))));
            // 
            // lblViewSupportedFeatures
            // 
            resources.ApplyResources(this.lblViewSupportedFeatures, "lblViewSupportedFeatures");
            this.defaultToolTipController1.SetAllowHtmlText(this.lblViewSupportedFeatures, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblViewSupportedFeatures.AllowHtmlText"))));
            this.lblViewSupportedFeatures.Name = "lblViewSupportedFeatures";
            this.defaultToolTipController1.SetSuperTip(this.lblViewSupportedFeatures, ((DevExpress.Utils.SuperToolTip)(resources.GetObject("lblViewSupportedFeatures.SuperTip"))));
            this.defaultToolTipController1.SetTitle(this.lblViewSupportedFeatures, resources.GetString("lblViewSupportedFeatures.Title"));
            this.defaultToolTipController1.SetToolTip(this.lblViewSupportedFeatures, resources.GetString("lblViewSupportedFeatures.ToolTip"));
            this.defaultToolTipController1.SetToolTipIconType(this.lblViewSupportedFeatures, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblViewSupportedFeatures.ToolTipIconType"))));
            // 
            // lblViewAllFeatures
            // 
            resources.ApplyResources(this.lblViewAllFeatures, "lblViewAllFeatures");
            this.defaultToolTipController1.SetAllowHtmlText(this.lblViewAllFeatures, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblViewAllFeatures.AllowHtmlText"))));
            this.lblViewAllFeatures.Name = "lblViewAllFeatures";
            this.defaultToolTipController1.SetSuperTip(this.lblViewAllFeatures, ((DevExpress.Utils.SuperToolTip)(resources.GetObject("lblViewAllFeatures.SuperTip"))));
            this.defaultToolTipController1.SetTitle(this.lblViewAllFeatures, resources.GetString("lblViewAllFeatures.Title"));
            this.defaultToolTipController1.SetToolTip(this.lblViewAllFeatures, resources.GetString("lblViewAllFeatures.ToolTip"));
            this.defaultToolTipController1.SetToolTipIconType(this.lblViewAllFeatures, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblViewAllFeatures.ToolTipIconType"))));
            // 
            // lnkViewSupportedFeatures
            // 
            resources.ApplyResources(this.lnkViewSupportedFeatures, "lnkViewSupportedFeatures");
            this.defaultToolTipController1.SetAllowHtmlText(this.lnkViewSupportedFeatures, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lnkViewSupportedFeatures.AllowHtmlText"))));
            this.lnkViewSupportedFeatures.Name = "lnkViewSupportedFeatures";
            this.defaultToolTipController1.SetSuperTip(this.lnkViewSupportedFeatures, ((DevExpress.Utils.SuperToolTip)(resources.GetObject("lnkViewSupportedFeatures.SuperTip"))));
            this.lnkViewSupportedFeatures.TabStop = true;
            this.defaultToolTipController1.SetTitle(this.lnkViewSupportedFeatures, resources.GetString("lnkViewSupportedFeatures.Title"));
            this.defaultToolTipController1.SetToolTip(this.lnkViewSupportedFeatures, resources.GetString("lnkViewSupportedFeatures.ToolTip"));
            this.defaultToolTipController1.SetToolTipIconType(this.lnkViewSupportedFeatures, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lnkViewSupportedFeatures.ToolTipIconType"))));
            this.lnkViewSupportedFeatures.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkViewSupportedFeatures_LinkClicked);
            // 
            // lblModuleName
            // 
            resources.ApplyResources(this.lblModuleName, "lblModuleName");
            this.defaultToolTipController1.SetAllowHtmlText(this.lblModuleName, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lblModuleName.AllowHtmlText"))));
            this.lblModuleName.Name = "lblModuleName";
            this.defaultToolTipController1.SetSuperTip(this.lblModuleName, ((DevExpress.Utils.SuperToolTip)(resources.GetObject("lblModuleName.SuperTip"))));
            this.defaultToolTipController1.SetTitle(this.lblModuleName, resources.GetString("lblModuleName.Title"));
            this.defaultToolTipController1.SetToolTip(this.lblModuleName, resources.GetString("lblModuleName.ToolTip"));
            this.defaultToolTipController1.SetToolTipIconType(this.lblModuleName, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("lblModuleName.ToolTipIconType"))));
            // 
            // defaultToolTipController1
            // 
            this.defaultToolTipController1.DefaultController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.defaultToolTipController1_DefaultController_GetActiveObjectInfo);
            // 
            // frmViewModuleFeatures
            // 
            resources.ApplyResources(this, "$this");
            this.defaultToolTipController1.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimizeBox = false;
            this.Name = "frmViewModuleFeatures";
            this.ShowIcon = false;
            this.defaultToolTipController1.SetSuperTip(this, ((DevExpress.Utils.SuperToolTip)(resources.GetObject("$this.SuperTip"))));
            this.defaultToolTipController1.SetTitle(this, resources.GetString("$this.Title"));
            this.defaultToolTipController1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.defaultToolTipController1.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdModuleFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewModuleFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.GridControl grdModuleFeatures;
        private DevExpress.XtraGrid.Views.Grid.GridView grdviewModuleFeatures;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolFeatureName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolIsEnabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDescription;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolGroupName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblModuleName;
        private System.Windows.Forms.LinkLabel lnkViewSupportedFeatures;
        private System.Windows.Forms.Label lblViewSupportedFeatures;
        private System.Windows.Forms.Label lblViewAllFeatures;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolInterface;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;
    }
}
