/*
 * Shows a read-only DevExpress grid with one row per group and turns clicks on certain cells into
 * modal dialogs. RefreshGroups must run first: it stores the runtime and repository that the
 * dialogs later need, wraps each group in a GroupGridItem and binds the list. Mouse movement
 * records the data row and cell under the pointer and shows a hand cursor over the permissions and
 * hierarchy columns; a left press then opens the matching dialog for that recorded cell. Clicking
 * the name column opens the group editor for the focused row. Errors on these paths are shown in
 * an UnhandledExceptionForm rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
    /// <summary>
    /// Summary description for ucGroupsList.
    /// </summary>
    internal class ucGroupsList : UserControl
    {
        /// <summary>
        /// Set by RefreshGroups and passed to the permissions and hierarchy dialogs; null until the
        /// first refresh.
        /// </summary>
        private VGSecurityRuntime _runtime;
        private int lastRowHandle = -1;
        /// <summary>
        /// Set by RefreshGroups and handed to the group editor dialog.
        /// </summary>
        private RepositoryNode _repository;
        private DevExpress.XtraGrid.Columns.GridColumn lastColumn;
        /// <summary>
        /// Hit info for the data row under the pointer. MouseMove writes it and MouseDown reads it;
        /// it is null when the pointer last moved outside a data row.
        /// </summary>
        private GridHitInfo downHitInfo = null;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Grid columns bind by field name to GroupGridItem properties: ImgGroup, Name,
        /// Description, Id, ImgViewPermissions and ImgViewGroupHierarchy.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdGroups;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewGroups;
        private DevExpress.XtraGrid.Columns.GridColumn grdColImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDescription;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolViewPermissions;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonAllow;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonDeny;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch repositoryItemToggleSwitch1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolId;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolViewGroupHierarchy;

        public ucGroupsList()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Must follow InitializeComponent, which is where grdGroups is created.
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(this.grdGroups);
        }
        internal void RefreshGroups(VGSecurityRuntime runtime,RepositoryNode repository, List<VGGroup> lstGroups)
        {
            try
            {

                using (new WaitCursor())
                {
                    _runtime = runtime;
                    _repository = repository;
                    List<GroupGridItem> lstGridGroups = new List<GroupGridItem>();
                    // Without permission-read rights the permissions column is hidden, so its
                    // cells can be neither seen nor clicked.
                    if (!_runtime.Administration.CanReadPermission())
                    {
                        this.grdcolViewPermissions.Visible = false;
                       
                    }               
                    // Each group becomes one row, in input order; an empty list binds an empty
                    // grid.
                    foreach (VGGroup group in lstGroups)
                    {
                        GroupGridItem item = new GroupGridItem(group);
                        lstGridGroups.Add(item);                      
                    }
                    // Assigning a new list replaces all earlier rows.
                    grdGroups.DataSource = lstGridGroups;
                    
                }
            }
            catch (Exception ex)
            {
                // A failure is reported in a modal dialog and swallowed. If it happens before the
                // binding step, the grid keeps its previous rows.
                UnhandledExceptionForm frm = new UnhandledExceptionForm(ex, true) { MessageText = ex.Message };
                frm.ShowDialog();
            }
        }




        private void ViewPermissions(GroupGridItem groupItem)
        {
            try
            {
                using (new WaitCursor())
                {
                    // The dialog receives the runtime stored by RefreshGroups, plus the row's
                    // group and display name.
                    frmViewPermissions frm = new frmViewPermissions(ViewPermissionControlType.GroupEditor,
                                                                                _runtime, groupItem._group, groupItem.Name);
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm frm = new UnhandledExceptionForm(ex, true) { MessageText = ex.Message };
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// There is no try/catch here, so exceptions reach the catch in grdViewGroups_MouseDown.
        /// </summary>
        private void ViewGroupHierarchy(GroupGridItem groupItem)
        {
            using (new WaitCursor())
            {
                frmShowGroupHierarchy frm = new frmShowGroupHierarchy(_runtime, groupItem._group);
                frm.ShowDialog();
            }
        }
   
        /// <summary>
        /// Opened modally. Exceptions are caught by grdViewGroups_RowCellClick.
        /// </summary>
        private void OpenSelectedGroup(VGGroup selectedGroup)
        {
            using (new WaitCursor())
            {
                frmEditGroup frm = new frmEditGroup(_repository, selectedGroup);
                frm.ShowDialog();
            }
        }

    #region EVENT HANDLING

        private void grdViewGroups_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Acts on the hit that MouseMove recorded, not on the press position, and only for
                // left presses inside a row cell.
                if (downHitInfo != null && downHitInfo.InRowCell && e.Button == MouseButtons.Left)
                    {
                        // Presses on any other column do nothing here; clicks on the name column
                        // are handled by RowCellClick.
                        if ((downHitInfo.Column != grdcolViewPermissions && downHitInfo.Column != grdcolViewGroupHierarchy))
                        {
                            return;
                        }

                        GroupGridItem item = this.grdViewGroups.GetRow(downHitInfo.RowHandle) as GroupGridItem;

                        if (downHitInfo.Column == grdcolViewPermissions)
                        {
                            this.ViewPermissions(item);
                            return;
                        }
                       
                        if (downHitInfo.Column == grdcolViewGroupHierarchy)
                        {
                            this.ViewGroupHierarchy(item);
                            return;
                        }

                    }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm frm = new UnhandledExceptionForm(ex, true) { MessageText = ex.Message };
                frm.ShowDialog();
            }
        }

        private void grdViewGroups_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // While a modifier key is held, the cursor and the previously recorded hit info
                // are left unchanged.
                if (Control.ModifierKeys != Keys.None)
                {
                    return;
                }
                DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                // Cleared first, so a pointer outside any data row leaves MouseDown nothing to act
                // on.
                this.downHitInfo = null;

                GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));

                // A negative handle is not a data row, so the default cursor is restored and no
                // hit is recorded.
                if (hitInfo.RowHandle < 0)
                {
                    this.grdGroups.Cursor = Cursors.Default; 
                    return;
                }

                this.downHitInfo = hitInfo;

                // Hit info is kept for any spot in a data row, but only cell hits change the
                // cursor; outside a cell the cursor stays as it was.
                if (hitInfo.InRowCell && hitInfo.Column != null)
                {
                    if ((hitInfo.Column == grdcolViewPermissions || hitInfo.Column == grdcolViewGroupHierarchy) )
                    {
                        this.grdGroups.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        this.grdGroups.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
      
        private void grdViewGroups_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
               // Only the hyperlink-styled name column opens the editor.
               if (e.Column == grdcolName)
               {
                    if (grdViewGroups.DataRowCount <= 0)
                        return;

                    // The group comes from the focused row rather than from the event arguments.
                    // Empty grids and negative handles are ignored.
                    int groupFocusedRow = grdViewGroups.FocusedRowHandle;

                    if (groupFocusedRow < 0)
                        return;
                    GroupGridItem item = (GroupGridItem)grdViewGroups.GetRow(groupFocusedRow);

                    if (item == null)
                        return;

                    this.OpenSelectedGroup(item._group);
               }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm frm = new UnhandledExceptionForm(ex, true) { MessageText = ex.Message };
                frm.ShowDialog();
            }
        }

        #endregion


        #region IDisposable
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. The grid sits in Controls, which
            // base.Dispose disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucGroupsList));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions link = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions unlink = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions image = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.grdGroups = new DevExpress.XtraGrid.GridControl();
            this.grdViewGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdColImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.grdcolDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolViewPermissions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolViewGroupHierarchy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonAllow = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonDeny = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemToggleSwitch1 = new DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAllow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonDeny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // grdGroups
            // 
            resources.ApplyResources(this.grdGroups, "grdGroups");
            gridLevelNode2.RelationName = "Level1";
            this.grdGroups.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode2});
            this.grdGroups.LookAndFeel.SkinName = "VS2010";
            this.grdGroups.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdGroups.MainView = this.grdViewGroups;
            this.grdGroups.Name = "grdGroups";
            this.grdGroups.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemTextEdit1,
            this.repositoryItemButtonAllow,
            this.repositoryItemButtonDeny,
            this.repositoryItemImageComboBox1,
            this.repositoryItemToggleSwitch1});
            this.grdGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewGroups,
            this.gridView1});
            // 
            // grdViewGroups
            // 
            this.grdViewGroups.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewGroups.Appearance.FocusedRow.BackColor")));
            this.grdViewGroups.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewGroups.Appearance.GroupRow.BackColor")));
            this.grdViewGroups.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewGroups.Appearance.HideSelectionRow.BackColor")));
            this.grdViewGroups.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewGroups.Appearance.OddRow.BackColor")));
            this.grdViewGroups.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewGroups.Appearance.SelectedRow.BackColor")));
            this.grdViewGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColImage,
            this.grdcolName,
            this.grdcolDescription,
            this.grdcolId,
            this.grdcolViewPermissions,
            this.grdcolViewGroupHierarchy});
            this.grdViewGroups.GridControl = this.grdGroups;
            this.grdViewGroups.Name = "grdViewGroups";
            this.grdViewGroups.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.grdViewGroups.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdViewGroups.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdViewGroups.OptionsBehavior.Editable = false;
            this.grdViewGroups.OptionsCustomization.AllowColumnMoving = false;
            this.grdViewGroups.OptionsCustomization.AllowFilter = false;
            this.grdViewGroups.OptionsFilter.AllowFilterEditor = false;
            this.grdViewGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewGroups.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grdViewGroups.OptionsView.ShowGroupPanel = false;
            this.grdViewGroups.PaintStyleName = "Skin";
            this.grdViewGroups.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.grdViewGroups_RowCellClick);
            this.grdViewGroups.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdViewGroups_MouseDown);
            this.grdViewGroups.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdViewGroups_MouseMove);
            // 
            // grdColImage
            // 
            this.grdColImage.AppearanceCell.Options.UseTextOptions = true;
            this.grdColImage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColImage.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColImage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdColImage, "grdColImage");
            this.grdColImage.ColumnEdit = this.repositoryItemPictureEdit1;
            this.grdColImage.FieldName = "ImgGroup";
            this.grdColImage.Name = "grdColImage";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ZoomAccelerationFactor = 1D;
            // 
            // grdcolName
            // 
            resources.ApplyResources(this.grdcolName, "grdcolName");
            this.grdcolName.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.grdcolName.FieldName = "Name";
            this.grdcolName.Name = "grdcolName";
            // 
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // grdcolDescription
            // 
            resources.ApplyResources(this.grdcolDescription, "grdcolDescription");
            this.grdcolDescription.FieldName = "Description";
            this.grdcolDescription.Name = "grdcolDescription";
            // 
            // grdcolId
            // 
            resources.ApplyResources(this.grdcolId, "grdcolId");
            this.grdcolId.FieldName = "Id";
            this.grdcolId.Name = "grdcolId";
            // 
            // grdcolViewPermissions
            // 
            this.grdcolViewPermissions.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolViewPermissions.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolViewPermissions, "grdcolViewPermissions");
            this.grdcolViewPermissions.FieldName = "ImgViewPermissions";
            this.grdcolViewPermissions.Name = "grdcolViewPermissions";
            // 
            // grdcolViewGroupHierarchy
            // 
            this.grdcolViewGroupHierarchy.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolViewGroupHierarchy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolViewGroupHierarchy, "grdcolViewGroupHierarchy");
            this.grdcolViewGroupHierarchy.FieldName = "ImgViewGroupHierarchy";
            this.grdcolViewGroupHierarchy.Name = "grdcolViewGroupHierarchy";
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
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemButtonAllow
            // 
            resources.ApplyResources(this.repositoryItemButtonAllow, "repositoryItemButtonAllow");
            link.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.link_symbol;
            link.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonAllow.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonAllow.Buttons"))), resources.GetString("repositoryItemButtonAllow.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonAllow.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons5"))), (link))});
            this.repositoryItemButtonAllow.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonAllow.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonAllow.Name = "repositoryItemButtonAllow";
            this.repositoryItemButtonAllow.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemButtonDeny
            // 
            resources.ApplyResources(this.repositoryItemButtonDeny, "repositoryItemButtonDeny");
            unlink.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.unlink_symbol;
            unlink.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonDeny.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonDeny.Buttons"))), resources.GetString("repositoryItemButtonDeny.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonDeny.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons5"))), (unlink))});
            this.repositoryItemButtonDeny.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonDeny.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonDeny.Name = "repositoryItemButtonDeny";
            this.repositoryItemButtonDeny.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            image.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.Up_16x16;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))), resources.GetString("repositoryItemImageComboBox1.Buttons1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons5"))), (image))});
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
            this.gridView1.GridControl = this.grdGroups;
            this.gridView1.Name = "gridView1";
            // 
            // ucGroupsList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdGroups);
            this.Name = "ucGroupsList";
            ((System.ComponentModel.ISupportInitialize)(this.grdGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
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
