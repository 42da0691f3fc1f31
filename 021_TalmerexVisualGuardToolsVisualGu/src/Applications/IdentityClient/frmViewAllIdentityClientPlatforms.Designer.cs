namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.IdentityClient
{
    partial class frmViewAllIdentityClientPlatforms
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewAllIdentityClientPlatforms));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.grdIdentityClients = new DevExpress.XtraGrid.GridControl();
            this.grdViewIdentityClients = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcolId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolPlatform = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolEdit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolView = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonAllow = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonDeny = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemToggleSwitch1 = new DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAddNewPlatform = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenuNewPlatform = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdIdentityClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewIdentityClients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAllow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonDeny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdIdentityClients
            // 
            resources.ApplyResources(this.grdIdentityClients, "grdIdentityClients");
            this.grdIdentityClients.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdIdentityClients.EmbeddedNavigator.AccessibleDescription");
            this.grdIdentityClients.EmbeddedNavigator.AccessibleName = resources.GetString("grdIdentityClients.EmbeddedNavigator.AccessibleName");
            this.grdIdentityClients.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdIdentityClients.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdIdentityClients.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdIdentityClients.EmbeddedNavigator.Anchor")));
            this.grdIdentityClients.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdIdentityClients.EmbeddedNavigator.BackgroundImage")));
            this.grdIdentityClients.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdIdentityClients.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdIdentityClients.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdIdentityClients.EmbeddedNavigator.ImeMode")));
            this.grdIdentityClients.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grdIdentityClients.EmbeddedNavigator.MaximumSize")));
            this.grdIdentityClients.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdIdentityClients.EmbeddedNavigator.TextLocation")));
            this.grdIdentityClients.EmbeddedNavigator.ToolTip = resources.GetString("grdIdentityClients.EmbeddedNavigator.ToolTip");
            this.grdIdentityClients.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdIdentityClients.EmbeddedNavigator.ToolTipIconType")));
            this.grdIdentityClients.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdIdentityClients.EmbeddedNavigator.ToolTipTitle");
            gridLevelNode1.RelationName = "Level1";
            gridLevelNode2.RelationName = "Level2";
            this.grdIdentityClients.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.grdIdentityClients.LookAndFeel.SkinName = "VS2010";
            this.grdIdentityClients.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdIdentityClients.MainView = this.grdViewIdentityClients;
            this.grdIdentityClients.Name = "grdIdentityClients";
            this.grdIdentityClients.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemButtonAllow,
            this.repositoryItemButtonDeny,
            this.repositoryItemImageComboBox1,
            this.repositoryItemToggleSwitch1});
            this.grdIdentityClients.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewIdentityClients,
            this.gridView1});
            // 
            // grdViewIdentityClients
            // 
            this.grdViewIdentityClients.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewIdentityClients.Appearance.FocusedRow.BackColor")));
            this.grdViewIdentityClients.Appearance.FocusedRow.FontSizeDelta = ((int)(resources.GetObject("grdViewIdentityClients.Appearance.FocusedRow.FontSizeDelta")));
            this.grdViewIdentityClients.Appearance.FocusedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewIdentityClients.Appearance.FocusedRow.FontStyleDelta")));
            this.grdViewIdentityClients.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewIdentityClients.Appearance.FocusedRow.GradientMode")));
            this.grdViewIdentityClients.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewIdentityClients.Appearance.FocusedRow.Image")));
            this.grdViewIdentityClients.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewIdentityClients.Appearance.GroupRow.BackColor")));
            this.grdViewIdentityClients.Appearance.GroupRow.FontSizeDelta = ((int)(resources.GetObject("grdViewIdentityClients.Appearance.GroupRow.FontSizeDelta")));
            this.grdViewIdentityClients.Appearance.GroupRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewIdentityClients.Appearance.GroupRow.FontStyleDelta")));
            this.grdViewIdentityClients.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewIdentityClients.Appearance.GroupRow.GradientMode")));
            this.grdViewIdentityClients.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewIdentityClients.Appearance.GroupRow.Image")));
            this.grdViewIdentityClients.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewIdentityClients.Appearance.HideSelectionRow.BackColor")));
            this.grdViewIdentityClients.Appearance.HideSelectionRow.FontSizeDelta = ((int)(resources.GetObject("grdViewIdentityClients.Appearance.HideSelectionRow.FontSizeDelta")));
            this.grdViewIdentityClients.Appearance.HideSelectionRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewIdentityClients.Appearance.HideSelectionRow.FontStyleDelta")));
            this.grdViewIdentityClients.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewIdentityClients.Appearance.HideSelectionRow.GradientMode")));
            this.grdViewIdentityClients.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewIdentityClients.Appearance.HideSelectionRow.Image")));
            this.grdViewIdentityClients.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewIdentityClients.Appearance.OddRow.BackColor")));
            this.grdViewIdentityClients.Appearance.OddRow.FontSizeDelta = ((int)(resources.GetObject("grdViewIdentityClients.Appearance.OddRow.FontSizeDelta")));
            this.grdViewIdentityClients.Appearance.OddRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewIdentityClients.Appearance.OddRow.FontStyleDelta")));
            this.grdViewIdentityClients.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewIdentityClients.Appearance.OddRow.GradientMode")));
            this.grdViewIdentityClients.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewIdentityClients.Appearance.OddRow.Image")));
            this.grdViewIdentityClients.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewIdentityClients.Appearance.SelectedRow.BackColor")));
            this.grdViewIdentityClients.Appearance.SelectedRow.FontSizeDelta = ((int)(resources.GetObject("grdViewIdentityClients.Appearance.SelectedRow.FontSizeDelta")));
            this.grdViewIdentityClients.Appearance.SelectedRow.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdViewIdentityClients.Appearance.SelectedRow.FontStyleDelta")));
            this.grdViewIdentityClients.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewIdentityClients.Appearance.SelectedRow.GradientMode")));
            this.grdViewIdentityClients.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("grdViewIdentityClients.Appearance.SelectedRow.Image")));
            resources.ApplyResources(this.grdViewIdentityClients, "grdViewIdentityClients");
            this.grdViewIdentityClients.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolId,
            this.grdcolName,
            this.grdcolPlatform,
            this.grdcolDescription,
            this.grdcolEdit,
            this.grdcolDelete,
            this.grdcolView});
            this.grdViewIdentityClients.GridControl = this.grdIdentityClients;
            this.grdViewIdentityClients.Name = "grdViewIdentityClients";
            this.grdViewIdentityClients.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.grdViewIdentityClients.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdViewIdentityClients.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdViewIdentityClients.OptionsBehavior.Editable = false;
            this.grdViewIdentityClients.OptionsCustomization.AllowColumnMoving = false;
            this.grdViewIdentityClients.OptionsCustomization.AllowFilter = false;
            this.grdViewIdentityClients.OptionsFilter.AllowFilterEditor = false;
            this.grdViewIdentityClients.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewIdentityClients.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grdViewIdentityClients.OptionsView.ShowGroupPanel = false;
            this.grdViewIdentityClients.PaintStyleName = "Skin";
            this.grdViewIdentityClients.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdViewClients_MouseDown);
            this.grdViewIdentityClients.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdViewClients_MouseMove);
            // 
            // grdcolId
            // 
            resources.ApplyResources(this.grdcolId, "grdcolId");
            this.grdcolId.FieldName = "Id";
            this.grdcolId.Name = "grdcolId";
            // 
            // grdcolName
            // 
            resources.ApplyResources(this.grdcolName, "grdcolName");
            this.grdcolName.FieldName = "Name";
            this.grdcolName.Name = "grdcolName";
            // 
            // grdcolPlatform
            // 
            resources.ApplyResources(this.grdcolPlatform, "grdcolPlatform");
            this.grdcolPlatform.FieldName = "PlatformType";
            this.grdcolPlatform.Name = "grdcolPlatform";
            // 
            // grdcolDescription
            // 
            resources.ApplyResources(this.grdcolDescription, "grdcolDescription");
            this.grdcolDescription.FieldName = "Description";
            this.grdcolDescription.Name = "grdcolDescription";
            // 
            // grdcolEdit
            // 
            this.grdcolEdit.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("grdcolEdit.AppearanceCell.FontSizeDelta")));
            this.grdcolEdit.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolEdit.AppearanceCell.FontStyleDelta")));
            this.grdcolEdit.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolEdit.AppearanceCell.GradientMode")));
            this.grdcolEdit.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdcolEdit.AppearanceCell.Image")));
            this.grdcolEdit.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolEdit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolEdit.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolEdit.AppearanceHeader.FontSizeDelta")));
            this.grdcolEdit.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolEdit.AppearanceHeader.FontStyleDelta")));
            this.grdcolEdit.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolEdit.AppearanceHeader.GradientMode")));
            this.grdcolEdit.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolEdit.AppearanceHeader.Image")));
            this.grdcolEdit.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolEdit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolEdit, "grdcolEdit");
            this.grdcolEdit.FieldName = "ImgEdit";
            this.grdcolEdit.Name = "grdcolEdit";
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
            this.grdcolDelete.FieldName = "ImgDelete";
            this.grdcolDelete.Name = "grdcolDelete";
            // 
            // grdcolView
            // 
            this.grdcolView.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("grdcolView.AppearanceCell.FontSizeDelta")));
            this.grdcolView.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolView.AppearanceCell.FontStyleDelta")));
            this.grdcolView.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolView.AppearanceCell.GradientMode")));
            this.grdcolView.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdcolView.AppearanceCell.Image")));
            this.grdcolView.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolView.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolView.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolView.AppearanceHeader.FontSizeDelta")));
            this.grdcolView.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolView.AppearanceHeader.FontStyleDelta")));
            this.grdcolView.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolView.AppearanceHeader.GradientMode")));
            this.grdcolView.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolView.AppearanceHeader.Image")));
            this.grdcolView.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolView.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolView, "grdcolView");
            this.grdcolView.FieldName = "ImgView";
            this.grdcolView.Name = "grdcolView";
            // 
            // repositoryItemImageEdit1
            // 
            resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemPictureEdit1
            // 
            resources.ApplyResources(this.repositoryItemPictureEdit1, "repositoryItemPictureEdit1");
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ZoomAccelerationFactor = 1D;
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
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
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
            // repositoryItemButtonAllow
            // 
            resources.ApplyResources(this.repositoryItemButtonAllow, "repositoryItemButtonAllow");
            editorButtonImageOptions1.Image = ImageResource.link_symbol;
            editorButtonImageOptions1.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonAllow.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonAllow.Buttons"))), resources.GetString("repositoryItemButtonAllow.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonAllow.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons5"))), editorButtonImageOptions1)});
            this.repositoryItemButtonAllow.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonAllow.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonAllow.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemButtonAllow.Mask.AutoComplete")));
            this.repositoryItemButtonAllow.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemButtonAllow.Mask.BeepOnError")));
            this.repositoryItemButtonAllow.Mask.EditMask = resources.GetString("repositoryItemButtonAllow.Mask.EditMask");
            this.repositoryItemButtonAllow.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemButtonAllow.Mask.IgnoreMaskBlank")));
            this.repositoryItemButtonAllow.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemButtonAllow.Mask.MaskType")));
            this.repositoryItemButtonAllow.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemButtonAllow.Mask.PlaceHolder")));
            this.repositoryItemButtonAllow.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemButtonAllow.Mask.SaveLiteral")));
            this.repositoryItemButtonAllow.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemButtonAllow.Mask.ShowPlaceHolders")));
            this.repositoryItemButtonAllow.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemButtonAllow.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemButtonAllow.Name = "repositoryItemButtonAllow";
            this.repositoryItemButtonAllow.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemButtonDeny
            // 
            resources.ApplyResources(this.repositoryItemButtonDeny, "repositoryItemButtonDeny");
            editorButtonImageOptions2.Image = ImageResource.unlink_symbol;
            editorButtonImageOptions2.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonDeny.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonDeny.Buttons"))), resources.GetString("repositoryItemButtonDeny.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonDeny.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons5"))), editorButtonImageOptions2)});
            this.repositoryItemButtonDeny.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonDeny.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonDeny.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemButtonDeny.Mask.AutoComplete")));
            this.repositoryItemButtonDeny.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemButtonDeny.Mask.BeepOnError")));
            this.repositoryItemButtonDeny.Mask.EditMask = resources.GetString("repositoryItemButtonDeny.Mask.EditMask");
            this.repositoryItemButtonDeny.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemButtonDeny.Mask.IgnoreMaskBlank")));
            this.repositoryItemButtonDeny.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemButtonDeny.Mask.MaskType")));
            this.repositoryItemButtonDeny.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemButtonDeny.Mask.PlaceHolder")));
            this.repositoryItemButtonDeny.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemButtonDeny.Mask.SaveLiteral")));
            this.repositoryItemButtonDeny.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemButtonDeny.Mask.ShowPlaceHolders")));
            this.repositoryItemButtonDeny.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemButtonDeny.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemButtonDeny.Name = "repositoryItemButtonDeny";
            this.repositoryItemButtonDeny.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            editorButtonImageOptions3.Image = ImageResource.Up_16x16;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))), resources.GetString("repositoryItemImageComboBox1.Buttons1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons5"))), editorButtonImageOptions3)});
            this.repositoryItemImageComboBox1.DisplayFormat.FormatString = "{0}: [#image]{1} {2}";
            this.repositoryItemImageComboBox1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemToggleSwitch1
            // 
            resources.ApplyResources(this.repositoryItemToggleSwitch1, "repositoryItemToggleSwitch1");
            this.repositoryItemToggleSwitch1.Name = "repositoryItemToggleSwitch1";
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.GridControl = this.grdIdentityClients;
            this.gridView1.Name = "gridView1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnAddNewPlatform);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Name = "panel1";
            // 
            // btnAddNewPlatform
            // 
            resources.ApplyResources(this.btnAddNewPlatform, "btnAddNewPlatform");
            this.btnAddNewPlatform.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNewPlatform.ImageOptions.Image")));
            this.btnAddNewPlatform.Name = "btnAddNewPlatform";
            this.btnAddNewPlatform.Click += new System.EventHandler(this.btnNewPlatform_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.ImageOptions.Image")));
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // contextMenuNewPlatform
            // 
            resources.ApplyResources(this.contextMenuNewPlatform, "contextMenuNewPlatform");
            this.contextMenuNewPlatform.Name = "contextMenuStrip1";
            this.contextMenuNewPlatform.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // frmViewAllIdentityClientPlatforms
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdIdentityClients);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmViewAllIdentityClientPlatforms";
            ((System.ComponentModel.ISupportInitialize)(this.grdIdentityClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewIdentityClients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAllow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonDeny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl grdIdentityClients;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewIdentityClients;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolName;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDescription;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolId;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonAllow;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonDeny;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch repositoryItemToggleSwitch1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolPlatform;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolEdit;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDelete;
        private System.Windows.Forms.ContextMenuStrip contextMenuNewPlatform;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnAddNewPlatform;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolView;
    }
}
