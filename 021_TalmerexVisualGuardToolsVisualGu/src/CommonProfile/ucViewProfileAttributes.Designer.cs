namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile
{
    partial class ucViewProfileAttributes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucViewProfileAttributes));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.tblpnlManageProfile = new System.Windows.Forms.TableLayoutPanel();
            this.grdProfileAttibutes = new DevExpress.XtraGrid.GridControl();
            this.grdViewProfileAttributes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcolUp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolDown = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolPropName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColDefaultValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolIsReadOnly = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdcolIsReadOnlyUI = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdcolIsVisible = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolIsRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolIsSearchAllowed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolEdit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemEditAttribute = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.grdcolDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemDeleteAttribute = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlProfileButtons = new System.Windows.Forms.Panel();
            this.btnRefreshProfileAttributes = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnAddNewProfileAttribute = new System.Windows.Forms.Button();
            this.tblpnlManageProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProfileAttibutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewProfileAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEditAttribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDeleteAttribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.pnlProfileButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblpnlManageProfile
            // 
            resources.ApplyResources(this.tblpnlManageProfile, "tblpnlManageProfile");
            this.tblpnlManageProfile.Controls.Add(this.grdProfileAttibutes, 0, 0);
            this.tblpnlManageProfile.Controls.Add(this.pnlProfileButtons, 0, 1);
            this.tblpnlManageProfile.Name = "tblpnlManageProfile";
            // 
            // grdProfileAttibutes
            // 
            resources.ApplyResources(this.grdProfileAttibutes, "grdProfileAttibutes");
            gridLevelNode1.RelationName = "Level1";
            this.grdProfileAttibutes.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdProfileAttibutes.LookAndFeel.SkinName = "VS2010";
            this.grdProfileAttibutes.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdProfileAttibutes.MainView = this.grdViewProfileAttributes;
            this.grdProfileAttibutes.Name = "grdProfileAttibutes";
            this.grdProfileAttibutes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2,
            this.repositoryItemEditAttribute,
            this.repositoryItemDeleteAttribute,
            this.repositoryItemDelete});
            this.grdProfileAttibutes.ToolTipController = this.toolTipController1;
            this.grdProfileAttibutes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewProfileAttributes,
            this.gridView1});
            // 
            // grdViewProfileAttributes
            // 
            this.grdViewProfileAttributes.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewProfileAttributes.Appearance.FocusedRow.BackColor")));
            this.grdViewProfileAttributes.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grdViewProfileAttributes.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewProfileAttributes.Appearance.GroupRow.BackColor")));
            this.grdViewProfileAttributes.Appearance.GroupRow.Options.UseBackColor = true;
            this.grdViewProfileAttributes.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewProfileAttributes.Appearance.HideSelectionRow.BackColor")));
            this.grdViewProfileAttributes.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.grdViewProfileAttributes.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewProfileAttributes.Appearance.OddRow.BackColor")));
            this.grdViewProfileAttributes.Appearance.OddRow.Options.UseBackColor = true;
            this.grdViewProfileAttributes.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewProfileAttributes.Appearance.SelectedRow.BackColor")));
            this.grdViewProfileAttributes.Appearance.SelectedRow.Options.UseBackColor = true;
            this.grdViewProfileAttributes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolUp,
            this.grdcolDown,
            this.grdcolPropName,
            this.grdcolDisplayName,
            this.grdColDataType,
            this.grdColDefaultValue,
            this.grdcolIsReadOnly,
            this.grdcolIsReadOnlyUI,
            this.grdcolIsVisible,
            this.grdcolIsRequired,
            this.grdcolIsSearchAllowed,
            this.grdcolGroupName,
            this.grdcolEdit,
            this.grdcolDelete});
            this.grdViewProfileAttributes.GridControl = this.grdProfileAttibutes;
            this.grdViewProfileAttributes.GroupCount = 1;
            this.grdViewProfileAttributes.Name = "grdViewProfileAttributes";
            this.grdViewProfileAttributes.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdViewProfileAttributes.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdViewProfileAttributes.OptionsBehavior.Editable = false;
            this.grdViewProfileAttributes.OptionsCustomization.AllowColumnMoving = false;
            this.grdViewProfileAttributes.OptionsCustomization.AllowFilter = false;
            this.grdViewProfileAttributes.OptionsCustomization.AllowSort = false;
            this.grdViewProfileAttributes.OptionsFilter.AllowFilterEditor = false;
            this.grdViewProfileAttributes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewProfileAttributes.OptionsView.EnableAppearanceEvenRow = true;
            this.grdViewProfileAttributes.OptionsView.ShowGroupPanel = false;
            this.grdViewProfileAttributes.PaintStyleName = "Skin";
            this.grdViewProfileAttributes.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdcolGroupName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdViewProfileAttributes.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewProfileAttributes_CustomDrawCell);
            this.grdViewProfileAttributes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdViewProfileAttributes_MouseDown);
            this.grdViewProfileAttributes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdViewProfileAttributes_MouseMove);
            // 
            // grdcolUp
            // 
            this.grdcolUp.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolUp.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
            this.repositoryItemPictureEdit1.LookAndFeel.SkinName = "The Asphalt World";
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ZoomAccelerationFactor = 1D;
            // 
            // grdcolDown
            // 
            this.grdcolDown.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolDown.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
            this.grdColDataType.AppearanceCell.Options.UseTextOptions = true;
            this.grdColDataType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.grdColDataType.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColDataType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.grdColDataType, "grdColDataType");
            this.grdColDataType.FieldName = "DataType";
            this.grdColDataType.Name = "grdColDataType";
            // 
            // grdColDefaultValue
            // 
            resources.ApplyResources(this.grdColDefaultValue, "grdColDefaultValue");
            this.grdColDefaultValue.FieldName = "DefaultValue";
            this.grdColDefaultValue.Name = "grdColDefaultValue";
            // 
            // grdcolIsReadOnly
            // 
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
            this.repositoryItemCheckEdit1.LookAndFeel.SkinName = "The Asphalt World";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // grdcolIsReadOnlyUI
            // 
            resources.ApplyResources(this.grdcolIsReadOnlyUI, "grdcolIsReadOnlyUI");
            this.grdcolIsReadOnlyUI.ColumnEdit = this.repositoryItemCheckEdit2;
            this.grdcolIsReadOnlyUI.FieldName = "IsReadOnlyForUI";
            this.grdcolIsReadOnlyUI.Name = "grdcolIsReadOnlyUI";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // grdcolIsVisible
            // 
            this.grdcolIsVisible.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolIsVisible.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolIsVisible, "grdcolIsVisible");
            this.grdcolIsVisible.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolIsVisible.FieldName = "IsVisible";
            this.grdcolIsVisible.Name = "grdcolIsVisible";
            // 
            // grdcolIsRequired
            // 
            this.grdcolIsRequired.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolIsRequired.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolIsRequired, "grdcolIsRequired");
            this.grdcolIsRequired.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolIsRequired.FieldName = "IsRequired";
            this.grdcolIsRequired.Name = "grdcolIsRequired";
            // 
            // grdcolIsSearchAllowed
            // 
            this.grdcolIsSearchAllowed.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolIsSearchAllowed.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolIsSearchAllowed, "grdcolIsSearchAllowed");
            this.grdcolIsSearchAllowed.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolIsSearchAllowed.FieldName = "AllowSearch";
            this.grdcolIsSearchAllowed.Name = "grdcolIsSearchAllowed";
            // 
            // grdcolGroupName
            // 
            resources.ApplyResources(this.grdcolGroupName, "grdcolGroupName");
            this.grdcolGroupName.FieldName = "GroupName";
            this.grdcolGroupName.Name = "grdcolGroupName";
            // 
            // grdcolEdit
            // 
            this.grdcolEdit.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolEdit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolEdit, "grdcolEdit");
            this.grdcolEdit.ColumnEdit = this.repositoryItemEditAttribute;
            this.grdcolEdit.FieldName = "ImgEdit";
            this.grdcolEdit.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolEdit.MinWidth = 50;
            this.grdcolEdit.Name = "grdcolEdit";
            this.grdcolEdit.OptionsColumn.AllowEdit = false;
            this.grdcolEdit.OptionsFilter.AllowAutoFilter = false;
            this.grdcolEdit.OptionsFilter.AllowFilter = false;
            this.grdcolEdit.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // repositoryItemEditAttribute
            // 
            resources.ApplyResources(this.repositoryItemEditAttribute, "repositoryItemEditAttribute");
            this.repositoryItemEditAttribute.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemEditAttribute.Buttons"))), resources.GetString("repositoryItemEditAttribute.Buttons1"), ((int)(resources.GetObject("repositoryItemEditAttribute.Buttons2"))), ((bool)(resources.GetObject("repositoryItemEditAttribute.Buttons3"))), ((bool)(resources.GetObject("repositoryItemEditAttribute.Buttons4"))), ((bool)(resources.GetObject("repositoryItemEditAttribute.Buttons5"))), editorButtonImageOptions1)});
            this.repositoryItemEditAttribute.Name = "repositoryItemEditAttribute";
            this.repositoryItemEditAttribute.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // grdcolDelete
            // 
            this.grdcolDelete.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolDelete.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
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
            this.grdcolDelete.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // repositoryItemDelete
            // 
            resources.ApplyResources(this.repositoryItemDelete, "repositoryItemDelete");
            this.repositoryItemDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDelete.Name = "repositoryItemDelete";
            this.repositoryItemDelete.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemDeleteAttribute
            // 
            resources.ApplyResources(this.repositoryItemDeleteAttribute, "repositoryItemDeleteAttribute");
            this.repositoryItemDeleteAttribute.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDeleteAttribute.Buttons"))))});
            this.repositoryItemDeleteAttribute.Name = "repositoryItemDeleteAttribute";
            // 
            // toolTipController1
            // 
            this.toolTipController1.ToolTipStyle = DevExpress.Utils.ToolTipStyle.Windows7;
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grdProfileAttibutes;
            this.gridView1.Name = "gridView1";
            // 
            // pnlProfileButtons
            // 
            this.pnlProfileButtons.Controls.Add(this.btnRefreshProfileAttributes);
            this.pnlProfileButtons.Controls.Add(this.btnAddNewProfileAttribute);
            resources.ApplyResources(this.pnlProfileButtons, "pnlProfileButtons");
            this.pnlProfileButtons.Name = "pnlProfileButtons";
            // 
            // btnRefreshProfileAttributes
            // 
            resources.ApplyResources(this.btnRefreshProfileAttributes, "btnRefreshProfileAttributes");
            this.btnRefreshProfileAttributes.ImageList = this.imageList1;
            this.btnRefreshProfileAttributes.Name = "btnRefreshProfileAttributes";
            this.btnRefreshProfileAttributes.UseVisualStyleBackColor = true;
            this.btnRefreshProfileAttributes.Click += new System.EventHandler(this.btnRefreshProfileAttributes_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Add User Attribute - 16x16.png");
            this.imageList1.Images.SetKeyName(1, "Delete User Attribute - 16x16.png");
            this.imageList1.Images.SetKeyName(2, "Down_16x16.png");
            this.imageList1.Images.SetKeyName(3, "Edit User Attribute - 16x16.png");
            this.imageList1.Images.SetKeyName(4, "Up_16x16.png");
            this.imageList1.Images.SetKeyName(5, "User Attribute - 16x16.png");
            this.imageList1.Images.SetKeyName(6, "Refresh - 16x16.png");
            this.imageList1.Images.SetKeyName(7, "remove.png");
            this.imageList1.Images.SetKeyName(8, "721-task_add.png");
            this.imageList1.Images.SetKeyName(9, "721-task_del.png");
            this.imageList1.Images.SetKeyName(10, "721-task_edit.png");
            this.imageList1.Images.SetKeyName(11, "721-task_new.png");
            // 
            // btnAddNewProfileAttribute
            // 
            resources.ApplyResources(this.btnAddNewProfileAttribute, "btnAddNewProfileAttribute");
            this.btnAddNewProfileAttribute.ImageList = this.imageList1;
            this.btnAddNewProfileAttribute.Name = "btnAddNewProfileAttribute";
            this.btnAddNewProfileAttribute.UseVisualStyleBackColor = true;
            this.btnAddNewProfileAttribute.Click += new System.EventHandler(this.btnAddNewProfileAttribute_Click);
            // 
            // ucViewProfileAttributes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblpnlManageProfile);
            this.Name = "ucViewProfileAttributes";
            this.tblpnlManageProfile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProfileAttibutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewProfileAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemEditAttribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDeleteAttribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.pnlProfileButtons.ResumeLayout(false);
            this.pnlProfileButtons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblpnlManageProfile;
        private DevExpress.XtraGrid.GridControl grdProfileAttibutes;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewProfileAttributes;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDelete;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolUp;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDown;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolPropName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDisplayName;
        private DevExpress.XtraGrid.Columns.GridColumn grdColDataType;
        private DevExpress.XtraGrid.Columns.GridColumn grdColDefaultValue;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolIsReadOnly;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolIsVisible;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolIsRequired;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolIsSearchAllowed;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolGroupName;
        private System.Windows.Forms.Panel pnlProfileButtons;
        private System.Windows.Forms.Button btnRefreshProfileAttributes;
        private System.Windows.Forms.Button btnAddNewProfileAttribute;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolIsReadOnlyUI;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemEditAttribute;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemDeleteAttribute;
    }
}
