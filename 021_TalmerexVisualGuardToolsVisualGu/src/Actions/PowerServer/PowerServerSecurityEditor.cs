/*
 * Shows the rights of one permission's PowerServer security in a grouped DevExpress grid, where
 * each row is a CRUD item (a table or a component) and Create, Update, Delete, Read and Execute
 * are check boxes. Refresh binds the node's CrudItemsUI list to the grid and, the first time only,
 * sets which groups are expanded. When a right changes on a table row, the cell-changed handler
 * uses the application's component mappings to carry it to the mapped component rows, recording
 * each source table on the component. The tooltip handler reads those recorded tables back. Save
 * hands the bound list to the node and asks it to persist.
 */
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Printing;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.PowerServer.PowerServerItem;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.PowerBuilder.DBComponentMapping;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.PowerServer
{
    /// <summary>
    /// Hosted as a VGEditor. Every action reads and writes through the single
    /// PowerServerSecurityNode passed to the constructor.
    /// </summary>
    internal class PowerServerSecurityEditor : VGEditor
    {
        /// <summary>
        /// Supplies the item list bound to the grid, the path to the component mappings, and the
        /// save call.
        /// </summary>
        private PowerServerSecurityNode _powerServerSecurityNode;
        /// <summary>
        /// Set by the tooltip handler, together with lastColumn, whenever the cursor is over a
        /// rights cell.
        /// </summary>
        private int lastRowHandle = -1;
        private DevExpress.XtraGrid.Columns.GridColumn lastColumn;
        /// <summary>
        /// Stays false until HandleExpandCollapse first runs. After that, later Refresh calls
        /// rebind the data without touching the user's expand state.
        /// </summary>
        private bool expandCollapseFlag;
        private DevExpress.Utils.ToolTipControlInfo lastInfo;
        private GridHitInfo downHitInfo;

        private Header _header;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        internal DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraGrid.GridControl grdPowerServerSecurity;
        private DevExpress.XtraGrid.Views.Grid.GridView grdviewPowerServerSecurity;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolType;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolLocation;
        private DevExpress.XtraGrid.Columns.GridColumn grdcoleCanCreate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolCanUpdate;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolCanDelete;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolCanRead;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolCanExecute;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolTables;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;


        /// <summary>
        /// InitializeComponent has to run first, because it creates _header, the grid and the check
        /// editor that the following lines use.
        /// </summary>
        public PowerServerSecurityEditor(PowerServerSecurityNode node)
        {
            this.InitializeComponent();
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdPowerServerSecurity);

            this._header.Description = ActionResources.PbPowerServerDescription;
            this._header.Title = ActionResources.PbPowerServerTitle;

            this._powerServerSecurityNode = node;
            // Hooked here rather than in InitializeComponent. The handler itself unhooks and
            // rehooks this event while it writes to component rows.
            this.grdviewPowerServerSecurity.CellValueChanged += grdviewPowerServerSecurity_CellValueChanged;
            // All five rights columns share this one check editor, so this single subscription
            // covers every right.
            this.repositoryItemCheckEdit1.EditValueChanged += RepositoryItemCheckEdit1_EditValueChanged;
        }

        /// <summary>
        /// Builds the layout from resources. It groups the view by ItemType, since GroupCount is 1
        /// and ItemType is the first sort column (descending), with Name ascending inside each
        /// group. It binds every rights column to repositoryItemCheckEdit1 and makes Type, Location
        /// and Name read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PowerServerSecurityEditor));
            this._header = new Header();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdPowerServerSecurity = new DevExpress.XtraGrid.GridControl();
            this.grdviewPowerServerSecurity = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcolType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolTables = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcoleCanCreate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdcolCanUpdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolCanDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolCanRead = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolCanExecute = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.grdPowerServerSecurity)).BeginInit();
            ((ISupportInitialize)(this.grdviewPowerServerSecurity)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit5)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            this.toolTipController1.SetAllowHtmlText(this._header, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("_header.AllowHtmlText"))));
            this._header.BackColor = System.Drawing.SystemColors.Control;
            this._header.CausesValidation = false;
            this._header.Image = ImageResource.pb_server_48;
            this._header.Name = "_header";
            this.toolTipController1.SetTitle(this._header, resources.GetString("_header.Title"));
            this.toolTipController1.SetToolTip(this._header, resources.GetString("_header.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this._header, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("_header.ToolTipIconType"))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.toolTipController1.SetAllowHtmlText(this.tableLayoutPanel1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("tableLayoutPanel1.AllowHtmlText"))));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.toolTipController1.SetTitle(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.Title"));
            this.toolTipController1.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.tableLayoutPanel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("tableLayoutPanel1.ToolTipIconType"))));
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.toolTipController1.SetAllowHtmlText(this.panel2, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panel2.AllowHtmlText"))));
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Name = "panel2";
            this.toolTipController1.SetTitle(this.panel2, resources.GetString("panel2.Title"));
            this.toolTipController1.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.panel2, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panel2.ToolTipIconType"))));
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.toolTipController1.SetAllowHtmlText(this.panel1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("panel1.AllowHtmlText"))));
            this.panel1.Controls.Add(this.grdPowerServerSecurity);
            this.panel1.Name = "panel1";
            this.toolTipController1.SetTitle(this.panel1, resources.GetString("panel1.Title"));
            this.toolTipController1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this.panel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("panel1.ToolTipIconType"))));
            // 
            // grdPowerServerSecurity
            // 
            resources.ApplyResources(this.grdPowerServerSecurity, "grdPowerServerSecurity");
            this.grdPowerServerSecurity.EmbeddedNavigator.AccessibleDescription = resources.GetString("grdPowerServerSecurity.EmbeddedNavigator.AccessibleDescription");
            this.grdPowerServerSecurity.EmbeddedNavigator.AccessibleName = resources.GetString("grdPowerServerSecurity.EmbeddedNavigator.AccessibleName");
            this.grdPowerServerSecurity.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdPowerServerSecurity.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdPowerServerSecurity.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdPowerServerSecurity.EmbeddedNavigator.Anchor")));
            this.grdPowerServerSecurity.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grdPowerServerSecurity.EmbeddedNavigator.BackgroundImage")));
            this.grdPowerServerSecurity.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdPowerServerSecurity.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdPowerServerSecurity.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdPowerServerSecurity.EmbeddedNavigator.ImeMode")));
            this.grdPowerServerSecurity.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("grdPowerServerSecurity.EmbeddedNavigator.MaximumSize")));
            this.grdPowerServerSecurity.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdPowerServerSecurity.EmbeddedNavigator.TextLocation")));
            this.grdPowerServerSecurity.EmbeddedNavigator.ToolTip = resources.GetString("grdPowerServerSecurity.EmbeddedNavigator.ToolTip");
            this.grdPowerServerSecurity.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdPowerServerSecurity.EmbeddedNavigator.ToolTipIconType")));
            this.grdPowerServerSecurity.EmbeddedNavigator.ToolTipTitle = resources.GetString("grdPowerServerSecurity.EmbeddedNavigator.ToolTipTitle");
            this.grdPowerServerSecurity.MainView = this.grdviewPowerServerSecurity;
            this.grdPowerServerSecurity.Name = "grdPowerServerSecurity";
            this.grdPowerServerSecurity.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3,
            this.repositoryItemCheckEdit4,
            this.repositoryItemCheckEdit5});
            this.grdPowerServerSecurity.ToolTipController = this.toolTipController1;
            this.grdPowerServerSecurity.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdviewPowerServerSecurity});
            // 
            // grdviewPowerServerSecurity
            // 
            resources.ApplyResources(this.grdviewPowerServerSecurity, "grdviewPowerServerSecurity");
            this.grdviewPowerServerSecurity.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolType,
            this.grdcolLocation,
            this.grdcolTables,
            this.grdcolName,
            this.grdcoleCanCreate,
            this.grdcolCanUpdate,
            this.grdcolCanDelete,
            this.grdcolCanRead,
            this.grdcolCanExecute});
            this.grdviewPowerServerSecurity.GridControl = this.grdPowerServerSecurity;
            this.grdviewPowerServerSecurity.GroupCount = 1;
            this.grdviewPowerServerSecurity.Name = "grdviewPowerServerSecurity";
            this.grdviewPowerServerSecurity.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdviewPowerServerSecurity.OptionsCustomization.AllowColumnMoving = false;
            this.grdviewPowerServerSecurity.OptionsCustomization.AllowColumnResizing = false;
            this.grdviewPowerServerSecurity.OptionsCustomization.AllowGroup = false;
            this.grdviewPowerServerSecurity.OptionsFind.AllowFindPanel = false;
            this.grdviewPowerServerSecurity.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdviewPowerServerSecurity.OptionsView.ShowAutoFilterRow = true;
            this.grdviewPowerServerSecurity.OptionsView.ShowGroupPanel = false;
            this.grdviewPowerServerSecurity.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdcolType, DevExpress.Data.ColumnSortOrder.Descending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdcolName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdviewPowerServerSecurity.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grdviewPowerServerSecurity_CustomDrawGroupRow);
            // 
            // grdcolType
            // 
            resources.ApplyResources(this.grdcolType, "grdcolType");
            this.grdcolType.FieldName = "ItemType";
            this.grdcolType.Name = "grdcolType";
            this.grdcolType.OptionsColumn.AllowEdit = false;
            // 
            // grdcolLocation
            // 
            resources.ApplyResources(this.grdcolLocation, "grdcolLocation");
            this.grdcolLocation.FieldName = "Location";
            this.grdcolLocation.Name = "grdcolLocation";
            this.grdcolLocation.OptionsColumn.AllowEdit = false;
            // 
            // grdcolTables
            // 
            resources.ApplyResources(this.grdcolTables, "grdcolTables");
            this.grdcolTables.FieldName = "Tables";
            this.grdcolTables.Name = "grdcolTables";
            // 
            // grdcolName
            // 
            resources.ApplyResources(this.grdcolName, "grdcolName");
            this.grdcolName.FieldName = "Name";
            this.grdcolName.Name = "grdcolName";
            this.grdcolName.OptionsColumn.AllowEdit = false;
            // 
            // grdcoleCanCreate
            // 
            this.grdcoleCanCreate.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcoleCanCreate.AppearanceHeader.FontSizeDelta")));
            this.grdcoleCanCreate.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcoleCanCreate.AppearanceHeader.FontStyleDelta")));
            this.grdcoleCanCreate.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcoleCanCreate.AppearanceHeader.GradientMode")));
            this.grdcoleCanCreate.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcoleCanCreate.AppearanceHeader.Image")));
            this.grdcoleCanCreate.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcoleCanCreate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcoleCanCreate, "grdcoleCanCreate");
            this.grdcoleCanCreate.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcoleCanCreate.FieldName = "CanCreate";
            this.grdcoleCanCreate.Name = "grdcoleCanCreate";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // grdcolCanUpdate
            // 
            this.grdcolCanUpdate.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolCanUpdate.AppearanceHeader.FontSizeDelta")));
            this.grdcolCanUpdate.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolCanUpdate.AppearanceHeader.FontStyleDelta")));
            this.grdcolCanUpdate.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolCanUpdate.AppearanceHeader.GradientMode")));
            this.grdcolCanUpdate.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolCanUpdate.AppearanceHeader.Image")));
            this.grdcolCanUpdate.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolCanUpdate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolCanUpdate, "grdcolCanUpdate");
            this.grdcolCanUpdate.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolCanUpdate.FieldName = "CanUpdate";
            this.grdcolCanUpdate.Name = "grdcolCanUpdate";
            // 
            // grdcolCanDelete
            // 
            this.grdcolCanDelete.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolCanDelete.AppearanceHeader.FontSizeDelta")));
            this.grdcolCanDelete.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolCanDelete.AppearanceHeader.FontStyleDelta")));
            this.grdcolCanDelete.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolCanDelete.AppearanceHeader.GradientMode")));
            this.grdcolCanDelete.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolCanDelete.AppearanceHeader.Image")));
            this.grdcolCanDelete.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolCanDelete.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolCanDelete, "grdcolCanDelete");
            this.grdcolCanDelete.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolCanDelete.FieldName = "CanDelete";
            this.grdcolCanDelete.Name = "grdcolCanDelete";
            // 
            // grdcolCanRead
            // 
            this.grdcolCanRead.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolCanRead.AppearanceHeader.FontSizeDelta")));
            this.grdcolCanRead.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolCanRead.AppearanceHeader.FontStyleDelta")));
            this.grdcolCanRead.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolCanRead.AppearanceHeader.GradientMode")));
            this.grdcolCanRead.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolCanRead.AppearanceHeader.Image")));
            this.grdcolCanRead.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolCanRead.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolCanRead, "grdcolCanRead");
            this.grdcolCanRead.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolCanRead.FieldName = "CanRead";
            this.grdcolCanRead.Name = "grdcolCanRead";
            // 
            // grdcolCanExecute
            // 
            this.grdcolCanExecute.AppearanceHeader.FontSizeDelta = ((int)(resources.GetObject("grdcolCanExecute.AppearanceHeader.FontSizeDelta")));
            this.grdcolCanExecute.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("grdcolCanExecute.AppearanceHeader.FontStyleDelta")));
            this.grdcolCanExecute.AppearanceHeader.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdcolCanExecute.AppearanceHeader.GradientMode")));
            this.grdcolCanExecute.AppearanceHeader.Image = ((System.Drawing.Image)(resources.GetObject("grdcolCanExecute.AppearanceHeader.Image")));
            this.grdcolCanExecute.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolCanExecute.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolCanExecute, "grdcolCanExecute");
            this.grdcolCanExecute.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolCanExecute.FieldName = "CanExecute";
            this.grdcolCanExecute.Name = "grdcolCanExecute";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemCheckEdit3
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit3, "repositoryItemCheckEdit3");
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // repositoryItemCheckEdit4
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit4, "repositoryItemCheckEdit4");
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            // 
            // repositoryItemCheckEdit5
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit5, "repositoryItemCheckEdit5");
            this.repositoryItemCheckEdit5.Name = "repositoryItemCheckEdit5";
            // 
            // toolTipController1
            // 
            this.toolTipController1.ToolTipStyle = DevExpress.Utils.ToolTipStyle.Windows7;
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // PowerServerSecurityEditor
            // 
            resources.ApplyResources(this, "$this");
            this.toolTipController1.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this._header);
            this.Name = "PowerServerSecurityEditor";
            this.toolTipController1.SetTitle(this, resources.GetString("$this.Title"));
            this.toolTipController1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.toolTipController1.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.grdPowerServerSecurity)).EndInit();
            ((ISupportInitialize)(this.grdviewPowerServerSecurity)).EndInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit5)).EndInit();
            this.ResumeLayout(false);
        }
     

        /// <summary>
        /// Read on every use, with no null checks, so a node whose Permission or Application is
        /// null throws here.
        /// </summary>
        private VGPBPSDBItemsToComponentsMappings ComponentsMapping
        {
            get { return _powerServerSecurityNode.Permission.Application.PBComponentMappings; }
        }

        /// <summary>
        /// Does not call the base Refresh. It rebinds the grid to the node's current list and then
        /// applies the one-time expand logic.
        /// </summary>
        public override void Refresh()
        {
            this.LoadGridView();
        }

        #region Gui Events

        /// <summary>
        /// Runs its body only once per editor, because of expandCollapseFlag. If the list holds any
        /// Table items, every group is collapsed and only the groups that contain tables are
        /// reopened. Otherwise every group is expanded.
        /// </summary>
        private void HandleExpandCollapse()
        {
            if (!expandCollapseFlag)
            {
                //Collapse the tables path
                List<VGBaseCRUDItemUI> tablesList = this._powerServerSecurityNode.PowerServerSecurityUI.CrudItemsUI.FindAll(x => x.ItemType == VGPowerServerCRUDItemType.Table);
                if (tablesList.Count > 0)
                {
                    this.grdviewPowerServerSecurity.CollapseAllGroups();
                    List<int> toBeExpanded = new List<int>();
                    foreach (VGBaseCRUDItemUI vgBaseCrudItemUI in tablesList)
                    {
                        // Uses the position in CrudItemsUI as the data source index. This matches
                        // because that same list is the grid's DataSource.
                        var index = this._powerServerSecurityNode.PowerServerSecurityUI.CrudItemsUI.IndexOf(vgBaseCrudItemUI);
                        var view = this.grdviewPowerServerSecurity.GetRowHandle(index);
                        // Finds the group row that holds the table. Grouping is by ItemType, so
                        // all tables normally share one parent, and the list check keeps that
                        // handle from being added twice.
                        var parentView = this.grdviewPowerServerSecurity.GetParentRowHandle(view);

                        if (!toBeExpanded.Contains(parentView))
                        {
                            toBeExpanded.Add(parentView);
                            
                        }
                    }

                    foreach(var id in toBeExpanded)
                    {
                        this.grdviewPowerServerSecurity.SetRowExpanded(id, true);
                        this.grdviewPowerServerSecurity.ExpandGroupRow(id, true);
                    }
                }
                else
                {
                    this.grdviewPowerServerSecurity.ExpandAllGroups();
                }

                // Set in both branches, so a later Refresh never collapses groups the user has
                // opened.
                expandCollapseFlag = true;
            }
        }

        /// <summary>
        /// Binds the node's own list object. Checking a box therefore writes straight into the
        /// node's items, before Save is clicked.
        /// </summary>
        private void LoadGridView()
        {
            grdPowerServerSecurity.DataSource = _powerServerSecurityNode.PowerServerSecurityUI.CrudItemsUI;

            HandleExpandCollapse();
        }

        /// <summary>
        /// Returns the distinct names of table rows whose value in the given column (for example
        /// "CanRead") is true. Each mapping is matched by exact Name to the first grid row that has
        /// that name. Mappings with no row, or whose row is not a Table, are skipped.
        /// </summary>
        private List<string> GetSelectedTables(string column)
        {
            List<string> tables = new List<string>();

            foreach (VGPBPSDBItemToComponentsMapping mapping in this.ComponentsMapping.ComponentMappings)
            {
                var row = this.grdviewPowerServerSecurity.LocateByValue(this.grdcolName.FieldName, mapping.Name);
                var rowObject = this.grdviewPowerServerSecurity.GetRow(row) as IVGPowerServerCRUDItemUI;
                if(rowObject != null && rowObject.ItemType == VGPowerServerCRUDItemType.Table)
                {
                    // A table counts as configured if the right in the given column is set. Each
                    // name is added once.
                    if (Convert.ToBoolean(this.grdviewPowerServerSecurity.GetRowCellValue(row, column)))
                    {
                        //add it to the list
                        if (!tables.Contains(rowObject.Name))
                        {
                            tables.Add(rowObject.Name);
                        }
                        
                    }
                }
            }

            return tables;
        }

        /// <summary>
        /// Matches the table name to a mapping without regard to case. For example, "Orders" finds
        /// a mapping named "ORDERS". It returns that mapping's own CRUDItems collection, or a new
        /// empty list when nothing matches, never null.
        /// </summary>
        private IReadOnlyCollection<VGPBPSDBItemToPBCRUD> GetDataWindowsForTable(string tableName)
        {
            IReadOnlyCollection<VGPBPSDBItemToPBCRUD> result = new List<VGPBPSDBItemToPBCRUD>();

            VGPBPSDBItemToComponentsMapping mappingComponent = this.ComponentsMapping.ComponentMappings.FirstOrDefault(x => x.Name.ToLower() == tableName.ToLower());
            if(mappingComponent != null)
            {
                return mappingComponent.CRUDItems;
            }

            return result;
        }

        #endregion

        #region Control events

        /// <summary>
        /// Any exception, including an InvalidCastException when the data source is not a
        /// List&lt;VGBaseCRUDItemUI&gt;, is shown in the exception dialog instead of escaping the
        /// click.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                List<VGBaseCRUDItemUI> gridViewDataSource = (List<VGBaseCRUDItemUI>)this.grdviewPowerServerSecurity.DataSource;
                // Assigns back the list the grid is bound to, which is the node's list as loaded
                // by LoadGridView.
                _powerServerSecurityNode.PowerServerSecurityUI.CrudItemsUI = gridViewDataSource;

                // The confirmation appears only when the save returns true. A false result shows
                // nothing.
                if (_powerServerSecurityNode.SavePowerServerSecurityForPermission() == true)
                {
                    MessageBox.Show(ActionResources.PbPowerServerSecSaved, ActionResources.PbPowerServerTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm exceptionForm = new UnhandledExceptionForm(ex, true);
                {
                    exceptionForm.MessageText = ex.Message;
                }
                exceptionForm.ShowDialog();
            }
        }

        private void RepositoryItemCheckEdit1_EditValueChanged(object sender, EventArgs e)
        {
            // Commits the check box value as soon as it toggles, so CellValueChanged fires and
            // propagates the right without the user leaving the cell.
            this.grdviewPowerServerSecurity.PostEditor();
        }

        //http://stackoverflow.com/questions/26162906/how-do-i-display-an-image-next-to-the-group-text-in-devexpress-xtragrid
        private void grdviewPowerServerSecurity_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            // Group rows grouped on any column other than ItemType are marked handled without
            // drawing anything. ItemType groups are drawn by hand so the type's image can sit
            // beside the group text.
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;

            // Display group string
            if (info.Column.FieldName != "ItemType")
            {
                e.Handled = true;
                return;
            }
            // When no row object comes back for this handle, no image is drawn and the type text
            // is empty.
            IVGPowerServerCRUDItemUI rowData = grdviewPowerServerSecurity.GetRow(e.RowHandle) as IVGPowerServerCRUDItemUI;
            Image image = null;

            if (rowData != null)
            {
                image = rowData.ItemTypeImage;
            }

            // The leading spaces leave room for the image drawn later at x = 40. A null rowData
            // formats as an empty string.
            info.GroupText = string.Format("           {0}", rowData?.ItemType.ToString());
            var gridGroupPainter = e.Painter as GridGroupRowPainter;
            // These three calls stand in for the default drawing, which is suppressed by setting
            // e.Handled at the end.
            gridGroupPainter.ElementsPainter.GroupRow.DrawGroupRowBackground(e.Info);
            gridGroupPainter.ElementsPainter.GroupRow.DrawGroupRowMoreRowsIcon(e.Info);
            gridGroupPainter.ElementsPainter.GroupRow.DrawObject(e.Info);

            // Image still needs to get painted we are still using GDI+
            if (image != null)
            {
                // The image goes at a fixed x of 40, aligned with the top of the expand button.
                e.Graphics.DrawImage(image, new Point(40, info.ButtonBounds.Y));
            }


            e.Handled = true;
        }

        /// <summary>
        /// Carries a right change on a table row over to the component rows mapped to that table.
        /// For example, if table T maps to component C with a CRUD item that holds the short name
        /// of CanRead, checking Read on T records T as a source of C's read right and checks Read
        /// on C. Unchecking it removes T as a source and clears Read on C, unless another table
        /// with Read set still grants read to C.
        /// </summary>
        private void grdviewPowerServerSecurity_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {

            // Runs for every edited column, and also when other code sets a cell. Non-table rows
            // return at once, which is why the writes to component rows below cannot cascade
            // further.
            IVGPowerServerCRUDItemUI selectedRow = this.grdviewPowerServerSecurity.GetRow(e.RowHandle) as IVGPowerServerCRUDItemUI;
            if (selectedRow == null)
            {
                return;
            }

            if (selectedRow.ItemType != VGPowerServerCRUDItemType.Table)
            {
                // we're only interested in tables
                return;
            }


            // to implement the dependencies, we need to walk through the component names
            // that are associated with the selected table

            if(this.ComponentsMapping?.ComponentMappings == null)
            {
                return;
            }

            // select the component mapping that is selected on the xtra grid
            VGPBPSDBItemToComponentsMapping mappingResult = this.ComponentsMapping.ComponentMappings.FirstOrDefault(x => x.Name.ToLower() == selectedRow.Name.ToLower());
            // A table with no mapping entry, matched without regard to case, has nothing to
            // propagate.
            if(mappingResult == null)
            {
                return;
            }

            // The column's FieldName, such as "CanRead", is the key passed to AddItem, RemoveItem
            // and GetTableString, and the source of the short name.
            string fieldValue = e.Column.FieldName;
            // Lists the names of table rows that currently have this column's right set, after this
            // change has been applied to the row.
            List<string> tablesConfigured = GetSelectedTables(fieldValue);

            //// PB component = data window
            // loop all the crud items from the table, where are used
            foreach (VGPBPSDBItemToPBCRUD component in mappingResult.CRUDItems)
            {
                // The short form of the right is what a mapping's CRUDItem holds. Components whose
                // CRUDItem lacks it are left alone for this column.
                var shortCRUDName = PowerServerSecurityNode.GetShortPropertyName(fieldValue);
                if (component.CRUDItem.Contains(shortCRUDName))
                {

                    // Starts true, so checking a table always checks the component. Only an
                    // uncheck can be blocked, below.
                    bool canAdd = true;

                    // A null new value converts to false and is handled as an uncheck.
                    if (!Convert.ToBoolean(e.Value))
                    {
                        //remove it
                        var row = this.grdviewPowerServerSecurity.LocateByValue("Name", component.ComponentName);
                        VGBaseCRUDItemUI baseCRUD = this.grdviewPowerServerSecurity.GetRow(row) as VGBaseCRUDItemUI;
                        if (baseCRUD!=null)
                        {
                            // Drops this table from the component's sources before any other table
                            // is considered.
                            baseCRUD.RemoveItem(fieldValue, mappingResult.Name);
                        }

                        // The current table is skipped explicitly. Any other table whose mapping
                        // gives this component the same short right keeps the right on.
                        foreach(var tableConfigured in tablesConfigured)
                        {
                            if (tableConfigured.Equals(mappingResult.Name))
                            {
                                continue;
                            }
                            // Example: tables T1 and T2 both map component C with the read short
                            // name. Unchecking Read on T1 while T2's Read is on finds T2 here, so
                            // canAdd becomes false and C stays checked. If T2 is off, C's Read is
                            // cleared.
                            var mappingComponentMapping = this.GetDataWindowsForTable(tableConfigured).FirstOrDefault(x => x.ComponentName.ToLower() == component.ComponentName.ToLower());
                            if (mappingComponentMapping != null)
                            {
                                if (mappingComponentMapping.CRUDItem.Contains(shortCRUDName))
                                {
                                    // there are still tables that use this on this mapping
                                    canAdd = false;
                                    break;
                                }
                            }
                        }
    
                    }
                    else
                    {
                        // add it
                        var row = this.grdviewPowerServerSecurity.LocateByValue("Name", component.ComponentName);
                        VGBaseCRUDItemUI baseCRUD = this.grdviewPowerServerSecurity.GetRow(row) as VGBaseCRUDItemUI;
                        if (baseCRUD != null)
                        {
                            baseCRUD.AddItem(fieldValue, mappingResult.Name);
                        }
                    }
                    if (canAdd)
                    {
                        // Looks up the component row again by exact Name. The handler is detached
                        // around the write so that this programmatic change does not re-enter it.
                        var row = this.grdviewPowerServerSecurity.LocateByValue("Name", component.ComponentName);
                        this.grdviewPowerServerSecurity.CellValueChanged -= grdviewPowerServerSecurity_CellValueChanged;
                        // Writes the same new value into the same column of the component row.
                        this.grdviewPowerServerSecurity.SetRowCellValue(row, fieldValue, e.Value);
                        this.grdviewPowerServerSecurity.CellValueChanged += grdviewPowerServerSecurity_CellValueChanged;
                    }
                    
                }

            }

        }

        /// <summary>
        /// Shows which tables a component's right comes from. It acts only when no tooltip is
        /// already set and the cursor is over one of the five rights cells of the grid.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            try
            {

                // Check for a null reference condition
                if (e.Info == null && e.SelectedControl == this.grdPowerServerSecurity)
                {
                    // Get information on the object under the cursor
                    GridHitInfo info = (grdPowerServerSecurity.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(e.ControlMousePosition);
                    string tableLineage = string.Empty;

                    if (info.InRowCell && info.RowHandle != -1)
                    {
                        if (info.Column != null)
                        {
                            // Only the five rights columns get a tooltip. Name, Type, Location and
                            // Tables cells show none.
                            if (info.Column == this.grdcolCanDelete || info.Column == this.grdcoleCanCreate || info.Column == this.grdcolCanRead || info.Column == this.grdcolCanExecute || info.Column == this.grdcolCanUpdate)
                            {
                                lastColumn = info.Column;
                                lastRowHandle = info.RowHandle;

                                VGBaseCRUDItemUI row = this.grdviewPowerServerSecurity.GetRow(info.RowHandle) as VGBaseCRUDItemUI;
                                if (row != null)
                                {
                                    if (info.Column == this.grdcoleCanCreate)
                                    {
                                        // Each column's FieldName is passed as the key, matching
                                        // the names that AddItem and RemoveItem received.
                                        tableLineage = row.GetTableString("CanCreate");
                                    }
                                    else
                                    if (info.Column == this.grdcolCanDelete)
                                    {
                                        tableLineage = row.GetTableString("CanDelete");
                                    }
                                    else
                                    if (info.Column == this.grdcolCanExecute)
                                    {
                                        tableLineage = row.GetTableString("CanExecute");
                                    }
                                    else
                                    if (info.Column == this.grdcolCanUpdate)
                                    {
                                        tableLineage = row.GetTableString("CanUpdate");
                                    }
                                    else
                                    if (info.Column == this.grdcolCanRead)
                                    {
                                        tableLineage = row.GetTableString("CanRead");
                                    }
                                }

                                // A row with no recorded source table, such as a table row or an
                                // unmapped component, gets the fixed "No relation with table"
                                // text.
                                if (string.IsNullOrEmpty(tableLineage))
                                {
                                    tableLineage = "No relation with table";
                                }
                                else
                                {
                                    tableLineage = string.Format("Tables: {0}", tableLineage);
                                }

                                // The key combines the row handle and the column, so a new tooltip
                                // is shown when the cursor moves to another cell.
                                string key = info.RowHandle.ToString() + " - " + info.Column.ToString();
                                // Supply tooltip info if row and column details change
                                e.Info = new DevExpress.Utils.ToolTipControlInfo(key, tableLineage, DevExpress.Utils.ToolTipIconType.Hand);
                                if (!string.IsNullOrEmpty(tableLineage))
                                {
                                    Console.WriteLine(tableLineage);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
    }
}
