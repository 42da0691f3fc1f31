/*
 * A search screen for security groups built from two grids. The main grid shows one page of
 * server-side results. A pluggable search strategy, chosen in the criteria combo, produces them
 * with paging and sorting. The second grid holds a client-side selection list,
 * lst_SELECTED_GROUPS, which survives moves between pages. Check marks in the main grid feed that
 * list, and FillSelectedGroups or RefreshSelectedGroupsList then rebind the selected grid. Its
 * row-count handler re-marks the main grid, updates the count label and enables the bulk-action
 * buttons. InitializeValues must be called before use, since the runtime, the repository and the
 * first search strategy are only set up there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Security.VGIdentityServerClient;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionMatrix;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;
using Talmerex.VisualGuard.Security.Action.Design;
using Talmerex.VisualGuard.Security.Tools.Documentation;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups
{
    using System.Runtime.InteropServices;

    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    /// <summary>
    /// UserControl to Search Groups
    /// </summary>
    internal class ucSearchGroups : UserControl
    {
        #region Fields

        /// <summary>
        /// Runtime
        /// </summary>
        private VGSecurityRuntime _runtime;

        /// <summary>
        /// Group folder node
        /// </summary>
        private GroupFolderNode _GroupfolderNode;

        /// <summary>
        /// Repository Node
        /// </summary>
        private RepositoryNode _repository;

        /// <summary>
        /// Stays true until the selected-groups pane has been opened automatically once.
        /// SuggestSelectedUsersGridAutomatically then sets it false, and pages are never tracked
        /// again for the life of the control.
        /// </summary>
        private bool flagToCheckForSelectedPanel = true;

        /// <summary>
        /// keep a track of user/group inherited from read local permissions to 
        /// suggest the selected row panel only once
        /// same behavior as users to get selected row panel
        /// </summary>
        private List<Int32> lstGroupsFromPage = new List<int>();

        /// <summary>
        /// clear all selection grid if not null
        /// </summary>
        private GridCheckMarksSelection chkMarkSelection = null;

        /// <summary>
        /// store selected users, after navigatig through the pages
        /// </summary>
        private List<GroupGridItem> lst_SELECTED_GROUPS = new List<GroupGridItem>();

        /// <summary>
        /// Name of the check mark selection column
        /// </summary>
        private const string CheckMarkSelection_ColumnName = "CheckMarkSelection";

        /// <summary>
        /// All groups page size key
        /// </summary>
        private const string ALL_GROUPS_PAGESIZE = "All_Groups_PageSize";

        /// <summary>
        /// Selected groups page size key
        /// </summary>
        private const string SELECTED_GROUPS_PAGESIZE = "Selected_Groups_PageSize";

        /// <summary>
        /// Search By
        /// </summary>
        private BaseSearchGroupBy _searchBy;

        /// <summary>
        /// SortOrder selection
        /// </summary>
        private VGSortOrderType sortOrder;

        /// <summary>
        /// SortByUsers
        /// </summary>
        private VGGroupSortByColumnType sortBy;

        /// <summary>
        /// SortOrder_SelectedGroups
        /// </summary>
        private VGSortOrderType sortOrder_SelectedGroups;

        /// <summary>
        /// Selected groups SortBy
        /// </summary>
        private VGGroupSortByColumnType sortBy_SelectedGroups;

        /// <summary>
        /// can Edit role
        /// </summary>
        private bool canEditRoles = false;

        /// <summary>
        /// can Assign User
        /// </summary>
        private bool canAssignUsers = false;

        /// <summary>
        /// Can create group operation allowed
        /// </summary>
        private bool canCreateGroup = false;

        /// <summary>
        /// Can generate documentation operation allowed
        /// </summary>
        private bool canGenerateDoc = false;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ucSearchGroups"/> class.
        /// </summary>
        public ucSearchGroups()
        {
            // Designer setup must run first, because every control touched below is created inside
            // InitializeComponent, including both grids and both paging controls.
            this.InitializeComponent();

            // Both grids get the same shared look, and the selected grid is styled here even
            // though its pane may start collapsed.
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdGroups);
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdSelectedGroups);

            // These two buttons start disabled because the selection is empty.
            // ApplyPermissionsOnButtons enables them later, from the selected grid's row-count
            // handler, once at least one group is selected.
            this.btnGenerateDoc.Enabled = false;
            this.btnGeneratePermMatrix.Enabled = false;

            // Brings the split pane and the label text in line with the toggle's designer state,
            // collapsing the selected-groups pane while the toggle is off.
            this.ShowHideSelectedGroups();

            // All groups Page Events
            this.ucPagingAllGroups.RecordsPerPageChanged += new EventHandler(this.ucPagingAllGroups_RecordsPerPageChanged);
            // Every paging action of the main grid ends in RefreshGroupsList with an explicit page
            // index and size, so each click runs a new search rather than paging data already
            // held.
            this.ucPagingAllGroups.GridPageClicked += new EventHandler<PagingEventArgs>(this.ucPagingAllGroups_GridPageClicked);
            this.ucPagingAllGroups.FirstClicked += new EventHandler(this.ucPagingAllGroups_FirstClicked);
            this.ucPagingAllGroups.NextClicked += new EventHandler(this.ucPagingAllGroups_NextClicked);
            this.ucPagingAllGroups.LastClicked += new EventHandler(this.ucPagingAllGroups_LastClicked);
            this.ucPagingAllGroups.PrevClicked += new EventHandler(this.ucPagingAllGroups_PrevClicked);

            // Selected groups Page Events
            this.ucPagingSelectedGroups.RecordsPerPageChanged += new EventHandler(this.ucPagingSelectedGroups_RecordsPerPageChanged);
            // Paging of the selected grid never queries the runtime. Its handlers call
            // RefreshSelectedGroupsList, which pages the in-memory lst_SELECTED_GROUPS list.
            this.ucPagingSelectedGroups.GridPageClicked += new EventHandler<PagingEventArgs>(this.ucPagingSelectedGroups_GridPageClicked);
            this.ucPagingSelectedGroups.FirstClicked += new EventHandler(this.ucPagingSelectedGroups_FirstClicked);
            this.ucPagingSelectedGroups.NextClicked += new EventHandler(this.ucPagingSelectedGroups_NextClicked);
            this.ucPagingSelectedGroups.PrevClicked += new EventHandler(this.ucPagingSelectedGroups_PrevClicked);
            this.ucPagingSelectedGroups.LastClicked += new EventHandler(this.ucPagingSelectedGroups_LastClicked);
        }

        #region Selected groups events

        /// <summary>
        /// Select the last page
        /// </summary>
        private void ucPagingSelectedGroups_LastClicked(object sender, EventArgs e)
        {
            // Last, Prev and Next all pass the paging control's PageIndex as it stands when the
            // control raises the event.
            this.RefreshSelectedGroupsList(ucPagingSelectedGroups.PageIndex, ucPagingSelectedGroups.PageSize);
        }

        /// <summary>
        /// Select the previous page
        /// </summary>
        private void ucPagingSelectedGroups_PrevClicked(object sender, EventArgs e)
        {
            this.RefreshSelectedGroupsList(ucPagingSelectedGroups.PageIndex, ucPagingSelectedGroups.PageSize);
        }

        /// <summary>
        /// Select the next page
        /// </summary>
        private void ucPagingSelectedGroups_NextClicked(object sender, EventArgs e)
        {
            this.RefreshSelectedGroupsList(ucPagingSelectedGroups.PageIndex, ucPagingSelectedGroups.PageSize);
        }

        /// <summary>
        /// Select the first page
        /// </summary>
        private void ucPagingSelectedGroups_FirstClicked(object sender, EventArgs e)
        {
            // First always shows index 0 with the current page size.
            this.RefreshSelectedGroupsList(0, ucPagingSelectedGroups.PageSize);
        }

        /// <summary>
        /// Event to Refresh the Selected Groups on Grid Page Click
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event argument</param>
        private void ucPagingSelectedGroups_GridPageClicked(object sender, PagingEventArgs e)
        {
            // Page-number clicks carry the target index and size in the event arguments instead of
            // reading them from the control.
            this.RefreshSelectedGroupsList(e.PageIndex, e.PageSize);
        }

        /// <summary>
        /// Event to refresh the Selected Groups on Records per page change
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event argument</param>
        private void ucPagingSelectedGroups_RecordsPerPageChanged(object sender, EventArgs e)
        {
            // A new page size restarts at index 0, because the old index may lie past the end at
            // the new size. The size is then stored so a later load can start with it.
            this.RefreshSelectedGroupsList(0, ucPagingSelectedGroups.PageSize);
            SetPageSizeForSelectedGroups_InApplicationStorgae(ucPagingSelectedGroups.PageSize);
        }

        #endregion

        #region All Users Page events

        /// <summary>
        /// load the previous page
        /// </summary>
        private void ucPagingAllGroups_PrevClicked(object sender, EventArgs e)
        {
            this.RefreshGroupsList(ucPagingAllGroups.PageIndex, ucPagingAllGroups.PageSize);
        }

        /// <summary>
        /// load the last page
        /// </summary>
        private void ucPagingAllGroups_LastClicked(object sender, EventArgs e)
        {
            // Last passes ZeroBasedTotalPageCount as the page index, which is the final page's
            // index as the paging control reports it.
            this.RefreshGroupsList(ucPagingAllGroups.ZeroBasedTotalPageCount, ucPagingAllGroups.PageSize);
        }

        /// <summary>
        /// loads the next page
        /// </summary>
        private void ucPagingAllGroups_NextClicked(object sender, EventArgs e)
        {
            // Next and Prev both pass PageIndex as the paging control holds it when the event is
            // raised.
            this.RefreshGroupsList(ucPagingAllGroups.PageIndex, ucPagingAllGroups.PageSize);
        }

        /// <summary>
        /// goes to the first page
        /// </summary>
        private void ucPagingAllGroups_FirstClicked(object sender, EventArgs e)
        {
            // Returns to the first page and keeps the current search, sort and page size.
            this.RefreshGroupsList(0, ucPagingAllGroups.PageSize);
        }

        /// <summary>
        ///  sets the new page size and load user to grid
        /// </summary>
        private void ucPagingAllGroups_GridPageClicked(object sender, PagingEventArgs e)
        {
            this.RefreshGroupsList(e.PageIndex, e.PageSize);
        }

        /// <summary>
        /// page event is called when value is changed in the dropbox
        /// </summary>
        private void ucPagingAllGroups_RecordsPerPageChanged(object sender, EventArgs e)
        {
            // Same as for the selected grid: the list reloads at index 0 with the new size, and
            // the size is then stored under ALL_GROUPS_PAGESIZE.
            this.RefreshGroupsList(0, ucPagingAllGroups.PageSize);
            SetPageSizeForAllGroups_InApplicationStorgae(ucPagingAllGroups.PageSize);
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// show/hide Selected users
        /// </summary>
        private void ShowHideSelectedGroups()
        {
            // Toggle on means the selected-groups pane is visible. The toggle's text is blanked on
            // the active side, and the label offers the opposite action.
            if (toggle_ShowSelectedGroups.IsOn)
            {
                this.toggle_ShowSelectedGroups.Properties.OnText = string.Empty;
                this.toggle_ShowSelectedGroups.Properties.OffText = Group.ResourceFiles.GroupResources.HideSelectedGroups;
                this.lblShowHideSelectedUsers.Text = Group.ResourceFiles.GroupResources.HideSelectedGroups;
                // Panel2 of splitContainer1 holds the selected grid and its paging control, so
                // collapsing it hides both.
                this.splitContainer1.Panel2Collapsed = false;
            }
            else
            {
                this.toggle_ShowSelectedGroups.Properties.OffText = string.Empty;
                this.toggle_ShowSelectedGroups.Properties.OnText = Group.ResourceFiles.GroupResources.ShowSelectedGroups;
                this.lblShowHideSelectedUsers.Text = Group.ResourceFiles.GroupResources.ShowSelectedGroups;
                this.splitContainer1.Panel2Collapsed = true;
            }
        }

        /// <summary>
        /// Set page Size for all groups in Application Storage
        /// </summary>
        /// <param name="pageSize">Page Size</param>
        private void SetPageSizeForAllGroups_InApplicationStorgae(int pageSize)
        {
            // Reads the stored size, using 10 when the key is absent, and writes only when the
            // paging control's size differs. Example: with nothing stored, choosing 10 writes
            // nothing, while choosing 25 stores 25.
            if (VGApplicationStorage.GetValue<int>(ALL_GROUPS_PAGESIZE, 10) != ucPagingAllGroups.PageSize)
            {
                VGApplicationStorage.SetValue(ALL_GROUPS_PAGESIZE, ucPagingAllGroups.PageSize);
            }
        }

        /// <summary>
        /// Set page Size for Selected groups in Application Storage
        /// </summary>
        /// <param name="pageSize">Page Size</param>
        private void SetPageSizeForSelectedGroups_InApplicationStorgae(int pageSize)
        {
            // Same compare-then-write rule under SELECTED_GROUPS_PAGESIZE, also falling back to
            // 10.
            if (VGApplicationStorage.GetValue<int>(SELECTED_GROUPS_PAGESIZE, 10) != ucPagingSelectedGroups.PageSize)
            {
                VGApplicationStorage.SetValue(SELECTED_GROUPS_PAGESIZE, ucPagingSelectedGroups.PageSize);
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Intitialize Values
        /// </summary>
        /// <param name="runtime">Runtime</param>
        /// <param name="groupfolderNode">Group Folder Node</param>
        internal void InitializeValues(VGSecurityRuntime runtime, GroupFolderNode groupfolderNode)
        {
            // groupfolderNode must not be null, since its Repository is read at once. That
            // repository is later handed to the edit and assign dialogs.
            this._runtime = runtime;
            this._GroupfolderNode = groupfolderNode;
            this._repository = groupfolderNode.Repository;

            // Creating groups needs both the create right and the right to read all groups. The
            // other three flags map one to one onto administration checks, and
            // ApplyPermissionsOnButtons later combines them with the selection count.
            this.canCreateGroup = this._runtime.Administration.CanCreateGroup() && this._runtime.Administration.CanReadAllGroups();
            this.canEditRoles = this._runtime.Administration.CanGrantRevokeRoleToGroup();
            this.canAssignUsers = this._runtime.Administration.CanAssignRemoveUsersToGroups();
            this.canGenerateDoc = this._runtime.Administration.CanGenerateDocumentation();

            // Add Group depends only on rights, not on any selection, so it is set once here.
            this.btnAddGroup.Enabled = this.canCreateGroup;

            // Order matters here. Filling the criteria selects the default entry, and that entry's
            // change handler builds _searchBy. RefreshGroupsList does nothing while _searchBy is
            // null.
            this.FillGroupSearchByOptions();
            // Loads the first results with the paging control's current index and size.
            this.RefreshGroupsList();
        }

        /// <summary>
        /// Combobox with nodes
        /// </summary>
        internal void FillGroupSearchByOptions()
        {
            // The handler is detached while the combo is refilled, so binding the new item list
            // does not build a search strategy for each intermediate selection.
            this.cboSearchCriteria.SelectedIndexChanged -= new EventHandler(this.cboSearchCriteria_SelectedIndexChanged);
            SearchGroupFactory.FillGroupSearchCriteria(this.cboSearchCriteria, this._runtime);
            // Clearing the pick first makes the later move to 0 a real index change. That change
            // is what raises the handler once it is attached again.
            this.cboSearchCriteria.SelectedValue = -1;
            this.cboSearchCriteria.SelectedIndexChanged += new EventHandler(this.cboSearchCriteria_SelectedIndexChanged);
            this.cboSearchCriteria.SelectedValue = 0; // First element in the search array is the default one to load the list of groups
        }

        /// <summary>
        /// retains the disnplay of last search in combo box and also 
        /// its search criteria
        /// </summary>
        internal void RefillGroupSearchByOptions()
        {
            // Captured before the refill, because refilling replaces the data source and the
            // selected item with it.
            var LastSearchedCriteriaItem = (GroupSearchCriteriaItem)this.cboSearchCriteria.SelectedItem;

            // Kept detached for the whole method, so restoring the selection never rebuilds the
            // search strategy. The current _searchBy and the values already entered in its
            // controls stay in place.
            this.cboSearchCriteria.SelectedIndexChanged -= new EventHandler(this.cboSearchCriteria_SelectedIndexChanged);

            SearchGroupFactory.FillGroupSearchCriteria(this.cboSearchCriteria, this._runtime);

            // The as-cast yields null when the data source is not a List<GroupSearchCriteriaItem>,
            // and in that case the default entry 0 is chosen.
            var lstcboItems = this.cboSearchCriteria.DataSource as List<GroupSearchCriteriaItem>;

            var IsLastCBoSearchItemExist = false;
            if (lstcboItems != null)
            {
                // The refilled list holds new item objects, so an entry is matched by IsStatic and
                // DisplayName rather than by reference. Example: a previous pick with the same
                // display name and the same IsStatic value is found again, then re-selected
                // through its Id.
                if (LastSearchedCriteriaItem != null
                    && lstcboItems.FirstOrDefault(x => x.IsStatic == LastSearchedCriteriaItem.IsStatic && x.DisplayName == LastSearchedCriteriaItem.DisplayName) != null)
                {
                    IsLastCBoSearchItemExist = true;
                }
            }

            // keep the user selected search option
            // in combobox after updating the search criteria
            if (IsLastCBoSearchItemExist)
            {
                // SelectedValue takes the item's Id, so the combo's value member has to be that Id
                // for this to land on the remembered entry.
                this.cboSearchCriteria.SelectedValue = LastSearchedCriteriaItem.Id;
            }
            else
            {
                // default index, load all users
                this.cboSearchCriteria.SelectedValue = 0;
            }

            // Reattached only after the selection is settled, which leaves the combo ready for the
            // user's next change.
            this.cboSearchCriteria.SelectedIndexChanged += new EventHandler(this.cboSearchCriteria_SelectedIndexChanged);
        }

        #region Groups Grid Methods

        /// <summary>
        /// the information panel for selected users aside the grid view is 
        /// suggested automatically, if user chooses users from different
        /// pages, and if he havent already done it manually
        /// </summary>
        private void SuggestSelectedUsersGridAutomatically()
        {
            // Runs after a group is checked and collects the distinct page numbers on which checks
            // happened. Once they span two pages, the pane is forced open a single time. Example:
            // checks on page 1 and then page 3 give {1, 3}, a count of 2, so the pane opens and
            // the flag turns false.
            if (this.flagToCheckForSelectedPanel)
            {
                // Each page number is stored once, so repeated checks on one page never reach the
                // threshold.
                if (!this.lstGroupsFromPage.Contains(ucPagingAllGroups.CurrentPage))
                {
                    this.lstGroupsFromPage.Add(ucPagingAllGroups.CurrentPage);
                }

                if (this.lstGroupsFromPage.Count > 1)
                {
                    // Toggles only when off, so a pane the user already opened is not closed.
                    if (!toggle_ShowSelectedGroups.IsOn)
                    {
                        this.toggle_ShowSelectedGroups.Toggle();
                    }

                    // Called directly so that the pane and labels match the toggle's state at this
                    // point.
                    this.ShowHideSelectedGroups();
                    // Once this is false the suggestion never runs again, even if the user closes
                    // the pane later.
                    this.flagToCheckForSelectedPanel = false;
                }
            }
        }

        /// <summary>
        /// clears the selected groups from page
        /// </summary>
        private void ClearSelectedGroups()
        {
            // The list is cleared first, so both the paging recount and the check-mark resync
            // below see zero selected groups.
            using (new WaitCursor())
            {
                this.lst_SELECTED_GROUPS.Clear();

                // The count label is set here directly rather than left to the selected grid's
                // row-count handler.
                this.lblGroupsSelected.Text = "0 " + Group.ResourceFiles.GroupResources.NumberofGroupsSelected;
                // Index 0 is passed, since an empty list has no other page.
                this.FillSelectedGroups(0, ucPagingSelectedGroups.PageSize);
                // Removes the check marks from the rows of the main grid's current page, since
                // none of them is listed any more.
                this.UpdateAllUsersGridUIForSelectedRows();
            }
        }

        /// <summary>
        /// revoke role
        /// </summary>
        private void RevokeRole()
        {
            // Keys each role by "RoleId;AppId", so a role held by several selected groups appears
            // only once in the revoke dialog. Example: two groups holding the same role in the
            // same application add one entry. The same role id in a second application adds
            // another.
            var lstRoles = new Dictionary<string, VGRoleId>();

            foreach (var selectedGroup in this.lst_SELECTED_GROUPS)
            {
                // Items whose _group is null add no roles to the dialog.
                VGGroup modifiedGroup = selectedGroup._group;

                // continue case groups dont have permissions on apps
                // not loaded in current extension
                if (modifiedGroup != null)
                {
                    // Roles come from the group's VGGroupInformationBeforeSaving snapshot, not
                    // from a new query to the runtime.
                    foreach (var roleItem in modifiedGroup.VGGroupInformationBeforeSaving.VGRoleIds)
                    {
                        string hashRoleAppId = string.Format("{0};{1}", roleItem.RoleId.ToString(), roleItem.AppId.ToString());
                        if (!lstRoles.ContainsKey(hashRoleAppId))
                        {
                            lstRoles.Add(hashRoleAppId, roleItem);
                        }
                    }
                }
            }

            // The dialog offers only the roles gathered above.
            SelectRoleForGroup revokeRoleForm = new SelectRoleForGroup(this._runtime, lstRoles, SelectRoleForOperationType.RevokeRole);
            // Nothing changes unless the dialog returns OK, a role was picked and at least one
            // group is still selected.
            if (revokeRoleForm.ShowDialog() == DialogResult.OK && revokeRoleForm.selectedVGRole != null && this.lst_SELECTED_GROUPS.Count > 0)
            {
                // Every selected group is passed to RemoveRoleFromGroups, including groups that
                // did not hold the chosen role.
                var updatedGroups = this.lst_SELECTED_GROUPS.Select(x => x._group);
                // revoke role
                this._runtime.Groups.RemoveRoleFromGroups(revokeRoleForm.selectedVGRole, updatedGroups.ToList());

                if (this.lst_SELECTED_GROUPS.Count > 0)
                {
                    // The main grid is reloaded to show the new state, then the selection is
                    // emptied so the next bulk action starts from nothing.
                    this.RefreshGroupsList();
                    this.ClearSelectedGroups();
                }
            }
        }

        /// <summary>
        /// Grant Role
        /// </summary>
        private void GrantRole()
        {
            try
            {
                // The wait cursor spans the modal role dialog as well as the runtime calls.
                using (new WaitCursor())
                {
                    // With nothing selected, the menu item does nothing.
                    if (this.lst_SELECTED_GROUPS.Count > 0)
                    {
                        SelectRoleForGroup frmChoiceRole = new SelectRoleForGroup(this._runtime, SelectRoleForOperationType.GrantRole);

                        if (frmChoiceRole.ShowDialog() == DialogResult.OK)
                        {
                            var updatedGroups = this.lst_SELECTED_GROUPS.Select(u => u._group);
                            // The role is granted to every selected group first. The propagation
                            // setting is applied afterwards by a second runtime call on the same
                            // groups.
                            this._runtime.Groups.AddRoleToGroups(frmChoiceRole.selectedVGRole, updatedGroups.ToList());

                            // IsAllowed propagated to descendant
                            bool IsAllowedPropagated = frmChoiceRole.IsRolePropagatedToDescendantGroups;
                            // The dialog's propagation choice is applied, for the chosen role, to
                            // all the selected groups.
                            updatedGroups = this._runtime.Groups.SetIsAllowedGrantingGroupRoleToDescendantGroups(updatedGroups.ToList(), frmChoiceRole.selectedVGRole, IsAllowedPropagated);

                            if (this.lst_SELECTED_GROUPS.Count > 0)
                            {
                                this.RefreshGroupsList();
                                this.ClearSelectedGroups();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in the dialog or the runtime calls are shown in the exception dialog.
                // The selection stays as it was, because clearing happens only after both calls
                // return.
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }
      
        /// <summary>
        /// Load groups In Grid
        /// </summary>
        internal void RefreshGroupsList()
        {
            // Re-runs the current search with the paging control's index and size. It is used
            // after edits, sort changes and the Search button.
            this.RefreshGroupsList(ucPagingAllGroups.PageIndex, ucPagingAllGroups.PageSize);
        }

        /// <summary>
        /// Load groups in grid
        /// </summary>
        /// <param name="pageIndex">The index of the page to display.</param>
        /// <param name="pageSize">The pageSize.</param>
        internal void RefreshGroupsList(int pageIndex, int pageSize)
        {
            try
            {
                // The search strategy exists only after a criterion was picked, and without one
                // the grid is left unchanged.
                if (this._searchBy != null)
                {
                    using (new WaitCursor())
                    {
                        int totalGroups = 0;
                        // The strategy does the paging and sorting itself and reports the full
                        // match count through totalGroups.
                        var listOfGroups = this._searchBy.SearchGroups(pageSize, pageIndex, this.sortOrder, this.sortBy, out totalGroups);

                        // An empty page steps back one page and searches again, which covers a
                        // page emptied by removed groups. Example: 21 groups at size 10, viewing
                        // index 2, then one group is deleted. The total is now 20 and index 2 is
                        // empty, so index 1 is fetched and CurrentPage becomes 2, its one-based
                        // number. Only one step back is tried.
                        if (listOfGroups.Count == 0 && pageIndex > 0)
                        {
                            pageIndex--;
                            listOfGroups = this._searchBy.SearchGroups(pageSize, pageIndex, this.sortOrder, this.sortBy, out totalGroups);
                            ucPagingAllGroups.CurrentPage = pageIndex + 1;
                        }

                        // The total label and the paging control both take totalGroups from the
                        // last search call.
                        lblTotalGroups.Text = string.Format(Group.ResourceFiles.GroupResources.TotalGroups, totalGroups);
                        ucPagingAllGroups.SetPagingControlValues(totalGroups);

                        // Each VGGroup is wrapped in a new GroupGridItem on every refresh, so the
                        // selection list matches grid items by Id and not by reference.
                        List<GroupGridItem> lstGroups = new List<GroupGridItem>();
                        foreach (var group in listOfGroups)
                        {
                            GroupGridItem modifiedGroup = new GroupGridItem(group);

                            lstGroups.Add(modifiedGroup);
                        }

                        // Binding comes before the resync, because the resync walks the rows of
                        // the new data source.
                        this.SetAllGroupsGridSource(lstGroups);
                        this.UpdateAllUsersGridUIForSelectedRows();
                    }
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// apply sorting on the column header
        /// </summary>
        /// <param name="column">column, for which sorting to be applied</param>
        private void ApplySorting(GridColumn column)
        {
            VGGroupSortByColumnType colValue;
            // A click on the check-mark column's header leaves the sort unchanged.
            if (column.FieldName == ucSearchGroups.CheckMarkSelection_ColumnName)
            {
                return;
            }

            // The "Type" field is sorted by Id.
            if (column.FieldName == "Type")
            {
                this.sortBy = VGGroupSortByColumnType.Id;
            }
            else if (Enum.TryParse(column.FieldName, true, out colValue))
            {
                this.sortBy = colValue;
            }

            // toggle the sort order
            if (sortOrder == VGSortOrderType.Ascending)
            {
                sortOrder = VGSortOrderType.Descending;
            }
            else
            {
                sortOrder = VGSortOrderType.Ascending;
            }

            // The grid's own sorting is switched off in the designer (AllowSort false), so a
            // header click re-runs the search with the new sort.
            this.RefreshGroupsList();
        }

        /// <summary>
        /// apply sorting on the column header
        /// </summary>
        /// <param name="column">column, for which sorting to be applied</param>
        private void ApplySortingOnSelectedGroups(GridColumn column)
        {
            VGGroupSortByColumnType colValue;
            if (column == this.grdcolDescription)
            {
                return;
            }

            // Same mapping as ApplySorting, but stored in the selected grid's own fields, so the
            // two grids keep independent sort states.
            if (column.FieldName == "Type")
            {
                this.sortBy_SelectedGroups = VGGroupSortByColumnType.Id;
            }
            else if (Enum.TryParse(column.FieldName, true, out colValue))
            {
                this.sortBy_SelectedGroups = colValue;
            }

            // toggle the sort order
            if (this.sortOrder_SelectedGroups == VGSortOrderType.Ascending)
            {
                this.sortOrder_SelectedGroups = VGSortOrderType.Descending;
            }
            else
            {
                this.sortOrder_SelectedGroups = VGSortOrderType.Ascending;
            }

            // Re-pages the in-memory list from the paging control's current index with the new
            // order.
            this.RefreshSelectedGroupsList(ucPagingSelectedGroups.PageIndex, ucPagingSelectedGroups.PageSize);
        }

     
        /// <summary>
        /// sets the provider for grid control
        /// </summary>
        /// <param name="lstGroups">list of users</param>
        private void SetAllGroupsGridSource(List<GroupGridItem> lstGroups)
        {
            // Rebinding replaces the rows. The check-mark column belongs to the view, so it is
            // created only on the first bind and kept afterwards.
            this.grdGroups.DataSource = lstGroups;

            // Columns[name] gives null when no such column exists, and Contains(null) is false, so
            // this branch runs only before a GridCheckMarksSelection has been attached.
            if (!this.grdViewGroups.Columns.Contains(this.grdViewGroups.Columns[ucSearchGroups.CheckMarkSelection_ColumnName]))
            {
                this.chkMarkSelection = new GridCheckMarksSelection(this.grdViewGroups);
                // The header check box raises these events, which select or unselect all rows of
                // the current page through UpdateSelectedUsersGrid.
                this.chkMarkSelection.chkAllUnselected += new EventHandler(this.chkMarkSelection_chkAllUnselected);
                this.chkMarkSelection.chkAllSelcted += new EventHandler(this.chkMarkSelection_chkAllSelcted);
                this.chkMarkSelection.CheckMarkColumn.OptionsFilter.AllowFilter = false; // disbale filtering
                this.chkMarkSelection.CheckMarkColumn.OptionsFilter.AllowAutoFilter = false; // disable auto filters
                // The check column is placed first. Column widths are applied only once, right
                // after this column exists, because ApplyWidthToGridColumns also sizes it.
                this.chkMarkSelection.CheckMarkColumn.VisibleIndex = 0; // set the visible position of the checkbox column                

                // apply width to other columns
                this.ApplyWidthToGridColumns();
            }
        }

        /// <summary>
        /// Sets the width to the grid columns
        /// </summary>
        private void ApplyWidthToGridColumns()
        {
            // Widths are in pixels for columns of both grids. This needs chkMarkSelection, which
            // SetAllGroupsGridSource creates before calling here.
            this.chkMarkSelection.CheckMarkColumn.Width = 50;
            this.grdColImage.Width = 50;
            this.grdcolName.Width = 250;
            this.grdcolId.Width = 250;
            this.grdcolDescription.Width = 500;
            this.grdcolViewPermissions.Width = 50;
            this.grdcolDeselect.Width = 50;
            this.grdcolSel_Type.Width = 50;
            this.grdcolSel_Name.Width = 250;
            this.grdcolSel_Id.Width = 250;
            this.grdcolSel_Desc.Width = 500;
            this.grdcolSel_ViewPerm.Width = 50;

        }

        /// <summary>
        /// unhooks the grid select checkbox for the rows, which
        /// arent found in the selected users list
        /// </summary>
        private void UpdateAllUsersGridUIForSelectedRows()
        {
            // Rebuilds the check marks of the main grid's current page from lst_SELECTED_GROUPS,
            // which decides what counts as selected.
            if (this.chkMarkSelection != null)
            {
                this.chkMarkSelection.ClearSelection(true); // clear focused columns selection
            }

            // Rows are matched by Id compared as strings. Each Id may appear at most once in the
            // list, since SingleOrDefault throws on two matches, and the add paths check before
            // adding to keep it that way.
            for (var i = 0; i < this.grdViewGroups.RowCount; i++)
            {
                var group = this.grdGroups.DefaultView.GetRow(i) as GroupGridItem;
                if (group != null)
                {
                    if (this.lst_SELECTED_GROUPS.SingleOrDefault(u => u.Id.ToString() == group.Id) != null)
                    {
                        // Sets the mark without touching the list, so the marks follow the list
                        // and never the other way round.
                        this.chkMarkSelection.SelectRow(i, true);
                    }
                    else
                    {
                        //// de-select the selection
                        this.chkMarkSelection.SelectRow(i, false);
                    }
                }
            }
        }

        /// <summary>
        /// update users on the selected users grid
        /// </summary>
        private void UpdateSelectedUsersGrid(bool IsCheckBoxHeaderMarked)
        {
            // The header check box affects only the rows bound to the main grid, which is the
            // current page.
            var lstSelectedGroups = this.grdGroups.DataSource as List<GroupGridItem>;

            if (lstSelectedGroups != null)
            {
                if (IsCheckBoxHeaderMarked)
                {
                    // since header is marked, select all users
                    foreach (var group in lstSelectedGroups)
                    {
                        // if user is already present dont add again
                        if (this.lst_SELECTED_GROUPS.SingleOrDefault(u => u != null && (u.Id.ToString() == group.Id)) == null)
                        {
                            this.lst_SELECTED_GROUPS.Add(group);
                        }
                    }
                }
                else
                {
                    // since header is unmarked, remove users on all rows
                    foreach (var group in lstSelectedGroups)
                    {
                        // if user is present ; remove it
                        var group1 = this.lst_SELECTED_GROUPS.SingleOrDefault(u => u.Id.ToString() == group.Id);
                        if (group1 != null)
                        {
                            this.lst_SELECTED_GROUPS.Remove(group1);
                        }
                    }
                }

                //// load data in grid
                this.FillSelectedGroups(this.ucPagingSelectedGroups.PageIndex, this.ucPagingSelectedGroups.PageSize);
            }
        }

        /// <summary>
        /// loads users in selected grid
        /// </summary>
        /// <param name="pageIndex">pageIndex</param>
        /// <param name="pagesize">pageSize</param>
        private void FillSelectedGroups(int pageIndex, int pagesize)
        {
            // The paging control is recounted from the list before the page is cut, so its page
            // buttons match the new total.
            this.ucPagingSelectedGroups.SetPagingControlValues(this.lst_SELECTED_GROUPS.Count);

            // A requested page that starts past the end falls back to the first page. Example: 12
            // selected at size 10 on index 1 shows 2 rows. After 2 are removed, 1 × 10 >= 10, so
            // the index becomes 0.
            if ((pageIndex * pagesize) >= this.lst_SELECTED_GROUPS.Count)
            {
                pageIndex = 0;
            }

            // Take selected users, skipping records according to page user is on, checking for last page
            var lstUsers = this.lst_SELECTED_GROUPS.Skip(pageIndex * pagesize).Take(pagesize);

            // Items keep insertion order here, whereas RefreshSelectedGroupsList sorts first.
            // ToList gives the grid a concrete list to bind.
            this.grdSelectedGroups.DataSource = lstUsers.ToList();
        }

        /// <summary>
        /// maintains the selected and unselect user list according
        /// to checkbox value while navigating
        /// </summary>
        /// <param name="IsSelected">``0 if selected</param>
        /// <param name="FocusedRowHandle">row position</param>
        private void ManageSelectedUsersGridForSingleRow(bool IsSelected, int FocusedRowHandle)
        {
            // The handle must point to a data row of the main grid, whose item is a GroupGridItem
            // of the current page.
            var user = this.grdGroups.DefaultView.GetRow(FocusedRowHandle) as GroupGridItem;
            var repositoryID = user.Id;
            // Ids are matched by string equality.
            var existingUser = this.lst_SELECTED_GROUPS.SingleOrDefault(u => u.Id == repositoryID);

            if (IsSelected)
            {
                if (existingUser == null)
                {
                    this.lst_SELECTED_GROUPS.Add(user);
                }
                else
                {
                    // first unselect and then add to enlist last entry in 
                    // list when selected
                    this.lst_SELECTED_GROUPS.Remove(existingUser);
                    // The current page's item object replaces the older object held for the same
                    // Id.
                    this.lst_SELECTED_GROUPS.Add(user);
                }
            }
            else
            {
                // Unchecking a group that is not listed changes nothing.
                if (existingUser != null)
                {
                    this.lst_SELECTED_GROUPS.Remove(existingUser);
                }
            }

            //// load data in grid
            this.FillSelectedGroups(this.ucPagingSelectedGroups.PageIndex, this.ucPagingSelectedGroups.PageSize);
        }

        /// <summary>
        /// Load groups In Grid
        /// </summary>
        /// <param name="pageIndex">The index of the page to display.</param>
        /// <param name="pageSize">The pageSize.</param>
        internal void RefreshSelectedGroupsList(int pageIndex, int pageSize)
        {
            // Unlike FillSelectedGroups, this path sorts before paging, so every page is cut from
            // the whole list in sorted order.
            this.ucPagingSelectedGroups.SetPagingControlValues(this.lst_SELECTED_GROUPS.Count);

            // Same fallback to index 0 when the requested page starts past the list's end.
            if ((pageIndex * pageSize) >= this.lst_SELECTED_GROUPS.Count)
            {
                pageIndex = 0;
            }

            List<GroupGridItem> lstGroups = new List<GroupGridItem>();

            // Sort storage
            switch (this.sortBy_SelectedGroups)
            {
                // Only the default branch exists, so the list is ordered by Name for every sort
                // column, and sortOrder_SelectedGroups picks the direction.
                default:

                    if (this.sortOrder_SelectedGroups == VGSortOrderType.Ascending)
                    {
                        lstGroups = this.lst_SELECTED_GROUPS.OrderBy(x => x.Name).ToList();
                    }
                    else
                    {
                        lstGroups = this.lst_SELECTED_GROUPS.OrderByDescending(x => x.Name).ToList();
                    }

                    break;
            }

            // Paging is applied after sorting. Example: 25 groups at size 10 on index 2 give the
            // last 5 in Name order.
            lstGroups = lstGroups.Skip(pageIndex * pageSize).Take(pageSize).ToList();

            this.grdSelectedGroups.DataSource = lstGroups.ToList();
        }

        /// <summary>
        /// Find current node in the hierarchical tree
        /// </summary>
        /// <param name="groupId">The group id</param>
        /// <param name="parentNode">Parent node whom nodes will be examined</param>
        /// <param name="findNode">The node that have been found</param>
        /// <param name="parentNodes">The parent groups of the group</param>
        private void FindNode(Guid groupId, Node parentNode, ref Node findNode, List<VGGroup> parentNodes)
        {
            // Group nodes are refreshed before their children are read, so the search walks the
            // current tree.
            if (parentNode is GroupNode)
            {
                ((GroupNode)parentNode).Refresh();
            }

            // A node without children ends this branch.
            if (parentNode.Nodes.Count == 0)
            {
                return;
            }

            foreach (Node node in parentNode.Nodes)
            {
                // A direct child with the wanted Id ends the search at once and is returned
                // through the ref parameter.
                if (node.Id == groupId)
                {
                    findNode = node;
                    return;
                }

                // Descends only into children listed in parentNodes, so the walk follows those
                // groups down instead of covering the whole tree.
                if (parentNodes.Find(x => x.Id == node.Id) != null)
                {
                    this.FindNode(groupId, node, ref findNode, parentNodes);
                    // Stops scanning siblings once a deeper call has found the node.
                    if (findNode != null)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Apply permission on buttons
        /// </summary>
        private void ApplyPermissionsOnButtons()
        {
            // Called from the selected grid's row-count handler. Every bulk action needs at least
            // one selected group, and most also need the matching right.
            bool selectedGroup = this.lst_SELECTED_GROUPS.Count > 0;
            this.btnAssignUsers.Enabled = selectedGroup && this.canAssignUsers;
            this.btnEditRoles.Enabled = selectedGroup && this.canEditRoles;

            this.btnClearSelection.Enabled = selectedGroup;
            // The permission-matrix button needs only a selection and no extra right.
            this.btnGeneratePermMatrix.Enabled = selectedGroup;
            this.btnGenerateDoc.Enabled = selectedGroup && this.canGenerateDoc;
        }

        /// <summary>
        /// Open the User form with informations
        /// </summary>
        /// <param name="selectedGroup">The group selected</param>
        private void OpenSelectedGroup(VGGroup selectedGroup)
        {
            using (new WaitCursor())
            {
                // The edit dialog works on the folder node's repository. After it closes, the
                // current page is reloaded to show any changes.
                var Frm = new frmEditGroup(this._repository, selectedGroup);
                Frm.ShowDialog();
                this.RefreshGroupsList();
            }
        }

        /// <summary>
        /// Header box checked: adds all current-page rows to the selection, then may open the
        /// selected pane.
        /// </summary>
        private void chkMarkSelection_chkAllSelcted(object sender, EventArgs e)
        {
            this.UpdateSelectedUsersGrid(true);
            this.SuggestSelectedUsersGridAutomatically();
        }

        /// <summary>
        /// Header box cleared: removes the current-page rows from the selection. Unchecking never
        /// opens the pane.
        /// </summary>
        private void chkMarkSelection_chkAllUnselected(object sender, EventArgs e)
        {
            this.UpdateSelectedUsersGrid(false);
        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// cbo search criteria selected index
        /// on changed event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void cboSearchCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem can be null while the data source is rebound, and nothing is built
                // in that case.
                if (this.cboSearchCriteria.SelectedItem == null)
                {
                    return;
                }

                // Clear the flow layout
                if (this._searchBy != null)
                {
                    // The old strategy's controls are removed from its panel and its runtime
                    // reference is dropped before a new one is built, so two criteria never share
                    // the flow panel.
                    this._searchBy.pnlParent.Controls.Clear(); // remove any search control info which were added in the flow layout before
                    this._searchBy.SetRuntime(null);
                    this._searchBy = null;
                }

                // The selected item decides both the strategy kind and the value it starts with.
                var selectedSearchCriteria = (GroupSearchCriteriaItem)this.cboSearchCriteria.SelectedItem;
                // The factory gets the flow panel to draw into and the repository's last searched
                // values, so inputs can be filled from an earlier search.
                this._searchBy = SearchGroupFactory.CreateSearchBy(selectedSearchCriteria.SearchGroupCriteria, this.flwPanelControls, this._runtime, this._GroupfolderNode.Repository.objLastGroupSearchedValues, selectedSearchCriteria.ItemValue);
                // Draw places the criterion's input controls in the flow panel. This handler
                // itself runs no search.
                this._searchBy.Draw();

                // Search is enabled once a strategy exists.
                this.btnSearch.Enabled = true;
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// show hide the selected users information panel
        /// on ON/OFF
        /// </summary>
        private void toggle_ShowSelectedGroups_Toggled(object sender, EventArgs e)
        {
            this.ShowHideSelectedGroups();
        }

        /// <summary>
        /// edit roles button click
        /// </summary>
        private void contextMenuEditRoles_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The menu is closed before any modal dialog opens.
                contextMenuEditRoles.Close();
                using (new WaitCursor())
                {
                    // Any item other than the grant item is handled as revoke.
                    if (e.ClickedItem == this.mnuGrantRole)
                    {
                        this.GrantRole();
                    }
                    else
                    {
                        this.RevokeRole();
                    }
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// Click on Search button
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event argument</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            //// search button click refresh all users list
            this.RefreshGroupsList();
        }

        /// <summary>
        /// clear the selected groups message
        /// </summary>
        private void btnClearSelection_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing happens only after a Yes in the confirmation box.
                if (MessageBox.Show(Group.ResourceFiles.GroupResources.ConfirmationClearSelectedGroups, Group.ResourceFiles.GroupResources.CaptionClearSelected, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (new WaitCursor())
                    {
                        this.ClearSelectedGroups();
                    }
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// show the edit role
        /// </summary>
        private void btnEditRoles_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the grant/revoke menu above and to the left, anchored at the button's
                // right edge.
                this.contextMenuEditRoles.Show(this.btnEditRoles, new Point(this.btnEditRoles.Width, this.btnEditRoles.Location.Y - 5), ToolStripDropDownDirection.AboveLeft);
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// Assign user to group
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void btnAssignUsers_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                     // Passes the underlying VGGroup objects of all selected items, whichever page
                     // they came from.
                     var frm = new AssignUsersToGroup(this.lst_SELECTED_GROUPS.Select(u => u._group).ToList(), this._repository);
                        
                     // On OK the groups are reloaded and the selection is emptied.
                     if (frm.ShowDialog() == DialogResult.OK && this.lst_SELECTED_GROUPS.Count > 0)
                     {
                         this.RefreshGroupsList();
                         this.ClearSelectedGroups();
                     }
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// Add group
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            try
            {
                // Creation is handled by the folder node.
                this._GroupfolderNode.AddNewGroup();
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// show the generate permission matrix window
        /// </summary>
        private void btnGeneratePermMatrix_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    // Cast needs each VGGroup to implement VGIPermissionAuditSupported. Otherwise
                    // ToList throws InvalidCastException, which the catch shows.
                    var selectedGroups = this.lst_SELECTED_GROUPS.Select(u => u._group).Cast<VGIPermissionAuditSupported>();
                    CommonUIHelperFunctions.GeneratePermissionMatrix(this._runtime, VGPermissionMatrixMemberType.Groups, null, selectedGroups.ToList());
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// show the documentation
        /// </summary>
        private void btnGenerateDoc_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    // The same applies here with VGIDocumentationMembershipObject, checked when
                    // ToList runs.
                    var selectedGroups = this.lst_SELECTED_GROUPS.Select(u => u._group).Cast<VGIDocumentationMembershipObject>();
                    // The report form also receives the folder node.
                    var Frm = new GenerateReportForm(this._GroupfolderNode, this._runtime, selectedGroups.ToList());
                    Frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        #region All groups Grid events

        /// <summary>
        /// MouseMove on all groups grid View
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void grdViewGroups_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Cleared first so that a failed hit test does not leave an old hit for MouseDown.
                this.AllGroupsDownHitInfo = null;
                GridHitInfo hitInfo = (sender as GridView).CalcHitInfo(new Point(e.X, e.Y));

                // MouseDown acts on this stored hit instead of calculating its own.
                this.AllGroupsDownHitInfo = hitInfo;

                // If control key is pressed then most likely it is multiple selection
                if (Control.ModifierKeys != Keys.None)
                {
                    // While any modifier key is held, the cursor stays default.
                    this.grdGroups.Cursor = Cursors.Default;
                    return;
                }

                // Negative handles are not data rows, so they get no hand cursor.
                if (hitInfo.RowHandle < 0)
                {
                    this.grdGroups.Cursor = Cursors.Default;
                    return;
                }

                // The hand cursor marks the name, hierarchy and view-permissions columns.
                if (hitInfo.Column == this.grdcolViewPermissions || hitInfo.Column == this.grdcolName || hitInfo.Column == this.grdcolViewGroupHierarchy)
                {
                    this.grdGroups.Cursor = Cursors.Hand;
                }
                else
                {
                    this.grdGroups.Cursor = Cursors.Default;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keypress to check space key to select
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void grdViewGroups_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only the space bar on the check-mark column syncs the list. Other keys and
                // columns are ignored.
                if (this.grdViewGroups.FocusedColumn == this.grdViewGroups.Columns[CheckMarkSelection_ColumnName])
                {
                    if (e.KeyChar.ToString() == " ")
                    {
                        // Reads the focused row's state as the check-mark helper reports it at
                        // this point, then syncs the list to that state.
                        bool IsSelected = this.chkMarkSelection.IsRowSelected(this.grdViewGroups.FocusedRowHandle);
                        this.ManageSelectedUsersGridForSingleRow(IsSelected, this.grdViewGroups.FocusedRowHandle);

                        if (IsSelected)
                        {
                            // Only a newly checked row can open the selected pane.
                            this.SuggestSelectedUsersGridAutomatically();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// Mouse down event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void grdViewGroups_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only left clicks that have a stored hit are handled.
                if (e.Button != MouseButtons.Left || this.AllGroupsDownHitInfo == null)
                {
                    return;
                }

                // A click in a data cell while the focused row is checked calls the single-row
                // sync with true, which re-adds that group at the end of the list.
                if (this.AllGroupsDownHitInfo.InRowCell && this.AllGroupsDownHitInfo.Column != null)
                {
                    var selectedGroup = this.grdViewGroups.GetRow(this.AllGroupsDownHitInfo.RowHandle) as GroupGridItem;
                    if (selectedGroup != null)
                    {
                        using (new WaitCursor())
                        {
                            bool IsSelected = this.chkMarkSelection.IsRowSelected(this.grdViewGroups.FocusedRowHandle);

                            if (IsSelected)
                            {
                                this.ManageSelectedUsersGridForSingleRow(IsSelected, this.grdViewGroups.FocusedRowHandle);
                            }
                        }
                    }
                }
                else if (this.AllGroupsDownHitInfo.InColumnPanel && this.AllGroupsDownHitInfo.Column != null)
                {
                    // A header click runs the server-side sort.
                    this.ApplySorting(this.AllGroupsDownHitInfo.Column);
                }
                else
                {
                    // A click anywhere else drops the stored hit.
                    this.AllGroupsDownHitInfo = null;
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// Row cell click event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event argument</param>
        private void grdViewGroups_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                // to select the checkmark by manipulating in code for selection
                if (e.Column.FieldName == ucSearchGroups.CheckMarkSelection_ColumnName)
                {
                    // The cell value holds the check state. Its text, lowered, is compared with
                    // "true", and any other text counts as unchecked.
                    if (e.CellValue != null)
                    {
                        if (e.CellValue.ToString().ToLower() == "true")
                        {
                            this.ManageSelectedUsersGridForSingleRow(true, this.grdViewGroups.FocusedRowHandle);
                            this.SuggestSelectedUsersGridAutomatically();
                        }
                        else
                        {
                            this.ManageSelectedUsersGridForSingleRow(false, this.grdViewGroups.FocusedRowHandle);
                        }
                    }
                }
                else
                {
                    // With no data rows there is nothing to open.
                    if (this.grdViewGroups.DataRowCount <= 0)
                    {
                        return;
                    }

                    var rowHandle = this.grdViewGroups.FocusedRowHandle;

                    if (rowHandle < 0)
                    {
                        return;
                    }

                    var selectedGroup = (GroupGridItem)this.grdViewGroups.GetRow(rowHandle);

                    if (selectedGroup == null)
                    {
                        return;
                    }

                    // The hierarchy and name columns open dialogs, and other columns do nothing.
                    if (e.Column == this.grdcolViewGroupHierarchy)
                    {
                        this.ViewGroupHierarchy(selectedGroup);
                    }
                    else if (e.Column == this.grdcolName)
                    {
                        // The edit dialog receives the underlying VGGroup.
                        this.OpenSelectedGroup(selectedGroup._group);
                    }
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// View group's hierarchy
        /// </summary>
        /// <param name="groupGridItem">Group</param>
        private void ViewGroupHierarchy(GroupGridItem groupGridItem)
        {
            using (new WaitCursor())
            {
                // The hierarchy dialog is modal, and no refresh follows it.
                var Frm = new frmShowGroupHierarchy(this._runtime, groupGridItem._group);
                Frm.ShowDialog();
            }
        }

        #endregion

        #region Selected groups Grid events

        /// <summary>
        /// Grid Mouse Move Event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void grdViewSelectedGroups_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Cleared first, as in the main grid, so that a failed hit test leaves no old hit.
                this.SelectedGroupsDownHitInfo = null;
                GridHitInfo hitInfo = (sender as GridView).CalcHitInfo(new Point(e.X, e.Y));

                this.SelectedGroupsDownHitInfo = hitInfo;

                // If control key is pressed then most likely it is multiple selection
                if (Control.ModifierKeys != Keys.None)
                {
                    this.grdSelectedGroups.Cursor = Cursors.Default;
                    return;
                }

                // Negative handles are not data rows and keep the default cursor.
                if (hitInfo.RowHandle < 0)
                {
                    this.grdSelectedGroups.Cursor = Cursors.Default;
                }
                else if (hitInfo.Column == this.grdcolSel_ViewPerm || hitInfo.Column == this.grdcolSel_Name || hitInfo.Column == this.grdcolsel_ViewHierarchy)
                {
                    this.grdSelectedGroups.Cursor = Cursors.Hand;
                }
                else
                {
                    this.grdSelectedGroups.Cursor = Cursors.Default;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handle mouse down
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void grdViewSelectedGroups_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only left clicks that have a stored hit are handled.
                if (e.Button != MouseButtons.Left || this.SelectedGroupsDownHitInfo == null)
                {
                    return;
                }

                // A header click changes the selected grid's own sort. A click anywhere else drops
                // the stored hit.
                if (this.SelectedGroupsDownHitInfo.InColumnPanel && this.SelectedGroupsDownHitInfo.Column != null)
                {
                    this.ApplySortingOnSelectedGroups(this.SelectedGroupsDownHitInfo.Column);
                }
                else
                {
                    this.SelectedGroupsDownHitInfo = null;
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// groups selected count
        /// </summary>
        private void grdViewSelectedGroups_RowCountChanged(object sender, EventArgs e)
        {
            // Selection changes reach the rest of the screen here. The handler shows the count,
            // recounts pages, re-marks the main grid and sets the buttons, and it runs when a
            // rebind changes the selected grid's row count.
            if (this.lst_SELECTED_GROUPS != null)
            {
                // The count is taken from the whole list, not the visible page. Example: 23
                // selected at size 10 shows 23, although the page holds 10 rows.
                this.lblGroupsSelected.Text = this.lst_SELECTED_GROUPS.Count.ToString() + " " + Group.ResourceFiles.GroupResources.NumberofGroupsSelected;
                this.ucPagingSelectedGroups.SetPagingControlValues(this.lst_SELECTED_GROUPS.Count);
            }
            else
            {
                this.lblGroupsSelected.Text = "0 " + Group.ResourceFiles.GroupResources.NumberofGroupsSelected;
            }

            this.UpdateAllUsersGridUIForSelectedRows();
            this.ApplyPermissionsOnButtons();
        }

        /// <summary>
        /// handle event on click cell
        /// </summary>
        private void grdViewSelectedGroups_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Negative focused handles are not data rows, so the click is ignored.
            var rowHandle = this.gridViewSelectedGroups.FocusedRowHandle;

            if (rowHandle < 0)
            {
                return;
            }

            var selectedGroup = (GroupGridItem)this.gridViewSelectedGroups.GetRow(rowHandle);

            if (selectedGroup == null)
            {
                return;
            }

            // The Deselect column is looked up by field name. The bound page holds the same item
            // objects as the list, so Remove finds the clicked one by reference.
            if (e.Column == this.gridViewSelectedGroups.Columns["Deselect"])
            {
                this.lst_SELECTED_GROUPS.Remove(selectedGroup);
                // The rebind can change the row count, which lets the row-count handler clear this
                // group's check in the main grid.
                this.FillSelectedGroups(this.ucPagingSelectedGroups.PageIndex, this.ucPagingSelectedGroups.PageSize);
            }
            else if (e.Column == this.grdcolsel_ViewHierarchy)
            {
                // Opens the same modal hierarchy dialog as the main grid.
                this.ViewGroupHierarchy(selectedGroup);
            }
            else if (e.Column == this.grdcolSel_Name)
            {
                // Opens the edit dialog, then reloads the main grid.
                this.OpenSelectedGroup(selectedGroup._group);
            }
        }

        #endregion

        #endregion

        #region GridView Private objects

        /// <summary>
        /// keep track of the mouse pressed and released event from the grid column
        /// </summary>
        private GridHitInfo AllGroupsDownHitInfo = null;

        /// <summary>
        /// keep track of the mouse pressed and released event from the grid column
        /// </summary>
        private GridHitInfo SelectedGroupsDownHitInfo = null;

        #endregion

        #region Designer fields

        /// <summary>
        /// Container for the components created with it, imageCollection1 and contextMenuEditRoles.
        /// It is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cboSearchCriteria;
        private System.Windows.Forms.FlowLayoutPanel flwPanelControls;
        /// <summary>
        /// Main results grid, whose rows are the GroupGridItem objects bound by
        /// SetAllGroupsGridSource.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdGroups;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewGroups;
        private DevExpress.XtraGrid.Columns.GridColumn grdColImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolId;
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
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private System.Windows.Forms.Label lblTotalGroups;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAllGroups;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSelectedGroups;
        /// <summary>
        /// Selected grid, bound to one page of lst_SELECTED_GROUPS at a time.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdSelectedGroups;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSelectedGroups;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSel_Type;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSel_Name;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSel_Id;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSel_Desc;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSel_ViewPerm;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch repositoryItemToggleSwitch2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        /// <summary>
        /// Paging control for the server-side search results.
        /// </summary>
        private Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers.ucPaging ucPagingAllGroups;
        /// <summary>
        /// Paging control for the in-memory selection list.
        /// </summary>
        private Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers.ucPaging ucPagingSelectedGroups;
        private System.Windows.Forms.Panel pnlBtns;
        private DevExpress.XtraEditors.SimpleButton btnAssignUsers;
        private DevExpress.XtraEditors.SimpleButton btnClearSelection;
        private DevExpress.XtraEditors.DropDownButton btnEditRoles;
        private System.Windows.Forms.Panel pnlGroupSelectionSummary;
        private System.Windows.Forms.Label lblShowHideSelectedUsers;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.ToggleSwitch toggle_ShowSelectedGroups;
        private System.Windows.Forms.Label lblGroupsSelected;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDeselect;
        private System.Windows.Forms.ContextMenuStrip contextMenuEditRoles;
        private System.Windows.Forms.ToolStripMenuItem mnuGrantRole;
        private System.Windows.Forms.ToolStripMenuItem mnuRevokeRole;
        private DevExpress.XtraEditors.PanelControl pnlSearchButtons;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit4;
        private DevExpress.XtraEditors.SimpleButton btnAddGroup;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolViewGroupHierarchy;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolsel_ViewHierarchy;
        private DevExpress.XtraEditors.SimpleButton btnGeneratePermMatrix;
        private DevExpress.XtraEditors.SimpleButton btnGenerateDoc;

        #endregion

        #region Dispose                

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container's components are disposed only during managed disposal and only when
            // the container exists. Base disposal always runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSearchGroups));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelAllGroups = new System.Windows.Forms.TableLayoutPanel();
            this.ucPagingAllGroups = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers.ucPaging();
            this.grdGroups = new DevExpress.XtraGrid.GridControl();
            this.grdViewGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdColImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.grdcolDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolViewPermissions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolViewGroupHierarchy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonAllow = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonDeny = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemToggleSwitch1 = new DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tableLayoutPanelSelectedGroups = new System.Windows.Forms.TableLayoutPanel();
            this.ucPagingSelectedGroups = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers.ucPaging();
            this.grdSelectedGroups = new DevExpress.XtraGrid.GridControl();
            this.gridViewSelectedGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcolDeselect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolSel_Type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSel_Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.grdcolSel_Desc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSel_Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSel_ViewPerm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolsel_ViewHierarchy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemToggleSwitch2 = new DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSearchButtons = new DevExpress.XtraEditors.PanelControl();
            this.pnlBtns = new System.Windows.Forms.Panel();
            this.btnGenerateDoc = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnGeneratePermMatrix = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddGroup = new DevExpress.XtraEditors.SimpleButton();
            this.btnAssignUsers = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearSelection = new DevExpress.XtraEditors.SimpleButton();
            this.btnEditRoles = new DevExpress.XtraEditors.DropDownButton();
            this.pnlGroupSelectionSummary = new System.Windows.Forms.Panel();
            this.lblTotalGroups = new System.Windows.Forms.Label();
            this.lblShowHideSelectedUsers = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toggle_ShowSelectedGroups = new DevExpress.XtraEditors.ToggleSwitch();
            this.lblGroupsSelected = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.cboSearchCriteria = new System.Windows.Forms.ComboBox();
            this.flwPanelControls = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuEditRoles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuGrantRole = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRevokeRole = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanelAllGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAllow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonDeny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.tableLayoutPanelSelectedGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelectedGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSelectedGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearchButtons)).BeginInit();
            this.pnlSearchButtons.SuspendLayout();
            this.pnlBtns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.pnlGroupSelectionSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toggle_ShowSelectedGroups.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.contextMenuEditRoles.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanelAllGroups);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanelSelectedGroups);
            // 
            // tableLayoutPanelAllGroups
            // 
            resources.ApplyResources(this.tableLayoutPanelAllGroups, "tableLayoutPanelAllGroups");
            this.tableLayoutPanelAllGroups.Controls.Add(this.ucPagingAllGroups, 0, 1);
            this.tableLayoutPanelAllGroups.Controls.Add(this.grdGroups, 0, 0);
            this.tableLayoutPanelAllGroups.Name = "tableLayoutPanelAllGroups";
            // 
            // ucPagingAllGroups
            // 
            resources.ApplyResources(this.ucPagingAllGroups, "ucPagingAllGroups");
            this.ucPagingAllGroups.Name = "ucPagingAllGroups";
            // 
            // grdGroups
            // 
            resources.ApplyResources(this.grdGroups, "grdGroups");
            gridLevelNode3.RelationName = "Level1";
            this.grdGroups.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode3});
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
            this.repositoryItemToggleSwitch1,
            this.repositoryItemHyperLinkEdit3});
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
            this.grdViewGroups.OptionsCustomization.AllowSort = false;
            this.grdViewGroups.OptionsFilter.AllowFilterEditor = false;
            this.grdViewGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewGroups.OptionsSelection.MultiSelect = true;
            this.grdViewGroups.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.grdViewGroups.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Full;
            this.grdViewGroups.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grdViewGroups.OptionsView.ShowGroupPanel = false;
            this.grdViewGroups.PaintStyleName = "Skin";
            this.grdViewGroups.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.grdViewGroups_RowCellClick);
            this.grdViewGroups.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.grdViewGroups_KeyPress);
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
            this.grdcolName.ColumnEdit = this.repositoryItemHyperLinkEdit3;
            this.grdcolName.FieldName = "Name";
            this.grdcolName.Name = "grdcolName";
            // 
            // repositoryItemHyperLinkEdit3
            // 
            this.repositoryItemHyperLinkEdit3.Name = "repositoryItemHyperLinkEdit3";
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
            editorButtonImageOptions3.Image = ImageResource.link_symbol;
            editorButtonImageOptions3.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonAllow.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonAllow.Buttons"))), resources.GetString("repositoryItemButtonAllow.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonAllow.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons5"))), editorButtonImageOptions3)});
            this.repositoryItemButtonAllow.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonAllow.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonAllow.Name = "repositoryItemButtonAllow";
            this.repositoryItemButtonAllow.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemButtonDeny
            // 
            resources.ApplyResources(this.repositoryItemButtonDeny, "repositoryItemButtonDeny");
            editorButtonImageOptions4.Image = ImageResource.unlink_symbol;
            editorButtonImageOptions4.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonDeny.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonDeny.Buttons"))), resources.GetString("repositoryItemButtonDeny.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonDeny.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons5"))), editorButtonImageOptions4)});
            this.repositoryItemButtonDeny.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonDeny.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonDeny.Name = "repositoryItemButtonDeny";
            this.repositoryItemButtonDeny.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            editorButtonImageOptions5.Image = ImageResource.Up_16x16;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))), resources.GetString("repositoryItemImageComboBox1.Buttons1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons5"))), editorButtonImageOptions5)});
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
            // tableLayoutPanelSelectedGroups
            // 
            resources.ApplyResources(this.tableLayoutPanelSelectedGroups, "tableLayoutPanelSelectedGroups");
            this.tableLayoutPanelSelectedGroups.Controls.Add(this.ucPagingSelectedGroups, 0, 1);
            this.tableLayoutPanelSelectedGroups.Controls.Add(this.grdSelectedGroups, 0, 0);
            this.tableLayoutPanelSelectedGroups.Name = "tableLayoutPanelSelectedGroups";
            // 
            // ucPagingSelectedGroups
            // 
            resources.ApplyResources(this.ucPagingSelectedGroups, "ucPagingSelectedGroups");
            this.ucPagingSelectedGroups.Name = "ucPagingSelectedGroups";
            // 
            // grdSelectedGroups
            // 
            resources.ApplyResources(this.grdSelectedGroups, "grdSelectedGroups");
            gridLevelNode4.RelationName = "Level1";
            this.grdSelectedGroups.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode4});
            this.grdSelectedGroups.LookAndFeel.SkinName = "VS2010";
            this.grdSelectedGroups.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdSelectedGroups.MainView = this.gridViewSelectedGroups;
            this.grdSelectedGroups.Name = "grdSelectedGroups";
            this.grdSelectedGroups.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit2,
            this.repositoryItemCheckEdit2,
            this.repositoryItemPictureEdit2,
            this.repositoryItemHyperLinkEdit2,
            this.repositoryItemTextEdit2,
            this.repositoryItemButtonEdit1,
            this.repositoryItemButtonEdit2,
            this.repositoryItemImageComboBox2,
            this.repositoryItemToggleSwitch2,
            this.repositoryItemHyperLinkEdit4});
            this.grdSelectedGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSelectedGroups,
            this.gridView3});
            // 
            // gridViewSelectedGroups
            // 
            this.gridViewSelectedGroups.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSelectedGroups.Appearance.FocusedRow.BackColor")));
            this.gridViewSelectedGroups.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSelectedGroups.Appearance.GroupRow.BackColor")));
            this.gridViewSelectedGroups.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSelectedGroups.Appearance.HideSelectionRow.BackColor")));
            this.gridViewSelectedGroups.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSelectedGroups.Appearance.OddRow.BackColor")));
            this.gridViewSelectedGroups.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSelectedGroups.Appearance.SelectedRow.BackColor")));
            this.gridViewSelectedGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolDeselect,
            this.grdcolSel_Type,
            this.grdcolSel_Name,
            this.grdcolSel_Desc,
            this.grdcolSel_Id,
            this.grdcolSel_ViewPerm,
            this.grdcolsel_ViewHierarchy});
            this.gridViewSelectedGroups.GridControl = this.grdSelectedGroups;
            this.gridViewSelectedGroups.Name = "gridViewSelectedGroups";
            this.gridViewSelectedGroups.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewSelectedGroups.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewSelectedGroups.OptionsBehavior.AutoSelectAllInEditor = false;
            this.gridViewSelectedGroups.OptionsBehavior.Editable = false;
            this.gridViewSelectedGroups.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewSelectedGroups.OptionsCustomization.AllowFilter = false;
            this.gridViewSelectedGroups.OptionsCustomization.AllowSort = false;
            this.gridViewSelectedGroups.OptionsFilter.AllowFilterEditor = false;
            this.gridViewSelectedGroups.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSelectedGroups.OptionsView.BestFitMode = DevExpress.XtraGrid.Views.Grid.GridBestFitMode.Full;
            this.gridViewSelectedGroups.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewSelectedGroups.OptionsView.ShowGroupPanel = false;
            this.gridViewSelectedGroups.PaintStyleName = "Skin";
            this.gridViewSelectedGroups.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.grdViewSelectedGroups_RowCellClick);
            this.gridViewSelectedGroups.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdViewSelectedGroups_MouseDown);
            this.gridViewSelectedGroups.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdViewSelectedGroups_MouseMove);
            this.gridViewSelectedGroups.RowCountChanged += new System.EventHandler(this.grdViewSelectedGroups_RowCountChanged);
            // 
            // grdcolDeselect
            // 
            this.grdcolDeselect.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolDeselect.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolDeselect, "grdcolDeselect");
            this.grdcolDeselect.ColumnEdit = this.repositoryItemPictureEdit2;
            this.grdcolDeselect.FieldName = "Deselect";
            this.grdcolDeselect.Name = "grdcolDeselect";
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.ZoomAccelerationFactor = 1D;
            // 
            // grdcolSel_Type
            // 
            this.grdcolSel_Type.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolSel_Type.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolSel_Type.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolSel_Type.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolSel_Type, "grdcolSel_Type");
            this.grdcolSel_Type.ColumnEdit = this.repositoryItemPictureEdit2;
            this.grdcolSel_Type.FieldName = "ImgGroup";
            this.grdcolSel_Type.Name = "grdcolSel_Type";
            // 
            // grdcolSel_Name
            // 
            resources.ApplyResources(this.grdcolSel_Name, "grdcolSel_Name");
            this.grdcolSel_Name.ColumnEdit = this.repositoryItemHyperLinkEdit4;
            this.grdcolSel_Name.FieldName = "Name";
            this.grdcolSel_Name.Name = "grdcolSel_Name";
            // 
            // repositoryItemHyperLinkEdit4
            // 
            this.repositoryItemHyperLinkEdit4.Name = "repositoryItemHyperLinkEdit4";
            // 
            // grdcolSel_Desc
            // 
            resources.ApplyResources(this.grdcolSel_Desc, "grdcolSel_Desc");
            this.grdcolSel_Desc.FieldName = "Description";
            this.grdcolSel_Desc.Name = "grdcolSel_Desc";
            // 
            // grdcolSel_Id
            // 
            resources.ApplyResources(this.grdcolSel_Id, "grdcolSel_Id");
            this.grdcolSel_Id.FieldName = "Id";
            this.grdcolSel_Id.Name = "grdcolSel_Id";
            // 
            // grdcolSel_ViewPerm
            // 
            this.grdcolSel_ViewPerm.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolSel_ViewPerm.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolSel_ViewPerm, "grdcolSel_ViewPerm");
            this.grdcolSel_ViewPerm.FieldName = "ImgViewPermissions";
            this.grdcolSel_ViewPerm.Name = "grdcolSel_ViewPerm";
            // 
            // grdcolsel_ViewHierarchy
            // 
            this.grdcolsel_ViewHierarchy.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolsel_ViewHierarchy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolsel_ViewHierarchy, "grdcolsel_ViewHierarchy");
            this.grdcolsel_ViewHierarchy.FieldName = "ImgViewGroupHierarchy";
            this.grdcolsel_ViewHierarchy.Name = "grdcolsel_ViewHierarchy";
            // 
            // repositoryItemImageEdit2
            // 
            resources.ApplyResources(this.repositoryItemImageEdit2, "repositoryItemImageEdit2");
            this.repositoryItemImageEdit2.Name = "repositoryItemImageEdit2";
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemHyperLinkEdit2
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit2, "repositoryItemHyperLinkEdit2");
            this.repositoryItemHyperLinkEdit2.Name = "repositoryItemHyperLinkEdit2";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            editorButtonImageOptions1.Image = ImageResource.link_symbol;
            editorButtonImageOptions1.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), resources.GetString("repositoryItemButtonEdit1.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons5"))), editorButtonImageOptions1)});
            this.repositoryItemButtonEdit1.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonEdit1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemButtonEdit2
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit2, "repositoryItemButtonEdit2");
            editorButtonImageOptions2.Image = ImageResource.unlink_symbol;
            editorButtonImageOptions2.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit2.Buttons"))), resources.GetString("repositoryItemButtonEdit2.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit2.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit2.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit2.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit2.Buttons5"))), editorButtonImageOptions2)});
            this.repositoryItemButtonEdit2.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonEdit2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            this.repositoryItemButtonEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemImageComboBox2
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox2, "repositoryItemImageComboBox2");
            editorButtonImageOptions6.Image = ImageResource.Up_16x16;
            this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox2.Buttons"))), resources.GetString("repositoryItemImageComboBox2.Buttons1"), ((int)(resources.GetObject("repositoryItemImageComboBox2.Buttons2"))), ((bool)(resources.GetObject("repositoryItemImageComboBox2.Buttons3"))), ((bool)(resources.GetObject("repositoryItemImageComboBox2.Buttons4"))), ((bool)(resources.GetObject("repositoryItemImageComboBox2.Buttons5"))), editorButtonImageOptions6)});
            this.repositoryItemImageComboBox2.DisplayFormat.FormatString = "{0}: [#image]{1} {2}";
            this.repositoryItemImageComboBox2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
            this.repositoryItemImageComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemToggleSwitch2
            // 
            resources.ApplyResources(this.repositoryItemToggleSwitch2, "repositoryItemToggleSwitch2");
            this.repositoryItemToggleSwitch2.Name = "repositoryItemToggleSwitch2";
            // 
            // gridView3
            // 
            this.gridView3.GridControl = this.grdSelectedGroups;
            this.gridView3.Name = "gridView3";
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.pnlSearchButtons, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.pnlGroupSelectionSummary, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.splitContainer1, 0, 2);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // pnlSearchButtons
            // 
            this.pnlSearchButtons.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlSearchButtons.Appearance.BackColor")));
            this.pnlSearchButtons.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("pnlSearchButtons.Appearance.BorderColor")));
            this.pnlSearchButtons.Appearance.Options.UseBackColor = true;
            this.pnlSearchButtons.Appearance.Options.UseBorderColor = true;
            this.pnlSearchButtons.Controls.Add(this.pnlBtns);
            resources.ApplyResources(this.pnlSearchButtons, "pnlSearchButtons");
            this.pnlSearchButtons.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlSearchButtons.Name = "pnlSearchButtons";
            // 
            // pnlBtns
            // 
            this.pnlBtns.BackColor = System.Drawing.Color.White;
            this.pnlBtns.Controls.Add(this.btnGenerateDoc);
            this.pnlBtns.Controls.Add(this.btnGeneratePermMatrix);
            this.pnlBtns.Controls.Add(this.btnAddGroup);
            this.pnlBtns.Controls.Add(this.btnAssignUsers);
            this.pnlBtns.Controls.Add(this.btnClearSelection);
            this.pnlBtns.Controls.Add(this.btnEditRoles);
            resources.ApplyResources(this.pnlBtns, "pnlBtns");
            this.pnlBtns.Name = "pnlBtns";
            // 
            // btnGenerateDoc
            // 
            resources.ApplyResources(this.btnGenerateDoc, "btnGenerateDoc");
            this.btnGenerateDoc.ImageOptions.ImageIndex = 8;
            this.btnGenerateDoc.ImageOptions.ImageList = this.imageCollection1;
            this.btnGenerateDoc.Name = "btnGenerateDoc";
            this.btnGenerateDoc.Click += new System.EventHandler(this.btnGenerateDoc_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "Search-16x16.png");
            this.imageCollection1.Images.SetKeyName(1, "Refresh - 16x16.png");
            this.imageCollection1.Images.SetKeyName(2, "unselect.PNG");
            this.imageCollection1.Images.SetKeyName(3, "RoleNode.ico");
            this.imageCollection1.Images.SetKeyName(4, "Deselect.png");
            this.imageCollection1.Images.SetKeyName(5, "281-user_add.png");
            this.imageCollection1.Images.SetKeyName(6, "GroupNode.ico");
            this.imageCollection1.Images.SetKeyName(7, "729-win_details_16x16.png");
            this.imageCollection1.Images.SetKeyName(8, "GenerateDoc.png");
            // 
            // btnGeneratePermMatrix
            // 
            resources.ApplyResources(this.btnGeneratePermMatrix, "btnGeneratePermMatrix");
            this.btnGeneratePermMatrix.ImageOptions.ImageIndex = 7;
            this.btnGeneratePermMatrix.ImageOptions.ImageList = this.imageCollection1;
            this.btnGeneratePermMatrix.Name = "btnGeneratePermMatrix";
            this.btnGeneratePermMatrix.Click += new System.EventHandler(this.btnGeneratePermMatrix_Click);
            // 
            // btnAddGroup
            // 
            resources.ApplyResources(this.btnAddGroup, "btnAddGroup");
            this.btnAddGroup.ImageOptions.ImageIndex = 6;
            this.btnAddGroup.ImageOptions.ImageList = this.imageCollection1;
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // btnAssignUsers
            // 
            resources.ApplyResources(this.btnAssignUsers, "btnAssignUsers");
            this.btnAssignUsers.ImageOptions.ImageIndex = 5;
            this.btnAssignUsers.ImageOptions.ImageList = this.imageCollection1;
            this.btnAssignUsers.Name = "btnAssignUsers";
            this.btnAssignUsers.Click += new System.EventHandler(this.btnAssignUsers_Click);
            // 
            // btnClearSelection
            // 
            resources.ApplyResources(this.btnClearSelection, "btnClearSelection");
            this.btnClearSelection.ImageOptions.ImageIndex = 4;
            this.btnClearSelection.ImageOptions.ImageList = this.imageCollection1;
            this.btnClearSelection.Name = "btnClearSelection";
            this.btnClearSelection.Click += new System.EventHandler(this.btnClearSelection_Click);
            // 
            // btnEditRoles
            // 
            resources.ApplyResources(this.btnEditRoles, "btnEditRoles");
            this.btnEditRoles.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.ShowFocus;
            this.btnEditRoles.ImageOptions.ImageIndex = 3;
            this.btnEditRoles.ImageOptions.ImageList = this.imageCollection1;
            this.btnEditRoles.Name = "btnEditRoles";
            this.btnEditRoles.Click += new System.EventHandler(this.btnEditRoles_Click);
            // 
            // pnlGroupSelectionSummary
            // 
            this.pnlGroupSelectionSummary.BackColor = System.Drawing.Color.Transparent;
            this.pnlGroupSelectionSummary.Controls.Add(this.lblTotalGroups);
            this.pnlGroupSelectionSummary.Controls.Add(this.lblShowHideSelectedUsers);
            this.pnlGroupSelectionSummary.Controls.Add(this.label3);
            this.pnlGroupSelectionSummary.Controls.Add(this.label2);
            this.pnlGroupSelectionSummary.Controls.Add(this.toggle_ShowSelectedGroups);
            this.pnlGroupSelectionSummary.Controls.Add(this.lblGroupsSelected);
            resources.ApplyResources(this.pnlGroupSelectionSummary, "pnlGroupSelectionSummary");
            this.pnlGroupSelectionSummary.ForeColor = System.Drawing.SystemColors.InfoText;
            this.pnlGroupSelectionSummary.Name = "pnlGroupSelectionSummary";
            // 
            // lblTotalGroups
            // 
            resources.ApplyResources(this.lblTotalGroups, "lblTotalGroups");
            this.lblTotalGroups.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalGroups.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTotalGroups.Name = "lblTotalGroups";
            // 
            // lblShowHideSelectedUsers
            // 
            this.lblShowHideSelectedUsers.ForeColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.lblShowHideSelectedUsers, "lblShowHideSelectedUsers");
            this.lblShowHideSelectedUsers.Name = "lblShowHideSelectedUsers";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.DarkBlue;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.DarkBlue;
            this.label2.Name = "label2";
            // 
            // toggle_ShowSelectedGroups
            // 
            resources.ApplyResources(this.toggle_ShowSelectedGroups, "toggle_ShowSelectedGroups");
            this.toggle_ShowSelectedGroups.Name = "toggle_ShowSelectedGroups";
            this.toggle_ShowSelectedGroups.Properties.OffText = resources.GetString("toggle_ShowSelectedGroups.Properties.OffText");
            this.toggle_ShowSelectedGroups.Properties.OnText = resources.GetString("toggle_ShowSelectedGroups.Properties.OnText");
            this.toggle_ShowSelectedGroups.Properties.ShowText = false;
            this.toggle_ShowSelectedGroups.Toggled += new System.EventHandler(this.toggle_ShowSelectedGroups_Toggled);
            // 
            // lblGroupsSelected
            // 
            resources.ApplyResources(this.lblGroupsSelected, "lblGroupsSelected");
            this.lblGroupsSelected.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblGroupsSelected.Name = "lblGroupsSelected";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.cboSearchCriteria);
            this.groupBox1.Controls.Add(this.flwPanelControls);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.ImageOptions.ImageIndex = 0;
            this.btnSearch.ImageOptions.ImageList = this.imageCollection1;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cboSearchCriteria
            // 
            this.cboSearchCriteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearchCriteria.FormattingEnabled = true;
            resources.ApplyResources(this.cboSearchCriteria, "cboSearchCriteria");
            this.cboSearchCriteria.Name = "cboSearchCriteria";
            this.cboSearchCriteria.SelectedIndexChanged += new System.EventHandler(this.cboSearchCriteria_SelectedIndexChanged);
            // 
            // flwPanelControls
            // 
            resources.ApplyResources(this.flwPanelControls, "flwPanelControls");
            this.flwPanelControls.Name = "flwPanelControls";
            // 
            // contextMenuEditRoles
            // 
            this.contextMenuEditRoles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGrantRole,
            this.mnuRevokeRole});
            this.contextMenuEditRoles.Name = "contextMenuEditRoles";
            resources.ApplyResources(this.contextMenuEditRoles, "contextMenuEditRoles");
            this.contextMenuEditRoles.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuEditRoles_ItemClicked);
            // 
            // mnuGrantRole
            // 
            this.mnuGrantRole.Name = "mnuGrantRole";
            resources.ApplyResources(this.mnuGrantRole, "mnuGrantRole");
            // 
            // mnuRevokeRole
            // 
            this.mnuRevokeRole.Name = "mnuRevokeRole";
            resources.ApplyResources(this.mnuRevokeRole, "mnuRevokeRole");
            // 
            // ucSearchGroups
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "ucSearchGroups";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanelAllGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAllow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonDeny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.tableLayoutPanelSelectedGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSelectedGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSelectedGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSearchButtons)).EndInit();
            this.pnlSearchButtons.ResumeLayout(false);
            this.pnlBtns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.pnlGroupSelectionSummary.ResumeLayout(false);
            this.pnlGroupSelectionSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toggle_ShowSelectedGroups.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.contextMenuEditRoles.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
