/*
 * Shows membership users in two paged DevExpress grids: one for users found by a search, and one
 * for the users currently selected. Each paging control raises an event, and its handler reloads
 * that grid for a zero-based page index and a page size. The chosen page sizes are kept in
 * application storage under two keys and default to 10. The Remove, Lock and Unlock buttons work
 * through lst_SELECTED_USERS against the membership runtime, then show a summary of any failures
 * and reload the users. The new-user button builds its drop-down once, from the repository's menu
 * items, and each item runs a repository command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.WinForm;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    internal partial class ucSearchUsers : UserControl
    {
        private ucType userControlType;
        private const string CheckMarkSelection_ColumnName = "CheckMarkSelection";

        /// <summary>
        /// Storage keys for the persisted page sizes of the all-users grid and the selected-users
        /// grid. Both are read with a fallback of 10, so a missing entry behaves as a stored 10.
        /// </summary>
        private const string ALL_USERS_PAGESIZE = "All_Users_PageSize";
        private const string SELECTED_USERS_PAGESIZE = "Selected_Users_PageSize";

        private BaseSearchCriteria objSearchCriteria;
        /// <summary>
        /// Membership runtime used by the bulk actions to find the signed-in user and to delete,
        /// lock or unlock users. Those handlers use it without a null check, so an unset runtime
        /// surfaces through their catch blocks as an exception dialog.
        /// </summary>
        private VGSecurityRuntime runtime;
        public GridCheckMarksSelection chkMarkSelection;
        /// <summary>
        /// Supplies the new-user menu items and runs their commands. Each method that reads it
        /// returns early when it is null.
        /// </summary>
        private RepositoryNode repository;
        /// <summary>
        /// Set on the first click of the new-user button so that the drop-down is built only once.
        /// </summary>
        private bool isContextMenuCreated = false;
        private SearchUsersPermissionProperties objSearchUserPermissionProperties;

        #region "Public Variables"

        public event EventHandler OperationCompleted;

        internal VGMembershipUIUser SelectedImpersonatedUser { get; set; }

        private VGGroup selectedGroup { get; set; }
        private VGRole selectedRole { get; set; }
        private VGApplication selectedApp { get; set; }

        #endregion

        #region "Private Variables"

        private List<int> lstUsersFromPage = new List<int>();

        private List<VGMembershipUIUser> lst_ALL_USERS = new List<VGMembershipUIUser>();
        /// <summary>
        /// The users that Remove, Lock and Unlock act on. Each action walks this whole list and
        /// compares its size with the success count to decide whether to show a summary.
        /// </summary>
        private List<VGMembershipUIUser> lst_SELECTED_USERS = new List<VGMembershipUIUser>();
        private List<VGMembershipUIUser> lst_USERS_SET_FROM_OUTSIDE = new List<VGMembershipUIUser>();


        #endregion


        #region "Public Variables"

        /// <summary>
        /// Default ordering for user listings is ascending by user name.
        /// </summary>
        public VGSortOrderType sortOrder = VGSortOrderType.Ascending;
        public VGPrincipalSortByColumnType sortBy = VGPrincipalSortByColumnType.Username;

        #endregion

        private bool flagToCheckForSelectedPanel = true;

        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo AllUsersDownHitInfo;
        DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo downHitInfo;
        private bool isContextMenuActionsCreated;

        private List<VGGroup> _lstSelectedGroups = new List<VGGroup>();

        private Stopwatch stopwatch = new Stopwatch();

        #region "Controls"

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSelectedUsers;
        private GridControl grdSelectedUsers;
        private GridView grdViewSelectedUsers;
        private GridColumn gridColumn10;
        private RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private GridColumn gridColumn20;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit3;
        private GridColumn grdcolSelUsername;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private GridColumn gridColumn17;
        private GridColumn grdcolLastModification_allusers;
        private RepositoryItemTimeEdit repositoryItemTimeEdit2;
        private GridColumn grdcolCreationDate_allUsers;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private RepositoryItemDateEdit repositoryItemDateEdit2;
        private ucPaging ucPagingSelectedUsers;
        private System.Windows.Forms.Panel pnlUserSelectionSummary;
        private System.Windows.Forms.LinkLabel lnkShowHideSelectedUsers;
        private System.Windows.Forms.FlowLayoutPanel flwPanelControls;
        private System.Windows.Forms.ComboBox cboSearchCriteria;
        private System.Windows.Forms.Label lblUsersSelected;
        private System.Windows.Forms.GroupBox grpSearchCriteria;
        private DefaultLookAndFeel defaultLookAndFeel1;
        private GridColumn gridColumn24;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private System.Windows.Forms.Label lblTotalUsers;
        private System.Windows.Forms.Label lblTotalCount;
        private System.Windows.Forms.ContextMenuStrip contextMenuNewUser;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAllUsers;
        private ucPaging ucPagingAllUsers;
        private GridControl grdAllUsers;
        private GridView grdViewAllUsers;
        private GridColumn grdcolType;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private GridColumn grdcolUserName;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn grdcolCreation;
        private RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private GridColumn grdcolLastModification;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private GridView gridView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuEditRoles;
        private System.Windows.Forms.ToolStripMenuItem mnuGrantRole;
        private System.Windows.Forms.ToolStripMenuItem mnuRevokeRole;
        private System.Windows.Forms.ContextMenuStrip contextMenuEditGroups;
        private System.Windows.Forms.ToolStripMenuItem mnuAssignGroup;
        private System.Windows.Forms.ToolStripMenuItem mnuRevokeGroup;
        private SimpleButton btnRevokeUsersFromRole;
        private SimpleButton btnRemoveUsersFromGroup;
        private SimpleButton btnSearch;
        private SimpleButton btnRefresh;
        private SimpleButton btnGrpEditor_AssignToGroup;
        private System.Windows.Forms.Panel pnlBtnsRoleEditor;
        private SimpleButton btnRoleEditor_GrantUsersToRole;
        private System.Windows.Forms.Panel pnlBtnsGroupEditor;
        private System.Windows.Forms.Panel pnlBtnsUsersEditor;
        private SimpleButton btnClearSelection;
        private SimpleButton btnUnApprove;
        private SimpleButton btnApprove;
        private SimpleButton btnUnlock;
        private SimpleButton btnLock;
        private SimpleButton btnRemove;
        private DropDownButton btnEditRoles;
        private DropDownButton btnEditGroup;
        private DropDownButton btnAddUser;
        private System.Windows.Forms.Panel pnlBtnsGrantRoleToUsers;
        private SimpleButton btnGrantRoleToUsers;
        private SimpleButton btnClearSel_GrantRole;
        private SimpleButton btnClearSel_RoleEditor;
        private SimpleButton btnClearSel_GroupEditor;
        private SimpleButton btnDuplicateUser;
        private System.Windows.Forms.Panel pnlbtnsAssigntoGroup;
        private SimpleButton btnClearSel_AssignToGroup;
        private SimpleButton btnAssignToGroup;
        private PanelControl pnlSearchButtons;
        private GridColumn grdcolViewPermissions;
        private RepositoryItemTextEdit repositoryItemTextEdit_Username;
        private ToggleSwitch toggle_ShowSelectedUsers;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblShowHideSelectedUsers;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DropDownButton btnActions;
        private System.Windows.Forms.ContextMenuStrip contextMenuActions;
        private System.Windows.Forms.ToolStripMenuItem mnuClearSelection;
        private System.Windows.Forms.ToolStripMenuItem mnuAddUsers;
        private PopupMenu popupMenu1;
        private System.Windows.Forms.ToolStripMenuItem mnuDuplicateUser;
        private System.Windows.Forms.ToolStripMenuItem mnuRemove;
        private System.Windows.Forms.ToolStripMenuItem mnuLock;
        private System.Windows.Forms.ToolStripMenuItem mnuUnlock;
        private System.Windows.Forms.ToolStripMenuItem mnuApprove;
        private System.Windows.Forms.ToolStripMenuItem mnuUnApprove;
        private System.Windows.Forms.ToolStripMenuItem mnuEditRole;
        private System.Windows.Forms.ToolStripMenuItem mnuActionGrantRole;
        private System.Windows.Forms.ToolStripMenuItem mnuActionRevokeRole;
        private System.Windows.Forms.ToolStripMenuItem mnuEditGroup;
        private System.Windows.Forms.ToolStripMenuItem mnuActionAssignToGroup;
        private System.Windows.Forms.ToolStripMenuItem mnuActionRemoveFromGroup;
        private BarSubItem barSubItem1;
        private BarSubItem barSubItem2;
        private BarSubItem barSubItem3;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private System.Windows.Forms.ToolStripMenuItem mnuGenerateDocSelectedUsers;
        private System.Windows.Forms.ToolStripMenuItem mnuGeneratePermissionMatrix;
        private System.Windows.Forms.ToolStripMenuItem mnuExport;
        private System.Windows.Forms.ToolStripMenuItem mnuExportToPdf;
        private System.Windows.Forms.ToolStripMenuItem mnuExportToXlsx;
        private SimpleButton btnGroupEditor_GeneratePermMatrix;
        private DropDownButton btnGroupEditor_Export;
        private System.Windows.Forms.ContextMenuStrip contextMenuExport;
        private System.Windows.Forms.ToolStripMenuItem mnu_GroupEditor_ExportExcel;
        private System.Windows.Forms.ToolStripMenuItem mnu_GroupEditor_ExportPDF;
        private DropDownButton btnRoleEditor_Export;
        private SimpleButton btnRoleEditor_GeneratePermissionMatrix;
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit4;
        private System.Windows.Forms.Panel pnlChangeImpersonatedUser;
        private SimpleButton btnSaveImpersonatedUser;
        private SimpleButton btnCancelImpersonatedUser;
        private System.Windows.Forms.Label lblCurrentImpersonatedUser;

        #endregion


        #region "Constructor"

        public ucSearchUsers()
        {
            // Must run first, because it creates every control that the rest of the constructor
            // configures and subscribes to.
            InitializeComponent();

            #region "GridControl Cosmetic changes"

            // Both grids get the same cosmetic setup, so the all-users and selected-users views
            // look the same.
            CommonUIHelper.CommonUIHelperFunctions.ApplyGridControlCosmeticChanges_Users(grdAllUsers);
            CommonUIHelper.CommonUIHelperFunctions.ApplyGridControlCosmeticChanges_Users(grdSelectedUsers);

            #endregion

            ApplyUserActionsMenuBehavior();
            // The link starts with the "hide" caption before ShowHideSelectedUsers runs, so the
            // panel state and the link text begin in step.
            lnkShowHideSelectedUsers.Text = SearchUserResource.HideSelectedUsersText;
            ShowHideSelectedUsers();

            #region "GridControl DateTime Cosmetic changes"

            // The creation and last-modification columns of both grids share one date-time format,
            // so the same user shows identical timestamps in either grid.
            grdcolCreation.DisplayFormat.FormatString = CommonUIHelperFunctions.DateTimeFormat;
            grdcolCreationDate_allUsers.DisplayFormat.FormatString = CommonUIHelperFunctions.DateTimeFormat;
            grdcolLastModification.DisplayFormat.FormatString = CommonUIHelperFunctions.DateTimeFormat;
            grdcolLastModification_allusers.DisplayFormat.FormatString = CommonUIHelperFunctions.DateTimeFormat;

            #endregion

            ///Paging Related operations
            ucPagingAllUsers.RecordsPerPageChanged += ucPagingAllUsers_RecordsPerPageChanged;
            // Each paging event of the all-users grid maps to a handler that reloads the grid.
            // First and page-size changes jump to page 0, and Last jumps to the final zero-based
            // index.
            ucPagingAllUsers.GridPageClicked += ucPagingAllUsers_GridPageClicked;
            ucPagingAllUsers.FirstClicked += ucPagingAllUsers_FirstClicked;
            ucPagingAllUsers.NextClicked += ucPagingAllUsers_NextClicked;
            ucPagingAllUsers.LastClicked += ucPagingAllUsers_LastClicked;
            ucPagingAllUsers.PrevClicked += ucPagingAllUsers_PrevClicked;

            // The selected-users paging control is wired the same way, but its handlers reload
            // through FillSelectedUsers.
            ucPagingSelectedUsers.RecordsPerPageChanged += ucPagingSelectedUsers_RecordsPerPageChanged;
            ucPagingSelectedUsers.GridPageClicked += ucPagingSelectedUsers_GridPageClicked;
            ucPagingSelectedUsers.FirstClicked += ucPagingSelectedUsers_FirstClicked;
            ucPagingSelectedUsers.NextClicked += ucPagingSelectedUsers_NextClicked;
            ucPagingSelectedUsers.PrevClicked += ucPagingSelectedUsers_PrevClicked;
            ucPagingSelectedUsers.LastClicked += ucPagingSelectedUsers_LastClicked;

            // Restores both page sizes from storage, using 10 for a grid whose key has never been
            // written.
            SetPageSizeValuesOnUIFromStorage();

            #region "Menu action items enabling/disabling"

            // The documentation, permission-matrix and export actions start disabled.
            mnuGeneratePermissionMatrix.Enabled = false;
            mnuGenerateDocSelectedUsers.Enabled = false;
            mnuExport.Enabled = false;
            mnuExportToPdf.Enabled = false;
            mnuExportToXlsx.Enabled = false;

            #endregion
        }

        #endregion


        #region "Events related to Paging Controls"

        private void ucPagingSelectedUsers_LastClicked(object sender, EventArgs e)
        {
                // ZeroBasedTotalPageCount is passed as the page index, which makes it the last
                // page's zero-based index. With 25 users and 10 per page there are three pages,
                // and it would load index 2.
                FillSelectedUsers(ucPagingSelectedUsers.ZeroBasedTotalPageCount, ucPagingSelectedUsers.PageSize);
        }

        private void ucPagingSelectedUsers_PrevClicked(object sender, EventArgs e)
        {
                // Prev and Next pass the same expression. The page that loads depends on the
                // paging control's own PageIndex property, because the handler adds nothing and
                // subtracts nothing.
                FillSelectedUsers(ucPagingSelectedUsers.PageIndex, ucPagingSelectedUsers.PageSize);
        }

        private void ucPagingSelectedUsers_NextClicked(object sender, EventArgs e)
        {
                FillSelectedUsers(ucPagingSelectedUsers.PageIndex, ucPagingSelectedUsers.PageSize);
        }

        private void ucPagingSelectedUsers_FirstClicked(object sender, EventArgs e)
        {
                // First always requests page 0 at the current page size.
                FillSelectedUsers(0, ucPagingSelectedUsers.PageSize);
       
        }

        private void ucPagingSelectedUsers_GridPageClicked(object sender, PagingEventArgs e)
        {
            
                // A page picked directly supplies both its index and the page size through the
                // event arguments, instead of reading them from the paging control.
                FillSelectedUsers(e.PageIndex, e.PageSize);
            
        }

        private void ucPagingSelectedUsers_RecordsPerPageChanged(object sender, EventArgs e)
        {
                // The grid goes back to page 0 because the old index may not exist at the new
                // size. Page 5 at 10 per page has no match once 60 users are shown at 50 per page,
                // which is only pages 0 and 1. Only after the reload is the new size saved.
                FillSelectedUsers(0, ucPagingSelectedUsers.PageSize);
                SetPageSizeForSelectedUsers_InApplicationStorgae(ucPagingSelectedUsers.PageSize);
        }

        private void SetPageSizeValuesOnUIFromStorage()
        {
            // Each key falls back to 10 when storage holds no value.
            int allUsersPageSize = VGApplicationStorage.GetValue(ALL_USERS_PAGESIZE, 10);
            int selectedUsersPageSize = VGApplicationStorage.GetValue(SELECTED_USERS_PAGESIZE, 10);

            ucPagingAllUsers.SetPageSize(allUsersPageSize);
            ucPagingSelectedUsers.SetPageSize(selectedUsersPageSize);
        }

        private void SetPageSizeForAllUsers_InApplicationStorgae(int pageSize)
        {
            // The value is written only when it differs from what storage reports. If nothing is
            // stored and the grid uses 10, nothing is written, because the fallback already yields
            // 10. The value written is read from the paging control, not from the argument.
            if (VGApplicationStorage.GetValue(ALL_USERS_PAGESIZE, 10) != ucPagingAllUsers.PageSize)
            {
                VGApplicationStorage.SetValue(ALL_USERS_PAGESIZE, ucPagingAllUsers.PageSize);
            }
        }

        private void SetPageSizeForSelectedUsers_InApplicationStorgae(int pageSize)
        {
            // Same compare-then-write rule for the selected-users key, again using the paging
            // control's current PageSize.
            if (VGApplicationStorage.GetValue(SELECTED_USERS_PAGESIZE, 10) != ucPagingSelectedUsers.PageSize)
            {
                VGApplicationStorage.SetValue(SELECTED_USERS_PAGESIZE, ucPagingSelectedUsers.PageSize);
            }
        }

        private void ucPagingAllUsers_RecordsPerPageChanged(object sender, EventArgs e)
        {
                // The all-users grid resets to page 0 at the new size before the size is
                // persisted, matching the selected-users handler.
                FillAllUsersGrid(0, ucPagingAllUsers.PageSize);
                SetPageSizeForAllUsers_InApplicationStorgae(ucPagingAllUsers.PageSize);
        }

        private void ucPagingAllUsers_PrevClicked(object sender, EventArgs e)
        {
                // The page index comes from ucPagingAllUsers.PageIndex for both Prev and Next, so
                // the paging control decides which page is meant.
                FillAllUsersGrid(ucPagingAllUsers.PageIndex, ucPagingAllUsers.PageSize);
        }

        private void ucPagingAllUsers_LastClicked(object sender, EventArgs e)
        {
                // The last page is requested by its zero-based index, taken from
                // ZeroBasedTotalPageCount.
                FillAllUsersGrid(ucPagingAllUsers.ZeroBasedTotalPageCount, ucPagingAllUsers.PageSize);
        }

        private void ucPagingAllUsers_NextClicked(object sender, EventArgs e)
        {
                FillAllUsersGrid(ucPagingAllUsers.PageIndex, ucPagingAllUsers.PageSize);
        }

        private void ucPagingAllUsers_FirstClicked(object sender, EventArgs e)
        {
         
                FillAllUsersGrid(0, ucPagingAllUsers.PageSize);
        }

        private void ucPagingAllUsers_GridPageClicked(object sender, PagingEventArgs e)
        {
            FillAllUsersGrid(e.PageIndex, e.PageSize);
               
        }
        #endregion

        #region New User Context Menu

        private void FillNewUserContextMenu()
        {
            // Without a repository the menu is left exactly as it is, including any items from an
            // earlier fill.
            if (repository == null)
            {
                return;
            }

            // Clearing first means a second fill replaces the items instead of adding duplicates.
            contextMenuNewUser.Items.Clear();

            // Every repository menu item becomes one ToolStripMenuItem with its text, shortcut,
            // image and enabled state copied over. The command string goes into Tag, where
            // toolStripItem_Click reads it back.
            List<NodeMenuItem> _lstUsers = repository.GetMenuItemsToAddUsers();

            foreach (NodeMenuItem nodMenuItem in _lstUsers)
            {
                ToolStripMenuItem tsMenuItem = new ToolStripMenuItem();
                tsMenuItem.Text = nodMenuItem.Text;
                tsMenuItem.ShortcutKeys = nodMenuItem.Shortcut;
                tsMenuItem.Tag = nodMenuItem.Command;
                tsMenuItem.Image = nodMenuItem.Image.Bitmap;
                tsMenuItem.Enabled = nodMenuItem.Enabled;
                // All generated items share one click handler, which tells them apart only by the
                // command stored in Tag.
                tsMenuItem.Click += new EventHandler(toolStripItem_Click);
                contextMenuNewUser.Items.Add(tsMenuItem);
            }
        }

        private void toolStripItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;

            if (toolStripMenuItem == null)
            {
                return;
            }

            // Convert.ToString turns a null Tag into an empty string, so an item with no command
            // falls into the early return below.
            string command = Convert.ToString(toolStripMenuItem.Tag);

            if (string.IsNullOrEmpty(command))
            {
                return;
            }

            if (repository == null)
            {
                return;
            }

            // The wait cursor is released on Dispose when the using block ends, even if MenuAction
            // throws.
            using (new WaitCursor())
            {
                repository.MenuAction(command);
            }
        }

        private void btnAdd1_Click(object sender, EventArgs e)
        {
            // The flag is set before FillNewUserContextMenu runs. If the repository is null on the
            // first click, later clicks skip the fill and show whatever the menu already holds.
            if (isContextMenuCreated == false)
            {
                isContextMenuCreated = true;
                using (new WaitCursor())
                {
                    FillNewUserContextMenu();
                }

            }
     
            // The point is in the button's own coordinates: x is the button's width and y is its
            // Location.Y. A button 100 wide at Y = 8 anchors the menu at (100, 8), and the menu
            // opens upward and to the right.
            contextMenuNewUser.Show(btnAddUser, new Point(btnAddUser.Width, btnAddUser.Location.Y), ToolStripDropDownDirection.AboveRight);
        }

        #endregion

        #region "Events"

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // A new search always starts at page 0, using the page size currently shown on the
                // all-users paging control.
                SearchAndFillAllUsersGrid(0, ucPagingAllUsers.PageSize);
            }
            catch (Exception ex)
            {
                // Any exception from the search is shown in a modal exception form whose text is
                // the exception message. The handlers below use the same pattern.
                var unhandledExceptionForm = new UnhandledExceptionForm(ex, true)
                {
                    MessageText = ex.Message
                };

                unhandledExceptionForm.ShowDialog();
            }
        }

        private void btnClearSelection_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is cleared unless the user confirms with Yes.
                if (MessageBox.Show(SearchUserResource.ConfirmationClearSelectedUsers, SearchUserResource.CaptionClearSelected, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (new WaitCursor())
                    {
                        ClearSelectedUsers();
                    }
                }
            }
            catch (Exception ex)
            {
                var unhandledExceptionForm = new UnhandledExceptionForm(ex, true)
                {
                    MessageText = ex.Message
                };

                unhandledExceptionForm.ShowDialog();
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(SearchUserResource.ConfirmationRemoveSelected, SearchUserResource.CaptionRemoveSelected, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (new WaitCursor())
                    {
                        var successCount = 0;
                        // The signed-in user is fetched once, before the loop, and compared by
                        // RepositoryId with each selected user's engine user.
                        var currendUser = runtime.Membership.GetUser();
                        var alstCouldNotDispose = new List<VGMembershipUIUser>();

                        foreach (var user in lst_SELECTED_USERS)
                        {
                            VGMembershipUser engineUser = user.EngineMembershipUser;
                            // The signed-in user's own account is skipped with a warning and is
                            // neither counted as a success nor listed as a failure. The warning
                            // appears once for each match.
                            if (engineUser != null && currendUser.RepositoryId == engineUser.RepositoryId)
                            {
                                MessageBox.Show(SR.UnableToDeleteYourAccount, btnRemove.Text,MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                continue;
                            }

                            // A selected user with no engine user is skipped silently. It is
                            // counted neither as a success nor as a failure.
                            if (engineUser != null)
                            {
                                if (runtime.Membership.DeleteUser(engineUser))
                                    successCount = successCount + 1;
                                else
                                    alstCouldNotDispose.Add(user);
                            }
                        }

                        var successString = string.Empty;
                        if (successCount > 0)
                        {
                            // The summary text is the count followed by a resource phrase, for
                            // example "3 " plus the removed-successfully text.
                            successString = successCount + " " + SearchUserResource.UsersRemovedSuccessfully;
                        }

                        // The summary dialog needs both a shortfall and at least one recorded
                        // failure. With 5 selected, 1 self, 3 deleted and 1 failed, 3 differs from
                        // 5 and there is 1 failure, so the dialog lists that failure. With 5
                        // selected, 1 self and 4 deleted, the failure list is empty, so no dialog
                        // appears and the success text is never shown.
                        if ((lst_SELECTED_USERS.Count != successCount) && (alstCouldNotDispose.Count > 0))
                        {
                            using (var objMessageboxForm = new MessageboxForm(successCount, successString, SearchUserResource.CaptionRemoveSelected, SearchUserResource.CouldNotRemove, alstCouldNotDispose))
                            {
                                objMessageboxForm.ShowDialog();
                            }
                        }

                        // The user lists are reloaded after the loop whether or not any deletion
                        // succeeded.
                        RefreshAllUsers(true);

                        // After deletions the repository's context menu is flagged for on-demand
                        // refresh and refreshed at once. The Lock and Unlock handlers do not do
                        // this.
                        if (repository != null)
                        {
                            repository.IsRefreshContextMenuOnDemand = true;
                            repository.RefreshContextMenu();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var unhandledExceptionForm = new UnhandledExceptionForm(ex, true)
                {
                    MessageText = ex.Message
                };

                unhandledExceptionForm.ShowDialog();
            }
        }

        private void btnLock_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(SearchUserResource.ConfirmationLockSelected, SearchUserResource.CaptionLockSelected, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (new WaitCursor())
                    {
                        var successCount = 0;
                        var alstCouldNotDispose = new List<VGMembershipUIUser>();
                        foreach (var user in lst_SELECTED_USERS)
                        {
                            // GetUser is called again on every pass, and the signed-in user is
                            // matched against the selected user's RepositoryID, not its engine
                            // user. The signed-in account is skipped with a warning and counted in
                            // neither list.
                            if (runtime.Membership.GetUser().RepositoryId == user.RepositoryID)
                            {
                                MessageBox.Show(SR.UnableToLockYourAccount, btnLock.Text,MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                continue;
                            }

                            // Users whose membership type does not support locking are recorded as
                            // failures without a lock attempt, just like users whose LockUser call
                            // returns false.
                            if (runtime.Membership.MemberShipUserSupported.SupportedLock(user.EngineMembershipUser))
                            {
                                if (runtime.Membership.LockUser(user.EngineMembershipUser))
                                    successCount = successCount + 1;
                                else
                                    alstCouldNotDispose.Add(user);
                            }
                            else
                                alstCouldNotDispose.Add(user);
                        }

                        var successString = string.Empty;
                        if (successCount > 0)
                        {
                            successString = successCount + " " + SearchUserResource.UsersLockedSuccessfully;
                        }

                        // Same summary rule as for removal: the dialog appears only when there is
                        // a shortfall and at least one failure was recorded. Skipped own accounts
                        // alone never trigger it.
                        if ((lst_SELECTED_USERS.Count != successCount) && (alstCouldNotDispose.Count > 0))
                        {
                            using (var objMessageboxForm = new MessageboxForm(successCount, successString, SearchUserResource.CaptionLockSelected, SearchUserResource.CouldNotLock, alstCouldNotDispose))
                            {
                                objMessageboxForm.ShowDialog();
                            }
                        }

                        // Both grids are reloaded after locking, but the repository menu is not
                        // refreshed here.
                        RefreshAllUsers(true);
                       
                    }
                }
            }
            catch (Exception ex)
            {
                var unhandledExceptionForm = new UnhandledExceptionForm(ex, true)
                {
                    MessageText = ex.Message
                };

                unhandledExceptionForm.ShowDialog();
            }
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(SearchUserResource.ConfirmationUnlockSelected, SearchUserResource.CaptionUnlockSelected, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (new WaitCursor())
                    {

                        var successCount = 0;
                        var alstCouldNotDispose = new List<VGMembershipUIUser>();
                        foreach (var user in lst_SELECTED_USERS)
                        {
                            // Unlocking has no check for the signed-in user's own account. Every
                            // selected user either passes the support check and is unlocked, or is
                            // recorded as a failure.
                            if (runtime.Membership.MemberShipUserSupported.SupportedLock(user.EngineMembershipUser))
                            {
                                if (runtime.Membership.UnlockUser(user.EngineMembershipUser))
                                    successCount = successCount + 1;
                                else
                                    alstCouldNotDispose.Add(user);
                            }
                            else
                                alstCouldNotDispose.Add(user);
                        }

                        var successString = string.Empty;
                        if (successCount > 0)
                        {
                            successString = successCount + " " + SearchUserResource.UsersUnlockedSuccessfully;
                        }

                        // A dialog appears only when some user was not unlocked. Each shortfall
                        // here is a recorded failure, because this loop skips no user.
                        if ((lst_SELECTED_USERS.Count != successCount) && (alstCouldNotDispose.Count > 0))
                        {
                            using (var objMessageboxForm = new MessageboxForm(successCount, successString, SearchUserResource.CaptionUnlockSelected, SearchUserResource.CouldNotUnlock, alstCouldNotDispose))
                            {
                                objMessageboxForm.ShowDialog();
                            }
                        }

                        // The user lists are reloaded so the grids reflect the new lock state.
                        RefreshAllUsers(true);
                    }
                }
            }
            catch (Exception ex)
            {
                var unhandledExceptionForm = new UnhandledExceptionForm(ex, true)
                {
                    MessageText = ex.Message
                };

                unhandledExceptionForm.ShowDialog();
            }
        }
        #endregion
    }
}
