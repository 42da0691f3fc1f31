/*
 * Handles the user search control's selection grid, its group and role actions and its setup.
 * lst_SELECTED_USERS, shared by every method here, drives the selected-users grid, the check marks
 * in the all-users grid and which buttons are enabled. userControlType chooses the mode: which
 * button panel shows, what a username click does, and how RefreshUsersList reloads data. The host
 * must call SetRepository before SetRuntime, because SetRuntime fills the search criteria and that
 * reads repository.objLastUserSearchedValues. After group or role changes, the mode's refresh
 * method reloads the current page of members and then the selection is cleared.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Settings.ResourceFiles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
	internal partial class ucSearchUsers : UserControl
	{
		/// <summary>
		/// Clicks in the selected-users grid. The Deselect column drops the user from the selection
		/// and unchecks the matching row in the all-users grid. The username column opens the edit
		/// dialog and then reloads the lists.
		/// </summary>
		private void grdViewSelectedUsers_RowCellClick(object sender, RowCellClickEventArgs e)
		{
			if (e.Column == grdViewSelectedUsers.Columns["Deselect"])
			{
				//remove selected user from selected users list and update all users grid
				VGMembershipUIUser selectedUser = grdSelectedUsers.DefaultView.GetRow(e.RowHandle) as VGMembershipUIUser;
				if (selectedUser != null)
				{
					lst_SELECTED_USERS.Remove(selectedUser);
					// The row is found by RepositoryID. A negative result means the user is not
					// among the loaded all-users rows, so no check mark changes, but the user is
					// still removed from the selection.
					int rowIndex = grdViewAllUsers.LocateByValue("RepositoryID", selectedUser.RepositoryID);
					if (rowIndex >= 0)
					{
						chkMarkSelection.SelectRow(rowIndex, false);
					}
				}

				//update selected users grid
				FillSelectedUsers(ucPagingSelectedUsers.PageIndex, ucPagingSelectedUsers.PageSize);
			}
			else if (e.Column == grdcolSelUsername)
			{
				// In the two picking modes, clicking a username does nothing. Those modes only
				// collect users to assign or grant.
				switch (userControlType)
				{
					case ucType.AssignUsersToGroup:
						return;
					case ucType.GrantRoleToUsers:
						return;
				}
				// Negative row handles are not data rows, so they are ignored.
				if (e.RowHandle >= 0)
				{
					VGMembershipUIUser selectedUser = grdSelectedUsers.DefaultView.GetRow(e.RowHandle) as VGMembershipUIUser;
					if (selectedUser != null && e.CellValue != null)
					{
						// The wait cursor stays on while the modal dialog is open and while the
						// lists reload afterwards.
						using (new WaitCursor())
						{
							EditUserDialog dialogEditUser = new EditUserDialog(selectedUser.EngineMembershipUser, repository, runtime, userControlType, selectedGroup);
							dialogEditUser.ShowDialog(this);

							//update edited user references
							VGMembershipUser objUpdatedUser = dialogEditUser.CurrentUser;

							//update list of all users
							RefreshUsersList();

							//update the new edited user in grid of selected users
							if (objUpdatedUser != null)
							{
								ManageSelectedUsersGridForSingleRow(true, grdViewAllUsers.FocusedRowHandle, objUpdatedUser);
							}
						}
					}
				}
			}
		}
		private void btnRemoveUsersFromGroup_Click(object sender, EventArgs e)
		{
			try
			{
				// Nothing is removed unless the user answers Yes.
				if (MessageBox.Show(SearchUserResource.ConfirmationRemoveUsersFromGroup,
					 SearchUserResource.CaptionRemoveFromGroup, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// This query is deferred. Selected users with no engine user are skipped when
					// ToList runs below.
					IEnumerable<VGMembershipUser> listOfUsers = from UIUser in lst_SELECTED_USERS
																where UIUser.EngineMembershipUser != null
																select UIUser.EngineMembershipUser;
					// The guard counts the UI selection, not the filtered engine users.
					if (lst_SELECTED_USERS.Count > 0)
					{
						runtime.Groups.RemoveUsersFromGroup(listOfUsers.ToList(), selectedGroup);
						_ = $"{lst_SELECTED_USERS.Count.ToString()} {SearchUserResource.UserRemovedFromGrpSuccessfully}";
						// The group page is reloaded before the selection is cleared.
						// ClearSelectedUsers can then update check marks on the fresh rows.
						RefreshAssignedUsersToGroup();
						ClearSelectedUsers();
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, including one from the runtime call, is shown in the exception form
				// with the exception wrapped. The selection is left as it was.
				new UnhandledExceptionForm(ex, true)
				{
					MessageText = ex.Message
				}.ShowDialog();
			}
		}
		/// <summary>
		/// Builds the permission matrix for the group editor under a wait cursor. Errors show in a
		/// form that lets the user quit.
		/// </summary>
		private void btnGroupEditor_GeneratePermMatrix_Click(object sender, EventArgs e)
		{
			using (new WaitCursor())
			{
				try
				{
					GeneratePivotMatrix();
				}
				catch (Exception ex)
				{
					new UnhandledExceptionForm(ex, shouldWrapException: true)
					{
						AllowsToQuit = true,
						MessageText = ex.Message
					}.ShowDialog(this);
				}
			}
		}
		private void btnGroupEditor_Export_Click(object sender, EventArgs e)
		{
			// The export menu opens at the button's right edge, with Y taken from the button's top
			// in its parent, and expands above and to the right.
			contextMenuExport.Show(btnGroupEditor_Export, new System.Drawing.Point(btnGroupEditor_Export.Width, btnGroupEditor_Export.Location.Y),
				ToolStripDropDownDirection.AboveRight);
		}
		/// <summary>
		/// Reloads the current page of the selected group's members, applying the current sort and
		/// page size.
		/// </summary>
		private void RefreshAssignedUsersToGroup()
		{
			using (new WaitCursor())
			{
				int totalResults = 0;

				List<VGMembershipUser> lstUsersOfSelectedGrp = runtime.Groups.GetUsersFromGroup(selectedGroup, ucPagingAllUsers.PageIndex,
					ucPagingAllUsers.PageSize, sortBy, sortOrder, out totalResults);

				// If the current page comes back empty, for example after its last members were
				// removed, one earlier page is loaded instead. If PageIndex was 2 (the third
				// page), index 1 is loaded and CurrentPage becomes 2. It steps back only one page.
				if (lstUsersOfSelectedGrp.Count == 0 && ucPagingAllUsers.PageIndex > 0)
				{
					int loadPageIndex = ucPagingAllUsers.PageIndex - 1;
					lstUsersOfSelectedGrp = runtime.Groups.GetUsersFromGroup(selectedGroup, loadPageIndex, ucPagingAllUsers.PageSize, sortBy, sortOrder, out totalResults);
					ucPagingAllUsers.CurrentPage = loadPageIndex + 1;
				}

				// When a retry happened, totalResults comes from that second call.
				lblTotalCount.Text = totalResults.ToString();
				// The converted list becomes lst_USERS_SET_FROM_OUTSIDE and is used as the
				// all-users grid source.
				lst_USERS_SET_FROM_OUTSIDE = ConvertEngineUserCollectionToUIUserCollection(lstUsersOfSelectedGrp);

				ucPagingAllUsers.SetPagingControlValues(totalResults);
				SetAllUsersGridSource(lst_USERS_SET_FROM_OUTSIDE.ToList());
				// Check marks are reapplied from lst_SELECTED_USERS, because the grid rows were
				// replaced.
				UpdateAllUsersGridUIForSelectedRows();
			}
		}
		/// <summary>
		/// Role version of RefreshAssignedUsersToGroup. It loads a page of users holding
		/// selectedRole and steps back one page if the current page is empty.
		/// </summary>
		private void RefreshGrantedUsersForRole()
		{
			using (new WaitCursor())
			{
				int totalResults = 0;
				VGMembershipUserCollection lstUsersWithRole = runtime.Roles.GetUsersInRole(selectedRole, ucPagingAllUsers.PageIndex,
					ucPagingAllUsers.PageSize, sortBy, sortOrder, out totalResults);

				if (lstUsersWithRole.Count == 0 && ucPagingAllUsers.PageIndex > 0)
				{
					int loadPageIndex = ucPagingAllUsers.PageIndex - 1;
					lstUsersWithRole = runtime.Roles.GetUsersInRole(selectedRole, loadPageIndex, ucPagingAllUsers.PageSize, sortBy, sortOrder, out totalResults);
					ucPagingAllUsers.CurrentPage = loadPageIndex + 1;
				}

				lblTotalCount.Text = totalResults.ToString();
				//convert to UIUser collection
				lst_USERS_SET_FROM_OUTSIDE = ConvertEngineUserCollectionToUIUserCollection(lstUsersWithRole);

				ucPagingAllUsers.SetPagingControlValues(totalResults);
				SetAllUsersGridSource(lst_USERS_SET_FROM_OUTSIDE.ToList());
				UpdateAllUsersGridUIForSelectedRows();
			}
		}
		private void btnRevokeRoles_Click(object sender, EventArgs e)
		{
			try
			{
				// The confirmation box is shown first. The selection count is checked only after a
				// Yes.
				if (MessageBox.Show(SearchUserResource.ConfirmationRemoveUsersFromRole, SearchUserResource.CaptionRemoveFromRole,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && lst_SELECTED_USERS.Count > 0)
				{
					// Unlike group removal, engine users are not filtered for null here.
					IEnumerable<VGMembershipUser> listOfUsers = from user in lst_SELECTED_USERS
																select user.EngineMembershipUser;
					// The runtime call takes a list of roles, so the single selected role is
					// wrapped in one.
					List<VGRole> lstRoles = new List<VGRole>();
					lstRoles.Add(selectedRole);
					runtime.Roles.RemoveUsersFromRoles(listOfUsers.ToList(), lstRoles);
					_ = $"{lst_SELECTED_USERS.Count.ToString()} {SearchUserResource.UserRevokedFromRoleSuccessfully}";

					// Reloads the role's users before clearing the selection, as in the group
					// removal.
					RefreshGrantedUsersForRole();
					ClearSelectedUsers();
				}
			}
			catch (Exception ex)
			{
				new UnhandledExceptionForm(ex, true)
				{
					MessageText = ex.Message
				}.ShowDialog();
			}
		}
		private void btnRoleEditor_Export_Click(object sender, EventArgs e)
		{
			// Same placement as the group editor's export menu, anchored to this button.
			contextMenuExport.Show(btnRoleEditor_Export, new System.Drawing.Point(btnRoleEditor_Export.Width, btnRoleEditor_Export.Location.Y),
				ToolStripDropDownDirection.AboveRight);
		}
		/// <summary>
		/// Role editor copy of the group editor's matrix handler, with the same error display.
		/// </summary>
		private void btnRoleEditor_GeneratePermissionMatrix_Click(object sender, EventArgs e)
		{
			using (new WaitCursor())
			{
				try
				{
					GeneratePivotMatrix();
				}
				catch (Exception ex)
				{
					new UnhandledExceptionForm(ex, shouldWrapException: true)
					{
						AllowsToQuit = true,
						MessageText = ex.Message
					}.ShowDialog(this);
				}
			}
		}
		/// <summary>
		/// Stores the runtime and hides the permissions column when the current administrator
		/// cannot read permissions. It then rebuilds the search criteria, which requires repository
		/// to be set already.
		/// </summary>
		public void SetRuntime(VGSecurityRuntime _runtime)
		{
			runtime = _runtime;
			if (!_runtime.Administration.CanReadPermission())
			{
				grdcolViewPermissions.Visible = false;
			}

			FillSearchCriteria();
		}
		public void SetRepository(RepositoryNode repositoryNode)
		{
			repository = repositoryNode;
			// Permission flags are computed once from the repository. ApplyPermissionsOnButtons
			// reads them, so they go stale if the repository changes without calling this method
			// again.
			objSearchUserPermissionProperties = new SearchUsersPermissionProperties(repository);
		}
		public void SetImpersonatedUserLabel(string username)
		{
			// The resource string carries a format placeholder that receives the username.
			lblCurrentImpersonatedUser.Text = string.Format(SettingsResources.CurrentImpersonatedUser, username);
		}
		/// <summary>
		/// Switches the control's mode. Each listed mode shows exactly one button panel and hides
		/// the others. Modes not listed leave visibility as it was.
		/// </summary>
		public void SetUserControlType(ucType objUCType)
		{
			userControlType = objUCType;

			switch (userControlType)
			{
				// Only this mode enables btnAddUser and shows the actions button. The search
				// criteria stay visible and the refresh button is hidden.
				case ucType.UsersEditor:
					grpSearchCriteria.Visible = true;
					btnAddUser.Enabled = true;
					btnRefresh.Visible = false;
					btnActions.Visible = true;
					pnlBtnsUsersEditor.Visible = true;
					pnlbtnsAssigntoGroup.Visible = false;
					pnlBtnsGrantRoleToUsers.Visible = false;
					pnlBtnsGroupEditor.Visible = false;
					pnlBtnsRoleEditor.Visible = false;
					pnlChangeImpersonatedUser.Visible = false;
					break;
				// Editor modes show a fixed member list, so the search criteria are hidden and a
				// refresh button is offered instead.
				case ucType.RoleEditor:
					grpSearchCriteria.Visible = false;
					btnRefresh.Visible = true;
					btnActions.Visible = false;
					pnlBtnsRoleEditor.Visible = true;
					pnlBtnsUsersEditor.Visible = false;
					pnlbtnsAssigntoGroup.Visible = false;
					pnlBtnsGrantRoleToUsers.Visible = false;
					pnlBtnsGroupEditor.Visible = false;
					pnlChangeImpersonatedUser.Visible = false;
					break;
				case ucType.GroupEditor:
					grpSearchCriteria.Visible = false;
					btnRefresh.Visible = true;
					btnActions.Visible = false;
					pnlBtnsGroupEditor.Visible = true;
					pnlBtnsRoleEditor.Visible = false;
					pnlBtnsUsersEditor.Visible = false;
					pnlbtnsAssigntoGroup.Visible = false;
					pnlBtnsGrantRoleToUsers.Visible = false;
					pnlChangeImpersonatedUser.Visible = false;
					break;
				case ucType.AssignUsersToGroup:
					// The picking modes load the first grid of users right away, using the paging
					// control's current values.
					FillAllUsersGrid(ucPagingAllUsers.PageIndex, ucPagingAllUsers.PageSize);
					grpSearchCriteria.Visible = true;
					btnRefresh.Visible = true;
					btnActions.Visible = false;
					pnlbtnsAssigntoGroup.Visible = true;
					pnlBtnsGroupEditor.Visible = false;
					pnlBtnsRoleEditor.Visible = false;
					pnlBtnsUsersEditor.Visible = false;
					pnlBtnsGrantRoleToUsers.Visible = false;
					pnlChangeImpersonatedUser.Visible = false;
					break;
				case ucType.GrantRoleToUsers:
					FillAllUsersGrid(ucPagingAllUsers.PageIndex, ucPagingAllUsers.PageSize);
					grpSearchCriteria.Visible = true;
					btnRefresh.Visible = true;
					btnActions.Visible = false;
					pnlBtnsGrantRoleToUsers.Visible = true;
					pnlbtnsAssigntoGroup.Visible = false;
					pnlBtnsGroupEditor.Visible = false;
					pnlBtnsRoleEditor.Visible = false;
					pnlBtnsUsersEditor.Visible = false;
					pnlChangeImpersonatedUser.Visible = false;
					break;
				case ucType.AssignImpersonatedUser:
					// Impersonation picks a single user, so all selection counters, toggles and
					// search buttons are hidden, and only the current impersonated-user label
					// shows.
					FillAllUsersGrid(ucPagingAllUsers.PageIndex, ucPagingAllUsers.PageSize);
					grpSearchCriteria.Visible = true;
					btnRefresh.Visible = true;
					btnActions.Visible = false;
					pnlbtnsAssigntoGroup.Visible = false;
					pnlBtnsGroupEditor.Visible = false;
					pnlBtnsRoleEditor.Visible = false;
					pnlBtnsUsersEditor.Visible = false;
					pnlBtnsGrantRoleToUsers.Visible = false;
					pnlChangeImpersonatedUser.Visible = true;
					pnlSearchButtons.Visible = false;
					lblShowHideSelectedUsers.Visible = false;
					toggle_ShowSelectedUsers.Visible = false;
					lblUsersSelected.Visible = false;
					lnkShowHideSelectedUsers.Visible = false;
					label2.Visible = false;
					label3.Visible = false;
					lblCurrentImpersonatedUser.Visible = true;
					break;
			}
		}
		/// <summary>
		/// Used by group refreshes, removals and the edit dialog. It must be set before those run
		/// in group modes.
		/// </summary>
		public void SetSelectedGroup(VGGroup group)
		{
			selectedGroup = group;
		}
		public void SetSelectedGroups(List<VGGroup> groups)
		{
			_lstSelectedGroups = groups;
		}
		/// <summary>
		/// The application and role are stored together. selectedRole drives the role refresh,
		/// revoke and permission checks.
		/// </summary>
		public void SetSelectedRole(VGApplication app, VGRole role)
		{
			selectedApp = app;
			selectedRole = role;
		}
		/// <summary>
		/// The key ends with the repository name, so each repository keeps its own last criteria
		/// index. Nothing is saved when no criteria exist or the combo has no selection.
		/// </summary>
		public void SaveLastSelectedValuesInStorage()
		{
			if (objSearchCriteria != null && cboSearchCriteria.SelectedIndex != -1)
			{
				VGApplicationStorage.SetValue("LastSearchUserCriteriaIndex;" + runtime.RepositoryData.Name, cboSearchCriteria.SelectedIndex);
			}
		}
		/// <summary>
		/// Selects the first criteria, then restores a saved index only if the stored text splits
		/// into a first part equal to the repository name and a second part holding the index. For
		/// example, "Main;2" on repository Main selects index 2. It always finishes by running a
		/// search.
		/// </summary>
		public void LoadLastSelectedValuesFromStorage()
		{
			string[] vals = VGApplicationStorage.GetStringValue("LastSearchUserCriteriaIndex;" + runtime.RepositoryData.Name).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			cboSearchCriteria.SelectedIndex = 0;
			if (vals.Length > 0 && vals[0] == runtime.RepositoryData.Name)
			{
				// The index must parse as a 16-bit integer and lie within the combo's items, or
				// the assignment throws.
				int index = Convert.ToInt16(vals[1]);
				cboSearchCriteria.SelectedIndex = index;
			}

			if (runtime != null)
				btnSearch_Click(null, null);
		}
		/// <summary>
		/// Fills the criteria combo and starts with the All Users criteria, seeded with the
		/// repository's last searched values.
		/// </summary>
		internal void FillSearchCriteria()
		{
			// The handler is detached while the combo is filled, so filling it does not trigger a
			// criteria change. It is attached again right after.
			cboSearchCriteria.SelectedIndexChanged -= cboSearchCriteria_SelectedIndexChanged;
			SearchFactory.FillSearchCriteria(cboSearchCriteria, runtime);
			cboSearchCriteria.SelectedIndexChanged += cboSearchCriteria_SelectedIndexChanged;

			UserSearchCriteriaItem searchCriteriaItem = SearchFactory.GetSearchCriteriaItemByCriteriaEnum(SearchFactory.SearchCriterias.AllUsers);
			object oldSearchValue = null;
			if (searchCriteriaItem != null)
			{
				oldSearchValue = searchCriteriaItem?.ItemValue;
			}
			objSearchCriteria = SearchFactory.CreateSearchCriteria(searchCriteriaItem.SearchCriteria, flwPanelControls, runtime, oldSearchValue, repository.objLastUserSearchedValues);
			btnSearch.Enabled = true;
			// Old criteria controls are removed before the new criteria draws its controls into
			// the panel.
			flwPanelControls.Controls.Clear();
			if (objSearchCriteria != null)
			{
				objSearchCriteria.Draw();
			}
		}

		/// <summary>
		/// Refills the combo after a reload and keeps the user's chosen criteria if an item with
		/// the same IsStatic flag and DisplayName still exists. Otherwise it falls back to All
		/// Users.
		/// </summary>
		internal void ReloadSearchCriteria()
		{
			///It needs to reload with the search criteria that he selected as selected
			UserSearchCriteriaItem LastSearchedCriteriaItem = null;
			if (cboSearchCriteria.SelectedItem != null)
			{
				LastSearchedCriteriaItem = cboSearchCriteria.SelectedItem as UserSearchCriteriaItem;
			}

			// The handler stays detached until the end, so neither restoring the selection nor
			// filling the combo fires a criteria change.
			cboSearchCriteria.SelectedIndexChanged -= cboSearchCriteria_SelectedIndexChanged;
			SearchFactory.FillSearchCriteria(cboSearchCriteria, runtime);
			List<UserSearchCriteriaItem> objItems2 = cboSearchCriteria.DataSource as List<UserSearchCriteriaItem>;
			bool found = false;
			if (objItems2 != null && LastSearchedCriteriaItem != null)
			{
				UserSearchCriteriaItem objAnyItem = objItems2.FirstOrDefault(x => x.IsStatic == LastSearchedCriteriaItem.IsStatic && x.DisplayName == LastSearchedCriteriaItem.DisplayName);
				if (objAnyItem != null)
				{
					found = true;
				}
			}

			if (found)
			{
				// The selection is restored through the old item's Id, so the match depends on
				// that Id being the combo's value for the refilled item.
				cboSearchCriteria.SelectedValue = LastSearchedCriteriaItem.Id;
			}
			else
			{
				UserSearchCriteriaItem searchCriteriaItem = SearchFactory.GetSearchCriteriaItemByCriteriaEnum(SearchFactory.SearchCriterias.AllUsers);
				this.objSearchCriteria = SearchFactory.CreateSearchCriteria(searchCriteriaItem.SearchCriteria, this.flwPanelControls, this.runtime, searchCriteriaItem.ItemValue, this.repository.objLastUserSearchedValues);
				btnSearch.Enabled = true;
				this.flwPanelControls.Controls.Clear();
				if (this.objSearchCriteria != null)
				{
					this.objSearchCriteria.Draw();
				}
			}

			cboSearchCriteria.SelectedIndexChanged += cboSearchCriteria_SelectedIndexChanged;
		}

		/// <summary>
		/// Reloads data for the current mode. Criteria and page sizes are restored first, so the
		/// query uses them. Group and role editors drop the selection before loading. The users
		/// editor keeps the selection and calls RefreshAllUsers with false. Other modes reload
		/// nothing here.
		/// </summary>
		internal void RefreshUsersList()
		{
			ReloadSearchCriteria();
			SetPageSizeValuesOnUIFromStorage();

			switch (userControlType)
			{
				case ucType.GroupEditor:
					ClearSelectedUsers();
					RefreshAssignedUsersToGroup();
					break;
				case ucType.RoleEditor:
					ClearSelectedUsers();
					RefreshGrantedUsersForRole();
					break;
				case ucType.UsersEditor:
					RefreshAllUsers(false);
					break;
			}
		}
		/// <summary>
		/// Empties the selection and resets the counter label. It redraws the selected-users grid
		/// from page 0 and clears the check marks in the all-users grid.
		/// </summary>
		private void ClearSelectedUsers()
		{
			lst_SELECTED_USERS.Clear();
			lblUsersSelected.Text = "0 " + SearchUserResource.NumberofUsersSelected;
			FillSelectedUsers(0, ucPagingSelectedUsers.PageSize);
			UpdateAllUsersGridUIForSelectedRows();
		}
		/// <summary>
		/// Enables buttons and menus from the selection count, the mode and the administrator's
		/// permissions. The two generation menus are set first and then set again by the users
		/// editor branch.
		/// </summary>
		private void ApplyPermissionsOnButtons()
		{
			if (lst_SELECTED_USERS.Count > 0)
			{
				mnuGenerateDocSelectedUsers.Enabled = objSearchUserPermissionProperties.CanGenerateDoc;
				mnuGeneratePermissionMatrix.Enabled = true;
			}
			else
			{
				mnuGenerateDocSelectedUsers.Enabled = mnuGeneratePermissionMatrix.Enabled = false;
			}

			// Each case ends with break. The users editor's breaks sit inside nested blocks but
			// still leave the switch.
			switch (userControlType)
			{
				case ucType.UsersEditor:
					{
						if (lst_SELECTED_USERS.Count > 0)
						{
							btnClearSelection.Enabled = mnuClearSelection.Enabled = true;
							{
								btnApprove.Enabled = mnuApprove.Enabled = objSearchUserPermissionProperties.CanApproveUnApproveUser;

								btnUnApprove.Enabled = mnuUnApprove.Enabled = objSearchUserPermissionProperties.CanApproveUnApproveUser;

								btnLock.Enabled = mnuLock.Enabled = objSearchUserPermissionProperties.CanLockUnlockUser;

								btnUnlock.Enabled = mnuUnlock.Enabled = objSearchUserPermissionProperties.CanLockUnlockUser;

								btnRemove.Enabled = mnuRemove.Enabled = objSearchUserPermissionProperties.CanDeleteUser;

								btnEditGroup.Enabled = mnuEditGroup.Enabled = objSearchUserPermissionProperties.CanAssignRemoveUsersToGroups;

								btnEditRoles.Enabled = mnuEditRole.Enabled = objSearchUserPermissionProperties.CanGrantRevokeRoleToUsers;

								mnuGenerateDocSelectedUsers.Enabled = objSearchUserPermissionProperties.CanGenerateDoc;

								mnuGeneratePermissionMatrix.Enabled = true;

								// These action menus copy the enabled state of the matching group
								// and role menu items rather than checking permissions themselves.
								mnuActionAssignToGroup.Enabled = mnuAssignGroup.Enabled;

								mnuActionRemoveFromGroup.Enabled = mnuRevokeGroup.Enabled;

								mnuActionGrantRole.Enabled = mnuGrantRole.Enabled;

								mnuActionRevokeRole.Enabled = mnuRevokeRole.Enabled;

								mnuExport.Enabled = mnuExportToPdf.Enabled = mnuExportToXlsx.Enabled = true;

								// Duplication needs exactly one selected user, repository
								// permission to create users, the duplicate permission, and a user
								// not using OAuth2 authentication.
								if (lst_SELECTED_USERS.Count == 1)
								{
									VGMembershipUIUser objSelectedUser = lst_SELECTED_USERS[0];

									bool boolCanDuplicateUserOperation = objSearchUserPermissionProperties.CanDuplicateUsers;
									bool canCreateUserOperation = repository.CanCreateUser;

									btnDuplicateUser.Enabled = mnuDuplicateUser.Enabled = canCreateUserOperation && boolCanDuplicateUserOperation && (objSelectedUser.EngineMembershipUser.AuthenticationMode != VGAuthenticationMode.OAuth2);
								}
								else
								{
									btnDuplicateUser.Enabled = mnuDuplicateUser.Enabled = false;
								}


								break;

							}
						}
						else
						{
							btnClearSelection.Enabled = mnuClearSelection.Enabled = false;
							{
								btnUnApprove.Enabled = mnuUnApprove.Enabled = false;
								btnApprove.Enabled = mnuApprove.Enabled = false;
								btnLock.Enabled = mnuLock.Enabled = false;
								btnUnlock.Enabled = mnuUnlock.Enabled = false;
								btnRemove.Enabled = mnuRemove.Enabled = false;
								btnEditGroup.Enabled = mnuEditGroup.Enabled = false;
								btnEditRoles.Enabled = mnuEditRole.Enabled = false;
								btnDuplicateUser.Enabled = mnuDuplicateUser.Enabled = false;

								mnuActionAssignToGroup.Enabled = false;
								mnuActionRemoveFromGroup.Enabled = false;
								mnuActionGrantRole.Enabled = false;
								mnuActionRevokeRole.Enabled = false;

								mnuGeneratePermissionMatrix.Enabled = mnuGenerateDocSelectedUsers.Enabled = false;
								mnuExport.Enabled = mnuExportToPdf.Enabled = mnuExportToXlsx.Enabled = false;
								break;
							}
						}
					}
				case ucType.GroupEditor:
					{
						// In the group editor, assigning needs no selection. Removing is allowed
						// only when a selection exists and assigning is allowed.
						btnGrpEditor_AssignToGroup.Enabled = runtime.Administration.CanAssignRemoveUsersToGroups();
						if (lst_SELECTED_USERS.Count > 0)
						{
							btnClearSel_GroupEditor.Enabled = true;
							btnRemoveUsersFromGroup.Enabled = btnGrpEditor_AssignToGroup.Enabled;
							btnGroupEditor_GeneratePermMatrix.Enabled = true;
							btnGroupEditor_Export.Enabled = true;
						}
						else
						{
							btnClearSel_GroupEditor.Enabled = false;
							btnRemoveUsersFromGroup.Enabled = false;
							btnGroupEditor_GeneratePermMatrix.Enabled = false;
							btnGroupEditor_Export.Enabled = false;
						}
						break;
					}
				case ucType.RoleEditor:
					{
						// Both visibility and enabled state of the grant button follow the
						// administrator's right to grant the selected role.
						btnRoleEditor_GrantUsersToRole.Visible = btnRoleEditor_GrantUsersToRole.Enabled = runtime.Administration.CanGrantRoleToUser(selectedRole);
						if (lst_SELECTED_USERS.Count > 0)
						{
							btnRevokeUsersFromRole.Enabled = runtime.Administration.CanGrantRevokeRoleToUser(selectedRole);
							btnClearSel_RoleEditor.Enabled = true;
							btnRoleEditor_GeneratePermissionMatrix.Enabled = true;
							btnRoleEditor_Export.Enabled = true;
						}
						else
						{
							btnRevokeUsersFromRole.Enabled = false;
							btnClearSel_RoleEditor.Enabled = false;
							btnRoleEditor_GeneratePermissionMatrix.Enabled = false;
							btnRoleEditor_Export.Enabled = false;
						}
						break;
					}
				case ucType.AssignUsersToGroup:
					{
						if (lst_SELECTED_USERS.Count > 0)
						{
							// The assign button also checks the runtime permission, not just the
							// selection.
							btnAssignToGroup.Enabled = runtime.Administration.CanAssignRemoveUsersToGroups();
							btnClearSel_AssignToGroup.Enabled = true;
						}
						else
						{
							btnAssignToGroup.Enabled = false;
							btnClearSel_AssignToGroup.Enabled = false;
						}
						break;
					}
				case ucType.GrantRoleToUsers:
					{
						if (lst_SELECTED_USERS.Count > 0)
						{
							btnGrantRoleToUsers.Enabled = runtime.Administration.CanGrantRoleToUser(selectedRole);
							btnClearSel_GrantRole.Enabled = true;
						}
						else
						{
							btnGrantRoleToUsers.Enabled = false;
							btnClearSel_GrantRole.Enabled = false;
						}
						break;
					}
			}
		}
		/// <summary>
		/// For every role marked Granted, in both the application roles and the shared roles, adds
		/// all selected users that have an engine user. Roles with any other status are ignored
		/// here.
		/// </summary>
		private void SaveUserRoles(VGUserRoles vg_userRoles)
		{
			// Deferred query. Each ToList below evaluates it again against the current selection.
			IEnumerable<VGMembershipUser> listOfUsers = from UIUser in lst_SELECTED_USERS
														where UIUser.EngineMembershipUser != null
														select UIUser.EngineMembershipUser;

			#region save roles for current application
			foreach (RoleEntity roleEntity in vg_userRoles.lstApplicationRolesToGrantRevoke.Values)
			{
				if (roleEntity.objRoleStatus == RoleStatus.Granted)
				{
					runtime.Roles.AddUsersToRole(listOfUsers.ToList(), roleEntity.objVGRole);
				}
			}
			#endregion

			#region save shared roles
			foreach (RoleEntity roleEntity in vg_userRoles.lstSharedRolesToGrantRevoke.Values)
			{
				if (roleEntity.objRoleStatus == RoleStatus.Granted)
				{
					runtime.Roles.AddUsersToRole(listOfUsers.ToList(), roleEntity.objVGRole);
				}
			}
			#endregion
		}
	}
}
