/*
 * Shows permission sets in a read-only DevExpress grid, either the sets held by a role or the sets
 * granted by another permission set. Each refresh method stores the runtime and repository, wraps
 * each set in a PermissionSetGridItem and binds the list as the grid's data source. For shared
 * roles, rows are grouped by application name, and application lookups are cached per application
 * id. Mouse move records the cell under the pointer and shows a hand cursor over the
 * view-permissions column, and mouse down reuses that record to open the permissions dialog.
 * Application group rows are custom drawn with an icon and cannot be collapsed.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Keys = System.Windows.Forms.Keys;
    using Talmerex.VisualGuard.Common.UI;
    using Talmerex.VisualGuard.Common.UI.Nodes;
    using Talmerex.VisualGuard.Security;
    using Talmerex.VisualGuard.Security.Common;
    using Talmerex.VisualGuard.Security.Membership;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

    /// <summary>
    /// Description of ucPermissionSetsList.
    /// </summary>
    internal class ucPermissionSetsList : UserControl
    {
        /// <summary>
        /// Set by the refresh methods only when their target is not null, and read later by
        /// GetApplicationForPS and ViewPermissions, so those rely on an earlier successful refresh.
        /// </summary>
        private VGSecurityRuntime _runtime;

        private RepositoryNode _repository;

        /// <summary>
        /// Application cache keyed by application id; entries are added only when the runtime
        /// returns an application, and nothing removes them, so they last as long as the control.
        /// </summary>
        private Dictionary<Guid, VGApplication> _lstApps = new Dictionary<Guid, VGApplication>();

        /// <summary>Identifies a control click to follow</summary>
        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo;

        /// <summary>Initializes a new instance of the ucPermissionSetsList class./</summary>
        public ucPermissionSetsList()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent because the grid control must already exist.
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(this.grdPermissionSets);
        }

        #region Refresh

        /// <summary>Refreshes list for role</summary>
        /// <param name="runtime">The security runtime</param>
        /// <param name="repository">The connected repository, if applicable</param>
        /// <param name="vgRole">The role to manage</param>
        internal void RefreshPermissionSetsForRole(VGSecurityRuntime runtime, RepositoryNode repository, VGRole vgRole)
        {
            try
            {
                using (new WaitCursor())
                {
                    // Clear
                    if (vgRole == null)
                    {
                        // A null role only unbinds the grid and returns, so the runtime and
                        // repository stored by an earlier refresh stay in place.
                        this.grdPermissionSets.DataSource = null;
                        return;
                    }

                    this._runtime = runtime;
                    this._repository = repository;

                    // Hides the clickable view-permissions column when the current user may not
                    // read permissions.
                    if (!this._runtime.Administration.CanReadPermission())
                    {
                        this.grdcolViewPermissions.Visible = false;
                    }

                    var isSharedRole = vgRole.IsSharedRole;
                    // The column stays hidden in both cases; GroupIndex 0 still groups rows by
                    // application name, and -1 removes the grouping the designer sets up.
                    this.grdcolApplicationName.Visible = false;
                    if (!isSharedRole)
                    {
                        this.grdcolApplicationName.GroupIndex = -1;
                    }
                    else
                    {
                        this.grdcolApplicationName.GroupIndex = 0;
                        this.grdcolApplicationName.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                    }

                    var lstData = new List<PermissionSetGridItem>();
                    var lstPs = this._runtime.PermissionSets.GetPermissionSetInRole(vgRole).ToList();
                    foreach (var ps in lstPs)
                    {
                        // For a role that is not shared, every row gets an empty application name
                        // and is marked as not built in.
                        string appName = string.Empty;
                        bool appIsBuiltIn = false;
                        if (isSharedRole)
                        {
                            // Goes through the per-id cache, so permission sets of the same
                            // application cost one runtime lookup.
                            var vgApp = GetApplicationForPS(ps);
                            if (vgApp != null)
                            {
                                appName = vgApp.Name;
                                appIsBuiltIn = vgApp.Application.IsBuiltIn;
                            }
                        }

                        var item = new PermissionSetGridItem(ps, appName, appIsBuiltIn);
                        lstData.Add(item);
                    }

                    this.grdPermissionSets.DataSource = lstData;
                }
            }
            catch (Exception exc)
            {
                new UnhandledExceptionForm(exc, true) { MessageText = exc.Message }.ShowDialog();
            }
        }

        /// <summary>Refreshes list for permissionset</summary>
        /// <param name="runtime">The security runtime</param>
        /// <param name="repository">The connected repository, if applicable</param>
        /// <param name="vgPs">The permissionset to manage</param>
        internal void RefreshPermissionSetsForPS(VGSecurityRuntime runtime, RepositoryNode repository, VGPermissionSet vgPs)
        {
            try
            {
                using (new WaitCursor())
                {
                    // Clear
                    if (vgPs == null)
                    {
                        this.grdPermissionSets.DataSource = null;
                        return;
                    }

                    this._runtime = runtime;
                    this._repository = repository;

                    if (!this._runtime.Administration.CanReadPermission())
                    {
                        this.grdcolViewPermissions.Visible = false;
                    }

                    this.grdcolApplicationName.Visible = false;
                    this.grdcolApplicationName.GroupIndex = -1;

                    var lstData = new List<PermissionSetGridItem>();
                    // Rows come from the sets this permission set grants, with no application
                    // data, so grouping is turned off above.
                    var lstPs = vgPs.GrantedPermissionSets.ToList();
                    foreach (var ps in lstPs)
                    {
                        var item = new PermissionSetGridItem(ps);
                        lstData.Add(item);
                    }

                    this.grdPermissionSets.DataSource = lstData;
                }
            }
            catch (Exception exc)
            {
                new UnhandledExceptionForm(exc, true) { MessageText = exc.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// Resolves the application that owns a permission set, checking the cache first. A null
        /// set or an unknown id gives null. Example: two sets with the same ApplicationId trigger
        /// one GetApplication call, and the second set is served from the cache.
        /// </summary>
        private VGApplication GetApplicationForPS(VGPermissionSet ps)
        {
            if (ps == null)
            {
                return null;
            }

            if (this._lstApps.ContainsKey(ps.ApplicationId))
            {
                return this._lstApps[ps.ApplicationId];
            }

            var vgApp = this._runtime.Application.GetApplication(ps.ApplicationId);
            if (vgApp == null)
            {
                return null;
            }

            this._lstApps.Add(ps.ApplicationId, vgApp);
            return vgApp;
        }

        #endregion Refresh

        #region Permissions

        /// <summary>
        /// Opens the permissions dialog modally for the row's permission set, titled with the row
        /// name; any exception is shown in the error dialog instead of escaping the event handler.
        /// </summary>
        private void ViewPermissions(PermissionSetGridItem psItem)
        {
            try
            {
                using (new WaitCursor())
                {
                    var viewPermissionForm = new frmViewPermissions(ViewPermissionControlType.PermissionSetEditor, this._runtime, psItem._permissionSet, psItem.Name);
                    viewPermissionForm.ShowDialog();
                }
            }
            catch (Exception exc)
            {
                new UnhandledExceptionForm(exc, true) { MessageText = exc.Message }.ShowDialog();
            }
        }

        #endregion Permissions

        #region Grid Event Handler

        private void grdViewPs_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The hit is not computed here; it is the one recorded by the last mouse move, so
                // a click only acts where the pointer was last tracked.
                if (this.downHitInfo != null)
                {
                    // Only a left click inside a data cell of the view-permissions column opens
                    // the dialog; other cells do nothing.
                    if (this.downHitInfo.InRowCell && e.Button == MouseButtons.Left)
                    {
                        // View permissions
                        if (this.downHitInfo.Column != this.grdcolViewPermissions)
                        {
                            return;
                        }
                        
                        var dataRow = this.grdViewPS.GetRow(this.downHitInfo.RowHandle) as PermissionSetGridItem;
                        this.ViewPermissions(dataRow);
                    }
                }
            }
            catch (Exception exc)
            {
                new UnhandledExceptionForm(exc, true) { MessageText = exc.Message }.ShowDialog();
            }
        }

        private void grdViewPs_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // While a modifier key is held, tracking stops and the previous hit and cursor are
                // left unchanged.
                if (ModifierKeys != Keys.None)
                {
                    return;
                }
                
                var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                // Cleared before the new hit test, so a pointer over a group row or empty space
                // (negative row handle) leaves no hit for mouse down to act on.
                this.downHitInfo = null;
                var hit = view.CalcHitInfo(new Point(e.X, e.Y));
                if (hit.RowHandle < 0)
                {
                    this.grdPermissionSets.Cursor = Cursors.Default;
                    return;
                }

                this.downHitInfo = hit;
                // Outside a cell, for example over a row indicator, the hit is kept but the cursor
                // is not changed.
                if (hit.InRowCell && hit.Column != null)
                {
                    if (hit.Column != this.grdcolViewPermissions)
                    {
                        this.grdPermissionSets.Cursor = Cursors.Default;
                        return;
                    }

                    // View permissions
                    this.grdPermissionSets.Cursor = Cursors.Hand;
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>Manages the grdview's drawing</summary>
        /// <param name="sender">the caller</param>
        /// <param name="e">the event args</param>
        private void grdViewPs_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            // Only group rows built on the ApplicationName column are custom drawn; all others
            // fall through to the grid's default painting.
            var info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (info.Column.FieldName != "ApplicationName")
            {
                return;
            }

            var dataRow = this.grdViewPS.GetRow(e.RowHandle) as PermissionSetGridItem;
            // If no PermissionSetGridItem comes back for the row handle, the method returns
            // without setting Handled, so the default group row is drawn.
            if (dataRow == null)
            {
                return;
            }

            Image img = null;
            // Built-in applications get the application icon with the locked sub icon; others get
            // the plain application icon.
            if (dataRow.IsApplicationBuiltIn)
            {
                img = NamedImage.CreateImage(typeof(ApplicationNode), NamedImage.SubIcons.LockedSimpleNode).Bitmap;
            }
            else
            {
                img = NamedImage.CreateImage(typeof(ApplicationNode)).Bitmap;
            }

            // The leading spaces push the group text right to leave room for the icon drawn at x =
            // 40.
            info.GroupText = string.Format("           {0}", dataRow.ApplicationName);
            
            var painter = e.Painter as DevExpress.XtraGrid.Drawing.GridGroupRowPainter;
            // Draws background, expand button and text through the skin painter, then the icon on
            // top, aligned with the top of the expand button.
            painter.ElementsPainter.GroupRow.DrawGroupRowBackground(e.Info);
            painter.ElementsPainter.GroupRow.DrawGroupRowMoreRowsIcon(e.Info);
            painter.ElementsPainter.GroupRow.DrawObject(e.Info);
            e.Graphics.DrawImage(img, new Point(40, info.ButtonBounds.Y));

            // Marks the row as painted so the grid does not draw it a second time over the icon.
            e.Handled = true;
        }

        private void grdViewPS_GroupRowCollapsing(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e)
        {
            // Refuses every collapse, so with AutoExpandAllGroups the application groups always
            // stay open.
            e.Allow = false;
        }

        /// <summary>
        /// Returns a point just right of the given text, measured in the given font and offset by 5
        /// pixels. Example: corner (20, 10) with a measured width of 60.4 rounds to 60 and gives
        /// (85, 10).
        /// </summary>
        private static Point GetImagePosition(Point buttonRightCorner, Graphics graphics, Font font, string text)
        {
            var textSize = Convert.ToInt32(graphics.MeasureString(text, font).Width);
            var h = 5;
            return new Point(buttonRightCorner.X + textSize + h, buttonRightCorner.Y);
        }

        #endregion Grid Event Handler

        #region Designer

        private IContainer components;
        private DevExpress.XtraGrid.GridControl grdPermissionSets;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewPS;
        private DevExpress.XtraGrid.Columns.GridColumn grdColImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolName;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolId;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDescription;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolViewPermissions;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonAllow;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonDeny;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch repositoryItemToggleSwitch1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolApplicationName;

        /// <summary>Disposes resources used by the control.</summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, before the base control
            // disposes itself.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid and its columns, and wires the draw, collapse and mouse handlers above.
        /// It groups by application name in ascending order by default (GroupCount 1), which the
        /// refresh methods then turn on or off through GroupIndex. The view is not editable, and
        /// filtering, column moving and the group panel are off. BeginInit and EndInit bracket the
        /// setup so the settings are applied together.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ucPermissionSetsList));
            var gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            var editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            var editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            var editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.grdPermissionSets = new DevExpress.XtraGrid.GridControl();
            this.grdViewPS = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdColImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolApplicationName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolViewPermissions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonAllow = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonDeny = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemToggleSwitch1 = new DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((ISupportInitialize)this.grdPermissionSets).BeginInit();
            ((ISupportInitialize)this.grdViewPS).BeginInit();
            ((ISupportInitialize)this.repositoryItemPictureEdit1).BeginInit();
            ((ISupportInitialize)this.repositoryItemImageEdit1).BeginInit();
            ((ISupportInitialize)this.repositoryItemCheckEdit1).BeginInit();
            ((ISupportInitialize)this.repositoryItemHyperLinkEdit1).BeginInit();
            ((ISupportInitialize)this.repositoryItemTextEdit1).BeginInit();
            ((ISupportInitialize)this.repositoryItemButtonAllow).BeginInit();
            ((ISupportInitialize)this.repositoryItemButtonDeny).BeginInit();
            ((ISupportInitialize)this.repositoryItemImageComboBox1).BeginInit();
            ((ISupportInitialize)this.repositoryItemToggleSwitch1).BeginInit();
            ((ISupportInitialize)this.gridView1).BeginInit();
            this.SuspendLayout();

            // grdPermissionSets
            resources.ApplyResources(this.grdPermissionSets, "grdPermissionSets");
            gridLevelNode1.RelationName = "Level1";
            this.grdPermissionSets.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] { gridLevelNode1 });
            this.grdPermissionSets.LookAndFeel.SkinName = "VS2010";
            this.grdPermissionSets.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdPermissionSets.MainView = this.grdViewPS;
            this.grdPermissionSets.Name = "grdPermissionSets";
            this.grdPermissionSets.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
            {
                this.repositoryItemImageEdit1,
                this.repositoryItemCheckEdit1,
                this.repositoryItemPictureEdit1,
                this.repositoryItemHyperLinkEdit1,
                this.repositoryItemTextEdit1,
                this.repositoryItemButtonAllow,
                this.repositoryItemButtonDeny,
                this.repositoryItemImageComboBox1,
                this.repositoryItemToggleSwitch1
            });
            this.grdPermissionSets.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grdViewPS, this.gridView1 });

            // grdViewPS
            this.grdViewPS.Appearance.FocusedRow.BackColor = (Color)resources.GetObject("grdViewPS.Appearance.FocusedRow.BackColor");
            this.grdViewPS.Appearance.GroupRow.BackColor = (Color)resources.GetObject("grdViewPS.Appearance.GroupRow.BackColor");
            this.grdViewPS.Appearance.HideSelectionRow.BackColor = (Color)resources.GetObject("grdViewPS.Appearance.HideSelectionRow.BackColor");
            this.grdViewPS.Appearance.OddRow.BackColor = (Color)resources.GetObject("grdViewPS.Appearance.OddRow.BackColor");
            this.grdViewPS.Appearance.SelectedRow.BackColor = (Color)resources.GetObject("grdViewPS.Appearance.SelectedRow.BackColor");
            this.grdViewPS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                this.grdColImage,
                this.grdcolApplicationName,
                this.grdcolName,
                this.grdcolId,
                this.grdcolDescription,
                this.grdcolViewPermissions
            });
            this.grdViewPS.GridControl = this.grdPermissionSets;
            this.grdViewPS.GroupCount = 1;
            this.grdViewPS.Name = "grdViewPS";
            this.grdViewPS.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.grdViewPS.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdViewPS.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdViewPS.OptionsBehavior.Editable = false;
            this.grdViewPS.OptionsCustomization.AllowColumnMoving = false;
            this.grdViewPS.OptionsCustomization.AllowFilter = false;
            this.grdViewPS.OptionsFilter.AllowFilterEditor = false;
            this.grdViewPS.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewPS.OptionsView.ShowGroupPanel = false;
            this.grdViewPS.PaintStyleName = "Skin";
            this.grdViewPS.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[]
            {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdcolApplicationName, DevExpress.Data.ColumnSortOrder.Ascending)
            });
            this.grdViewPS.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grdViewPs_CustomDrawGroupRow);
            this.grdViewPS.GroupRowCollapsing += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.grdViewPS_GroupRowCollapsing);
            this.grdViewPS.MouseDown += new MouseEventHandler(this.grdViewPs_MouseDown);
            this.grdViewPS.MouseMove += new MouseEventHandler(this.grdViewPs_MouseMove);

            // grdColImage
            this.grdColImage.AppearanceCell.Options.UseTextOptions = true;
            this.grdColImage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColImage.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColImage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdColImage, "grdColImage");
            this.grdColImage.ColumnEdit = this.repositoryItemPictureEdit1;
            this.grdColImage.FieldName = "ImgPermissionSet";
            this.grdColImage.Name = "grdColImage";

            // repositoryItemPictureEdit1
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ZoomAccelerationFactor = 1D;

            // grdcolApplicationName
            resources.ApplyResources(this.grdcolApplicationName, "grdcolApplicationName");
            this.grdcolApplicationName.FieldName = "ApplicationName";
            this.grdcolApplicationName.Name = "grdcolApplicationName";

            // grdcolName
            resources.ApplyResources(this.grdcolName, "grdcolName");
            this.grdcolName.FieldName = "Name";
            this.grdcolName.Name = "grdcolName";

            // grdcolId
            resources.ApplyResources(this.grdcolId, "grdcolId");
            this.grdcolId.FieldName = "Id";
            this.grdcolId.Name = "grdcolId";

            // grdcolDescription
            resources.ApplyResources(this.grdcolDescription, "grdcolDescription");
            this.grdcolDescription.FieldName = "Description";
            this.grdcolDescription.Name = "grdcolDescription";

            // grdcolViewPermissions
            this.grdcolViewPermissions.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolViewPermissions.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolViewPermissions, "grdcolViewPermissions");
            this.grdcolViewPermissions.FieldName = "ImgViewPermissions";
            this.grdcolViewPermissions.Name = "grdcolViewPermissions";

            // repositoryItemImageEdit1
            resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";

            // repositoryItemCheckEdit1
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";

            // repositoryItemHyperLinkEdit1
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";

            // repositoryItemTextEdit1
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";

            // repositoryItemButtonAllow
            resources.ApplyResources(this.repositoryItemButtonAllow, "repositoryItemButtonAllow");
            editorButtonImageOptions1.Image = ImageResource.link_symbol;
            editorButtonImageOptions1.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonAllow.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemButtonAllow.Buttons"),
                    resources.GetString("repositoryItemButtonAllow.Buttons1"),
                    (int)resources.GetObject("repositoryItemButtonAllow.Buttons2"),
                    (bool)resources.GetObject("repositoryItemButtonAllow.Buttons3"),
                    (bool)resources.GetObject("repositoryItemButtonAllow.Buttons4"),
                    (bool)resources.GetObject("repositoryItemButtonAllow.Buttons5"),
                    editorButtonImageOptions1)
            });
            this.repositoryItemButtonAllow.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonAllow.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonAllow.Name = "repositoryItemButtonAllow";
            this.repositoryItemButtonAllow.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            // repositoryItemButtonDeny
            resources.ApplyResources(this.repositoryItemButtonDeny, "repositoryItemButtonDeny");
            editorButtonImageOptions2.Image = ImageResource.unlink_symbol;
            editorButtonImageOptions2.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonDeny.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemButtonDeny.Buttons"),
                    resources.GetString("repositoryItemButtonDeny.Buttons1"),
                    (int)resources.GetObject("repositoryItemButtonDeny.Buttons2"),
                    (bool)resources.GetObject("repositoryItemButtonDeny.Buttons3"),
                    (bool)resources.GetObject("repositoryItemButtonDeny.Buttons4"),
                    (bool)resources.GetObject("repositoryItemButtonDeny.Buttons5"),
                    editorButtonImageOptions2)
            });
            this.repositoryItemButtonDeny.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonDeny.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonDeny.Name = "repositoryItemButtonDeny";
            this.repositoryItemButtonDeny.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            // repositoryItemImageComboBox1
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            editorButtonImageOptions3.Image = ImageResource.Up_16x16;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemImageComboBox1.Buttons"),
                    resources.GetString("repositoryItemImageComboBox1.Buttons1"),
                    (int)resources.GetObject("repositoryItemImageComboBox1.Buttons2"),
                    (bool)resources.GetObject("repositoryItemImageComboBox1.Buttons3"),
                    (bool)resources.GetObject("repositoryItemImageComboBox1.Buttons4"),
                    (bool)resources.GetObject("repositoryItemImageComboBox1.Buttons5"),
                    editorButtonImageOptions3)
            });
            this.repositoryItemImageComboBox1.DisplayFormat.FormatString = "{0}: [#image]{1} {2}";
            this.repositoryItemImageComboBox1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            // repositoryItemToggleSwitch1
            resources.ApplyResources(this.repositoryItemToggleSwitch1, "repositoryItemToggleSwitch1");
            this.repositoryItemToggleSwitch1.Name = "repositoryItemToggleSwitch1";

            // gridView1
            this.gridView1.GridControl = this.grdPermissionSets;
            this.gridView1.Name = "gridView1";

            // ucPermissionSetsList
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grdPermissionSets);
            this.Name = "ucPermissionSetsList";
            ((ISupportInitialize)this.grdPermissionSets).EndInit();
            ((ISupportInitialize)this.grdViewPS).EndInit();
            ((ISupportInitialize)this.repositoryItemPictureEdit1).EndInit();
            ((ISupportInitialize)this.repositoryItemImageEdit1).EndInit();
            ((ISupportInitialize)this.repositoryItemCheckEdit1).EndInit();
            ((ISupportInitialize)this.repositoryItemHyperLinkEdit1).EndInit();
            ((ISupportInitialize)this.repositoryItemTextEdit1).EndInit();
            ((ISupportInitialize)this.repositoryItemButtonAllow).EndInit();
            ((ISupportInitialize)this.repositoryItemButtonDeny).EndInit();
            ((ISupportInitialize)this.repositoryItemImageComboBox1).EndInit();
            ((ISupportInitialize)this.repositoryItemToggleSwitch1).EndInit();
            ((ISupportInitialize)this.gridView1).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
