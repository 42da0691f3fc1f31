namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile
{
    partial class UserProfileEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Security.Action.Design.Wizard.Header _header;
        private System.Windows.Forms.TableLayoutPanel tblpnlManageUserProfile;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraGrid.GridControl grdMapping;
        private DevExpress.XtraGrid.Views.Grid.GridView grdviewMapping;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolModuleName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolModuleAttributeName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolModuleAttributePropertyName;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraGrid.GridControl grdUserProfileAttibutes;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewUserProfileAttributes;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolUp;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDown;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolPropName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDisplayName;
        private DevExpress.XtraGrid.Columns.GridColumn grdColDataType;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolAttributeType;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolInternalInformationType;
        private DevExpress.XtraGrid.Columns.GridColumn grdColDefaultValue;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolMaxLength;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolIsReadOnly;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolIsVisible;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolIsRequired;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolIsSearchAllowed;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolIsMultiProfileAllowed;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private System.Windows.Forms.Panel pnlUserProfileButtons;
        private System.Windows.Forms.Button btnAddMappingForProfileAtt;
        private System.Windows.Forms.Button btnRefreshProfileAttributes;
        private System.Windows.Forms.Button btnAddNewProfileAttribute;
        private System.Windows.Forms.ImageList imageList;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserProfileEditor));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this._header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.tblpnlManageUserProfile = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grdMapping = new DevExpress.XtraGrid.GridControl();
            this.grdviewMapping = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcolModuleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolModuleAttributeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolModuleAttributePropertyName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdUserProfileAttibutes = new DevExpress.XtraGrid.GridControl();
            this.grdViewUserProfileAttributes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcolUp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolDown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolPropName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolAttributeType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolInternalInformationType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColDefaultValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolMaxLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolIsReadOnly = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdcolIsReadOnlyForUI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdcolIsVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolIsRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolIsSearchAllowed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolIsMultiProfileAllowed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolEdit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditDisabled = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.grdcolDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemButtonEditAttribute = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.pnlUserProfileButtons = new System.Windows.Forms.Panel();
            this.btnAddMappingForProfileAtt = new System.Windows.Forms.Button();
            this.btnRefreshProfileAttributes = new System.Windows.Forms.Button();
            this.btnAddNewProfileAttribute = new System.Windows.Forms.Button();
            this.tblpnlManageUserProfile.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdUserProfileAttibutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewUserProfileAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditDisabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditAttribute)).BeginInit();
            this.pnlUserProfileButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Refresh - 16x16.png");
            this.imageList.Images.SetKeyName(1, "Add User Attribute - 16x16.png");
            this.imageList.Images.SetKeyName(2, "Delete User Attribute - 16x16.png");
            this.imageList.Images.SetKeyName(3, "Down_16x16.png");
            this.imageList.Images.SetKeyName(4, "Edit User Attribute - 16x16.png");
            this.imageList.Images.SetKeyName(5, "Up_16x16.png");
            this.imageList.Images.SetKeyName(6, "User Attribute - 16x16.png");
            this.imageList.Images.SetKeyName(7, "setup_delete_item.gif");
            this.imageList.Images.SetKeyName(8, "Mapping - 16x16.png");
            this.imageList.Images.SetKeyName(9, "721-task_add.png");
            this.imageList.Images.SetKeyName(10, "721-task_del.png");
            this.imageList.Images.SetKeyName(11, "721-task_edit.png");
            this.imageList.Images.SetKeyName(12, "721-task_new.png");
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            this.toolTipController1.SetAllowHtmlText(this._header, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("_header.AllowHtmlText"))));
            this._header.BackColor = System.Drawing.SystemColors.Control;
            this._header.CausesValidation = false;
            this._header.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.VgAccountHeader;
            this._header.Name = "_header";
            this.toolTipController1.SetTitle(this._header, resources.GetString("_header.Title"));
            this.toolTipController1.SetToolTip(this._header, resources.GetString("_header.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this._header, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("_header.ToolTipIconType"))));
            // 
            // tblpnlManageUserProfile
            // 
            resources.ApplyResources(this.tblpnlManageUserProfile, "tblpnlManageUserProfile");
            this.toolTipController1.SetAllowHtmlText(this.tblpnlManageUserProfile, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("tblpnlManageUserProfile.AllowHtmlText"))));
            this.tblpnlManageUserProfile.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tblpnlManageUserProfile.Controls.Add(this.pnlUserProfileButtons, 0, 1);
            this.tblpnlManageUserProfile.Name = "tblpnlManageUserProfile";
            this.toolTipController1.SetTitle(this.tblpnlManageUserProfile, resources.GetString("tblpnlManageUserProfile.Title"));
            this.toolTipController1.SetToolTip(this.tblpnlManageUserProfile, resources.GetString("tblpnlManageUserProfile.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.tblpnlManageUserProfile, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tblpnlManageUserProfile.ToolTipIconType"))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.toolTipController1.SetAllowHtmlText(this.tableLayoutPanel1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("tableLayoutPanel1.AllowHtmlText"))));
            this.tableLayoutPanel1.Controls.Add(this.grdMapping, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.grdUserProfileAttibutes, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.toolTipController1.SetTitle(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.Title"));
            this.toolTipController1.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.tableLayoutPanel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tableLayoutPanel1.ToolTipIconType"))));
            // 
            // grdMapping
            // 
            resources.ApplyResources(this.grdMapping, "grdMapping");
            // 
            // 
            // 
            // 
            this.grdMapping.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdMapping.EmbeddedNavigator.AccessibleDescription");
            this.grdMapping.EmbeddedNavigator.AccessibleName = resources.GetString("grdMapping.EmbeddedNavigator.AccessibleName");
            this.grdMapping.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdMapping.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdMapping.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdMapping.EmbeddedNavigator.Anchor")));
            this.grdMapping.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdMapping.EmbeddedNavigator.BackgroundImage")));
            this.grdMapping.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdMapping.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdMapping.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdMapping.EmbeddedNavigator.ImeMode")));
            this.grdMapping.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grdMapping.EmbeddedNavigator.MaximumSize")));
            this.grdMapping.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdMapping.EmbeddedNavigator.TextLocation")));
            this.grdMapping.EmbeddedNavigator.ToolTip = resources.GetString("grdMapping.EmbeddedNavigator.ToolTip");
            this.grdMapping.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdMapping.EmbeddedNavigator.ToolTipIconType")));
            this.grdMapping.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdMapping.EmbeddedNavigator.ToolTipTitle");
            this.grdMapping.EnableBestView = false;
            gridLevelNode1.RelationName = "Level1";
            this.grdMapping.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdMapping.LookAndFeel.SkinName = "VS2010";
            this.grdMapping.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdMapping.MainView = this.grdviewMapping;
            this.grdMapping.Name = "grdMapping";
            this.grdMapping.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit2});
            this.grdMapping.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdviewMapping});
            // 
            // grdviewMapping
            // 
            this.grdviewMapping.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewMapping.Appearance.EvenRow.BackColor")));
            this.grdviewMapping.Appearance.EvenRow.FontSizeDelta = ((int)(resources.GetObject("grdviewMapping.Appearance.EvenRow.FontSizeDelta")));
            this.grdviewMapping.Appearance.EvenRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdviewMapping.Appearance.EvenRow.FontStyleDelta")));
            this.grdviewMapping.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdviewMapping.Appearance.EvenRow.GradientMode")));
            this.grdviewMapping.Appearance.EvenRow.Image = ((System.Drawing.Image)(resources.GetObject("grdviewMapping.Appearance.EvenRow.Image")));
            this.grdviewMapping.Appearance.EvenRow.Options.UseBackColor = true;
            this.grdviewMapping.Appearance.ViewCaption.FontSizeDelta = ((int)(resources.GetObject("grdviewMapping.Appearance.ViewCaption.FontSizeDelta")));
            this.grdviewMapping.Appearance.ViewCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdviewMapping.Appearance.ViewCaption.FontStyleDelta")));
            this.grdviewMapping.Appearance.ViewCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdviewMapping.Appearance.ViewCaption.GradientMode")));
            this.grdviewMapping.Appearance.ViewCaption.Image = ((System.Drawing.Image)(resources.GetObject("grdviewMapping.Appearance.ViewCaption.Image")));
            this.grdviewMapping.Appearance.ViewCaption.Options.UseTextOptions = true;
            this.grdviewMapping.Appearance.ViewCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.grdviewMapping, "grdviewMapping");
            this.grdviewMapping.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolModuleName,
            this.grdcolModuleAttributeName,
            this.grdcolModuleAttributePropertyName});
            this.grdviewMapping.GridControl = this.grdMapping;
            this.grdviewMapping.Name = "grdviewMapping";
            this.grdviewMapping.OptionsBehavior.Editable = false;
            this.grdviewMapping.OptionsBehavior.ReadOnly = true;
            this.grdviewMapping.OptionsCustomization.AllowColumnMoving = false;
            this.grdviewMapping.OptionsCustomization.AllowFilter = false;
            this.grdviewMapping.OptionsCustomization.AllowGroup = false;
            this.grdviewMapping.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdviewMapping.OptionsView.EnableAppearanceEvenRow = true;
            this.grdviewMapping.OptionsView.ShowGroupPanel = false;
            this.grdviewMapping.OptionsView.ShowViewCaption = true;
            this.grdviewMapping.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdcolModuleName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdviewMapping.ViewCaptionHeight = 25;
            // 
            // grdcolModuleName
            // 
            resources.ApplyResources(this.grdcolModuleName, "grdcolModuleName");
            this.grdcolModuleName.FieldName = "ModuleName";
            this.grdcolModuleName.Name = "grdcolModuleName";
            this.grdcolModuleName.OptionsFilter.AllowAutoFilter = false;
            this.grdcolModuleName.OptionsFilter.AllowFilter = false;
            this.grdcolModuleName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            // 
            // grdcolModuleAttributeName
            // 
            resources.ApplyResources(this.grdcolModuleAttributeName, "grdcolModuleAttributeName");
            this.grdcolModuleAttributeName.FieldName = "ModuleAttributeDisplayName";
            this.grdcolModuleAttributeName.Name = "grdcolModuleAttributeName";
            this.grdcolModuleAttributeName.OptionsFilter.AllowAutoFilter = false;
            this.grdcolModuleAttributeName.OptionsFilter.AllowFilter = false;
            // 
            // grdcolModuleAttributePropertyName
            // 
            resources.ApplyResources(this.grdcolModuleAttributePropertyName, "grdcolModuleAttributePropertyName");
            this.grdcolModuleAttributePropertyName.FieldName = "ModuleAttributePropertyName";
            this.grdcolModuleAttributePropertyName.Name = "grdcolModuleAttributePropertyName";
            this.grdcolModuleAttributePropertyName.OptionsFilter.AllowAutoFilter = false;
            this.grdcolModuleAttributePropertyName.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemPictureEdit2
            // 
            resources.ApplyResources(this.repositoryItemPictureEdit2, "repositoryItemPictureEdit2");
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.ZoomAccelerationFactor = 1D;
            // 
            // grdUserProfileAttibutes
            // 
            resources.ApplyResources(this.grdUserProfileAttibutes, "grdUserProfileAttibutes");
            // 
            // 
            // 
            // 
            this.grdUserProfileAttibutes.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdUserProfileAttibutes.EmbeddedNavigator.AccessibleDescription");
            this.grdUserProfileAttibutes.EmbeddedNavigator.AccessibleName = resources.GetString("grdUserProfileAttibutes.EmbeddedNavigator.AccessibleName");
            this.grdUserProfileAttibutes.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdUserProfileAttibutes.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdUserProfileAttibutes.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdUserProfileAttibutes.EmbeddedNavigator.Anchor")));
            this.grdUserProfileAttibutes.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdUserProfileAttibutes.EmbeddedNavigator.BackgroundImage")));
            this.grdUserProfileAttibutes.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdUserProfileAttibutes.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdUserProfileAttibutes.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdUserProfileAttibutes.EmbeddedNavigator.ImeMode")));
            this.grdUserProfileAttibutes.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grdUserProfileAttibutes.EmbeddedNavigator.MaximumSize")));
            this.grdUserProfileAttibutes.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdUserProfileAttibutes.EmbeddedNavigator.TextLocation")));
            this.grdUserProfileAttibutes.EmbeddedNavigator.ToolTip = resources.GetString("grdUserProfileAttibutes.EmbeddedNavigator.ToolTip");
            this.grdUserProfileAttibutes.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdUserProfileAttibutes.EmbeddedNavigator.ToolTipIconType")));
            this.grdUserProfileAttibutes.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdUserProfileAttibutes.EmbeddedNavigator.ToolTipTitle");
            this.grdUserProfileAttibutes.EnableBestView = false;
            gridLevelNode3.RelationName = "Level1";
            this.grdUserProfileAttibutes.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode3});
            this.grdUserProfileAttibutes.LookAndFeel.SkinName = "VS2010";
            this.grdUserProfileAttibutes.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdUserProfileAttibutes.MainView = this.grdViewUserProfileAttributes;
            this.grdUserProfileAttibutes.Name = "grdUserProfileAttibutes";
            this.grdUserProfileAttibutes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemImageEdit1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3,
            this.repositoryItemDelete,
            this.repositoryItemButtonEditAttribute,
            this.repositoryItemButtonEditDisabled});
            this.grdUserProfileAttibutes.ToolTipController = this.toolTipController1;
            this.grdUserProfileAttibutes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewUserProfileAttributes});
            // 
            // grdViewUserProfileAttributes
            // 
            this.grdViewUserProfileAttributes.Appearance.FixedLine.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewUserProfileAttributes.Appearance.FixedLine.BorderColor")));
            this.grdViewUserProfileAttributes.Appearance.FixedLine.FontSizeDelta = ((int)(resources.GetObject("grdViewUserProfileAttributes.Appearance.FixedLine.FontSizeDelta")));
            this.grdViewUserProfileAttributes.Appearance.FixedLine.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewUserProfileAttributes.Appearance.FixedLine.FontStyleDelta")));
            this.grdViewUserProfileAttributes.Appearance.FixedLine.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewUserProfileAttributes.Appearance.FixedLine.GradientMode")));
            this.grdViewUserProfileAttributes.Appearance.FixedLine.Image = ((System.Drawing.Image)(resources.GetObject("grdViewUserProfileAttributes.Appearance.FixedLine.Image")));
            this.grdViewUserProfileAttributes.Appearance.FixedLine.Options.UseBorderColor = true;
            this.grdViewUserProfileAttributes.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewUserProfileAttributes.Appearance.FocusedRow.BackColor")));
            this.grdViewUserProfileAttributes.Appearance.FocusedRow.FontSizeDelta = ((int)(resources.GetObject("grdViewUserProfileAttributes.Appearance.FocusedRow.FontSizeDelta")));
            this.grdViewUserProfileAttributes.Appearance.FocusedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewUserProfileAttributes.Appearance.FocusedRow.FontStyleDelta")));
            this.grdViewUserProfileAttributes.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewUserProfileAttributes.Appearance.FocusedRow.GradientMode")));
            this.grdViewUserProfileAttributes.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewUserProfileAttributes.Appearance.FocusedRow.Image")));
            this.grdViewUserProfileAttributes.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grdViewUserProfileAttributes.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewUserProfileAttributes.Appearance.GroupRow.BackColor")));
            this.grdViewUserProfileAttributes.Appearance.GroupRow.FontSizeDelta = ((int)(resources.GetObject("grdViewUserProfileAttributes.Appearance.GroupRow.FontSizeDelta")));
            this.grdViewUserProfileAttributes.Appearance.GroupRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewUserProfileAttributes.Appearance.GroupRow.FontStyleDelta")));
            this.grdViewUserProfileAttributes.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewUserProfileAttributes.Appearance.GroupRow.GradientMode")));
            this.grdViewUserProfileAttributes.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewUserProfileAttributes.Appearance.GroupRow.Image")));
            this.grdViewUserProfileAttributes.Appearance.GroupRow.Options.UseBackColor = true;
            this.grdViewUserProfileAttributes.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewUserProfileAttributes.Appearance.HideSelectionRow.BackColor")));
            this.grdViewUserProfileAttributes.Appearance.HideSelectionRow.FontSizeDelta = ((int)(resources.GetObject("grdViewUserProfileAttributes.Appearance.HideSelectionRow.FontSizeDelta")));
            this.grdViewUserProfileAttributes.Appearance.HideSelectionRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewUserProfileAttributes.Appearance.HideSelectionRow.FontStyleDelta")));
            this.grdViewUserProfileAttributes.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewUserProfileAttributes.Appearance.HideSelectionRow.GradientMode")));
            this.grdViewUserProfileAttributes.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewUserProfileAttributes.Appearance.HideSelectionRow.Image")));
            this.grdViewUserProfileAttributes.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.grdViewUserProfileAttributes.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewUserProfileAttributes.Appearance.OddRow.BackColor")));
            this.grdViewUserProfileAttributes.Appearance.OddRow.FontSizeDelta = ((int)(resources.GetObject("grdViewUserProfileAttributes.Appearance.OddRow.FontSizeDelta")));
            this.grdViewUserProfileAttributes.Appearance.OddRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewUserProfileAttributes.Appearance.OddRow.FontStyleDelta")));
            this.grdViewUserProfileAttributes.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewUserProfileAttributes.Appearance.OddRow.GradientMode")));
            this.grdViewUserProfileAttributes.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewUserProfileAttributes.Appearance.OddRow.Image")));
            this.grdViewUserProfileAttributes.Appearance.OddRow.Options.UseBackColor = true;
            this.grdViewUserProfileAttributes.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewUserProfileAttributes.Appearance.SelectedRow.BackColor")));
            this.grdViewUserProfileAttributes.Appearance.SelectedRow.FontSizeDelta = ((int)(resources.GetObject("grdViewUserProfileAttributes.Appearance.SelectedRow.FontSizeDelta")));
            this.grdViewUserProfileAttributes.Appearance.SelectedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewUserProfileAttributes.Appearance.SelectedRow.FontStyleDelta")));
            this.grdViewUserProfileAttributes.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewUserProfileAttributes.Appearance.SelectedRow.GradientMode")));
            this.grdViewUserProfileAttributes.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewUserProfileAttributes.Appearance.SelectedRow.Image")));
            this.grdViewUserProfileAttributes.Appearance.SelectedRow.Options.UseBackColor = true;
            resources.ApplyResources(this.grdViewUserProfileAttributes, "grdViewUserProfileAttributes");
            this.grdViewUserProfileAttributes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolUp,
            this.grdcolDown,
            this.grdcolPropName,
            this.grdcolDisplayName,
            this.grdColDataType,
            this.grdcolAttributeType,
            this.grdcolInternalInformationType,
            this.grdColDefaultValue,
            this.grdcolMaxLength,
            this.grdcolIsReadOnly,
            this.grdcolIsReadOnlyForUI,
            this.grdcolIsVisible,
            this.grdcolIsRequired,
            this.grdcolIsSearchAllowed,
            this.grdcolIsMultiProfileAllowed,
            this.grdcolGroupName,
            this.grdcolEdit,
            this.grdcolDelete});
            this.grdViewUserProfileAttributes.GridControl = this.grdUserProfileAttibutes;
            this.grdViewUserProfileAttributes.GroupCount = 1;
            this.grdViewUserProfileAttributes.Name = "grdViewUserProfileAttributes";
            this.grdViewUserProfileAttributes.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdViewUserProfileAttributes.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdViewUserProfileAttributes.OptionsBehavior.Editable = false;
            this.grdViewUserProfileAttributes.OptionsCustomization.AllowColumnMoving = false;
            this.grdViewUserProfileAttributes.OptionsCustomization.AllowFilter = false;
            this.grdViewUserProfileAttributes.OptionsCustomization.AllowSort = false;
            this.grdViewUserProfileAttributes.OptionsFilter.AllowFilterEditor = false;
            this.grdViewUserProfileAttributes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewUserProfileAttributes.OptionsView.EnableAppearanceEvenRow = true;
            this.grdViewUserProfileAttributes.OptionsView.ShowGroupPanel = false;
            this.grdViewUserProfileAttributes.PaintStyleName = "Skin";
            this.grdViewUserProfileAttributes.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdcolGroupName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdViewUserProfileAttributes.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdViewUserProfileAttributes_FocusedRowChanged);
            this.grdViewUserProfileAttributes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdViewUserProfileAttributes_MouseDown);
            this.grdViewUserProfileAttributes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdViewUserProfileAttributes_MouseMove);
            // 
            // grdcolUp
            // 
            this.grdcolUp.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("grdcolUp.AppearanceCell.FontSizeDelta")));
            this.grdcolUp.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolUp.AppearanceCell.FontStyleDelta")));
            this.grdcolUp.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolUp.AppearanceCell.GradientMode")));
            this.grdcolUp.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdcolUp.AppearanceCell.Image")));
            this.grdcolUp.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolUp.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolUp.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolUp.AppearanceHeader.FontSizeDelta")));
            this.grdcolUp.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolUp.AppearanceHeader.FontStyleDelta")));
            this.grdcolUp.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolUp.AppearanceHeader.GradientMode")));
            this.grdcolUp.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolUp.AppearanceHeader.Image")));
            this.grdcolUp.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolUp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolUp, "grdcolUp");
            this.grdcolUp.ColumnEdit = this.repositoryItemPictureEdit1;
            this.grdcolUp.FieldName = "ImgUp";
            this.grdcolUp.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolUp.Name = "grdcolUp";
            this.grdcolUp.OptionsColumn.AllowEdit = false;
            this.grdcolUp.OptionsFilter.AllowAutoFilter = false;
            this.grdcolUp.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemPictureEdit1
            // 
            resources.ApplyResources(this.repositoryItemPictureEdit1, "repositoryItemPictureEdit1");
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ZoomAccelerationFactor = 1D;
            // 
            // grdcolDown
            // 
            this.grdcolDown.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("grdcolDown.AppearanceCell.FontSizeDelta")));
            this.grdcolDown.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolDown.AppearanceCell.FontStyleDelta")));
            this.grdcolDown.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolDown.AppearanceCell.GradientMode")));
            this.grdcolDown.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdcolDown.AppearanceCell.Image")));
            this.grdcolDown.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolDown.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolDown.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolDown.AppearanceHeader.FontSizeDelta")));
            this.grdcolDown.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolDown.AppearanceHeader.FontStyleDelta")));
            this.grdcolDown.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolDown.AppearanceHeader.GradientMode")));
            this.grdcolDown.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolDown.AppearanceHeader.Image")));
            this.grdcolDown.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolDown.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolDown, "grdcolDown");
            this.grdcolDown.ColumnEdit = this.repositoryItemPictureEdit1;
            this.grdcolDown.FieldName = "ImgDown";
            this.grdcolDown.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolDown.Name = "grdcolDown";
            this.grdcolDown.OptionsColumn.AllowEdit = false;
            this.grdcolDown.OptionsFilter.AllowAutoFilter = false;
            this.grdcolDown.OptionsFilter.AllowFilter = false;
            // 
            // grdcolPropName
            // 
            resources.ApplyResources(this.grdcolPropName, "grdcolPropName");
            this.grdcolPropName.FieldName = "PropertyName";
            this.grdcolPropName.Name = "grdcolPropName";
            // 
            // grdcolDisplayName
            // 
            resources.ApplyResources(this.grdcolDisplayName, "grdcolDisplayName");
            this.grdcolDisplayName.FieldName = "DisplayName";
            this.grdcolDisplayName.Name = "grdcolDisplayName";
            // 
            // grdColDataType
            // 
            this.grdColDataType.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("grdColDataType.AppearanceCell.FontSizeDelta")));
            this.grdColDataType.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdColDataType.AppearanceCell.FontStyleDelta")));
            this.grdColDataType.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdColDataType.AppearanceCell.GradientMode")));
            this.grdColDataType.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdColDataType.AppearanceCell.Image")));
            this.grdColDataType.AppearanceCell.Options.UseTextOptions = true;
            this.grdColDataType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.grdColDataType.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdColDataType.AppearanceHeader.FontSizeDelta")));
            this.grdColDataType.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdColDataType.AppearanceHeader.FontStyleDelta")));
            this.grdColDataType.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdColDataType.AppearanceHeader.GradientMode")));
            this.grdColDataType.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdColDataType.AppearanceHeader.Image")));
            this.grdColDataType.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColDataType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.grdColDataType, "grdColDataType");
            this.grdColDataType.FieldName = "DataType";
            this.grdColDataType.Name = "grdColDataType";
            // 
            // grdcolAttributeType
            // 
            resources.ApplyResources(this.grdcolAttributeType, "grdcolAttributeType");
            this.grdcolAttributeType.FieldName = "AttributeType";
            this.grdcolAttributeType.Name = "grdcolAttributeType";
            this.grdcolAttributeType.OptionsColumn.AllowEdit = false;
            // 
            // grdcolInternalInformationType
            // 
            resources.ApplyResources(this.grdcolInternalInformationType, "grdcolInternalInformationType");
            this.grdcolInternalInformationType.FieldName = "VGAttributeInformationType";
            this.grdcolInternalInformationType.Name = "grdcolInternalInformationType";
            // 
            // grdColDefaultValue
            // 
            resources.ApplyResources(this.grdColDefaultValue, "grdColDefaultValue");
            this.grdColDefaultValue.FieldName = "DefaultValue";
            this.grdColDefaultValue.Name = "grdColDefaultValue";
            // 
            // grdcolMaxLength
            // 
            this.grdcolMaxLength.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("grdcolMaxLength.AppearanceCell.FontSizeDelta")));
            this.grdcolMaxLength.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolMaxLength.AppearanceCell.FontStyleDelta")));
            this.grdcolMaxLength.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolMaxLength.AppearanceCell.GradientMode")));
            this.grdcolMaxLength.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdcolMaxLength.AppearanceCell.Image")));
            this.grdcolMaxLength.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolMaxLength.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.grdcolMaxLength, "grdcolMaxLength");
            this.grdcolMaxLength.FieldName = "MaxLength";
            this.grdcolMaxLength.Name = "grdcolMaxLength";
            // 
            // grdcolIsReadOnly
            // 
            this.grdcolIsReadOnly.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolIsReadOnly.AppearanceHeader.FontSizeDelta")));
            this.grdcolIsReadOnly.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolIsReadOnly.AppearanceHeader.FontStyleDelta")));
            this.grdcolIsReadOnly.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolIsReadOnly.AppearanceHeader.GradientMode")));
            this.grdcolIsReadOnly.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolIsReadOnly.AppearanceHeader.Image")));
            this.grdcolIsReadOnly.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolIsReadOnly.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolIsReadOnly, "grdcolIsReadOnly");
            this.grdcolIsReadOnly.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolIsReadOnly.FieldName = "IsReadOnly";
            this.grdcolIsReadOnly.Name = "grdcolIsReadOnly";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // grdcolIsReadOnlyForUI
            // 
            resources.ApplyResources(this.grdcolIsReadOnlyForUI, "grdcolIsReadOnlyForUI");
            this.grdcolIsReadOnlyForUI.ColumnEdit = this.repositoryItemCheckEdit3;
            this.grdcolIsReadOnlyForUI.FieldName = "IsReadOnlyForUI";
            this.grdcolIsReadOnlyForUI.Name = "grdcolIsReadOnlyForUI";
            // 
            // repositoryItemCheckEdit3
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit3, "repositoryItemCheckEdit3");
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // grdcolIsVisible
            // 
            this.grdcolIsVisible.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolIsVisible.AppearanceHeader.FontSizeDelta")));
            this.grdcolIsVisible.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolIsVisible.AppearanceHeader.FontStyleDelta")));
            this.grdcolIsVisible.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolIsVisible.AppearanceHeader.GradientMode")));
            this.grdcolIsVisible.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolIsVisible.AppearanceHeader.Image")));
            this.grdcolIsVisible.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolIsVisible.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolIsVisible, "grdcolIsVisible");
            this.grdcolIsVisible.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolIsVisible.FieldName = "IsVisible";
            this.grdcolIsVisible.Name = "grdcolIsVisible";
            // 
            // grdcolIsRequired
            // 
            this.grdcolIsRequired.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolIsRequired.AppearanceHeader.FontSizeDelta")));
            this.grdcolIsRequired.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolIsRequired.AppearanceHeader.FontStyleDelta")));
            this.grdcolIsRequired.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolIsRequired.AppearanceHeader.GradientMode")));
            this.grdcolIsRequired.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolIsRequired.AppearanceHeader.Image")));
            this.grdcolIsRequired.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolIsRequired.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolIsRequired, "grdcolIsRequired");
            this.grdcolIsRequired.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolIsRequired.FieldName = "IsRequired";
            this.grdcolIsRequired.Name = "grdcolIsRequired";
            // 
            // grdcolIsSearchAllowed
            // 
            this.grdcolIsSearchAllowed.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolIsSearchAllowed.AppearanceHeader.FontSizeDelta")));
            this.grdcolIsSearchAllowed.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolIsSearchAllowed.AppearanceHeader.FontStyleDelta")));
            this.grdcolIsSearchAllowed.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolIsSearchAllowed.AppearanceHeader.GradientMode")));
            this.grdcolIsSearchAllowed.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolIsSearchAllowed.AppearanceHeader.Image")));
            this.grdcolIsSearchAllowed.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolIsSearchAllowed.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolIsSearchAllowed, "grdcolIsSearchAllowed");
            this.grdcolIsSearchAllowed.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolIsSearchAllowed.FieldName = "AllowSearch";
            this.grdcolIsSearchAllowed.Name = "grdcolIsSearchAllowed";
            // 
            // grdcolIsMultiProfileAllowed
            // 
            resources.ApplyResources(this.grdcolIsMultiProfileAllowed, "grdcolIsMultiProfileAllowed");
            this.grdcolIsMultiProfileAllowed.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolIsMultiProfileAllowed.FieldName = "IsMultiProfileSupported";
            this.grdcolIsMultiProfileAllowed.Name = "grdcolIsMultiProfileAllowed";
            // 
            // grdcolGroupName
            // 
            resources.ApplyResources(this.grdcolGroupName, "grdcolGroupName");
            this.grdcolGroupName.FieldName = "GroupName";
            this.grdcolGroupName.Name = "grdcolGroupName";
            // 
            // grdcolEdit
            // 
            this.grdcolEdit.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolEdit.AppearanceHeader.FontSizeDelta")));
            this.grdcolEdit.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolEdit.AppearanceHeader.FontStyleDelta")));
            this.grdcolEdit.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolEdit.AppearanceHeader.GradientMode")));
            this.grdcolEdit.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolEdit.AppearanceHeader.Image")));
            this.grdcolEdit.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolEdit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolEdit, "grdcolEdit");
            this.grdcolEdit.ColumnEdit = this.repositoryItemButtonEditDisabled;
            this.grdcolEdit.FieldName = "ImgEdit";
            this.grdcolEdit.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolEdit.MinWidth = 75;
            this.grdcolEdit.Name = "grdcolEdit";
            this.grdcolEdit.OptionsColumn.AllowEdit = false;
            this.grdcolEdit.OptionsFilter.AllowAutoFilter = false;
            this.grdcolEdit.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemButtonEditDisabled
            // 
            resources.ApplyResources(this.repositoryItemButtonEditDisabled, "repositoryItemButtonEditDisabled");
            editorButtonImageOptions1.ImageList = this.imageList;
            this.repositoryItemButtonEditDisabled.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEditDisabled.Buttons"))), resources.GetString("repositoryItemButtonEditDisabled.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEditDisabled.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEditDisabled.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEditDisabled.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEditDisabled.Buttons5"))), editorButtonImageOptions1)});
            this.repositoryItemButtonEditDisabled.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemButtonEditDisabled.Mask.AutoComplete")));
            this.repositoryItemButtonEditDisabled.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemButtonEditDisabled.Mask.BeepOnError")));
            this.repositoryItemButtonEditDisabled.Mask.EditMask = resources.GetString("repositoryItemButtonEditDisabled.Mask.EditMask");
            this.repositoryItemButtonEditDisabled.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemButtonEditDisabled.Mask.IgnoreMaskBlank")));
            this.repositoryItemButtonEditDisabled.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemButtonEditDisabled.Mask.MaskType")));
            this.repositoryItemButtonEditDisabled.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemButtonEditDisabled.Mask.PlaceHolder")));
            this.repositoryItemButtonEditDisabled.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemButtonEditDisabled.Mask.SaveLiteral")));
            this.repositoryItemButtonEditDisabled.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemButtonEditDisabled.Mask.ShowPlaceHolders")));
            this.repositoryItemButtonEditDisabled.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemButtonEditDisabled.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemButtonEditDisabled.Name = "repositoryItemButtonEditDisabled";
            this.repositoryItemButtonEditDisabled.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // grdcolDelete
            // 
            this.grdcolDelete.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("grdcolDelete.AppearanceCell.FontSizeDelta")));
            this.grdcolDelete.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolDelete.AppearanceCell.FontStyleDelta")));
            this.grdcolDelete.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolDelete.AppearanceCell.GradientMode")));
            this.grdcolDelete.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdcolDelete.AppearanceCell.Image")));
            this.grdcolDelete.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolDelete.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolDelete.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolDelete.AppearanceHeader.FontSizeDelta")));
            this.grdcolDelete.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolDelete.AppearanceHeader.FontStyleDelta")));
            this.grdcolDelete.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolDelete.AppearanceHeader.GradientMode")));
            this.grdcolDelete.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolDelete.AppearanceHeader.Image")));
            this.grdcolDelete.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolDelete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolDelete, "grdcolDelete");
            this.grdcolDelete.ColumnEdit = this.repositoryItemDelete;
            this.grdcolDelete.FieldName = "ImgDelete";
            this.grdcolDelete.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolDelete.Name = "grdcolDelete";
            this.grdcolDelete.OptionsColumn.AllowEdit = false;
            this.grdcolDelete.OptionsColumn.AllowMove = false;
            this.grdcolDelete.OptionsFilter.AllowAutoFilter = false;
            this.grdcolDelete.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemDelete
            // 
            resources.ApplyResources(this.repositoryItemDelete, "repositoryItemDelete");
            this.repositoryItemDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDelete.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemDelete.Mask.AutoComplete")));
            this.repositoryItemDelete.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemDelete.Mask.BeepOnError")));
            this.repositoryItemDelete.Mask.EditMask = resources.GetString("repositoryItemDelete.Mask.EditMask");
            this.repositoryItemDelete.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemDelete.Mask.IgnoreMaskBlank")));
            this.repositoryItemDelete.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemDelete.Mask.MaskType")));
            this.repositoryItemDelete.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemDelete.Mask.PlaceHolder")));
            this.repositoryItemDelete.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemDelete.Mask.SaveLiteral")));
            this.repositoryItemDelete.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemDelete.Mask.ShowPlaceHolders")));
            this.repositoryItemDelete.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemDelete.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemDelete.Name = "repositoryItemDelete";
            // 
            // repositoryItemImageEdit1
            // 
            resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemButtonEditAttribute
            // 
            resources.ApplyResources(this.repositoryItemButtonEditAttribute, "repositoryItemButtonEditAttribute");
            this.repositoryItemButtonEditAttribute.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEditAttribute.Buttons"))))});
            this.repositoryItemButtonEditAttribute.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemButtonEditAttribute.Mask.AutoComplete")));
            this.repositoryItemButtonEditAttribute.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemButtonEditAttribute.Mask.BeepOnError")));
            this.repositoryItemButtonEditAttribute.Mask.EditMask = resources.GetString("repositoryItemButtonEditAttribute.Mask.EditMask");
            this.repositoryItemButtonEditAttribute.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemButtonEditAttribute.Mask.IgnoreMaskBlank")));
            this.repositoryItemButtonEditAttribute.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemButtonEditAttribute.Mask.MaskType")));
            this.repositoryItemButtonEditAttribute.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemButtonEditAttribute.Mask.PlaceHolder")));
            this.repositoryItemButtonEditAttribute.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemButtonEditAttribute.Mask.SaveLiteral")));
            this.repositoryItemButtonEditAttribute.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemButtonEditAttribute.Mask.ShowPlaceHolders")));
            this.repositoryItemButtonEditAttribute.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemButtonEditAttribute.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemButtonEditAttribute.Name = "repositoryItemButtonEditAttribute";
            // 
            // toolTipController1
            // 
            this.toolTipController1.ToolTipStyle = DevExpress.Utils.ToolTipStyle.Windows7;
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // pnlUserProfileButtons
            // 
            resources.ApplyResources(this.pnlUserProfileButtons, "pnlUserProfileButtons");
            this.toolTipController1.SetAllowHtmlText(this.pnlUserProfileButtons, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("pnlUserProfileButtons.AllowHtmlText"))));
            this.pnlUserProfileButtons.Controls.Add(this.btnAddMappingForProfileAtt);
            this.pnlUserProfileButtons.Controls.Add(this.btnRefreshProfileAttributes);
            this.pnlUserProfileButtons.Controls.Add(this.btnAddNewProfileAttribute);
            this.pnlUserProfileButtons.Name = "pnlUserProfileButtons";
            this.toolTipController1.SetTitle(this.pnlUserProfileButtons, resources.GetString("pnlUserProfileButtons.Title"));
            this.toolTipController1.SetToolTip(this.pnlUserProfileButtons, resources.GetString("pnlUserProfileButtons.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.pnlUserProfileButtons, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("pnlUserProfileButtons.ToolTipIconType"))));
            // 
            // btnAddMappingForProfileAtt
            // 
            resources.ApplyResources(this.btnAddMappingForProfileAtt, "btnAddMappingForProfileAtt");
            this.toolTipController1.SetAllowHtmlText(this.btnAddMappingForProfileAtt, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("btnAddMappingForProfileAtt.AllowHtmlText"))));
            this.btnAddMappingForProfileAtt.ImageList = this.imageList;
            this.btnAddMappingForProfileAtt.Name = "btnAddMappingForProfileAtt";
            this.toolTipController1.SetTitle(this.btnAddMappingForProfileAtt, resources.GetString("btnAddMappingForProfileAtt.Title"));
            this.toolTipController1.SetToolTip(this.btnAddMappingForProfileAtt, resources.GetString("btnAddMappingForProfileAtt.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.btnAddMappingForProfileAtt, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnAddMappingForProfileAtt.ToolTipIconType"))));
            this.btnAddMappingForProfileAtt.UseVisualStyleBackColor = true;
            this.btnAddMappingForProfileAtt.Click += new System.EventHandler(this.btnAddMappingForProfileAtt_Click);
            // 
            // btnRefreshProfileAttributes
            // 
            resources.ApplyResources(this.btnRefreshProfileAttributes, "btnRefreshProfileAttributes");
            this.toolTipController1.SetAllowHtmlText(this.btnRefreshProfileAttributes, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("btnRefreshProfileAttributes.AllowHtmlText"))));
            this.btnRefreshProfileAttributes.ImageList = this.imageList;
            this.btnRefreshProfileAttributes.Name = "btnRefreshProfileAttributes";
            this.toolTipController1.SetTitle(this.btnRefreshProfileAttributes, resources.GetString("btnRefreshProfileAttributes.Title"));
            this.toolTipController1.SetToolTip(this.btnRefreshProfileAttributes, resources.GetString("btnRefreshProfileAttributes.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.btnRefreshProfileAttributes, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnRefreshProfileAttributes.ToolTipIconType"))));
            this.btnRefreshProfileAttributes.UseVisualStyleBackColor = true;
            this.btnRefreshProfileAttributes.Click += new System.EventHandler(this.btnRefreshProfileAttributes_Click);
            // 
            // btnAddNewProfileAttribute
            // 
            resources.ApplyResources(this.btnAddNewProfileAttribute, "btnAddNewProfileAttribute");
            this.toolTipController1.SetAllowHtmlText(this.btnAddNewProfileAttribute, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("btnAddNewProfileAttribute.AllowHtmlText"))));
            this.btnAddNewProfileAttribute.ImageList = this.imageList;
            this.btnAddNewProfileAttribute.Name = "btnAddNewProfileAttribute";
            this.toolTipController1.SetTitle(this.btnAddNewProfileAttribute, resources.GetString("btnAddNewProfileAttribute.Title"));
            this.toolTipController1.SetToolTip(this.btnAddNewProfileAttribute, resources.GetString("btnAddNewProfileAttribute.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.btnAddNewProfileAttribute, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("btnAddNewProfileAttribute.ToolTipIconType"))));
            this.btnAddNewProfileAttribute.UseVisualStyleBackColor = true;
            this.btnAddNewProfileAttribute.Click += new System.EventHandler(this.btnAddNewProfileAttribute_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.toolTipController1.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblpnlManageUserProfile);
            this.Controls.Add(this._header);
            this.Name = "UserProfileEditor";
            this.toolTipController1.SetTitle(this, resources.GetString("$this.Title"));
            this.toolTipController1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            this.tblpnlManageUserProfile.ResumeLayout(false);
            this.tblpnlManageUserProfile.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdUserProfileAttibutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewUserProfileAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditDisabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditAttribute)).EndInit();
            this.pnlUserProfileButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolIsReadOnlyForUI;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditAttribute;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditDisabled;
    }
}
