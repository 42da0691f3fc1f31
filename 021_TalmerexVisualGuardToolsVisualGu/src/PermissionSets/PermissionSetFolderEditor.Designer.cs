using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Talmerex.VisualGuard.Common.UI.Editor;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
    partial class PermissionSetFolderEditor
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermissionSetFolderEditor));
            this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.grdPs = new DevExpress.XtraGrid.GridControl();
            this.grdviewPS = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdColType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.grdcolDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolViewPermissions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolLastModification = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSearchButtons = new DevExpress.XtraEditors.PanelControl();
            this.pnlBtns = new System.Windows.Forms.Panel();
            this.btnGenerateDoc = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnGeneratePermMatrix = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdPs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearchButtons)).BeginInit();
            this.pnlSearchButtons.SuspendLayout();
            this.pnlBtns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // header
            // 
            resources.ApplyResources(this.header, "header");
            this.header.BackColor = System.Drawing.SystemColors.Control;
            this.header.CausesValidation = false;
            this.header.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.RoleEditorHeader;
            this.header.Name = "header";
            this.header.TabStop = false;
            // 
            // grdPs
            // 
            resources.ApplyResources(this.grdPs, "grdPs");
            // 
            // grdPs.EmbeddedNavigator
            // 
            this.grdPs.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdPs.EmbeddedNavigator.AccessibleDescription");
            this.grdPs.EmbeddedNavigator.AccessibleName = resources.GetString("grdPs.EmbeddedNavigator.AccessibleName");
            this.grdPs.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdPs.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdPs.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdPs.EmbeddedNavigator.Anchor")));
            this.grdPs.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdPs.EmbeddedNavigator.BackgroundImage")));
            this.grdPs.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdPs.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdPs.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdPs.EmbeddedNavigator.ImeMode")));
            this.grdPs.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grdPs.EmbeddedNavigator.MaximumSize")));
            this.grdPs.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdPs.EmbeddedNavigator.TextLocation")));
            this.grdPs.EmbeddedNavigator.ToolTip = resources.GetString("grdPs.EmbeddedNavigator.ToolTip");
            this.grdPs.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdPs.EmbeddedNavigator.ToolTipIconType")));
            this.grdPs.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdPs.EmbeddedNavigator.ToolTipTitle");
            this.grdPs.MainView = this.grdviewPS;
            this.grdPs.Name = "grdPs";
            this.grdPs.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemTimeEdit1,
            this.repositoryItemPictureEdit2});
            this.grdPs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdviewPS});
            // 
            // grdviewPS
            // 
            resources.ApplyResources(this.grdviewPS, "grdviewPS");
            this.grdviewPS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColType,
            this.grdcolApp,
            this.grdcolDesc,
            this.grdColId,
            this.grdcolViewPermissions,
            this.grdcolLastModification});
            this.grdviewPS.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.grdviewPS.GridControl = this.grdPs;
            this.grdviewPS.Name = "grdviewPS";
            this.grdviewPS.OptionsBehavior.Editable = false;
            this.grdviewPS.OptionsSelection.MultiSelect = true;
            this.grdviewPS.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.grdviewPS.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.grdviewPS.OptionsView.ShowAutoFilterRow = true;
            this.grdviewPS.OptionsView.ShowGroupPanel = false;
            this.grdviewPS.RowCellClick += grdviewPS_RowCellClick;
            this.grdviewPS.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grdviewPS_SelectionChanged);
            this.grdviewPS.MouseDown += new System.Windows.Forms.MouseEventHandler(grdViewPs_MouseDown);
            this.grdviewPS.MouseMove += new System.Windows.Forms.MouseEventHandler(grdViewPs_MouseMove);
            // 
            // grdColType
            // 
            this.grdColType.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("grdColType.AppearanceCell.FontSizeDelta")));
            this.grdColType.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdColType.AppearanceCell.FontStyleDelta")));
            this.grdColType.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdColType.AppearanceCell.GradientMode")));
            this.grdColType.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdColType.AppearanceCell.Image")));
            this.grdColType.AppearanceCell.Options.UseTextOptions = true;
            this.grdColType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColType.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdColType.AppearanceHeader.FontSizeDelta")));
            this.grdColType.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdColType.AppearanceHeader.FontStyleDelta")));
            this.grdColType.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdColType.AppearanceHeader.GradientMode")));
            this.grdColType.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdColType.AppearanceHeader.Image")));
            this.grdColType.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdColType, "grdColType");
            this.grdColType.ColumnEdit = this.repositoryItemPictureEdit1;
            this.grdColType.FieldName = "ImgPS";
            this.grdColType.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdColType.Name = "grdColType";
            this.grdColType.OptionsFilter.AllowAutoFilter = false;
            this.grdColType.OptionsFilter.AllowFilter = false;
            this.grdColType.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // repositoryItemPictureEdit1
            // 
            resources.ApplyResources(this.repositoryItemPictureEdit1, "repositoryItemPictureEdit1");
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // grdcolApp
            // 
            resources.ApplyResources(this.grdcolApp, "grdcolApp");
            this.grdcolApp.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.grdcolApp.FieldName = "Name";
            this.grdcolApp.Name = "grdcolApp";
            this.grdcolApp.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.AutoComplete")));
            this.repositoryItemHyperLinkEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.BeepOnError")));
            this.repositoryItemHyperLinkEdit1.Mask.EditMask = resources.GetString("repositoryItemHyperLinkEdit1.Mask.EditMask");
            this.repositoryItemHyperLinkEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemHyperLinkEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.MaskType")));
            this.repositoryItemHyperLinkEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.PlaceHolder")));
            this.repositoryItemHyperLinkEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.SaveLiteral")));
            this.repositoryItemHyperLinkEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemHyperLinkEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // grdcolDesc
            // 
            resources.ApplyResources(this.grdcolDesc, "grdcolDesc");
            this.grdcolDesc.FieldName = "Description";
            this.grdcolDesc.Name = "grdcolDesc";
            this.grdcolDesc.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // grdColId
            // 
            resources.ApplyResources(this.grdColId, "grdColId");
            this.grdColId.FieldName = "Id";
            this.grdColId.Name = "grdColId";
            this.grdColId.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // grdcolViewPermissions
            // 
            this.grdcolViewPermissions.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("grdcolViewPermissions.AppearanceCell.FontSizeDelta")));
            this.grdcolViewPermissions.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolViewPermissions.AppearanceCell.FontStyleDelta")));
            this.grdcolViewPermissions.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolViewPermissions.AppearanceCell.GradientMode")));
            this.grdcolViewPermissions.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdcolViewPermissions.AppearanceCell.Image")));
            this.grdcolViewPermissions.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolViewPermissions.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolViewPermissions.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolViewPermissions.AppearanceHeader.FontSizeDelta")));
            this.grdcolViewPermissions.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolViewPermissions.AppearanceHeader.FontStyleDelta")));
            this.grdcolViewPermissions.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolViewPermissions.AppearanceHeader.GradientMode")));
            this.grdcolViewPermissions.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolViewPermissions.AppearanceHeader.Image")));
            this.grdcolViewPermissions.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolViewPermissions.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolViewPermissions, "grdcolViewPermissions");
            this.grdcolViewPermissions.ColumnEdit = this.repositoryItemPictureEdit2;
            this.grdcolViewPermissions.FieldName = "ImgViewPermissions";
            this.grdcolViewPermissions.Name = "grdcolViewPermissions";
            this.grdcolViewPermissions.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // repositoryItemPictureEdit2
            // 
            resources.ApplyResources(this.repositoryItemPictureEdit2, "repositoryItemPictureEdit2");
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            // 
            // grdcolLastModification
            // 
            this.grdcolLastModification.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("grdcolLastModification.AppearanceCell.FontSizeDelta")));
            this.grdcolLastModification.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolLastModification.AppearanceCell.FontStyleDelta")));
            this.grdcolLastModification.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolLastModification.AppearanceCell.GradientMode")));
            this.grdcolLastModification.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdcolLastModification.AppearanceCell.Image")));
            this.grdcolLastModification.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolLastModification.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolLastModification.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolLastModification.AppearanceHeader.FontSizeDelta")));
            this.grdcolLastModification.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolLastModification.AppearanceHeader.FontStyleDelta")));
            this.grdcolLastModification.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolLastModification.AppearanceHeader.GradientMode")));
            this.grdcolLastModification.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolLastModification.AppearanceHeader.Image")));
            this.grdcolLastModification.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolLastModification.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolLastModification, "grdcolLastModification");
            this.grdcolLastModification.ColumnEdit = this.repositoryItemTimeEdit1;
            this.grdcolLastModification.DisplayFormat.FormatString = "MM/dd/yyyy hh:mm tt";
            this.grdcolLastModification.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.grdcolLastModification.FieldName = "LastModificationLT";
            this.grdcolLastModification.Name = "grdcolLastModification";
            this.grdcolLastModification.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // repositoryItemTimeEdit1
            // 
            resources.ApplyResources(this.repositoryItemTimeEdit1, "repositoryItemTimeEdit1");
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemTimeEdit1.Buttons"))))});
            this.repositoryItemTimeEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemTimeEdit1.Mask.AutoComplete")));
            this.repositoryItemTimeEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.BeepOnError")));
            this.repositoryItemTimeEdit1.Mask.EditMask = resources.GetString("repositoryItemTimeEdit1.Mask.EditMask");
            this.repositoryItemTimeEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemTimeEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemTimeEdit1.Mask.MaskType")));
            this.repositoryItemTimeEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemTimeEdit1.Mask.PlaceHolder")));
            this.repositoryItemTimeEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.SaveLiteral")));
            this.repositoryItemTimeEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemTimeEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemTimeEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.header, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.pnlSearchButtons, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // pnlSearchButtons
            // 
            resources.ApplyResources(this.pnlSearchButtons, "pnlSearchButtons");
            this.pnlSearchButtons.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlSearchButtons.Appearance.BackColor")));
            this.pnlSearchButtons.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("pnlSearchButtons.Appearance.BorderColor")));
            this.pnlSearchButtons.Appearance.FontSizeDelta = ((int)(resources.GetObject("pnlSearchButtons.Appearance.FontSizeDelta")));
            this.pnlSearchButtons.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("pnlSearchButtons.Appearance.FontStyleDelta")));
            this.pnlSearchButtons.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pnlSearchButtons.Appearance.GradientMode")));
            this.pnlSearchButtons.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pnlSearchButtons.Appearance.Image")));
            this.pnlSearchButtons.Appearance.Options.UseBackColor = true;
            this.pnlSearchButtons.Appearance.Options.UseBorderColor = true;
            this.pnlSearchButtons.Controls.Add(this.pnlBtns);
            this.pnlSearchButtons.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlSearchButtons.Name = "pnlSearchButtons";
            // 
            // pnlBtns
            // 
            resources.ApplyResources(this.pnlBtns, "pnlBtns");
            this.pnlBtns.BackColor = System.Drawing.Color.White;
            this.pnlBtns.Controls.Add(this.btnGenerateDoc);
            this.pnlBtns.Controls.Add(this.btnGeneratePermMatrix);
            this.pnlBtns.Name = "pnlBtns";
            // 
            // btnGenerateDoc
            // 
            resources.ApplyResources(this.btnGenerateDoc, "btnGenerateDoc");
            this.btnGenerateDoc.ImageOptions.ImageIndex = 8;
            this.btnGenerateDoc.ImageOptions.ImageList = this.imageCollection1;
            this.btnGenerateDoc.Name = "btnGenerateDoc";
            this.btnGenerateDoc.Click += new System.EventHandler(this.btnGenerateDoc_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "Search-16x16.png");
            this.imageCollection1.Images.SetKeyName(1, "Refresh - 16x16.png");
            this.imageCollection1.Images.SetKeyName(2, "unselect.PNG");
            this.imageCollection1.Images.SetKeyName(3, "RoleNode.ico");
            this.imageCollection1.Images.SetKeyName(4, "Deselect.png");
            this.imageCollection1.Images.SetKeyName(5, "281-user_add.png");
            this.imageCollection1.Images.SetKeyName(6, "GroupNode.ico");
            this.imageCollection1.InsertImage(global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource._729_win_details_16x16, "_729_win_details_16x16", typeof(global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource), 7);
            this.imageCollection1.Images.SetKeyName(7, "_729_win_details_16x16");
            this.imageCollection1.Images.SetKeyName(8, "GenerateDoc.png");
            // 
            // btnGeneratePermMatrix
            // 
            resources.ApplyResources(this.btnGeneratePermMatrix, "btnGeneratePermMatrix");
            this.btnGeneratePermMatrix.ImageOptions.ImageIndex = 7;
            this.btnGeneratePermMatrix.ImageOptions.ImageList = this.imageCollection1;
            this.btnGeneratePermMatrix.Name = "btnGeneratePermMatrix";
            this.btnGeneratePermMatrix.Click += new System.EventHandler(this.btnGeneratePermMatrix_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.grdPs);
            this.panel1.Name = "panel1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "PermissionFolderNode.png");
            this.imageList1.Images.SetKeyName(1, "PermissionSetFolderNode.png");
            this.imageList1.Images.SetKeyName(2, "PermissionSubFolderNode.png");
            this.imageList1.Images.SetKeyName(3, "SharedFolderNode.png");
            this.imageList1.Images.SetKeyName(4, "GroupFolderNode.ico");
            this.imageList1.Images.SetKeyName(5, "RoleFolderNode.png");
            // 
            // PermissionSetFolderEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "PermissionSetFolderEditor";
            ((System.ComponentModel.ISupportInitialize)(this.grdPs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearchButtons)).EndInit();
            this.pnlSearchButtons.ResumeLayout(false);
            this.pnlBtns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private Security.Action.Design.Wizard.Header header;
        private GridControl grdPs;
        private GridView grdviewPS;
        private GridColumn grdcolApp;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private GridColumn grdcolDesc;
        private GridColumn grdColId;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private DevExpress.XtraEditors.PanelControl pnlSearchButtons;
        private System.Windows.Forms.Panel pnlBtns;
        private DevExpress.XtraEditors.SimpleButton btnGenerateDoc;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SimpleButton btnGeneratePermMatrix;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList imageList1;
        private GridColumn grdColType;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private GridColumn grdcolViewPermissions;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private GridColumn grdcolLastModification;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
    }
}
