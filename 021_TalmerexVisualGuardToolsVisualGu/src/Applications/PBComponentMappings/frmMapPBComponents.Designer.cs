using System.ComponentModel;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.PowerBuilder.DBComponentMapping;
using Talmerex.VisualGuard.Security.PowerBuilder.PBLStructure;
using Talmerex.VisualGuard.Security.PowerBuilder.PBReader;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.PBComponentMappings
{
    partial class frmMapPBComponents
    {
        private IContainer components;

        private ContextMenuStrip contextMenuNewPlatform;

        private SimpleButton btnAddNewTable;
        private Panel panel1;
        private SimpleButton btnRefresh;
        private GridControl grdMappings;
        private GridView grdviewMappings;
        private RepositoryItemImageEdit repositoryItemImageEdit1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemButtonEdit repositoryItemButtonAllow;
        private RepositoryItemButtonEdit repositoryItemButtonDeny;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private RepositoryItemToggleSwitch repositoryItemToggleSwitch1;
        private GridView gridView1;
        private SimpleButton btnSave;
        private SimpleButton btnRemoveTable;
        private	RepositoryItemCheckedComboBoxEdit _repoItemPermissions = new RepositoryItemCheckedComboBoxEdit();
        private List<DataWindowPermissionItem> _lstDataWindowPermissionItems = new List<DataWindowPermissionItem>();

        private List<String> _lstDynamicTables = new List<string>();
        private string COL_ComponentName = "Name";
        private string COL_ComponentDesc = "Description";
        private char SEPARATOR = ' ';
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMapPBComponents));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.contextMenuNewPlatform = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnAddNewTable = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRemoveTable = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.grdMappings = new DevExpress.XtraGrid.GridControl();
            this.grdviewMappings = new DevExpress.XtraGrid.Views.Grid.GridView();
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
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMappings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewMappings)).BeginInit();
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
            this.SuspendLayout();
            // 
            // contextMenuNewPlatform
            // 
            this.contextMenuNewPlatform.Name = "contextMenuStrip1";
            this.contextMenuNewPlatform.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(this.contextMenuNewPlatform, "contextMenuNewPlatform");
            // 
            // btnAddNewTable
            // 
            resources.ApplyResources(this.btnAddNewTable, "btnAddNewTable");
            this.btnAddNewTable.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNewTable.ImageOptions.Image")));
            this.btnAddNewTable.Name = "btnAddNewTable";
            this.btnAddNewTable.Click += new System.EventHandler(this.btnAddNewTable_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRemoveTable);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnAddNewTable);
            this.panel1.Controls.Add(this.btnRefresh);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnRemoveTable
            // 
            resources.ApplyResources(this.btnRemoveTable, "btnRemoveTable");
            this.btnRemoveTable.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveTable.ImageOptions.Image")));
            this.btnRemoveTable.Name = "btnRemoveTable";
            this.btnRemoveTable.Click += new System.EventHandler(this.btnRemoveTable_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.ImageOptions.Image")));
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // grdMappings
            // 
            resources.ApplyResources(this.grdMappings, "grdMappings");
            // 
            // 
            // 
            this.grdMappings.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("grdMappings.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.grdMappings.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grdMappings.EmbeddedNavigator.Anchor")));
            this.grdMappings.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("grdMappings.EmbeddedNavigator.BackgroundImageLayout")));
            this.grdMappings.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grdMappings.EmbeddedNavigator.ImeMode")));
            this.grdMappings.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("grdMappings.EmbeddedNavigator.TextLocation")));
            this.grdMappings.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("grdMappings.EmbeddedNavigator.ToolTipIconType")));
            gridLevelNode1.RelationName = "Level1";
            gridLevelNode2.RelationName = "Level2";
            this.grdMappings.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.grdMappings.LookAndFeel.SkinName = "VS2010";
            this.grdMappings.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdMappings.MainView = this.grdviewMappings;
            this.grdMappings.Name = "grdMappings";
            this.grdMappings.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemButtonAllow,
            this.repositoryItemButtonDeny,
            this.repositoryItemImageComboBox1,
            this.repositoryItemToggleSwitch1});
            this.grdMappings.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdviewMappings,
            this.gridView1});
            // 
            // grdviewMappings
            // 
            this.grdviewMappings.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewMappings.Appearance.FocusedRow.BackColor")));
            this.grdviewMappings.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewMappings.Appearance.GroupRow.BackColor")));
            this.grdviewMappings.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewMappings.Appearance.HideSelectionRow.BackColor")));
            this.grdviewMappings.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewMappings.Appearance.OddRow.BackColor")));
            this.grdviewMappings.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdviewMappings.Appearance.SelectedRow.BackColor")));
            this.grdviewMappings.GridControl = this.grdMappings;
            this.grdviewMappings.Name = "grdviewMappings";
            this.grdviewMappings.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.grdviewMappings.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdviewMappings.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdviewMappings.OptionsCustomization.AllowColumnMoving = false;
            this.grdviewMappings.OptionsCustomization.AllowFilter = false;
            this.grdviewMappings.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdviewMappings.OptionsView.ShowAutoFilterRow = true;
            this.grdviewMappings.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grdviewMappings.OptionsView.ShowGroupPanel = false;
            this.grdviewMappings.PaintStyleName = "Skin";
            this.grdviewMappings.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewMappings_CustomColumnDisplayText);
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
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ZoomAccelerationFactor = 1D;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Mask.EditMask = resources.GetString("repositoryItemHyperLinkEdit1.Mask.EditMask");
            this.repositoryItemHyperLinkEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemHyperLinkEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.SaveLiteral")));
            this.repositoryItemHyperLinkEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemHyperLinkEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            this.repositoryItemTextEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemTextEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.SaveLiteral")));
            this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemTextEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemButtonAllow
            // 
            resources.ApplyResources(this.repositoryItemButtonAllow, "repositoryItemButtonAllow");
            editorButtonImageOptions1.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.link_symbol;
            editorButtonImageOptions1.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonAllow.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonAllow.Buttons"))), resources.GetString("repositoryItemButtonAllow.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonAllow.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons5"))), editorButtonImageOptions1)});
            this.repositoryItemButtonAllow.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonAllow.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonAllow.Mask.EditMask = resources.GetString("repositoryItemButtonAllow.Mask.EditMask");
            this.repositoryItemButtonAllow.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemButtonAllow.Mask.IgnoreMaskBlank")));
            this.repositoryItemButtonAllow.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemButtonAllow.Mask.SaveLiteral")));
            this.repositoryItemButtonAllow.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemButtonAllow.Mask.ShowPlaceHolders")));
            this.repositoryItemButtonAllow.Name = "repositoryItemButtonAllow";
            this.repositoryItemButtonAllow.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemButtonDeny
            // 
            resources.ApplyResources(this.repositoryItemButtonDeny, "repositoryItemButtonDeny");
            editorButtonImageOptions2.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.unlink_symbol;
            editorButtonImageOptions2.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonDeny.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonDeny.Buttons"))), resources.GetString("repositoryItemButtonDeny.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonDeny.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons5"))), editorButtonImageOptions2)});
            this.repositoryItemButtonDeny.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonDeny.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonDeny.Mask.EditMask = resources.GetString("repositoryItemButtonDeny.Mask.EditMask");
            this.repositoryItemButtonDeny.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemButtonDeny.Mask.IgnoreMaskBlank")));
            this.repositoryItemButtonDeny.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemButtonDeny.Mask.SaveLiteral")));
            this.repositoryItemButtonDeny.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemButtonDeny.Mask.ShowPlaceHolders")));
            this.repositoryItemButtonDeny.Name = "repositoryItemButtonDeny";
            this.repositoryItemButtonDeny.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
            this.repositoryItemImageComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemToggleSwitch1
            // 
            resources.ApplyResources(this.repositoryItemToggleSwitch1, "repositoryItemToggleSwitch1");
            this.repositoryItemToggleSwitch1.Name = "repositoryItemToggleSwitch1";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grdMappings;
            this.gridView1.Name = "gridView1";
            // 
            // frmMapPBComponents
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdMappings);
            this.Controls.Add(this.panel1);
            this.Name = "frmMapPBComponents";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMappings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewMappings)).EndInit();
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
            this.ResumeLayout(false);
        }
        #endregion
    }
}
