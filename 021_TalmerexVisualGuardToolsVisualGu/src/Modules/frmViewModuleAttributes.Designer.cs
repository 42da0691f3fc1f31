namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules
{
    partial class frmViewModuleAttributes
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewModuleAttributes));
            this.grdModuleAttributes = new DevExpress.XtraGrid.GridControl();
            this.grdviewModuleAttributes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcolAttId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolAttPropertyname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolDisplayName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolAttributeType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolAttributeInformationType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolIsReadonly = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdModuleAttributes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewModuleAttributes)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdModuleAttributes
            // 
            resources.ApplyResources(this.grdModuleAttributes, "grdModuleAttributes");
            this.grdModuleAttributes.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdModuleAttributes.EmbeddedNavigator.AccessibleDescription");
            this.grdModuleAttributes.EmbeddedNavigator.AccessibleName = resources.GetString("grdModuleAttributes.EmbeddedNavigator.AccessibleName");
            this.grdModuleAttributes.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdModuleAttributes.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdModuleAttributes.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdModuleAttributes.EmbeddedNavigator.Anchor")));
            this.grdModuleAttributes.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdModuleAttributes.EmbeddedNavigator.BackgroundImage")));
            this.grdModuleAttributes.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdModuleAttributes.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdModuleAttributes.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdModuleAttributes.EmbeddedNavigator.ImeMode")));
            this.grdModuleAttributes.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grdModuleAttributes.EmbeddedNavigator.MaximumSize")));
            this.grdModuleAttributes.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdModuleAttributes.EmbeddedNavigator.TextLocation")));
            this.grdModuleAttributes.EmbeddedNavigator.ToolTip = resources.GetString("grdModuleAttributes.EmbeddedNavigator.ToolTip");
            this.grdModuleAttributes.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdModuleAttributes.EmbeddedNavigator.ToolTipIconType")));
            this.grdModuleAttributes.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdModuleAttributes.EmbeddedNavigator.ToolTipTitle");
            this.grdModuleAttributes.MainView = this.grdviewModuleAttributes;
            this.grdModuleAttributes.Name = "grdModuleAttributes";
            this.grdModuleAttributes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdviewModuleAttributes});
            // 
            // grdviewModuleAttributes
            // 
            resources.ApplyResources(this.grdviewModuleAttributes, "grdviewModuleAttributes");
            this.grdviewModuleAttributes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolAttId,
            this.grdcolAttPropertyname,
            this.grdcolDisplayName,
            this.grdcolDataType,
            this.grdcolAttributeType,
            this.grdcolAttributeInformationType,
            this.grdcolIsReadonly,
            this.grdcolDescription});
            this.grdviewModuleAttributes.GridControl = this.grdModuleAttributes;
            this.grdviewModuleAttributes.Name = "grdviewModuleAttributes";
            this.grdviewModuleAttributes.OptionsBehavior.Editable = false;
            this.grdviewModuleAttributes.OptionsBehavior.ReadOnly = true;
            this.grdviewModuleAttributes.OptionsView.ShowGroupPanel = false;
            // 
            // grdcolAttId
            // 
            resources.ApplyResources(this.grdcolAttId, "grdcolAttId");
            this.grdcolAttId.FieldName = "AttributeId";
            this.grdcolAttId.Name = "grdcolAttId";
            // 
            // grdcolAttPropertyname
            // 
            resources.ApplyResources(this.grdcolAttPropertyname, "grdcolAttPropertyname");
            this.grdcolAttPropertyname.FieldName = "PropertyName";
            this.grdcolAttPropertyname.Name = "grdcolAttPropertyname";
            // 
            // grdcolDisplayName
            // 
            resources.ApplyResources(this.grdcolDisplayName, "grdcolDisplayName");
            this.grdcolDisplayName.FieldName = "DisplayName";
            this.grdcolDisplayName.Name = "grdcolDisplayName";
            // 
            // grdcolDataType
            // 
            this.grdcolDataType.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("grdcolDataType.AppearanceCell.FontSizeDelta")));
            this.grdcolDataType.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolDataType.AppearanceCell.FontStyleDelta")));
            this.grdcolDataType.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolDataType.AppearanceCell.GradientMode")));
            this.grdcolDataType.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("grdcolDataType.AppearanceCell.Image")));
            this.grdcolDataType.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolDataType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.grdcolDataType, "grdcolDataType");
            this.grdcolDataType.FieldName = "DataType";
            this.grdcolDataType.Name = "grdcolDataType";
            // 
            // grdcolAttributeType
            // 
            resources.ApplyResources(this.grdcolAttributeType, "grdcolAttributeType");
            this.grdcolAttributeType.FieldName = "AttributeType";
            this.grdcolAttributeType.Name = "grdcolAttributeType";
            // 
            // grdcolAttributeInformationType
            // 
            resources.ApplyResources(this.grdcolAttributeInformationType, "grdcolAttributeInformationType");
            this.grdcolAttributeInformationType.FieldName = "VGAttributeInformationType";
            this.grdcolAttributeInformationType.Name = "grdcolAttributeInformationType";
            // 
            // grdcolIsReadonly
            // 
            resources.ApplyResources(this.grdcolIsReadonly, "grdcolIsReadonly");
            this.grdcolIsReadonly.FieldName = "IsReadOnly";
            this.grdcolIsReadonly.Name = "grdcolIsReadonly";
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
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.grdModuleAttributes);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // frmViewModuleAttributes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmViewModuleAttributes";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.grdModuleAttributes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewModuleAttributes)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl grdModuleAttributes;
        private DevExpress.XtraGrid.Views.Grid.GridView grdviewModuleAttributes;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolAttId;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolAttPropertyname;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDisplayName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDataType;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolIsReadonly;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDescription;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolAttributeType;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolAttributeInformationType;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
