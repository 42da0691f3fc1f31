namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer;

partial class IdentityServersEditor
{
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraGrid.GridControl grdIdentityServers;
    private DevExpress.XtraGrid.Views.Grid.GridView grdviewIdentityServers;
    private DevExpress.XtraGrid.Columns.GridColumn colName;
    private DevExpress.XtraGrid.Columns.GridColumn colEdit;
    private DevExpress.XtraGrid.Columns.GridColumn colDelete;
    private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header _header;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Panel panel2;
    internal DevExpress.XtraEditors.SimpleButton btnAdd;
    private DevExpress.XtraGrid.Columns.GridColumn colDesc;
    internal DevExpress.XtraEditors.SimpleButton btnRefresh;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit2;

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

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IdentityServersEditor));
        this.grdIdentityServers = new DevExpress.XtraGrid.GridControl();
        this.grdviewIdentityServers = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDesc = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colEdit = new DevExpress.XtraGrid.Columns.GridColumn();
        this.colDelete = new DevExpress.XtraGrid.Columns.GridColumn();
        this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
        this.repositoryItemImageEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
        this._header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.panel2 = new System.Windows.Forms.Panel();
        this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
        this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.grdIdentityServers)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdviewIdentityServers)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit2)).BeginInit();
        this.tableLayoutPanel1.SuspendLayout();
        this.panel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // grdIdentityServers
        // 
        resources.ApplyResources(this.grdIdentityServers, "grdIdentityServers");
        this.grdIdentityServers.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdIdentityServers.EmbeddedNavigator.AccessibleDescription");
        this.grdIdentityServers.EmbeddedNavigator.AccessibleName = resources.GetString("grdIdentityServers.EmbeddedNavigator.AccessibleName");
        this.grdIdentityServers.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdIdentityServers.EmbeddedNavigator.AllowHtmlTextInToolTip")));
        this.grdIdentityServers.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdIdentityServers.EmbeddedNavigator.Anchor")));
        this.grdIdentityServers.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdIdentityServers.EmbeddedNavigator.BackgroundImage")));
        this.grdIdentityServers.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdIdentityServers.EmbeddedNavigator.BackgroundImageLayout")));
        this.grdIdentityServers.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdIdentityServers.EmbeddedNavigator.ImeMode")));
        this.grdIdentityServers.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grdIdentityServers.EmbeddedNavigator.MaximumSize")));
        this.grdIdentityServers.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdIdentityServers.EmbeddedNavigator.TextLocation")));
        this.grdIdentityServers.EmbeddedNavigator.ToolTip = resources.GetString("grdIdentityServers.EmbeddedNavigator.ToolTip");
        this.grdIdentityServers.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdIdentityServers.EmbeddedNavigator.ToolTipIconType")));
        this.grdIdentityServers.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdIdentityServers.EmbeddedNavigator.ToolTipTitle");
        this.grdIdentityServers.MainView = this.grdviewIdentityServers;
        this.grdIdentityServers.Name = "grdIdentityServers";
        this.grdIdentityServers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemImageEdit1,
        this.repositoryItemImageEdit2});
        this.grdIdentityServers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.grdviewIdentityServers});
        // 
        // grdviewIdentityServers
        // 
        resources.ApplyResources(this.grdviewIdentityServers, "grdviewIdentityServers");
        this.grdviewIdentityServers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.colName,
        this.colDesc,
        this.colEdit,
        this.colDelete});
        this.grdviewIdentityServers.GridControl = this.grdIdentityServers;
        this.grdviewIdentityServers.Name = "grdviewIdentityServers";
        this.grdviewIdentityServers.OptionsBehavior.Editable = false;
        this.grdviewIdentityServers.OptionsCustomization.AllowColumnMoving = false;
        this.grdviewIdentityServers.OptionsCustomization.AllowColumnResizing = false;
        this.grdviewIdentityServers.OptionsCustomization.AllowGroup = false;
        this.grdviewIdentityServers.OptionsFilter.AllowFilterEditor = false;
        this.grdviewIdentityServers.OptionsFind.AllowFindPanel = false;
        this.grdviewIdentityServers.OptionsMenu.EnableColumnMenu = false;
        this.grdviewIdentityServers.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.grdviewIdentityServers.OptionsView.ShowGroupPanel = false;
        this.grdviewIdentityServers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdviewIdentityServers_MouseDown);
        this.grdviewIdentityServers.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdviewIdentityServers_MouseMove);
        // 
        // colName
        // 
        resources.ApplyResources(this.colName, "colName");
        this.colName.FieldName = "Name";
        this.colName.Name = "colName";
        // 
        // colDesc
        // 
        resources.ApplyResources(this.colDesc, "colDesc");
        this.colDesc.FieldName = "Description";
        this.colDesc.Name = "colDesc";
        // 
        // colEdit
        // 
        this.colEdit.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("colEdit.AppearanceCell.FontSizeDelta")));
        this.colEdit.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colEdit.AppearanceCell.FontStyleDelta")));
        this.colEdit.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colEdit.AppearanceCell.GradientMode")));
        this.colEdit.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("colEdit.AppearanceCell.Image")));
        this.colEdit.AppearanceCell.Options.UseTextOptions = true;
        this.colEdit.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colEdit.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colEdit.AppearanceHeader.FontSizeDelta")));
        this.colEdit.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colEdit.AppearanceHeader.FontStyleDelta")));
        this.colEdit.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colEdit.AppearanceHeader.GradientMode")));
        this.colEdit.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colEdit.AppearanceHeader.Image")));
        this.colEdit.AppearanceHeader.Options.UseTextOptions = true;
        this.colEdit.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        resources.ApplyResources(this.colEdit, "colEdit");
        this.colEdit.FieldName = "ImgEdit";
        this.colEdit.Name = "colEdit";
        this.colEdit.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colEdit.OptionsFilter.AllowAutoFilter = false;
        // 
        // colDelete
        // 
        this.colDelete.AppearanceCell.FontSizeDelta = ((int)(resources.GetObject("colDelete.AppearanceCell.FontSizeDelta")));
        this.colDelete.AppearanceCell.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colDelete.AppearanceCell.FontStyleDelta")));
        this.colDelete.AppearanceCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colDelete.AppearanceCell.GradientMode")));
        this.colDelete.AppearanceCell.Image = ((System.Drawing.Image)(resources.GetObject("colDelete.AppearanceCell.Image")));
        this.colDelete.AppearanceCell.Options.UseTextOptions = true;
        this.colDelete.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.colDelete.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("colDelete.AppearanceHeader.FontSizeDelta")));
        this.colDelete.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("colDelete.AppearanceHeader.FontStyleDelta")));
        this.colDelete.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("colDelete.AppearanceHeader.GradientMode")));
        this.colDelete.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("colDelete.AppearanceHeader.Image")));
        this.colDelete.AppearanceHeader.Options.UseTextOptions = true;
        this.colDelete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        resources.ApplyResources(this.colDelete, "colDelete");
        this.colDelete.FieldName = "ImgDelete";
        this.colDelete.Name = "colDelete";
        this.colDelete.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
        this.colDelete.OptionsFilter.AllowAutoFilter = false;
        // 
        // repositoryItemImageEdit1
        // 
        resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
        this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageEdit1.Buttons"))))});
        this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
        // 
        // repositoryItemImageEdit2
        // 
        resources.ApplyResources(this.repositoryItemImageEdit2, "repositoryItemImageEdit2");
        this.repositoryItemImageEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageEdit2.Buttons"))))});
        this.repositoryItemImageEdit2.Name = "repositoryItemImageEdit2";
        // 
        // _header
        // 
        resources.ApplyResources(this._header, "_header");
        this._header.BackColor = System.Drawing.SystemColors.Control;
        this._header.CausesValidation = false;
        this._header.Image = ImageResource._082_server_1_48;
        this._header.Name = "_header";
        // 
        // tableLayoutPanel1
        // 
        resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
        this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.grdIdentityServers, 0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        // 
        // panel2
        // 
        resources.ApplyResources(this.panel2, "panel2");
        this.panel2.Controls.Add(this.btnRefresh);
        this.panel2.Controls.Add(this.btnAdd);
        this.panel2.Name = "panel2";
        // 
        // btnRefresh
        // 
        resources.ApplyResources(this.btnRefresh, "btnRefresh");
        this.btnRefresh.ImageOptions.Image = ImageResource.Refresh___16x16;
        this.btnRefresh.Name = "btnRefresh";
        this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
        // 
        // btnAdd
        // 
        resources.ApplyResources(this.btnAdd, "btnAdd");
        this.btnAdd.ImageOptions.Image = ImageResource.id_server_16;
        this.btnAdd.Name = "btnAdd";
        this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
        // 
        // IdentityServersEditor
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Controls.Add(this._header);
        this.Name = "IdentityServersEditor";
        ((System.ComponentModel.ISupportInitialize)(this.grdIdentityServers)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdviewIdentityServers)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit2)).EndInit();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.panel2.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
