/*
 * Searches for users in pages and binds them to the all-users grid. It also keeps
 * lst_SELECTED_USERS, a list of checked users that outlives page changes, and shows it page by
 * page in a second grid. Checking rows adds or removes entries keyed by RepositoryID, and after
 * each search the check marks on the new page are restored from that list. Both grids share the
 * sortBy and sortOrder fields, so a header click in either grid sets the sort used by the next
 * search. The selected users can be dragged out or assigned to groups or roles through runtime,
 * after which the selection is cleared and OperationCompleted is raised.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using Talmerex.VisualGuard.Security.Action.Design;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Action;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    internal partial class ucSearchUsers : UserControl
    {
        #region Methods

        /// <summary>
        /// Chooses the reload by userControlType. The two picking modes, UsersEditor and
        /// AssignImpersonatedUser run the paged search. GroupEditor and RoleEditor reload the users
        /// already assigned or granted instead, and ignore the page arguments. Any other type does
        /// nothing.
        /// </summary>
        private void FillAllUsersGrid(int pageindex, int pagesize)
        {
            // The using block disposes the WaitCursor when the reload ends, including when it
            // throws.
            using (new WaitCursor())
            {
                // case of All users ,Assign Users ToGroup & Grant role to users
                if (userControlType == ucType.UsersEditor || userControlType == ucType.AssignUsersToGroup || userControlType == ucType.GrantRoleToUsers || userControlType == ucType.AssignImpersonatedUser)
                {
                    SearchAndFillAllUsersGrid(pageindex, pagesize);
                }
                // case of Assigned Users To Group editor
                else if (userControlType == ucType.GroupEditor)
                {
                    RefreshAssignedUsersToGroup();
                }
                else if (userControlType == ucType.RoleEditor)
                {
                    RefreshGrantedUsersForRole();
                }
            }
        }


        /// <summary>
        /// Reloads the page the paging control currently shows, so a refresh does not jump back to
        /// the first page. The selection is cleared only after the grid has been filled again.
        /// </summary>
        private void RefreshAllUsers(bool IsSelectedUserListNeedToClear)
        {
            FillAllUsersGrid(ucPagingAllUsers.PageIndex, ucPagingAllUsers.PageSize);
            if (IsSelectedUserListNeedToClear)
                ClearSelectedUsers();
        }

        /// <summary>
        /// With no search criteria set, this returns at once and the grid keeps its previous rows.
        /// </summary>
        private void SearchAndFillAllUsersGrid(int pageindex, int pagesize)
        {
            if (objSearchCriteria == null)
                return;
            using (new WaitCursor())
            {
                int totalCount = 0;
                // Search takes the page size before the page index. totalCount receives the number
                // of matches over all pages, not the number of rows returned.
                List<VGMembershipUser> UsersList = objSearchCriteria.Search(pagesize, pageindex, sortBy, sortOrder, out totalCount);
                // If the requested page came back empty, for example because users were removed,
                // this steps back one page and queries again. With 20 users, page size 10 and
                // pageindex 2, page 2 is empty, so page 1 is fetched and CurrentPage becomes 2.
                // The +1 turns the zero-based index into the control's page number. It steps back
                // only once.
                if ((UsersList.Count == 0) && (pageindex > 0))
                {
                    pageindex--;
                    UsersList = objSearchCriteria.Search(pagesize, pageindex, sortBy, sortOrder, out totalCount);
                    ucPagingAllUsers.CurrentPage = pageindex + 1;
                }

                lblTotalCount.Text = totalCount.ToString();
                // The paging control recomputes its page count from the total number of matches.
                ucPagingAllUsers.SetPagingControlValues(totalCount);
                lst_ALL_USERS = ConvertEngineUserCollectionToUIUserCollection(UsersList);

                // The rows must be bound before the check marks are restored, because the restore
                // walks the grid's row handles.
                SetAllUsersGridSource(lst_ALL_USERS);

                UpdateAllUsersGridUIForSelectedRows();
            }
        }

        /// <summary>
        /// Clears every check mark, then goes through row handles 0 to RowCount-1 and checks each
        /// row whose RepositoryID is in lst_SELECTED_USERS. This way, users checked on other pages
        /// or before a re-search show as checked again. SingleOrDefault expects at most one entry
        /// per RepositoryID, and the add paths keep that rule by checking before they add.
        /// </summary>
        private void UpdateAllUsersGridUIForSelectedRows()
        {
            if (chkMarkSelection != null)
                chkMarkSelection.ClearSelection(true);
            for (int i = 0; i < grdViewAllUsers.RowCount; i++)
            {
                VGMembershipUIUser user = grdAllUsers.DefaultView.GetRow(i) as VGMembershipUIUser;
                if (user != null)
                {
                    // Matching is by RepositoryID, not by reference, because each search wraps the
                    // engine users in new VGMembershipUIUser objects.
                    VGMembershipUIUser selectedUser = lst_SELECTED_USERS.SingleOrDefault(u => u.RepositoryID == user.RepositoryID);
                    if (selectedUser != null)
                    {
                        chkMarkSelection.SelectRow(i, true);
                    }
                    else
                    {
                        chkMarkSelection.SelectRow(i, false);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps each engine user in a new VGMembershipUIUser bound to runtime, in the same order.
        /// An empty input gives an empty list.
        /// </summary>
        private List<VGMembershipUIUser> ConvertEngineUserCollectionToUIUserCollection(List<VGMembershipUser> list)
        {
            List<VGMembershipUIUser> arrUsers = new List<VGMembershipUIUser>();
            foreach (VGMembershipUser user in list)
            {
                VGMembershipUIUser userAdmin = new VGMembershipUIUser(user, runtime);
                arrUsers.Add(userAdmin);
            }
            return arrUsers;
        }

        /// <summary>
        /// Shows or hides the selected-users panel to match the toggle. Panel2 of splitContainer1
        /// is expanded when the toggle is on and collapsed when it is off. In each state the label
        /// shows the text for the opposite action, so when the panel is shown it reads the hide
        /// text.
        /// </summary>
        private void ShowHideSelectedUsers()
        {
            // Show the SelectedUsers View .
            if (toggle_ShowSelectedUsers.IsOn)
            {
                // ShowSelectedUsers
                toggle_ShowSelectedUsers.Properties.OnText = "";
                toggle_ShowSelectedUsers.Properties.OffText = SearchUserResource.HideSelectedUsersText;
                lblShowHideSelectedUsers.Text = SearchUserResource.HideSelectedUsersText;
                splitContainer1.Panel2Collapsed = false;

            }
            else
            {
                // HideSelectedUsers.
                toggle_ShowSelectedUsers.Properties.OffText = "";
                toggle_ShowSelectedUsers.Properties.OnText = SearchUserResource.ShowSelectedUsersText;
                lblShowHideSelectedUsers.Text = SearchUserResource.ShowSelectedUsersText;
                splitContainer1.Panel2Collapsed = true;
            }
        }

        /// <summary>
        /// Pages the in-memory selection rather than querying. The paging control is updated with
        /// the full count first. If the requested page starts beyond the list, page 0 is shown
        /// instead. With 12 users, size 10 and index 1, rows 10 and 11 appear. If the list then
        /// drops to 9, the offset 10 is at least 9, so all 9 appear on page 0.
        /// </summary>
        private void FillSelectedUsers(int pageindex, int pagesize)
        {
            this.ucPagingSelectedUsers.SetPagingControlValues(lst_SELECTED_USERS.Count);
            if (pageindex * pagesize >= lst_SELECTED_USERS.Count)
                pageindex = 0;
            List<VGMembershipUIUser> pagedSelectedUsers = lst_SELECTED_USERS.Skip(pageindex * pagesize).Take(pagesize).ToList();

            // A new list is built and bound on every call, so the grid shows a snapshot and not
            // lst_SELECTED_USERS itself.
            this.grdSelectedUsers.DataSource = pagedSelectedUsers;
        }

        /// <summary>
        /// Applies one row's check change to the selection. When no engine user is passed, the user
        /// is taken from the all-users row at FocusedRowHandle, and that row must hold a
        /// VGMembershipUIUser. Selecting a user who is already listed replaces the entry with a new
        /// wrapper, which moves it to the end of the list. Deselecting a user who is not listed
        /// changes nothing. The selected grid is re-paged in both cases.
        /// </summary>
        private void ManageSelectedUsersGridForSingleRow(bool IsSelected, int FocusedRowHandle, VGMembershipUser selectedUser = null)
        {
            string SelectedUserRepositoryId = string.Empty;
            if (selectedUser == null)
                // Manage the selected user from AllUsers Grid
                selectedUser = (grdAllUsers.DefaultView.GetRow(FocusedRowHandle) as VGMembershipUIUser).EngineMembershipUser;
            SelectedUserRepositoryId = selectedUser.RepositoryId;
            // This wrapper is built before the branch, but it is only stored when the user is
            // being selected.
            VGMembershipUIUser selectedUIUser = new VGMembershipUIUser(selectedUser, runtime);
            VGMembershipUIUser existingSelectedUser = lst_SELECTED_USERS.SingleOrDefault(u => u.RepositoryID == SelectedUserRepositoryId);

            if (IsSelected)
            {
                if (existingSelectedUser == null)
                    lst_SELECTED_USERS.Add(selectedUIUser);
                else
                {
                    lst_SELECTED_USERS.Remove(existingSelectedUser);
                    lst_SELECTED_USERS.Add(selectedUIUser);
                }
            }
            else
            {
                if (existingSelectedUser != null)
                    lst_SELECTED_USERS.Remove(existingSelectedUser);
            }
            FillSelectedUsers(ucPagingSelectedUsers.PageIndex, ucPagingSelectedUsers.PageSize);
        }

        /// <summary>
        /// Handles the header check box of the all-users grid. It only touches the users on the
        /// current page, which is the grid's DataSource list, not the whole search result. Marking
        /// adds those page users who are not yet selected, using the same wrapper objects the grid
        /// shows. Unmarking removes those who are selected. Users picked on other pages stay in
        /// both cases. If the DataSource is not a List of VGMembershipUIUser, nothing changes and
        /// the selected grid is not re-paged.
        /// </summary>
        private void UpdateSelectedUsersGrid(bool IsCheckBoxHeaderMarked)
        {
            List<VGMembershipUIUser> lstAdminUsers = grdAllUsers.DataSource as List<VGMembershipUIUser>;
            if (lstAdminUsers != null)
            {
                // Case of markSelect
                if (IsCheckBoxHeaderMarked)
                {
                    // Add all rows where all users are selected from current page for All users grid
                    foreach (VGMembershipUIUser user in lstAdminUsers)
                    {
                        // The null check lets the lookup skip any null entries in the selection
                        // list.
                        VGMembershipUIUser existingUser = lst_SELECTED_USERS.SingleOrDefault(u => ((u != null) && (u.RepositoryID == user.RepositoryID)));
                        if (existingUser == null)
                            lst_SELECTED_USERS.Add(user);
                    }
                }
                else
                // Case of mark unselect
                {
                    // Remove all rows where all users are unselected from current page for All users grid
                    foreach (VGMembershipUIUser user in lstAdminUsers)
                    {
                        VGMembershipUIUser existingUser = lst_SELECTED_USERS.SingleOrDefault(u => u.RepositoryID == user.RepositoryID);
                        if (existingUser != null)
                            lst_SELECTED_USERS.Remove(existingUser);
                    }
                }
                FillSelectedUsers(ucPagingSelectedUsers.PageIndex, ucPagingSelectedUsers.PageSize);
            }
        }

        /// <summary>
        /// Binds the rows. On every call it also gives the UserName column a new hyperlink editor
        /// and turns off the auto-filter row for the Type column. The check-mark column is created
        /// only when the grid does not yet contain it, so later calls reuse the same
        /// chkMarkSelection. In AssignImpersonatedUser mode only one row can be checked and the
        /// select-all and unselect-all handlers are not attached. The check column is always placed
        /// first and left out of filtering.
        /// </summary>
        private void SetAllUsersGridSource(List<VGMembershipUIUser> lstUsers)
        {
            grdAllUsers.DataSource = lstUsers;
            RepositoryItemHyperLinkEdit rep = null;
            rep = new RepositoryItemHyperLinkEdit();
            grdViewAllUsers.Columns["UserName"].ColumnEdit = rep;
            // Avoir type filtration.
            grdViewAllUsers.Columns["Type"].OptionsFilter.AllowAutoFilter = false;

            // add check mark 
            if (!(grdViewAllUsers.Columns.Contains(grdViewAllUsers.Columns[CheckMarkSelection_ColumnName])))
            {
                chkMarkSelection = new GridCheckMarksSelection(grdViewAllUsers);
                // in case AssignImpersonatedUser one row is selected only
                if (userControlType == ucType.AssignImpersonatedUser)
                    chkMarkSelection.IsSingleSelct = true;
                else
                {
                    chkMarkSelection.chkAllUnselected += new EventHandler(chkMarkSelection_chkAllUnselected);
                    chkMarkSelection.chkAllSelcted += new EventHandler(chkMarkSelection_chkAllSelcted);
                }
                chkMarkSelection.CheckMarkColumn.OptionsFilter.AllowFilter = false;
                chkMarkSelection.CheckMarkColumn.OptionsFilter.AllowAutoFilter = false;
                chkMarkSelection.CheckMarkColumn.VisibleIndex = 0;
            }
        }
        /// <summary>
        /// Records what lies under the pointer in downHitInfo, which MouseDown then uses. The field
        /// is reset on every move, so only a cell or header hit made with no modifier key held is
        /// kept. With Shift or Ctrl held, the method returns before the cursor update and MouseDown
        /// neither sorts nor drags. Over the Deselect column or the username column the cursor
        /// becomes a hand.
        /// </summary>
        private void grdViewSelectedUsers_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                downHitInfo = null;
                GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
                // Prevent Select Column in the case of multiple selection rows
                if (Control.ModifierKeys != Keys.None)
                    return;

                if (hitInfo.InRowCell || hitInfo.InColumn)
                    downHitInfo = hitInfo;
                if (hitInfo.RowHandle >= 0)
                {
                    if (hitInfo.InRowCell)
                        if (hitInfo.Column != null)
                            if ((hitInfo.Column.FieldName == "Deselect") || (hitInfo.Column == grdcolSelUsername))
                                grdAllUsers.Cursor = Cursors.Hand;
                            else
                                grdAllUsers.Cursor = Cursors.Default;
                }
                else
                {
                    grdAllUsers.Cursor = Cursors.Default;
                }
            }
            catch (Exception exc)
            {
                UnhandledExceptionForm frm = new UnhandledExceptionForm(exc, true);
                frm.MessageText = exc.Message;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Acts only on a left click after MouseMove has recorded a hit. A header click sorts the
        /// selection in memory. A cell in the Deselect or username column, or a cell with no
        /// column, starts nothing here. Any other cell starts a copy drag of the whole selection,
        /// not just the clicked row. downHitInfo is cleared afterwards, so each new press needs a
        /// fresh move to be recorded.
        /// </summary>
        private void grdViewSelectedUsers_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                GridView view = sender as GridView;
                if (e.Button == MouseButtons.Left && downHitInfo != null)
                {
                    if (downHitInfo.InColumn)
                    {
                        ApplySortingOnSelectedUsers(downHitInfo.Column);
                        return;
                    }
                    if (downHitInfo.InRowCell)
                    {
                        if (downHitInfo.Column != null)
                        {
                            if ((downHitInfo.Column.FieldName.ToLower() == "Deselect".ToLower()) || (downHitInfo.Column == grdcolSelUsername))
                            {
                                downHitInfo = null;
                                return;
                            }
                        }
                        else
                        {
                            downHitInfo = null;
                            return;
                        }
                    }
                    Size dragSize = SystemInformation.DragSize;

                    // Initiate Drag&Drop operation
                    DraggedUsers dragObject = new DraggedUsers(ConvertUserTableInToUserInformationCollection(lst_SELECTED_USERS));
                    // DoDragDrop does not return until the drop ends, so the hit info is cleared
                    // only after the drag.
                    view.GridControl.DoDragDrop(dragObject,
                            DragDropEffects.Copy);
                    downHitInfo = null;
                }
            }
            catch (Exception exc)
            {
                UnhandledExceptionForm frm = new UnhandledExceptionForm(exc, true);
                frm.MessageText = exc.Message;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// In AssignUsersToGroup and GrantRoleToUsers modes only, this swaps
        /// repositoryItemTextEdit_Username into the username cells in place of the hyperlink editor
        /// that SetAllUsersGridSource puts on the column. Other columns, and all columns in other
        /// modes, keep their editors.
        /// </summary>
        private void grdViewAllUsers_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            stopwatch.Start();
            // The purpose of this function is to manage the editor used for the user name cell
            // when users are assigned to a group or granted a role

            if (e.Column == null)
                return;
            GridColumn column = e.Column;
            if (column != grdcolUserName)
                return;

            if (userControlType != ucType.AssignUsersToGroup && userControlType != ucType.GrantRoleToUsers)
                return;
            if (column == grdcolUserName)
                e.RepositoryItem = repositoryItemTextEdit_Username;
            else
                e.RepositoryItem = repositoryItemHyperLinkEdit1;
        }

        /// <summary>
        /// Maps the clicked column to a sort key. The check-mark column is ignored and Type maps to
        /// AuthenticationMode. Other field names are parsed into the enum without regard to case,
        /// and a name that does not parse leaves sortBy unchanged. Every click flips sortOrder,
        /// even when the column changes. Clicking Email while the order is Asc sets sortBy to Email
        /// and the order to Desc, so the list is sorted by Email in descending order.
        /// </summary>
        private void ApplySortingOnSelectedUsers(GridColumn column)
        {
            VGPrincipalSortByColumnType sortColumn = VGPrincipalSortByColumnType.LastModificationDate;
            if (column.FieldName == CheckMarkSelection_ColumnName)
                return;
            if (column.FieldName == "Type")
                sortBy = VGPrincipalSortByColumnType.AuthenticationMode;
            else if (Enum.TryParse(column.FieldName, true, out sortColumn))
                sortBy = sortColumn;

            if (sortOrder == VGSortOrderType.Asc)
                sortOrder = VGSortOrderType.Desc;
            else
                sortOrder = VGSortOrderType.Asc;

            IOrderedEnumerable<VGMembershipUIUser> sortedList;
            switch (sortBy)
            {
                case VGPrincipalSortByColumnType.CreationDate:
                    if (sortOrder == VGSortOrderType.Asc)
                        sortedList = lst_SELECTED_USERS.OrderBy(x => x.CreationDate);
                    else
                        sortedList = lst_SELECTED_USERS.OrderByDescending(x => x.CreationDate);
                    break;
                case VGPrincipalSortByColumnType.LastModificationDate:
                    if (sortOrder == VGSortOrderType.Asc)
                        sortedList = lst_SELECTED_USERS.OrderBy(x => x.LastModificationDate);
                    else
                        sortedList = lst_SELECTED_USERS.OrderByDescending(x => x.LastModificationDate);
                    break;
                case VGPrincipalSortByColumnType.Name:
                    if (sortOrder == VGSortOrderType.Asc)
                        sortedList = lst_SELECTED_USERS.OrderBy(x => x.UserName);
                    else
                        sortedList = lst_SELECTED_USERS.OrderByDescending(x => x.UserName);
                    break;
                case VGPrincipalSortByColumnType.FirstName:
                    if (sortOrder == VGSortOrderType.Asc)
                        sortedList = lst_SELECTED_USERS.OrderBy(x => x.FirstName);
                    else
                        sortedList = lst_SELECTED_USERS.OrderByDescending(x => x.FirstName);
                    break;
                case VGPrincipalSortByColumnType.LastName:
                    if (sortOrder == VGSortOrderType.Asc)
                        sortedList = lst_SELECTED_USERS.OrderBy(x => x.LastName);
                    else
                        sortedList = lst_SELECTED_USERS.OrderByDescending(x => x.LastName);
                    break;
                case VGPrincipalSortByColumnType.IsApproved:
                    if (sortOrder == VGSortOrderType.Asc)
                        sortedList = lst_SELECTED_USERS.OrderBy(x => x.IsApproved);
                    else
                        sortedList = lst_SELECTED_USERS.OrderByDescending(x => x.IsApproved);
                    break;
                case VGPrincipalSortByColumnType.IsLockedOut:
                    if (sortOrder == VGSortOrderType.Asc)
                        sortedList = lst_SELECTED_USERS.OrderBy(x => x.IsLockedOut);
                    else
                        sortedList = lst_SELECTED_USERS.OrderByDescending(x => x.IsLockedOut);
                    break;
                case VGPrincipalSortByColumnType.Email:
                    if (sortOrder == VGSortOrderType.Asc)
                        sortedList = lst_SELECTED_USERS.OrderBy(x => x.Email);
                    else
                        sortedList = lst_SELECTED_USERS.OrderByDescending(x => x.Email);
                    break;
                case VGPrincipalSortByColumnType.AuthenticationMode:
                    if (sortOrder == VGSortOrderType.Asc)
                        sortedList = lst_SELECTED_USERS.OrderBy(x => x.AuthenticationMode);
                    else
                        sortedList = lst_SELECTED_USERS.OrderByDescending(x => x.AuthenticationMode);
                    break;
                // Any sort key not listed above falls back to ordering by LastModificationDate.
                default:

                    if (sortOrder == VGSortOrderType.Asc)
                        sortedList = lst_SELECTED_USERS.OrderBy(x => x.LastModificationDate);
                    else
                        sortedList = lst_SELECTED_USERS.OrderByDescending(x => x.LastModificationDate);
                    break;
            }

            // The whole selection is reordered, not just the visible page, and then the current
            // page is shown again. OrderBy is stable, so rows with equal keys keep their relative
            // order.
            lst_SELECTED_USERS = sortedList.ToList();

            FillSelectedUsers(ucPagingSelectedUsers.PageIndex, ucPagingSelectedUsers.PageSize);
        }

        /// <summary>
        /// Pairs each selected user's RepositoryID with its engine user, keeping the list order.
        /// These items are the payload of a drag from the selected grid.
        /// </summary>
        private List<UserInformation> ConvertUserTableInToUserInformationCollection(List<VGMembershipUIUser> list)
        {

            List<UserInformation> arrUsers = new List<UserInformation>();
            foreach (VGMembershipUIUser user in list)
            {
                arrUsers.Add(new UserInformation(user.RepositoryID, user.EngineMembershipUser));
            }
            return arrUsers;
        }

        /// <summary>
        /// The last selected values are saved each time focus leaves the control.
        /// </summary>
        private void ucSearchUsers_Leave(object sender, EventArgs e)
        {
            SaveLastSelectedValuesInStorage();
        }

        /// <summary>
        /// Works out the sort key and flips the order in the same way as
        /// ApplySortingOnSelectedUsers. It then searches the all-users grid again with the new
        /// sort, keeping the current page and passing false so the selection is kept.
        /// </summary>
        private void ApplySorting(GridColumn column)
        {

            VGPrincipalSortByColumnType sortColumn = VGPrincipalSortByColumnType.LastModificationDate;
            if (column.FieldName == CheckMarkSelection_ColumnName)
                return;
            if (column.FieldName == "Type")
                sortBy = VGPrincipalSortByColumnType.AuthenticationMode;
            else if (Enum.TryParse(column.FieldName, true, out sortColumn))
                sortBy = sortColumn;

            if (sortOrder == VGSortOrderType.Asc)
                sortOrder = VGSortOrderType.Desc;
            else
                sortOrder = VGSortOrderType.Asc;

            RefreshAllUsers(false);
        }
        /// <summary>
        /// Assigns the selected users to every group in _lstSelectedGroups or, when that list is
        /// empty, to selectedGroup. Entries without an engine user are skipped, and an empty
        /// selection does nothing. After success the selection is cleared and OperationCompleted is
        /// raised with a null sender. If any call throws, the loop stops, the exception dialog is
        /// shown and the selection is kept.
        /// </summary>
        private void btnAssignToGroup_Click_1(object sender, EventArgs e)
        {
            // Execute the command to assign users to the current selected groups
            try
            {
                    // The query is deferred and read again by each ToList in the loop, so every
                    // group gets the same users.
                    IEnumerable<VGMembershipUser> users = (from UIUser in lst_SELECTED_USERS
                                                           where UIUser.EngineMembershipUser != null
                                                           select UIUser.EngineMembershipUser);
                if (lst_SELECTED_USERS.Count > 0)
                {
                    if (_lstSelectedGroups.Count > 0)
                    {
                        foreach (VGGroup g in _lstSelectedGroups)
                            this.runtime.Groups.AddUsersToGroup(users.ToList(), g);
                    }
                    else
                        this.runtime.Groups.AddUsersToGroup(users.ToList(), selectedGroup);

                    var message = lst_SELECTED_USERS.Count.ToString() + " " + SearchUserResource.UserAssignedToGroupsSuccessfully;
                    ClearSelectedUsers();
                    // Send event to update UI.
                    if (OperationCompleted != null)
                        OperationCompleted(null, e);
                }
            }
            catch (Exception exp)
            {
                UnhandledExceptionForm frm = new UnhandledExceptionForm(exp, true);
                frm.MessageText = exp.Message;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Grants selectedRole to the selected users who have an engine user, then clears the
        /// selection and raises OperationCompleted. An empty selection does nothing. On failure the
        /// dialog is shown and the selection is kept.
        /// </summary>
        private void btnGrantRoleToUsers_Click(object sender, EventArgs e)
        {
            // Execute the command to grant the current selected role to users
            try
            {
                IEnumerable<VGMembershipUser> users = (from UIUser in lst_SELECTED_USERS
                                                       where UIUser.EngineMembershipUser != null
                                                       select UIUser.EngineMembershipUser);
                if (lst_SELECTED_USERS.Count > 0)
                {
                    this.runtime.Roles.AddUsersToRole(users.ToList(), selectedRole);
                    var message = SearchUserResource.UsersGrantedForRolesSuccessfully;
                    ClearSelectedUsers();
                    // Send event to update UI.
                    if (OperationCompleted != null)
                        OperationCompleted(null, e);
                }
            }
            catch (Exception exp)
            {
                UnhandledExceptionForm frm = new UnhandledExceptionForm(exp, true);
                frm.MessageText = exp.Message;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the grant dialog for the current application and role. The granted users are
        /// reloaded only when it returns OK, and the wait cursor stays on while the modal dialog is
        /// open.
        /// </summary>
        private void btnRoleEditor_GrantUsersToRole_Click(object sender, EventArgs e)
        {

            try
            {
                using (new WaitCursor())
                {
                    Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.GrantRoleToUsers frm = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.GrantRoleToUsers(selectedApp, selectedRole, repository);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        RefreshGrantedUsersForRole();
                    }
                }
            }
            catch (Exception exp)
            {
                UnhandledExceptionForm frm = new UnhandledExceptionForm(exp, true);
                frm.MessageText = exp.Message;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the assignment dialog for selectedGroup and reloads the assigned users only when
        /// it returns OK.
        /// </summary>
        private void btnGrpEditor_AssignToGroup_Click(object sender, EventArgs e)
        {

            try
            {
                using (new WaitCursor())
                {
                    Group.AssignUsersToGroup frm = new Group.AssignUsersToGroup(selectedGroup, repository);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        RefreshAssignedUsersToGroup();
                    }
                }
            }
            catch (Exception exp)
            {
                UnhandledExceptionForm frm = new UnhandledExceptionForm(exp, true);
                frm.MessageText = exp.Message;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Pressing Enter anywhere in the control runs the search with null arguments. Returning
        /// true marks the key as handled, so controls inside never receive Enter. All other keys go
        /// to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                btnSearch_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion Methods

        private void grdViewAllUsers_ColumnFilterChanged(object sender, EventArgs e)
        {
        }

        private void toggle_ShowSelectedUsers_Toggled(object sender, EventArgs e)
        {
            ShowHideSelectedUsers();
        }

        /// <summary>
        /// The actions menu is built on the first click only, and the flag stops it from being
        /// rebuilt. The menu opens to the left of btnActions.
        /// </summary>
        private void btnActions_Click(object sender, EventArgs e)
        {
            if (!isContextMenuActionsCreated)
            {
                using (new WaitCursor())
                {
                    FillActionsContextMenu();
                    isContextMenuActionsCreated = true;
                }
            }

            contextMenuActions.Show(btnActions, new Point(0, btnActions.Location.Y + btnActions.Height), ToolStripDropDownDirection.Left);
        }

        private System.Drawing.Image GetImageFromImageCollection(int index)
        {
            return this.imageCollection1.Images[index];
        }
    }
}
