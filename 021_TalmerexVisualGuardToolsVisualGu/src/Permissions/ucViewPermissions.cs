/*
 * Shows the permissions audited for one entity in a read-only grid grouped by application, with an
 * optional filter panel above it. SetRuntime and SetControlType have to run before
 * RefreshPermissions, because the refresh queries _runtime and the control type decides the
 * visible columns, the filter types offered and whether filtering is used at all.
 * RefreshPermissions loads the audit list, and RefillGrid wraps each entry in a grid item, binds
 * the list and re-expands the application groups recorded in a list held by
 * CommonUIHelperFunctions. The group expand and collapse handlers keep that list current, so the
 * state carries over between refreshes and editors. Filtering goes through a criteria object from
 * FilterPermissionFactory, chosen by the filter-type combo. That object's reload event refills the
 * grid and stores the chosen values per control type. A left click on a cell in the hierarchy
 * column opens a dialog showing how the permission reaches the entity.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using DevExpress.XtraTab;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Drawing;
using System.Drawing;
using Talmerex.VisualGuard.Security.Common;
using System.Linq;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.FilterPermissions;
using DevExpress.XtraEditors.Repository;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    public partial class ucViewPermissions : UserControl
    {
        /// <summary>
        /// Source of the auditing service that supplies permission lists and hierarchy items. It is
        /// set by SetRuntime and read without a null check by RefreshPermissions and ShowHierarchy.
        /// </summary>
        VGSecurityRuntime _runtime;
        /// <summary>
        /// Editing context set by SetControlType. It decides the visible columns, the filter types
        /// offered, whether group expand tracking runs, and the key under which filter values are
        /// saved and restored.
        /// </summary>
        private ViewPermissionControlType _controlType;

        /// <summary>
        /// Entity from the last refresh, kept so the hierarchy dialog queries the same entity whose
        /// permissions are on screen.
        /// </summary>
        VGIPermissionAuditSupported _entity;
        /// <summary>
        /// Unfiltered audit list from the last refresh. Every filter reads from this list, and it
        /// is rebound as-is when filtering is turned off.
        /// </summary>
        List<VGPermissionAudit> _lstPermissions = new List<VGPermissionAudit>();
        /// <summary>
        /// Supplies the criteria object for a filter type. Before asking for one, the code checks
        /// whether a filter of that type already exists, and the reload handler is attached only
        /// when it did not.
        /// </summary>
        FilterPermissionFactory factory = new FilterPermissionFactory();
        /// <summary>
        /// Values handed to each criteria object the factory returns. The combo handler writes the
        /// chosen filter type here, and LoadLastSelectedValues replaces the whole object with the
        /// values saved for this control type.
        /// </summary>
        LastSavedPermissionFilterValues lastSavedValues = new LastSavedPermissionFilterValues();
        /// <summary>
        /// Criteria for the current filter type. It stays null until the combo first selects an
        /// item, and while it is null every refresh binds the full list.
        /// </summary>
        BasePermissionFilterCriteria _filterCriteria = null;
        DevExpress.Utils.ToolTipControlInfo lastInfo;
        DevExpress.XtraGrid.Columns.GridColumn lastColumn;

        /// <summary>
        /// Hit result from the latest mouse move over a data row. MouseDown acts only on this
        /// value, so a click counts only where the pointer last moved over a data row with no
        /// modifier key held.
        /// </summary>
        DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo;
        /// <summary>
        /// Filter panel heights in pixels. The toggle handlers compare pnlFilter.Height with
        /// collapsePnlHeight only, so any height other than 32 is treated as expanded and collapses
        /// on the next toggle.
        /// </summary>
        int collapsePnlHeight = 32;
        int expanedPnlHeight = 75;
        /// <summary>
        /// Color of the one-pixel border that pnlFilter_Paint draws around the filter panel.
        /// </summary>
        Color PanelBorderColor = Color.LightGray;
        int lastRowHandle = -1;

        public ucViewPermissions()
        {
            InitializeComponent();
            // Starts collapsed whatever height the designer resources gave the panel. Filtering
            // opens later through the check box or the shared expanded flag.
            pnlFilter.Height = collapsePnlHeight;

            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdPermissions);

        }

        /// <summary>
        /// Must be called before RefreshPermissions and before any hierarchy click, since both
        /// dereference the runtime directly.
        /// </summary>
        internal void SetRuntime(VGSecurityRuntime runtime)
        {
            _runtime = runtime;
        }

        internal void SetControlType(ViewPermissionControlType controlType)
        {
            // Assigned before the switch because FillFilterTypes reads _controlType to decide
            // which extra filter type to add.
            _controlType = controlType;

            switch (controlType)
            {
                // The user dialog shows who each permission is granted to. The group editor
                // instead shows whether it is inherited or direct. Both get a filter combo.
                case ViewPermissionControlType.EditUserDialog:
                    grdcol_InheritedDirectText.Visible = false;
                    grdcol_GrantedTo.Visible = true;
                    FillFilterTypes();
                    break;

                case ViewPermissionControlType.GroupEditor:
                    grdcol_InheritedDirectText.Visible = true;
                    grdcol_GrantedTo.Visible = false;
                    FillFilterTypes();
                    break;

                case ViewPermissionControlType.PermissionSetEditor:
                    grdcol_InheritedDirectText.Visible = false;
                    grdcol_GrantedTo.Visible = false;

                    grdcol_PermAppName.Visible = false;
                    // A GroupIndex of -1 removes the designer's grouping by application, so role
                    // and permission-set rows appear as a flat list.
                    grdcol_PermAppName.GroupIndex = -1;

                    // With the panel hidden, FillFilterTypes never runs for these two types, so no
                    // criteria object is created and refreshes always bind the full list.
                    pnlFilter.Visible = false;
                    break;

                case ViewPermissionControlType.RoleEditor:
                    grdcol_InheritedDirectText.Visible = false;
                    grdcol_GrantedTo.Visible = false;

                    grdcol_PermAppName.Visible = false;
                    grdcol_PermAppName.GroupIndex = -1;

                    pnlFilter.Visible = false;
                    break;

                case ViewPermissionControlType.SharedRoleEditor:
                    grdcol_InheritedDirectText.Visible = false;
                    grdcol_GrantedTo.Visible = false;

                    grdcol_PermAppName.Visible = true;
                    // Restores grouping by application at level 0, in case a previous role-editor
                    // setup on this instance removed it.
                    grdcol_PermAppName.GroupIndex = 0;

                    FillFilterTypes();
                    break;
            }
        }

        /// <summary>
        /// Rafraichit la liste des permissions pour l'entité spécifiée.
        /// </summary>
        /// <param name="entity">Entité sur laquelle on veut afficher les permissions accordées.</param>
        internal void RefreshPermissions(VGIPermissionAuditSupported entity)
        {
            // Keeps the wait cursor up for the audit query and the rebind, and restores it when
            // the block ends, even on an exception.
            using (new WaitCursor())
            {
                _entity = entity;
                // Replaces the unfiltered list first, because every filtering path below reads
                // _lstPermissions.
                _lstPermissions = _runtime.Auditing.GetPermissions(_entity);

                // The expanded flag is shared through CommonUIHelperFunctions, so a filter left
                // open in one editor is also applied when the next editor refreshes.
                if (CommonUIHelperFunctions.IsPermissionFilterExpanded == true)
                {
                    // These two types have no filter panel, so they bind the full list even while
                    // the shared flag says filtering is open.
                    if (_controlType == ViewPermissionControlType.RoleEditor || _controlType == ViewPermissionControlType.PermissionSetEditor)
                    {
                        RefillGrid(_lstPermissions);

                    }
                    else
                    {
                        // If the box was unchecked, this raises CheckedChanged, which filters the
                        // new list and expands the panel. The block below then binds the filtered
                        // list again.
                        chkFilterPermissions.Checked = true;
                        if (_filterCriteria != null)
                        {
                            // The criteria object filters its own copy of the source, so it must
                            // be given the new list first. Otherwise it would filter the previous
                            // entity's permissions.
                            _filterCriteria.SetPermissionAuditSource(_lstPermissions);
                            // May switch the combo, or rebuild the criteria from the saved values,
                            // before the filtered list is taken.
                            LoadLastSelectedValues();
                            RefillGrid(_filterCriteria.GetFilteredPermissions());
                        }
                        else
                        {
                            RefillGrid(_lstPermissions);
                        }
                    }
                    
                }
                else
                {
                    // If the box was checked, this raises CheckedChanged, which collapses the
                    // panel and clears the shared flag.
                    chkFilterPermissions.Checked = false;
                    RefillGrid(_lstPermissions);
                    
                }
            }
           
        }

        private void ExpandSelectedApplicationGroupRows()
        {
            // Collapses every group first, so only applications in the shared list end up open,
            // even though AutoExpandAllGroups is enabled in the designer. For example, with
            // expanded ids {A, C} and bound items [A1, A2, B1, C1], items 0 and 3 are found and
            // their parent groups are expanded, while B stays collapsed. Ids with no bound item
            // are skipped.
            grdviewPermissions.CollapseAllGroups();

            if (grdPermissions.DataSource != null)
            {
                List<int> lstGroupRowHandles = new List<int>();
                // This cast holds because RefillGrid is the only code shown that sets DataSource,
                // and it always sets a List<AuditPermissionGridItem>.
                var items = (List<AuditPermissionGridItem>)grdPermissions.DataSource; 

                foreach (var appId in CommonUIHelperFunctions.lstApplicationIds_Expanded)
                {
                    var item = items.FirstOrDefault(x => x.ApplicationId == appId);

                    if (item != null)
                    {
                        int index = items.IndexOf(item);

                        if (index >= 0)
                        {
                            // Maps the data-source index to a view row handle. Only non-negative
                            // handles, which are data rows, go on to find their parent group row.
                            int rowHandle = ((ColumnView)grdviewPermissions).GetRowHandle(index);

                            if (rowHandle >= 0)
                            {
                                // Find the group row for this row
                                int groupRowHandle = grdviewPermissions.GetParentRowHandle(rowHandle);
                                // Several ids can resolve to the same group, so each group handle
                                // is kept once.
                                if (!lstGroupRowHandles.Contains(groupRowHandle))
                                {
                                    lstGroupRowHandles.Add(groupRowHandle);
                                }
                            }
                        }
                    }
                }
                // Each expand runs in its own try, so one failing handle is traced and the
                // remaining groups still expand.
                foreach (int groupRowHandle in lstGroupRowHandles)
                {
                    try
                    {
                        grdviewPermissions.SetRowExpanded(groupRowHandle, true);
                    }
                    catch (Exception exX)
                    {
                        VGTrace.TraceException(exX);
                    }
                }

            }
        }
        
        /// <summary>
        /// Used to Skin and Skinspace for the grdcontrol 
        /// </summary>
        /// <param name="gridcontrol"></param>
        private void Apply_GridControlCosmeticChanges(DevExpress.XtraGrid.GridControl gridcontrol)
        {

            gridcontrol.LookAndFeel.SkinName = "VS2010";
            gridcontrol.LookAndFeel.UseDefaultLookAndFeel = false;
            DevExpress.XtraGrid.Views.Grid.GridView gridview = gridcontrol.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;

            gridview.Appearance.FocusedRow.Options.UseBackColor = true;
            gridview.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(238, 240, 244);
            gridview.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(31, 95, 177);

            gridview.Appearance.GroupRow.Options.UseBackColor = true;
            gridview.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(238, 240, 244); // #EEF0F4;
            gridview.Appearance.GroupRow.ForeColor = System.Drawing.Color.FromArgb(31, 95, 177);

            gridview.Appearance.HideSelectionRow.Options.UseBackColor = true;
            gridview.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(238, 240, 244);
            gridview.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(31, 95, 177);

            gridview.OptionsView.EnableAppearanceEvenRow = false;
            gridview.OptionsView.EnableAppearanceOddRow = false;

            gridview.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
        }

        private void ShowHierarchy(AuditPermissionGridItem permissionItem)
        {
            // Asks the auditing service for the chain through which this permission reaches the
            // entity from the last refresh, then shows it in a modal dialog.
            List<VGAuditHierarchyItem> lstHierarchyItems = _runtime.Auditing.GetHierarchicalItems(permissionItem.PermissionAudit, _entity);

            frmShowPermissionHieararchy frmHierarchy = new frmShowPermissionHieararchy(permissionItem.PermissionAudit, lstHierarchyItems,
                _runtime, _entity);

            frmHierarchy.ShowDialog();
        }

        private void RefillGrid(List<VGPermissionAudit> lstFilteredPermissions)
        {
            // Wraps each audit in a grid item. An empty input leaves the grid empty and expands
            // nothing.
            List<AuditPermissionGridItem> lstPermissionItems = new List<AuditPermissionGridItem>();

            foreach (VGPermissionAudit permissionAudit in lstFilteredPermissions)
            {
                AuditPermissionGridItem permissionItem = new AuditPermissionGridItem(permissionAudit);
                lstPermissionItems.Add(permissionItem);

            }

            // A new list is bound on every refill, so the grid rebuilds its rows and groups from
            // it instead of reusing the previous list.
            grdPermissions.DataSource = lstPermissionItems;

            // Rebinding regroups the rows, so the tracked application groups are re-expanded after
            // every bind.
            ExpandSelectedApplicationGroupRows();
        }


        #region Private Methodsss Region For Filter Section====================================================================================
        private void FillFilterTypes()
        {
            // "Display all" and "application" are always offered. "Granted to" is added only for
            // the user dialog and "inherited" only for the group editor, which matches the columns
            // SetControlType shows.
            cboFiltertypes.Items.Add(PermissionResources.FilterTypeDisplayAll);
            cboFiltertypes.Items.Add(PermissionResources.FilterTypeApplication);

            if (_controlType == ViewPermissionControlType.EditUserDialog)
            {
                cboFiltertypes.Items.Add(PermissionResources.FilterTypeGrantedTo);
            }
            else if (_controlType == ViewPermissionControlType.GroupEditor)
            {
                cboFiltertypes.Items.Add(PermissionResources.FilterTypeInherited);
            }

            // Removing the handler before adding it keeps a second call from subscribing twice.
            cboFiltertypes.SelectedIndexChanged -= cboFiltertypes_SelectedIndexChanged;
            cboFiltertypes.SelectedIndexChanged += cboFiltertypes_SelectedIndexChanged;
            // Selecting index 0 after subscribing raises SelectedIndexChanged, which builds the
            // "display all" criteria straight away.
            cboFiltertypes.SelectedIndex = 0;
        }
       
        private void DrawBorderForLabelOnPaintEvent(int thickness, Color color, Label labelControl, PaintEventArgs e)
        {
            int Ypadding = (thickness / 2);
            using (Pen p = new Pen(color, thickness))
            {
                e.Graphics.DrawRectangle(p, new Rectangle(Ypadding, Ypadding, labelControl.ClientSize.Width - thickness, labelControl.ClientSize.Height - thickness));
            }
        }

        private void DrawBorderForPanelOnPaintEvent(int thickness, Color color, Panel pnlControl, PaintEventArgs e)
        {
            // A pen strokes centred on the path, so the rectangle is inset by half the thickness
            // and shrunk by the full thickness to keep the stroke inside the client area. For
            // thickness 1, the integer division gives an inset of 0 and the width becomes
            // ClientSize.Width - 1, which reaches the last pixel column. For thickness 4, the
            // inset is 2 and the width is Width - 4.
            int Ypadding = (thickness / 2);
            using (Pen p = new Pen(color, thickness))
            {
                e.Graphics.DrawRectangle(p, new Rectangle(Ypadding, Ypadding, pnlControl.ClientSize.Width - thickness, pnlControl.ClientSize.Height - thickness));
            }
        }

        private void ShowHideFilterPermissions(bool isShowFilterPanel)
        {

            // Records the state in the shared flag so later refreshes in any editor follow it.
            // Showing the panel does not refill here, because CheckedChanged has already filtered
            // before calling this. Hiding it rebinds the full list.
            if (isShowFilterPanel)
            {
                pnlFilter.Height = expanedPnlHeight;
                CommonUIHelperFunctions.IsPermissionFilterExpanded = true;

            }
            else
            {
                pnlFilter.Height = collapsePnlHeight;
                CommonUIHelperFunctions.IsPermissionFilterExpanded = false;

                RefillGrid(_lstPermissions);
            }
        }

        private void ReloadFilterCriteriaObject(FilterPermissionType filterPermissionType)
        {
            try
            {
                // Read before the criteria object is requested, so the reload handler is attached
                // only when the factory reported no filter of this type beforehand. An object
                // obtained this way is not subscribed a second time.
                var filterexists = factory.IsPermissionFilterExists(filterPermissionType);

                // The criteria controls are placed in pnlFilterCriterias. The object starts from
                // the current unfiltered list and the saved values.
                _filterCriteria = factory.GetPermissionFilterObject(filterPermissionType, pnlFilterCriterias, _lstPermissions, lastSavedValues);

                if (!filterexists)
                {
                    _filterCriteria.PermissionReloadRequired += _filterCriteria_PermissionReloadRequired;
                }

                RefillGrid(_filterCriteria.GetFilteredPermissions());
            }

            catch (Exception ex)
            {
                // Any failure from the factory or the filter is shown in a dialog, and the grid
                // keeps whatever it showed before.
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();

            }
        }

        /// <summary>
        /// Shows last selected filtered values based on getting the data from opened Control handle
        /// </summary>
        private void LoadLastSelectedValues()
        {
            //Getting the data from opened Control handle
            lastSavedValues = CommonUIHelperFunctions.GetLastSavedPermissionFilterValuesObject(_controlType);

            // Both callers run this only when _filterCriteria exists, which follows a combo
            // selection, so SelectedItem is set here. If the combo already shows the saved type,
            // reselecting it would raise no event, so the criteria is rebuilt directly. Otherwise,
            // selecting the saved text raises SelectedIndexChanged, which rebuilds the criteria.
            if (GetFilterTypeEnum(cboFiltertypes.SelectedItem.ToString()) == lastSavedValues.FilterType)
            {
                ReloadFilterCriteriaObject(lastSavedValues.FilterType);
            }
            else
            {
                var strFilterType = GetFilterTypeString(lastSavedValues.FilterType);

                // A saved type this combo does not offer is ignored, and the current criteria
                // stays in place.
                if (cboFiltertypes.Items.Contains(strFilterType))
                {
                    cboFiltertypes.SelectedItem = strFilterType;
                }
            }
        }

        /// <summary>
        /// Inverse of GetFilterTypeEnum. Any value without its own case maps to the "display all"
        /// text.
        /// </summary>
        private string GetFilterTypeString(FilterPermissionType type)
        {
            string strType = string.Empty;
            switch (type)
            {
                case FilterPermissionType.ByApplication:
                    strType = PermissionResources.FilterTypeApplication; break;
                case FilterPermissionType.ByGrantedTo:
                    strType = PermissionResources.FilterTypeGrantedTo; break;
                case FilterPermissionType.ByInherited:
                    strType = PermissionResources.FilterTypeInherited; break;
                case FilterPermissionType.All:
                    strType = PermissionResources.FilterTypeDisplayAll; break;
                default:
                    strType = PermissionResources.FilterTypeDisplayAll; break;
            }
            return strType;
        }

        /// <summary>
        /// Matches exact resource strings, so combo items must be added from the same
        /// PermissionResources values. Text that matches none of them gives All.
        /// </summary>
        private FilterPermissionType GetFilterTypeEnum(string strType)
        {
            if (strType == PermissionResources.FilterTypeDisplayAll)
            {
                return FilterPermissionType.All;
            }
            else if (strType == PermissionResources.FilterTypeApplication)
            {
                return FilterPermissionType.ByApplication;
            }
            else if (strType == PermissionResources.FilterTypeGrantedTo)
            {
                return FilterPermissionType.ByGrantedTo;
            }
            else if (strType == PermissionResources.FilterTypeInherited)
            {
                return FilterPermissionType.ByInherited;
            }
            return FilterPermissionType.All;
        }

        #endregion

        #region EventHandlerrrs Region For Filter Section=================================================================
        private void cboFiltertypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (-1) is ignored, because there is no item text to map.
            if (cboFiltertypes.SelectedIndex < 0) return;

            // The chosen type is also written into lastSavedValues, so the criteria built next
            // starts from it. Text that matches no resource string leaves both at All.
            FilterPermissionType FilterType = FilterPermissionType.All;
            if (cboFiltertypes.SelectedItem.ToString() == PermissionResources.FilterTypeDisplayAll)
            {
                FilterType = FilterPermissionType.All;
                lastSavedValues.FilterType = FilterPermissionType.All;
            }
            else if (cboFiltertypes.SelectedItem.ToString() == PermissionResources.FilterTypeApplication)
            {
                FilterType = FilterPermissionType.ByApplication;
                lastSavedValues.FilterType = FilterPermissionType.ByApplication;
            }
            else if (cboFiltertypes.SelectedItem.ToString() == PermissionResources.FilterTypeGrantedTo)
            {
                FilterType = FilterPermissionType.ByGrantedTo;
                lastSavedValues.FilterType = FilterPermissionType.ByGrantedTo;
            }
            else if (cboFiltertypes.SelectedItem.ToString() == PermissionResources.FilterTypeInherited)
            {
                FilterType = FilterPermissionType.ByInherited;
                lastSavedValues.FilterType = FilterPermissionType.ByInherited;
            }
            ReloadFilterCriteriaObject(FilterType);
        }

        /// <summary>
        /// Raised by the criteria when its selected values change. It rebinds the filtered list and
        /// stores the values under this control type, and LoadLastSelectedValues restores them on
        /// the next refresh.
        /// </summary>
        private void _filterCriteria_PermissionReloadRequired(object sender, EventArgs e)
        {
            RefillGrid(_filterCriteria.GetFilteredPermissions());
            CommonUIHelperFunctions.SetLastSavedPermissionFilterValuesObject(_controlType, _filterCriteria.lastFilterValues);
        }

        private void btnExpandCollapse_Click_1(object sender, EventArgs e)
        {
            // Only the height and the button image change. The shared expanded flag and the check
            // box keep their values.
            if (pnlFilter.Height == collapsePnlHeight)
            {
                pnlFilter.Height = expanedPnlHeight;
                btnExpandCollapse.ImageKey = "collapse1.png";
            }
            else
            {
                pnlFilter.Height = collapsePnlHeight;
                btnExpandCollapse.ImageKey = "expand1.png";
            }
        }

        private void pnlFilter_Paint(object sender, PaintEventArgs e)
        {
            DrawBorderForPanelOnPaintEvent(1, PanelBorderColor, pnlFilter, e);
        }

        private void lnkFilterPermissions_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same toggle as the button, but it switches the link's fixed English caption instead
            // of an image.
            if (pnlFilter.Height == collapsePnlHeight)
            {
                pnlFilter.Height = expanedPnlHeight;
                lnkFilterPermissions.Text = "Hide Filter Permissions";
            }
            else
            {
                pnlFilter.Height = collapsePnlHeight;
                lnkFilterPermissions.Text = "Show Filter Permissions";
            }
        }

        private void chkFilterPermissions_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the current list is refiltered before the panel opens. When unchecked,
            // ShowHideFilterPermissions rebinds the full list.
            if (chkFilterPermissions.Checked)
            {
                if (_filterCriteria != null)
                {
                    _filterCriteria.SetPermissionAuditSource(_lstPermissions);
                    LoadLastSelectedValues();
                    RefillGrid(_filterCriteria.GetFilteredPermissions());
                }
                else
                {
                    RefillGrid(_lstPermissions);
                }
            }

            ShowHideFilterPermissions(chkFilterPermissions.Checked);
        }

        #endregion

        #region EventHandlers Region for grid
        private void grdviewPermissions_GroupRowExpanded(object sender, RowEventArgs e)
        {
            // These two types show a flat list with no application grouping, so there is nothing
            // to track.
            if (_controlType == ViewPermissionControlType.PermissionSetEditor || _controlType == ViewPermissionControlType.RoleEditor)
            {
                return;
            }
            ColumnView view = (ColumnView)sender;

            // Group rows have negative row handles, so only valid negative handles are processed.
            // The row's application id is added once to the shared list that
            // ExpandSelectedApplicationGroupRows replays. Expands made by that replay also pass
            // through here, and the Contains check stops the list from growing.
            if (view.IsValidRowHandle(e.RowHandle) && e.RowHandle < 0)
            {
                // Get the current group row being expanded/collapsed
                AuditPermissionGridItem item1 = (AuditPermissionGridItem)view.GetRow(e.RowHandle);

                if (item1 != null)
                {
                    if (!CommonUIHelperFunctions.lstApplicationIds_Expanded.Contains(item1.PermissionAudit.Permission.Permission.Application))
                    {
                        CommonUIHelperFunctions.lstApplicationIds_Expanded.Add(item1.PermissionAudit.Permission.Permission.Application);
                    }
                }

            }
        }

        private void grdviewPermissions_GroupRowCollapsed(object sender, RowEventArgs e)
        {
            if (_controlType == ViewPermissionControlType.PermissionSetEditor || _controlType == ViewPermissionControlType.RoleEditor)
            {
                return;
            }
            ColumnView view = (ColumnView)sender;

            // Mirrors the expand handler: removing the application id means the group stays
            // collapsed on the next refill.
            if (view.IsValidRowHandle(e.RowHandle) && e.RowHandle < 0)
            {
                // Get the current group row being expanded/collapsed
                AuditPermissionGridItem item1 = (AuditPermissionGridItem)view.GetRow(e.RowHandle);
                
                if (item1 != null)
                {
                    if (CommonUIHelperFunctions.lstApplicationIds_Expanded.Contains(item1.PermissionAudit.Permission.Permission.Application))
                    {
                        CommonUIHelperFunctions.lstApplicationIds_Expanded.Remove(item1.PermissionAudit.Permission.Permission.Application);
                    }
                }
                
            }
        }

        private void grdviewPermissions_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                // Cleared on every move, so a click after the pointer leaves the data rows, or
                // while a modifier key is held, finds no hit and does nothing.
                downHitInfo = null;

                if (Control.ModifierKeys != Keys.None)
                {
                    return;
                }

                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));

                // Only data rows (non-negative handles) are remembered. The hand cursor shows only
                // over the hierarchy column, and anything outside data rows resets the cursor to
                // default.
                if (hitInfo.RowHandle >= 0)
                {
                    downHitInfo = hitInfo;

                    
                    if (hitInfo.InRowCell)
                    {
                        if (hitInfo.Column != null)
                        {
                            // Check if the column is the one you want to apply the hover effect to
                            if (hitInfo.Column.FieldName == "HierarchicalInformation")
                            {
                                grdPermissions.Cursor = Cursors.Hand;
                            }
                            else
                            {
                                grdPermissions.Cursor = Cursors.Default;
                            }
                        }
                    }
                }
                else
                {
                    grdPermissions.Cursor = Cursors.Default;
                }
                
            }
            catch (Exception)
            {


            }

        }
              
        private void grdviewPermissions_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (downHitInfo != null)
                {
                    
                    // Opens the hierarchy dialog only for a left click on a data cell of the
                    // hierarchy column, using the row remembered by the last mouse move.
                    if (downHitInfo.InRowCell && downHitInfo.Column.FieldName == "HierarchicalInformation" && e.Button == MouseButtons.Left)
                    {
                        AuditPermissionGridItem permissionItem = grdviewPermissions.GetRow(downHitInfo.RowHandle) as AuditPermissionGridItem;
                        ShowHierarchy(permissionItem);
                    }
                }
                
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
            
        }

        private void grdviewPermissions_RowStyle(object sender, RowStyleEventArgs e)
        {
        }

        private void grdviewPermissions_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;

            // Only groups on the application column are custom drawn. Groups on any other column
            // use the default painting.
            if (info.Column.FieldName == "ApplicationName")
            {
                // Get the image for the group caption
                AuditPermissionGridItem item = grdviewPermissions.GetRow(e.RowHandle) as AuditPermissionGridItem;
                System.Drawing.Image groupImage = null;

                if (item != null)
                {
                    groupImage = item.ApplicationImage;
                }

                // Set the group caption
                info.GroupText = string.Format("           {0}", item != null ? item.ApplicationName : string.Empty);

                // Draw group row
                GridGroupRowPainter gp = e.Painter as GridGroupRowPainter;
                // Background, more-rows icon and default content are painted here, because
                // e.Handled below suppresses the grid's own group-row drawing.
                gp.ElementsPainter.GroupRow.DrawGroupRowBackground(e.Info);
                gp.ElementsPainter.GroupRow.DrawGroupRowMoreRowsIcon(e.Info);
                gp.ElementsPainter.GroupRow.DrawObject(e.Info);

                // Draw Image
                if (groupImage != null)
                {
                    // Drawn last so it sits on top of the background, aligned vertically with the
                    // expand button.
                    e.Graphics.DrawImage(groupImage, new Point(40, info.ButtonBounds.Y));
                }


                // Calculate the position of the text
                Point borderTextPosition = new Point(info.ButtonBounds.Right + 20, info.ButtonBounds.Y);

                // If this value is set to True, the default drawing is skipped
                e.Handled = true;
            }
        }

        /// <summary>
        /// Places a point just right of the caption text. For a button corner at x 100 and text
        /// measuring 60 pixels, x = 100 + 60 + 5 = 165, with y unchanged.
        /// </summary>
        private static Point GetImagePosition(Point buttonRightCorner, Graphics graphics, Font font, string text)
        {
            // Display the picture at the right of the group caption
            int textWidth = System.Convert.ToInt32(graphics.MeasureString(text, font).Width);
            int spaceBetween = 5;
            return new Point(buttonRightCorner.X + textWidth + spaceBetween, buttonRightCorner.Y);
        }

        #endregion

    }
}
