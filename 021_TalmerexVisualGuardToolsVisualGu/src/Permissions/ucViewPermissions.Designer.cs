namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    partial class ucViewPermissions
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucViewPermissions));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grdPermissions = new DevExpress.XtraGrid.GridControl();
            this.grdviewPermissions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcol_PermImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcol_PermName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcol_PermAppName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcol_PermDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcol_GrantedTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcol_InheritedDirectText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcol_Inherited = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdcol_PermInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.pnlFilterCriterias = new System.Windows.Forms.FlowLayoutPanel();
            this.chkFilterPermissions = new System.Windows.Forms.CheckBox();
            this.lnkFilterPermissions = new System.Windows.Forms.LinkLabel();
            this.btnExpandCollapse = new System.Windows.Forms.Button();
            this.cboFiltertypes = new System.Windows.Forms.ComboBox();
            this.lblFilterType = new System.Windows.Forms.Label();
            this.lblFilter = new System.Windows.Forms.Label();
            this.cboInherited = new System.Windows.Forms.ComboBox();
            this.cboGrantedTo = new System.Windows.Forms.ComboBox();
            this.cboApplications = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ApplicationNode.ico");
            this.imageList1.Images.SetKeyName(1, "collapse1.png");
            this.imageList1.Images.SetKeyName(2, "expand1.png");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grdPermissions, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlFilter, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // grdPermissions
            // 
            resources.ApplyResources(this.grdPermissions, "grdPermissions");
            this.grdPermissions.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdPermissions.EmbeddedNavigator.AccessibleDescription");
            this.grdPermissions.EmbeddedNavigator.AccessibleName = resources.GetString("grdPermissions.EmbeddedNavigator.AccessibleName");
            this.grdPermissions.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdPermissions.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdPermissions.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdPermissions.EmbeddedNavigator.Anchor")));
            this.grdPermissions.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdPermissions.EmbeddedNavigator.BackgroundImage")));
            this.grdPermissions.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdPermissions.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdPermissions.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdPermissions.EmbeddedNavigator.ImeMode")));
            this.grdPermissions.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grdPermissions.EmbeddedNavigator.MaximumSize")));
            this.grdPermissions.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdPermissions.EmbeddedNavigator.TextLocation")));
            this.grdPermissions.EmbeddedNavigator.ToolTip = resources.GetString("grdPermissions.EmbeddedNavigator.ToolTip");
            this.grdPermissions.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdPermissions.EmbeddedNavigator.ToolTipIconType")));
            this.grdPermissions.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdPermissions.EmbeddedNavigator.ToolTipTitle");
            gridLevelNode1.RelationName = "Level1";
            gridLevelNode2.RelationName = "Level2";
            this.grdPermissions.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.grdPermissions.LookAndFeel.SkinName = "Office 2010 Blue";
            this.grdPermissions.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdPermissions.MainView = this.grdviewPermissions;
            this.grdPermissions.Name = "grdPermissions";
            this.grdPermissions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit2,
            this.repositoryItemCheckEdit2,
            this.repositoryItemPictureEdit2,
            this.repositoryItemHyperLinkEdit2,
            this.repositoryItemTextEdit1,
            this.repositoryItemImageComboBox1});
            this.grdPermissions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdviewPermissions});
            // 
            // grdviewPermissions
            // 
            this.grdviewPermissions.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewPermissions.Appearance.ColumnFilterButton.BackColor")));
            this.grdviewPermissions.Appearance.ColumnFilterButton.FontSizeDelta = ((int)(resources.GetObject("grdviewPermissions.Appearance.ColumnFilterButton.FontSizeDelta")));
            this.grdviewPermissions.Appearance.ColumnFilterButton.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdviewPermissions.Appearance.ColumnFilterButton.FontStyleDelta")));
            this.grdviewPermissions.Appearance.ColumnFilterButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdviewPermissions.Appearance.ColumnFilterButton.GradientMode")));
            this.grdviewPermissions.Appearance.ColumnFilterButton.Image = ((System.Drawing.Image)(resources.GetObject("grdviewPermissions.Appearance.ColumnFilterButton.Image")));
            this.grdviewPermissions.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.grdviewPermissions.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewPermissions.Appearance.FocusedRow.BackColor")));
            this.grdviewPermissions.Appearance.FocusedRow.FontSizeDelta = ((int)(resources.GetObject("grdviewPermissions.Appearance.FocusedRow.FontSizeDelta")));
            this.grdviewPermissions.Appearance.FocusedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdviewPermissions.Appearance.FocusedRow.FontStyleDelta")));
            this.grdviewPermissions.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdviewPermissions.Appearance.FocusedRow.GradientMode")));
            this.grdviewPermissions.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("grdviewPermissions.Appearance.FocusedRow.Image")));
            this.grdviewPermissions.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grdviewPermissions.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewPermissions.Appearance.GroupRow.BackColor")));
            this.grdviewPermissions.Appearance.GroupRow.FontSizeDelta = ((int)(resources.GetObject("grdviewPermissions.Appearance.GroupRow.FontSizeDelta")));
            this.grdviewPermissions.Appearance.GroupRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdviewPermissions.Appearance.GroupRow.FontStyleDelta")));
            this.grdviewPermissions.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdviewPermissions.Appearance.GroupRow.GradientMode")));
            this.grdviewPermissions.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("grdviewPermissions.Appearance.GroupRow.Image")));
            this.grdviewPermissions.Appearance.GroupRow.Options.UseBackColor = true;
            this.grdviewPermissions.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewPermissions.Appearance.HideSelectionRow.BackColor")));
            this.grdviewPermissions.Appearance.HideSelectionRow.FontSizeDelta = ((int)(resources.GetObject("grdviewPermissions.Appearance.HideSelectionRow.FontSizeDelta")));
            this.grdviewPermissions.Appearance.HideSelectionRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdviewPermissions.Appearance.HideSelectionRow.FontStyleDelta")));
            this.grdviewPermissions.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdviewPermissions.Appearance.HideSelectionRow.GradientMode")));
            this.grdviewPermissions.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("grdviewPermissions.Appearance.HideSelectionRow.Image")));
            this.grdviewPermissions.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.grdviewPermissions.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewPermissions.Appearance.OddRow.BackColor")));
            this.grdviewPermissions.Appearance.OddRow.FontSizeDelta = ((int)(resources.GetObject("grdviewPermissions.Appearance.OddRow.FontSizeDelta")));
            this.grdviewPermissions.Appearance.OddRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdviewPermissions.Appearance.OddRow.FontStyleDelta")));
            this.grdviewPermissions.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdviewPermissions.Appearance.OddRow.GradientMode")));
            this.grdviewPermissions.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("grdviewPermissions.Appearance.OddRow.Image")));
            this.grdviewPermissions.Appearance.OddRow.Options.UseBackColor = true;
            this.grdviewPermissions.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewPermissions.Appearance.SelectedRow.BackColor")));
            this.grdviewPermissions.Appearance.SelectedRow.FontSizeDelta = ((int)(resources.GetObject("grdviewPermissions.Appearance.SelectedRow.FontSizeDelta")));
            this.grdviewPermissions.Appearance.SelectedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdviewPermissions.Appearance.SelectedRow.FontStyleDelta")));
            this.grdviewPermissions.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdviewPermissions.Appearance.SelectedRow.GradientMode")));
            this.grdviewPermissions.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("grdviewPermissions.Appearance.SelectedRow.Image")));
            this.grdviewPermissions.Appearance.SelectedRow.Options.UseBackColor = true;
            resources.ApplyResources(this.grdviewPermissions, "grdviewPermissions");
            this.grdviewPermissions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcol_PermImage,
            this.grdcol_PermName,
            this.grdcol_PermAppName,
            this.grdcol_PermDesc,
            this.grdcol_GrantedTo,
            this.grdcol_InheritedDirectText,
            this.grdcol_Inherited,
            this.grdcol_PermInfo});
            this.grdviewPermissions.GridControl = this.grdPermissions;
            this.grdviewPermissions.GroupCount = 1;
            this.grdviewPermissions.Name = "grdviewPermissions";
            this.grdviewPermissions.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdviewPermissions.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdviewPermissions.OptionsBehavior.Editable = false;
            this.grdviewPermissions.OptionsCustomization.AllowColumnMoving = false;
            this.grdviewPermissions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdviewPermissions.OptionsView.EnableAppearanceEvenRow = true;
            this.grdviewPermissions.OptionsView.ShowAutoFilterRow = true;
            this.grdviewPermissions.OptionsView.ShowGroupPanel = false;
            this.grdviewPermissions.PaintStyleName = "Skin";
            this.grdviewPermissions.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdcol_PermAppName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdviewPermissions.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grdviewPermissions_CustomDrawGroupRow);
            this.grdviewPermissions.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grdviewPermissions_RowStyle);
            this.grdviewPermissions.GroupRowExpanded += new DevExpress.XtraGrid.Views.Base.RowEventHandler(this.grdviewPermissions_GroupRowExpanded);
            this.grdviewPermissions.GroupRowCollapsed += new DevExpress.XtraGrid.Views.Base.RowEventHandler(this.grdviewPermissions_GroupRowCollapsed);
            this.grdviewPermissions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdviewPermissions_MouseDown);
            this.grdviewPermissions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdviewPermissions_MouseMove);
            // 
            // grdcol_PermImage
            // 
            this.grdcol_PermImage.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcol_PermImage.AppearanceHeader.FontSizeDelta")));
            this.grdcol_PermImage.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcol_PermImage.AppearanceHeader.FontStyleDelta")));
            this.grdcol_PermImage.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcol_PermImage.AppearanceHeader.GradientMode")));
            this.grdcol_PermImage.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcol_PermImage.AppearanceHeader.Image")));
            this.grdcol_PermImage.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcol_PermImage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcol_PermImage, "grdcol_PermImage");
            this.grdcol_PermImage.FieldName = "PermissionImage";
            this.grdcol_PermImage.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcol_PermImage.Name = "grdcol_PermImage";
            this.grdcol_PermImage.OptionsFilter.AllowAutoFilter = false;
            this.grdcol_PermImage.OptionsFilter.AllowFilter = false;
            this.grdcol_PermImage.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // grdcol_PermName
            // 
            resources.ApplyResources(this.grdcol_PermName, "grdcol_PermName");
            this.grdcol_PermName.FieldName = "PermissionName";
            this.grdcol_PermName.Name = "grdcol_PermName";
            // 
            // grdcol_PermAppName
            // 
            resources.ApplyResources(this.grdcol_PermAppName, "grdcol_PermAppName");
            this.grdcol_PermAppName.FieldName = "ApplicationName";
            this.grdcol_PermAppName.Name = "grdcol_PermAppName";
            // 
            // grdcol_PermDesc
            // 
            resources.ApplyResources(this.grdcol_PermDesc, "grdcol_PermDesc");
            this.grdcol_PermDesc.FieldName = "Description";
            this.grdcol_PermDesc.Name = "grdcol_PermDesc";
            // 
            // grdcol_GrantedTo
            // 
            this.grdcol_GrantedTo.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("grdcol_GrantedTo.AppearanceCell.FontSizeDelta")));
            this.grdcol_GrantedTo.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcol_GrantedTo.AppearanceCell.FontStyleDelta")));
            this.grdcol_GrantedTo.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcol_GrantedTo.AppearanceCell.GradientMode")));
            this.grdcol_GrantedTo.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdcol_GrantedTo.AppearanceCell.Image")));
            this.grdcol_GrantedTo.AppearanceCell.Options.UseTextOptions = true;
            this.grdcol_GrantedTo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcol_GrantedTo.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcol_GrantedTo.AppearanceHeader.FontSizeDelta")));
            this.grdcol_GrantedTo.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcol_GrantedTo.AppearanceHeader.FontStyleDelta")));
            this.grdcol_GrantedTo.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcol_GrantedTo.AppearanceHeader.GradientMode")));
            this.grdcol_GrantedTo.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcol_GrantedTo.AppearanceHeader.Image")));
            this.grdcol_GrantedTo.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcol_GrantedTo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcol_GrantedTo, "grdcol_GrantedTo");
            this.grdcol_GrantedTo.FieldName = "GrantedTo";
            this.grdcol_GrantedTo.Name = "grdcol_GrantedTo";
            // 
            // grdcol_InheritedDirectText
            // 
            resources.ApplyResources(this.grdcol_InheritedDirectText, "grdcol_InheritedDirectText");
            this.grdcol_InheritedDirectText.FieldName = "InheritedOrDirect";
            this.grdcol_InheritedDirectText.Name = "grdcol_InheritedDirectText";
            // 
            // grdcol_Inherited
            // 
            this.grdcol_Inherited.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("grdcol_Inherited.AppearanceCell.FontSizeDelta")));
            this.grdcol_Inherited.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcol_Inherited.AppearanceCell.FontStyleDelta")));
            this.grdcol_Inherited.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcol_Inherited.AppearanceCell.GradientMode")));
            this.grdcol_Inherited.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdcol_Inherited.AppearanceCell.Image")));
            this.grdcol_Inherited.AppearanceCell.Options.UseTextOptions = true;
            this.grdcol_Inherited.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcol_Inherited.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcol_Inherited.AppearanceHeader.FontSizeDelta")));
            this.grdcol_Inherited.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcol_Inherited.AppearanceHeader.FontStyleDelta")));
            this.grdcol_Inherited.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcol_Inherited.AppearanceHeader.GradientMode")));
            this.grdcol_Inherited.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcol_Inherited.AppearanceHeader.Image")));
            this.grdcol_Inherited.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcol_Inherited.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcol_Inherited, "grdcol_Inherited");
            this.grdcol_Inherited.ColumnEdit = this.repositoryItemCheckEdit2;
            this.grdcol_Inherited.FieldName = "IsInherited";
            this.grdcol_Inherited.Name = "grdcol_Inherited";
            this.grdcol_Inherited.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // grdcol_PermInfo
            // 
            this.grdcol_PermInfo.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("grdcol_PermInfo.AppearanceCell.FontSizeDelta")));
            this.grdcol_PermInfo.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcol_PermInfo.AppearanceCell.FontStyleDelta")));
            this.grdcol_PermInfo.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcol_PermInfo.AppearanceCell.GradientMode")));
            this.grdcol_PermInfo.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdcol_PermInfo.AppearanceCell.Image")));
            this.grdcol_PermInfo.AppearanceCell.Options.UseTextOptions = true;
            this.grdcol_PermInfo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcol_PermInfo.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcol_PermInfo.AppearanceHeader.FontSizeDelta")));
            this.grdcol_PermInfo.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcol_PermInfo.AppearanceHeader.FontStyleDelta")));
            this.grdcol_PermInfo.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcol_PermInfo.AppearanceHeader.GradientMode")));
            this.grdcol_PermInfo.AppearanceHeader.Image = ImageResource.information_frame;
            this.grdcol_PermInfo.AppearanceHeader.Options.UseImage = true;
            this.grdcol_PermInfo.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcol_PermInfo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcol_PermInfo, "grdcol_PermInfo");
            this.grdcol_PermInfo.FieldName = "HierarchicalInformation";
            this.grdcol_PermInfo.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcol_PermInfo.Image = ImageResource.information_frame;
            this.grdcol_PermInfo.Name = "grdcol_PermInfo";
            this.grdcol_PermInfo.OptionsFilter.AllowAutoFilter = false;
            this.grdcol_PermInfo.OptionsFilter.AllowFilter = false;
            this.grdcol_PermInfo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // repositoryItemImageEdit2
            // 
            resources.ApplyResources(this.repositoryItemImageEdit2, "repositoryItemImageEdit2");
            this.repositoryItemImageEdit2.Name = "repositoryItemImageEdit2";
            // 
            // repositoryItemPictureEdit2
            // 
            resources.ApplyResources(this.repositoryItemPictureEdit2, "repositoryItemPictureEdit2");
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.ZoomAccelerationFactor = 1D;
            // 
            // repositoryItemHyperLinkEdit2
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit2, "repositoryItemHyperLinkEdit2");
            this.repositoryItemHyperLinkEdit2.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemHyperLinkEdit2.Mask.AutoComplete")));
            this.repositoryItemHyperLinkEdit2.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit2.Mask.BeepOnError")));
            this.repositoryItemHyperLinkEdit2.Mask.EditMask = resources.GetString("repositoryItemHyperLinkEdit2.Mask.EditMask");
            this.repositoryItemHyperLinkEdit2.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit2.Mask.IgnoreMaskBlank")));
            this.repositoryItemHyperLinkEdit2.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemHyperLinkEdit2.Mask.MaskType")));
            this.repositoryItemHyperLinkEdit2.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemHyperLinkEdit2.Mask.PlaceHolder")));
            this.repositoryItemHyperLinkEdit2.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit2.Mask.SaveLiteral")));
            this.repositoryItemHyperLinkEdit2.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit2.Mask.ShowPlaceHolders")));
            this.repositoryItemHyperLinkEdit2.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit2.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemHyperLinkEdit2.Name = "repositoryItemHyperLinkEdit2";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemTextEdit1.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemTextEdit1.ContextImageOptions.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.databaseaccountnode1;
            this.repositoryItemTextEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemTextEdit1.Mask.AutoComplete")));
            this.repositoryItemTextEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.BeepOnError")));
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemTextEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTextEdit1.Mask.MaskType")));
            this.repositoryItemTextEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTextEdit1.Mask.PlaceHolder")));
            this.repositoryItemTextEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral")));
            this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))))});
            this.repositoryItemImageComboBox1.ContextImageOptions.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources._283_user_edit;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            // 
            // pnlFilter
            // 
            resources.ApplyResources(this.pnlFilter, "pnlFilter");
            this.pnlFilter.BackColor = System.Drawing.Color.Transparent;
            this.pnlFilter.Controls.Add(this.pnlFilterCriterias);
            this.pnlFilter.Controls.Add(this.chkFilterPermissions);
            this.pnlFilter.Controls.Add(this.lnkFilterPermissions);
            this.pnlFilter.Controls.Add(this.btnExpandCollapse);
            this.pnlFilter.Controls.Add(this.cboFiltertypes);
            this.pnlFilter.Controls.Add(this.lblFilterType);
            this.pnlFilter.Controls.Add(this.lblFilter);
            this.pnlFilter.Controls.Add(this.cboInherited);
            this.pnlFilter.Controls.Add(this.cboGrantedTo);
            this.pnlFilter.Controls.Add(this.cboApplications);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlFilter_Paint);
            // 
            // pnlFilterCriterias
            // 
            resources.ApplyResources(this.pnlFilterCriterias, "pnlFilterCriterias");
            this.pnlFilterCriterias.Name = "pnlFilterCriterias";
            // 
            // chkFilterPermissions
            // 
            resources.ApplyResources(this.chkFilterPermissions, "chkFilterPermissions");
            this.chkFilterPermissions.Name = "chkFilterPermissions";
            this.chkFilterPermissions.UseVisualStyleBackColor = true;
            this.chkFilterPermissions.CheckedChanged += new System.EventHandler(this.chkFilterPermissions_CheckedChanged);
            // 
            // lnkFilterPermissions
            // 
            resources.ApplyResources(this.lnkFilterPermissions, "lnkFilterPermissions");
            this.lnkFilterPermissions.Name = "lnkFilterPermissions";
            this.lnkFilterPermissions.TabStop = true;
            this.lnkFilterPermissions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFilterPermissions_LinkClicked);
            // 
            // btnExpandCollapse
            // 
            resources.ApplyResources(this.btnExpandCollapse, "btnExpandCollapse");
            this.btnExpandCollapse.BackColor = System.Drawing.Color.Transparent;
            this.btnExpandCollapse.ImageList = this.imageList1;
            this.btnExpandCollapse.Name = "btnExpandCollapse";
            this.btnExpandCollapse.UseVisualStyleBackColor = false;
            this.btnExpandCollapse.Click += new System.EventHandler(this.btnExpandCollapse_Click_1);
            // 
            // cboFiltertypes
            // 
            resources.ApplyResources(this.cboFiltertypes, "cboFiltertypes");
            this.cboFiltertypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFiltertypes.FormattingEnabled = true;
            this.cboFiltertypes.Name = "cboFiltertypes";
            // 
            // lblFilterType
            // 
            resources.ApplyResources(this.lblFilterType, "lblFilterType");
            this.lblFilterType.Name = "lblFilterType";
            // 
            // lblFilter
            // 
            resources.ApplyResources(this.lblFilter, "lblFilter");
            this.lblFilter.BackColor = System.Drawing.Color.Transparent;
            this.lblFilter.ForeColor = System.Drawing.Color.Black;
            this.lblFilter.Name = "lblFilter";
            // 
            // cboInherited
            // 
            resources.ApplyResources(this.cboInherited, "cboInherited");
            this.cboInherited.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInherited.FormattingEnabled = true;
            this.cboInherited.Name = "cboInherited";
            // 
            // cboGrantedTo
            // 
            resources.ApplyResources(this.cboGrantedTo, "cboGrantedTo");
            this.cboGrantedTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGrantedTo.FormattingEnabled = true;
            this.cboGrantedTo.Name = "cboGrantedTo";
            // 
            // cboApplications
            // 
            resources.ApplyResources(this.cboApplications, "cboApplications");
            this.cboApplications.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboApplications.FormattingEnabled = true;
            this.cboApplications.Name = "cboApplications";
            // 
            // ucViewPermissions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucViewPermissions";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            this.pnlFilter.ResumeLayout(false);
            this.pnlFilter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblFilterType;
        private System.Windows.Forms.ComboBox cboApplications;
        private System.Windows.Forms.ComboBox cboFiltertypes;
        private System.Windows.Forms.ComboBox cboGrantedTo;
        private DevExpress.XtraGrid.GridControl grdPermissions;
        private DevExpress.XtraGrid.Views.Grid.GridView grdviewPermissions;
        private DevExpress.XtraGrid.Columns.GridColumn grdcol_PermImage;
        private DevExpress.XtraGrid.Columns.GridColumn grdcol_PermName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcol_PermAppName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcol_PermDesc;
        private DevExpress.XtraGrid.Columns.GridColumn grdcol_GrantedTo;
        private DevExpress.XtraGrid.Columns.GridColumn grdcol_Inherited;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn grdcol_PermInfo;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.Button btnExpandCollapse;
        private System.Windows.Forms.LinkLabel lnkFilterPermissions;
        private System.Windows.Forms.CheckBox chkFilterPermissions;
        private System.Windows.Forms.ComboBox cboInherited;
        private System.Windows.Forms.FlowLayoutPanel pnlFilterCriterias;
        private DevExpress.XtraGrid.Columns.GridColumn grdcol_InheritedDirectText;
    }
}
