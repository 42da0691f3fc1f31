namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    partial class ucPermissionList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPermissionList));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.grdPermissions = new DevExpress.XtraGrid.GridControl();
            this.grdViewPermissions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdColImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolApplicationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonAllow = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonDeny = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemToggleSwitch1 = new DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewPermissions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAllow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonDeny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // grdPermissions
            // 
            resources.ApplyResources(this.grdPermissions, "grdPermissions");
            gridLevelNode1.RelationName = "Level1";
            this.grdPermissions.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdPermissions.LookAndFeel.SkinName = "VS2010";
            this.grdPermissions.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdPermissions.MainView = this.grdViewPermissions;
            this.grdPermissions.Name = "grdPermissions";
            this.grdPermissions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemButtonAllow,
            this.repositoryItemButtonDeny,
            this.repositoryItemImageComboBox1,
            this.repositoryItemToggleSwitch1});
            this.grdPermissions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewPermissions,
            this.gridView1});
            // 
            // grdViewPermissions
            // 
            this.grdViewPermissions.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewPermissions.Appearance.FocusedRow.BackColor")));
            this.grdViewPermissions.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewPermissions.Appearance.GroupRow.BackColor")));
            this.grdViewPermissions.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewPermissions.Appearance.HideSelectionRow.BackColor")));
            this.grdViewPermissions.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewPermissions.Appearance.OddRow.BackColor")));
            this.grdViewPermissions.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewPermissions.Appearance.SelectedRow.BackColor")));
            this.grdViewPermissions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColImage,
            this.grdcolApplicationName,
            this.grdcolName,
            this.grdcolId,
            this.grdcolDescription});
            this.grdViewPermissions.GridControl = this.grdPermissions;
            this.grdViewPermissions.GroupCount = 1;
            this.grdViewPermissions.Name = "grdViewPermissions";
            this.grdViewPermissions.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.grdViewPermissions.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdViewPermissions.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdViewPermissions.OptionsBehavior.Editable = false;
            this.grdViewPermissions.OptionsCustomization.AllowColumnMoving = false;
            this.grdViewPermissions.OptionsCustomization.AllowFilter = false;
            this.grdViewPermissions.OptionsFilter.AllowFilterEditor = false;
            this.grdViewPermissions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewPermissions.OptionsView.ShowGroupPanel = false;
            this.grdViewPermissions.PaintStyleName = "Skin";
            this.grdViewPermissions.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdcolApplicationName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdViewPermissions.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grdViewPermission_CustomDrawGroupRow);
            this.grdViewPermissions.GroupRowCollapsing += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.grdViewPermission_GroupRowCollapsing);
            // 
            // grdColImage
            // 
            this.grdColImage.AppearanceCell.Options.UseTextOptions = true;
            this.grdColImage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColImage.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColImage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdColImage, "grdColImage");
            this.grdColImage.ColumnEdit = this.repositoryItemPictureEdit1;
            this.grdColImage.FieldName = "ImgPermission";
            this.grdColImage.Name = "grdColImage";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ZoomAccelerationFactor = 1D;
            // 
            // grdcolApplicationName
            // 
            resources.ApplyResources(this.grdcolApplicationName, "grdcolApplicationName");
            this.grdcolApplicationName.FieldName = "ApplicationName";
            this.grdcolApplicationName.Name = "grdcolApplicationName";
            // 
            // grdcolName
            // 
            resources.ApplyResources(this.grdcolName, "grdcolName");
            this.grdcolName.FieldName = "Name";
            this.grdcolName.Name = "grdcolName";
            // 
            // grdcolId
            // 
            resources.ApplyResources(this.grdcolId, "grdcolId");
            this.grdcolId.FieldName = "Id";
            this.grdcolId.Name = "grdcolId";
            // 
            // grdcolDescription
            // 
            resources.ApplyResources(this.grdcolDescription, "grdcolDescription");
            this.grdcolDescription.FieldName = "Description";
            this.grdcolDescription.Name = "grdcolDescription";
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
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemButtonAllow
            // 
            resources.ApplyResources(this.repositoryItemButtonAllow, "repositoryItemButtonAllow");
            editorButtonImageOptions2.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.link_symbol;
            editorButtonImageOptions2.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonAllow.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonAllow.Buttons"))), resources.GetString("repositoryItemButtonAllow.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonAllow.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons5"))), editorButtonImageOptions2)});
            this.repositoryItemButtonAllow.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonAllow.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonAllow.Name = "repositoryItemButtonAllow";
            this.repositoryItemButtonAllow.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemButtonDeny
            // 
            resources.ApplyResources(this.repositoryItemButtonDeny, "repositoryItemButtonDeny");
            editorButtonImageOptions1.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.unlink_symbol;
            editorButtonImageOptions1.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonDeny.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonDeny.Buttons"))), resources.GetString("repositoryItemButtonDeny.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonDeny.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons5"))), editorButtonImageOptions1)});
            this.repositoryItemButtonDeny.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonDeny.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonDeny.Name = "repositoryItemButtonDeny";
            this.repositoryItemButtonDeny.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            editorButtonImageOptions3.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.Up_16x16;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))), resources.GetString("repositoryItemImageComboBox1.Buttons1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons5"))), editorButtonImageOptions3)});
            this.repositoryItemImageComboBox1.DisplayFormat.FormatString = "{0}: [#image]{1} {2}";
            this.repositoryItemImageComboBox1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemToggleSwitch1
            // 
            resources.ApplyResources(this.repositoryItemToggleSwitch1, "repositoryItemToggleSwitch1");
            this.repositoryItemToggleSwitch1.Name = "repositoryItemToggleSwitch1";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grdPermissions;
            this.gridView1.Name = "gridView1";
            // 
            // ucPermissionList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdPermissions);
            this.Name = "ucPermissionList";
            ((System.ComponentModel.ISupportInitialize)(this.grdPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewPermissions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAllow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonDeny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdPermissions;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewPermissions;
        private DevExpress.XtraGrid.Columns.GridColumn grdColImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolApplicationName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolId;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonAllow;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonDeny;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch repositoryItemToggleSwitch1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

    }
}
