using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains
{
    partial class DomainsEditor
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DomainsEditor));
            this._header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.grdDomains = new DevExpress.XtraGrid.GridControl();
            this.grdviewDomains = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcolDomainType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEdit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdDomains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewDomains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.BackColor = System.Drawing.SystemColors.Control;
            this._header.CausesValidation = false;
            resources.ApplyResources(this._header, "_header");
            this._header.Image = ImageResource.active_directory;
            this._header.Name = "_header";
            // 
            // grdDomains
            // 
            resources.ApplyResources(this.grdDomains, "grdDomains");
            this.grdDomains.MainView = this.grdviewDomains;
            this.grdDomains.Name = "grdDomains";
            this.grdDomains.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.grdDomains.ToolTipController = this.toolTipController1;
            this.grdDomains.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdviewDomains});
            // 
            // grdviewDomains
            // 
            this.grdviewDomains.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolDomainType,
            this.colName,
            this.colEdit,
            this.colDelete});
            this.grdviewDomains.GridControl = this.grdDomains;
            this.grdviewDomains.Name = "grdviewDomains";
            this.grdviewDomains.OptionsBehavior.Editable = false;
            this.grdviewDomains.OptionsCustomization.AllowColumnMoving = false;
            this.grdviewDomains.OptionsCustomization.AllowColumnResizing = false;
            this.grdviewDomains.OptionsCustomization.AllowGroup = false;
            this.grdviewDomains.OptionsFilter.AllowFilterEditor = false;
            this.grdviewDomains.OptionsFind.AllowFindPanel = false;
            this.grdviewDomains.OptionsMenu.EnableColumnMenu = false;
            this.grdviewDomains.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdviewDomains.OptionsView.ShowGroupPanel = false;
            this.grdviewDomains.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdviewDomains_MouseDown);
            this.grdviewDomains.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdviewDomains_MouseMove);
            // 
            // grdcolDomainType
            // 
            this.grdcolDomainType.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolDomainType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolDomainType, "grdcolDomainType");
            this.grdcolDomainType.ColumnEdit = this.repositoryItemPictureEdit1;
            this.grdcolDomainType.FieldName = "ImgType";
            this.grdcolDomainType.Name = "grdcolDomainType";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            // 
            // colEdit
            // 
            this.colEdit.AppearanceCell.Options.UseTextOptions = true;
            this.colEdit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colEdit.AppearanceHeader.Options.UseTextOptions = true;
            this.colEdit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colEdit, "colEdit");
            this.colEdit.FieldName = "ImgEdit";
            this.colEdit.Name = "colEdit";
            this.colEdit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colEdit.OptionsFilter.AllowAutoFilter = false;
            this.colEdit.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // colDelete
            // 
            this.colDelete.AppearanceCell.Options.UseTextOptions = true;
            this.colDelete.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDelete.AppearanceHeader.Options.UseTextOptions = true;
            this.colDelete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colDelete, "colDelete");
            this.colDelete.FieldName = "ImgDelete";
            this.colDelete.Name = "colDelete";
            this.colDelete.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDelete.OptionsFilter.AllowAutoFilter = false;
            this.colDelete.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo_1);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grdDomains, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAdd);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ImageOptions.Image = ImageResource.active_directory_16x16;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // DomainsEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this._header);
            this.Name = "DomainsEditor";
            ((System.ComponentModel.ISupportInitialize)(this.grdDomains)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewDomains)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header _header;
        private DevExpress.XtraGrid.GridControl grdDomains;
        private DevExpress.XtraGrid.Views.Grid.GridView grdviewDomains;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        internal DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDomainType;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.Utils.ToolTipController toolTipController1;
    }
}
