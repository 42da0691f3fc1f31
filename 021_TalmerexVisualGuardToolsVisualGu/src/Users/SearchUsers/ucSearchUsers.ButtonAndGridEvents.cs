/*
 * Handles the user search control's buttons, context menus and grid mouse and keyboard events,
 * acting on the users ticked in the all-users grid, which are held in lst_SELECTED_USERS. Approve,
 * unapprove, duplicate, role and group actions each confirm or pick a target through a dialog,
 * then call the runtime's Membership, Roles or Groups services per user or as one batch, and
 * reload the grid through RefreshAllUsers or RefreshUsersList. Ticking and unticking go through
 * ManageSelectedUsersGridForSingleRow or UpdateSelectedUsersGrid, and once ticks span more than
 * one page the selected-users panel is opened. MouseMove stores a hit test in AllUsersDownHitInfo,
 * and the next MouseDown reads it and clears it. Most handlers run under a WaitCursor and show
 * exceptions in UnhandledExceptionForm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.VisualGuard;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.Windows;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers {
	internal partial class ucSearchUsers : System.Windows.Forms.UserControl {
		/// <summary>
		/// After a Yes/No confirmation, approves each selected user whose membership provider
		/// supports approval. Users the provider cannot approve, and users whose ApproveUser call
		/// returns false, are collected for the failure dialog.
		/// </summary>
		private void btnApprove_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (MessageBox.Show(SearchUserResource.ConfirmationApproveSelected, SearchUserResource.CaptionApproveSelected, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					using (new WaitCursor())
					{
						int approvedCount = 0;
						List<VGMembershipUIUser> unApprovedUsers = new List<VGMembershipUIUser>();
						// Every user either adds one to approvedCount or goes into
						// unApprovedUsers, so the two always add up to the selection count.
						foreach (VGMembershipUIUser userItem in lst_SELECTED_USERS)
						{
							if (this.runtime.Membership.MemberShipUserSupported.SupportedApproval(userItem.EngineMembershipUser))
							{
								if (this.runtime.Membership.ApproveUser(userItem.EngineMembershipUser))
								{
									approvedCount = approvedCount + 1;
								}
								else
								{
									unApprovedUsers.Add(userItem);
								}
							}
							else
							{
								unApprovedUsers.Add(userItem);
							}
						}
						// The message stays empty when nothing was approved. For example, 5
						// selected with 3 approved gives "3 " plus the success text, and the 2
						// failures go to the dialog.
						string message = string.Empty;
						if (approvedCount > 0)
						{
							message = approvedCount.ToString() + " " + SearchUserResource.UsersApprovedSuccessfully;
						}
						// The summary dialog appears only when at least one user failed. A fully
						// successful run shows nothing but the refreshed grid.
						if ((lst_SELECTED_USERS.Count != approvedCount) && (unApprovedUsers.Count > 0))
						{
							using (MessageboxForm form = new MessageboxForm(approvedCount, message, SearchUserResource.CaptionApproveSelected, SearchUserResource.CouldNotApprove, unApprovedUsers))
							{
								form.ShowDialog();
							}
						}
						// Runs even when every approval failed, so the grid always shows the state
						// after this attempt.
						RefreshAllUsers(true);
					}
				}
			}
			catch (Exception ex)
			{
				new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
			}
		}

		/// <summary>
		/// Mirrors btnApprove_Click but disapproves users. The console's own signed-in account is
		/// skipped with a warning, and it is neither counted nor added to the failure list.
		/// </summary>
		private void btnUnApprove_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (MessageBox.Show(SearchUserResource.ConfirmationUnApproveSelected, SearchUserResource.CaptionUnApproveSelected, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					using (new WaitCursor())
					{
						int unApprovedCount = 0;
						List<VGMembershipUIUser> approvedUsers = new List<VGMembershipUIUser>();
						foreach (VGMembershipUIUser userItem in lst_SELECTED_USERS)
						{
							// Compares the signed-in user's repository id with the row's
							// RepositoryID. A match shows the warning once for that row and moves
							// on to the next user.
							if (this.runtime.Membership.GetUser().RepositoryId == userItem.RepositoryID)
							{
								System.Windows.Forms.MessageBox.Show(Talmerex.VisualGuard.Tools.VisualGuardConsole.SR.UnableToUnApproveYourAccount, this.btnUnApprove.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
								continue;
							}
							if (this.runtime.Membership.MemberShipUserSupported.SupportedApproval(userItem.EngineMembershipUser))
							{
								if (this.runtime.Membership.DisapproveUser(userItem.EngineMembershipUser))
								{
									unApprovedCount = unApprovedCount + 1;
								}
								else
								{
									approvedUsers.Add(userItem);
								}
							}
							else
							{
								approvedUsers.Add(userItem);
							}
						}
						string message = string.Empty;
						if (unApprovedCount > 0)
						{
							message = unApprovedCount.ToString() + " " + SearchUserResource.UsersUnapprovedSuccessfully;
						}
						// The skipped own account breaks the count equality, so approvedUsers must
						// also be non-empty. For example, with 3 selected, including self, and 2
						// disapproved, 2 != 3 but the list is empty, so no dialog is shown.
						if ((unApprovedCount != lst_SELECTED_USERS.Count) && (approvedUsers.Count > 0))
						{
							using (MessageboxForm form = new MessageboxForm(unApprovedCount, message, SearchUserResource.CaptionUnApproveSelected, SearchUserResource.CouldNotUnapprove, approvedUsers))
							{
								form.ShowDialog();
							}
						}
						RefreshAllUsers(true);
					}
				}
			}
			catch (System.Exception ex)
			{
				new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
			}
		}

		/// <summary>
		/// Works only when exactly one user is selected. It picks a creation dialog from the source
		/// user's authentication mode and calls the matching Duplicate* membership method, passing
		/// the group and role choices in eventArgs. On success it opens the new user in
		/// EditUserDialog.
		/// </summary>
		void btnDuplicateUser_Click(object sender, System.EventArgs e)
		{
			using (new WaitCursor())
			{
				try
				{
					// Returns silently when zero users or several users are selected.
					if(lst_SELECTED_USERS.Count != 1)
						return;

					VGMembershipUser newUserDialogUser = null;
                    // status keeps Success unless a Duplicate* call overwrites it through its out
                    // parameter.
                    VGMembershipCreateStatus status = VGMembershipCreateStatus.Success;
					VGDuplicateUserEventArgs eventArgs = new VGDuplicateUserEventArgs();

					VGMembershipUser user = lst_SELECTED_USERS[0].EngineMembershipUser;
					VGAuthenticationMode authenticationMode = user.AuthenticationMode;
					string username = "";
					// The result of CanReadAllGroups is passed to whichever duplicate dialog is
					// shown.
					bool isAdministrationControl = this.runtime.Administration.CanReadAllGroups();

					// isCancel separates a dismissed dialog from a failed creation. A null new
					// user with isCancel still false means creation failed and status gets
					// reported.
					bool isCancel = false;
					switch(authenticationMode)
					{
						case VGAuthenticationMode.VisualGuard:
							DuplicateUserCreationForm duplicateUserForm = new DuplicateUserCreationForm(this.repository, isAdministrationControl);
							if(duplicateUserForm.ShowDialog() == DialogResult.OK)
							{
								using (new WaitCursor())
								{
									username = duplicateUserForm.Username;
									eventArgs.IsAssignIdenticalGroupsToUser = duplicateUserForm.IsAssignUserToIdenticalGroups;
								  eventArgs.IsGrantIdenticalRolesToUser = duplicateUserForm.IsGrantIdenticalRolesToUser;

									newUserDialogUser = this.runtime.Membership.DuplicateVGUser(
										user,
										duplicateUserForm.Username,
										duplicateUserForm.Password,
										duplicateUserForm.Email,
										duplicateUserForm.Firstname,
										duplicateUserForm.Lastname,
										duplicateUserForm.PasswordQuestion,
										duplicateUserForm.PasswordAnswer,
										duplicateUserForm.MustChangePasswordAtNextLogon,
										eventArgs, out status);
								}
							}
							else
							{
								isCancel = true;
							}
							break;
						case VGAuthenticationMode.Windows:
							DuplicateWindowAccountCreationForm duplicateWindowAccountCreationForm = new DuplicateWindowAccountCreationForm(this.repository, isAdministrationControl);
							if(duplicateWindowAccountCreationForm.ShowDialog() == DialogResult.OK)
							{
								using (new WaitCursor())
								{
									eventArgs.IsAssignIdenticalGroupsToUser = duplicateWindowAccountCreationForm.IsAssignUserToIdenticalGroups;
									eventArgs.IsGrantIdenticalRolesToUser = duplicateWindowAccountCreationForm.IsGrantIdenticalRolesToUser;

									// Uses the first chosen Active Directory entity. An entity
									// that is not a VGIActiveDirectoryAccount ends the handler
									// without any message.
									Talmerex.VisualGuard.Security.Domain.ActiveDirectory.VGActiveDirectoryEntity item =	duplicateWindowAccountCreationForm.lstADEntities[0].Entity;
									if (!(item is Talmerex.VisualGuard.Security.Domain.ActiveDirectory.VGIActiveDirectoryAccount))
										return;
									Talmerex.VisualGuard.Security.Domain.ActiveDirectory.VGIActiveDirectoryAccount adAccount = (Talmerex.VisualGuard.Security.Domain.ActiveDirectory.VGIActiveDirectoryAccount)item;
									newUserDialogUser = this.runtime.Membership.DuplicateWindowAccountUser(user, adAccount, eventArgs, out status); 
									username = adAccount.Name;
								}
							}
							else
							{
								isCancel = true;
							}
							break;
						case VGAuthenticationMode.Database:
							DuplicateDatabaseAccountForm duplicateDatabaseAccountForm = new DuplicateDatabaseAccountForm(this.repository, isAdministrationControl);
							if(duplicateDatabaseAccountForm.ShowDialog() == DialogResult.OK)
							{
								using (new WaitCursor())
								{
									eventArgs.IsAssignIdenticalGroupsToUser = duplicateDatabaseAccountForm.IsAssignUserToIdenticalGroups;
									eventArgs.IsGrantIdenticalRolesToUser = duplicateDatabaseAccountForm.IsGrantIdenticalRolesToUser;

									newUserDialogUser = this.runtime.Membership.DuplicateDBUser(user, duplicateDatabaseAccountForm.SelectedDBUser, eventArgs, out status); 
									// The name used in the failure message is set only when a
									// database user was chosen; otherwise it stays empty.
									if (duplicateDatabaseAccountForm.SelectedDBUser != null)
									{
										username = duplicateDatabaseAccountForm.SelectedDBUser.Name;
									}
								}
							}
							else
							{
								isCancel = true;
							}
							break;
						default:
							// Any other authentication mode lands in the catch below and is shown
							// in UnhandledExceptionForm.
							throw new InvalidOperationException("This functionality is not available for this type of users.");
					}
					using (new WaitCursor())
					{
						// On success, the new user is opened for editing before the grid is
						// reloaded.
						if(newUserDialogUser != null)
						{
							EditUserDialog userEditor = new EditUserDialog(newUserDialogUser, this.repository, this.repository.Runtime, ucType.UsersEditor);
							userEditor.ShowDialog();
							this.RefreshAllUsers(true);
						}
						else if (!isCancel)
						{
							// Reached only when a dialog was confirmed but no user came back.
							// status and username describe the failure.
							RepositoryNode.ThrowMessageIfUserCreationNotSuccessfull(status, username, "Duplicate User");
						}
					}
				}
				catch (System.Exception ex)
				{
					new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Reloads whatever list this control hosts. The users editor reloads from offset 0 with
		/// the current page size and then reapplies the selection UI; the role and group editors
		/// refresh their own lists; any other type does nothing.
		/// </summary>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			try
			{
				using (new WaitCursor())
				{
					switch(userControlType)
					{
						case ucType.UsersEditor:
							FillAllUsersGrid(0, ucPagingAllUsers.PageSize);
							UpdateAllUsersGridUIForSelectedRows();
							break;
						case ucType.RoleEditor:
							RefreshGrantedUsersForRole();
							break;
						case ucType.GroupEditor:
							RefreshAssignedUsersToGroup();
							break;
					}
				}
			}
			catch (Exception ex)
			{
				new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
			}
		}

		private void btnEditRoles_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Opens the role menu upward and to the left, anchored near the button's right
				// edge.
				contextMenuEditRoles.Show(btnEditRoles, new System.Drawing.Point(btnEditRoles.Width, btnEditRoles.Location.Y - 5),
					ToolStripDropDownDirection.AboveLeft);
			}
			catch (Exception ex)
			{
				new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
			}
		}

		/// <summary>
		/// Any item other than mnuGrantRole is treated as a revoke.
		/// </summary>
		private void contextMenuEditRoles_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				contextMenuEditRoles.Close();
				if (e.ClickedItem == mnuGrantRole)
				{
					GrantRole();
				}
				else
				{
					RevokeRole();
				}
			}
			catch (Exception ex)
			{
				new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
			}
		}

		/// <summary>
		/// With a selection, the user picks a role in SelectRoleForm, and then all selected users
		/// are added to it in a single AddUsersToRole call. The grid is reloaded with
		/// RefreshAllUsers(false).
		/// </summary>
		private void GrantRole()
		{
			try
			{
				using (new WaitCursor())
				{
					if (this.lst_SELECTED_USERS.Count > 0)
					{
						SelectRoleForm selectForm = new SelectRoleForm(this.runtime, SelectRoleFormType.GrantRole);
						if (selectForm.ShowDialog() == DialogResult.OK)
						{
							// Select is deferred; ToList materializes the users at call time.
							IEnumerable<VGMembershipUser> selection = this.lst_SELECTED_USERS.Select(u => u.EngineMembershipUser);

							this.runtime.Roles.AddUsersToRole(selection.ToList(), selectForm.selectedVGRole);
							if (this.lst_SELECTED_USERS.Count > 0)
							{
								RefreshAllUsers(false);
							}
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
		/// Offers only roles that at least one selected user holds, then removes the chosen role
		/// from each selected user one call at a time. An exception partway through leaves the
		/// earlier removals in place.
		/// </summary>
		private void RevokeRole()
		{
			try
			{
				using (new WaitCursor())
				{
					if (this.lst_SELECTED_USERS.Count > 0)
					{
						IEnumerable<VGMembershipUser> selection = this.lst_SELECTED_USERS.Select(u => u.EngineMembershipUser);

						// Union of the selected users' roles, keyed by "RepositoryId;AppId". The
						// first VGRoleId seen for a key is kept. For example, two users both
						// holding a role with ids R and A give one entry, "R;A".
						Dictionary<string, VGRoleId> roles = new Dictionary<string, VGRoleId>();
						foreach (VGMembershipUIUser item in lst_SELECTED_USERS)
						{
							foreach (VGRoleId role in item.EngineMembershipUser.Principal.Roles)
							{
								if (!roles.ContainsKey(role.RepositoryId.ToString() + ";" + role.AppId.ToString()))
									roles.Add(role.RepositoryId.ToString() + ";" + role.AppId.ToString(), role);
							}
						}
						SelectRoleForm selectForm = new SelectRoleForm(this.runtime, roles, SelectRoleFormType.RevokeRole);
						if (selectForm.ShowDialog() == DialogResult.OK)
						{
							// Unlike GrantRole, this removes the role user by user instead of in
							// one batch call.
							foreach (VGMembershipUser user in selection)
							{
								this.runtime.Roles.RemoveUserFromRole(user, selectForm.selectedVGRole);								
							}
							if (this.lst_SELECTED_USERS.Count > 0)
							{
								RefreshAllUsers(false);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
			}
		}

		private void btnEditGroup_Click(object sender, System.EventArgs e)
		{
			try
			{
				contextMenuEditGroups.Show(btnEditGroup, new System.Drawing.Point(btnEditGroup.Width, btnEditGroup.Location.Y - 5),
					ToolStripDropDownDirection.AboveLeft);
			}
			catch (Exception ex)
			{
				new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
			}
		}

		/// <summary>
		/// Opens GroupSelectionForm in assign mode with no preset group list. If confirmed, all
		/// selected users are added to the chosen group in one call, and then the form is disposed.
		/// </summary>
		private void AssignToGroup()
		{
			try
			{
				if (this.lst_SELECTED_USERS.Count > 0)
				{
					using (new WaitCursor())
					{						
						GroupSelectionForm selectForm = new GroupSelectionForm(this.runtime, null, GroupSelectionFormType.AssignGroupToUsers);
						IEnumerable<VGMembershipUser> selection = this.lst_SELECTED_USERS.Select(u => u.EngineMembershipUser);
						if (selectForm.ShowDialog() == DialogResult.OK)
						{
							this.runtime.Groups.AddUsersToGroup(selection.ToList(), selectForm.SelectedVGGroup);
						}
						selectForm.Dispose();
					}
				}
			}
			catch (Exception ex)
		{
			new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
			}
		}

		/// <summary>
		/// Builds the revoke picker from the union of the groups the selected users belong to, then
		/// removes every selected user from the chosen group in one call.
		/// </summary>
		private void RevokeFromGroup()
		{
			try
			{
				if (this.lst_SELECTED_USERS.Count > 0)
				{
					// Dictionary.Add throws if two selected entries share a RepositoryID, and the
					// catch below then ends the method.
					Dictionary<string, List<VGGroup>> groupsByUserRepId = new Dictionary<string,List<VGGroup>>();
					// Groups are de-duplicated by Id, so a group shared by several selected users
					// is listed once.
					Dictionary<Guid, VGGroup> usersGroups = new Dictionary<Guid, VGGroup>();
					foreach (VGMembershipUIUser item in lst_SELECTED_USERS)
					{
						List<VGGroup> groups = this.runtime.Groups.GetGroupsFromUser(item.EngineMembershipUser);
						groupsByUserRepId.Add(item.RepositoryID, groups);
						foreach (VGGroup group in groups)
						{
							if (!usersGroups.ContainsKey(group.Id))
							{
								usersGroups.Add(group.Id, group);
							}
						}
					}
					using (new WaitCursor())
					{						
						GroupSelectionForm selectForm = new GroupSelectionForm(this.runtime, usersGroups, GroupSelectionFormType.RevokeGroupFromUsers);
						IEnumerable<VGMembershipUser> selection = this.lst_SELECTED_USERS.Select(u => u.EngineMembershipUser);
						if (selectForm.ShowDialog() == DialogResult.OK)
						{
							this.runtime.Groups.RemoveUsersFromGroup(selection.ToList(), selectForm.SelectedVGGroup);
						}
						selectForm.Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
			}
		}

		/// <summary>
		/// Only the assign and revoke items are acted on; any other clicked item just closes the
		/// menu.
		/// </summary>
		private void contextMenuEditGroups_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			try
			{
				contextMenuEditGroups.Close();
				if (e.ClickedItem == this.mnuAssignGroup)
				{
					AssignToGroup();
				}
				else if (e.ClickedItem == this.mnuRevokeGroup)
				{
					RevokeFromGroup();
				}
			}
			catch (Exception ex)
			{
				new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
			}
		}

		private void lnkShowHideSelectedUsers_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				ShowHideSelectedUsers();
			}
			catch (Exception ex)
			{
				new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
			}
		}

		/// <summary>
		/// Builds the input controls for the chosen search criterion into flwPanelControls, seeded
		/// with the repository's last searched values, draws them and enables Search. With no
		/// selection or no repository it returns and leaves the Search button unchanged.
		/// </summary>
		private void cboSearchCriteria_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.cboSearchCriteria.SelectedItem == null)
				{
					return;
				}

				if (null == this.repository)
				{
					return;
				}

				UserSearchCriteriaItem userSearchCriteriaItem = (UserSearchCriteriaItem)this.cboSearchCriteria.SelectedItem;

				objSearchCriteria = SearchFactory.CreateSearchCriteria(userSearchCriteriaItem.SearchCriteria, flwPanelControls, runtime,
					userSearchCriteriaItem.ItemValue, repository.objLastUserSearchedValues);
				objSearchCriteria.Draw();
				this.btnSearch.Enabled = true;
			}
			catch (Exception ex)
			{
				new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
			}
		}
		/// <summary>
		/// While flagToCheckForSelectedPanel is set, records each page on which a selection
		/// happened. When selections span two distinct pages it shows the selected-users panel and
		/// clears the flag, so this fires once until the flag is set again. For example, ticks on
		/// page 1 and page 3 give {1, 3}, count 2, and the panel opens.
		/// </summary>
		void SuggestSelectedUsersGridAutomatically()
		{
			if (flagToCheckForSelectedPanel == true)
			{
				if (!lstUsersFromPage.Contains(ucPagingAllUsers.CurrentPage))
				{
					lstUsersFromPage.Add(ucPagingAllUsers.CurrentPage);
				}

				if (lstUsersFromPage.Count > 1)
				{
					lnkShowHideSelectedUsers.Text = SearchUserResource.ShowSelectedUsersText;
					// Toggle flips the state, so it is called only when the switch is off.
					if (toggle_ShowSelectedUsers.IsOn == false)
						toggle_ShowSelectedUsers.Toggle();
					ShowHideSelectedUsers();
					flagToCheckForSelectedPanel = false;
				}
			}
		}
		/// <summary>
		/// A click in the checkmark column syncs the focused row into or out of the selection. A
		/// click on a user name opens the editor, except in the assign-to-group and grant-role
		/// picker modes.
		/// </summary>
		private void grdViewAllUsers_RowCellClick(object sender, RowCellClickEventArgs e)
		{
			try
			{
				if (e.Column.FieldName == CheckMarkSelection_ColumnName)
				{
					if (e.CellValue != null)
					{
						// The cell value is compared as lower-case text. "true" selects the row
						// and may open the panel; any other non-null value unselects it.
						if (e.CellValue.ToString().ToLower() == "true") //select
						{
							ManageSelectedUsersGridForSingleRow(true, grdViewAllUsers.FocusedRowHandle);
							SuggestSelectedUsersGridAutomatically();
						}
						else
						{
							ManageSelectedUsersGridForSingleRow(false, grdViewAllUsers.FocusedRowHandle);
						}
					}
				}
				else if (e.Column.FieldName == "UserName")
				{						
					if (userControlType == ucType.AssignUsersToGroup || userControlType == ucType.GrantRoleToUsers)
						return;

					// Negative row handles do not address data rows in a DevExpress grid, so they
					// are ignored.
					if (e.RowHandle >= 0)
					{
						VGMembershipUIUser userItem = grdAllUsers.DefaultView.GetRow(e.RowHandle) as VGMembershipUIUser;
						if (userItem != null)
						{
							if (e.CellValue != null)
							{
								using (new WaitCursor())
								{
									EditUserDialog userEditor = new EditUserDialog(userItem.EngineMembershipUser, this.repository, this.runtime, userControlType,
																														   selectedGroup);
									userEditor.ShowDialog(this);
									RefreshUsersList();
									// After the list is reloaded, the focused row is synced into
									// the selected list again if it is still ticked.
									bool isRowSelected = chkMarkSelection.IsRowSelected(grdViewAllUsers.FocusedRowHandle);
									if (isRowSelected == true)
									{
										ManageSelectedUsersGridForSingleRow(isRowSelected, grdViewAllUsers.FocusedRowHandle);
									}
								}
							}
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
		/// Records a hit test for every mouse move so MouseDown can act on it, and shows a hand
		/// cursor over the permissions and user-name columns. Exceptions are ignored here.
		/// </summary>
		private void grdViewAllUsers_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Cleared first, so if CalcHitInfo throws, the value stays null and the next
				// MouseDown ignores the click.
				this.AllUsersDownHitInfo = null;
				GridView view = sender as GridView;
				GridHitInfo hitInfo = view.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
				this.AllUsersDownHitInfo = hitInfo;
				if ((hitInfo.Column == this.grdcolViewPermissions) || (hitInfo.Column == this.grdcolUserName))
				{
					this.grdAllUsers.Cursor = System.Windows.Forms.Cursors.Hand;
				}
				else
				{
					this.grdAllUsers.Cursor = System.Windows.Forms.Cursors.Default;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Space on the checkmark column syncs the focused row with its current tick state. Only a
		/// selection, not an unselection, can trigger the panel suggestion.
		/// </summary>
		private void grdViewAllUsers_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				if (grdViewAllUsers.FocusedColumn == grdViewAllUsers.Columns[CheckMarkSelection_ColumnName])
				{
					if (e.KeyChar.ToString() == " ")
					{
						bool isRowSelected = chkMarkSelection.IsRowSelected(grdViewAllUsers.FocusedRowHandle);
						ManageSelectedUsersGridForSingleRow(isRowSelected, grdViewAllUsers.FocusedRowHandle);
						if (isRowSelected == true)
						{
							SuggestSelectedUsersGridAutomatically(); 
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
		/// Acts on the hit info left by the last MouseMove rather than on the event's coordinates.
		/// Marking the DXMouseEventArgs as handled stops the grid's own processing for ignored
		/// clicks, permission clicks and clicks with no stored hit info.
		/// </summary>
		private void grdViewAllUsers_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Right or middle clicks, and clicks with no stored hit info, are swallowed.
				if ((e.Button != System.Windows.Forms.MouseButtons.Left) || (this.AllUsersDownHitInfo == null))
				{
					this.AllUsersDownHitInfo = null;
					((DXMouseEventArgs) e).Handled = true;
				}
				else
				{
					if (this.AllUsersDownHitInfo.HitTest == GridHitTest.VScrollBar)
					{
						this.AllUsersDownHitInfo = null;
						((DXMouseEventArgs) e).Handled = true;
					}
					else
					{
						// A click in a permissions cell opens the full editor on its permission
						// tab in the editor modes. In the picker modes it opens only the
						// permissions viewer.
						if ((this.AllUsersDownHitInfo.InRowCell && (this.AllUsersDownHitInfo.Column != null)) && (this.AllUsersDownHitInfo.Column == this.grdcolViewPermissions))
						{
							((DXMouseEventArgs) e).Handled = true;
							VGMembershipUIUser userItem = this.grdViewAllUsers.GetRow(this.AllUsersDownHitInfo.RowHandle) as VGMembershipUIUser;
							if (userItem != null)
							{
								using (new WaitCursor())
								{
									switch(userControlType)
									{
										case ucType.UsersEditor:
										case ucType.RoleEditor:
										case ucType.GroupEditor:
											bool isRowSelected;
											EditUserDialog userEditor = new EditUserDialog(userItem.EngineMembershipUser, this.repository, this.runtime, userControlType, selectedGroup);
											userEditor.SelectPermissionTab();
											userEditor.ShowDialog();
											RefreshUsersList();
											isRowSelected = chkMarkSelection.IsRowSelected(grdViewAllUsers.FocusedRowHandle);
											if (isRowSelected == true)
											{
												ManageSelectedUsersGridForSingleRow(isRowSelected, grdViewAllUsers.FocusedRowHandle);
											}
											break;
										case ucType.AssignUsersToGroup:
										case ucType.GrantRoleToUsers:
											ViewPermissions(userItem);
											break;
									}
								}
							}
							this.AllUsersDownHitInfo = null;
						}
						else
						{
							// A header click, other than on the filter button, is routed to
							// ApplySorting instead of the grid's built-in sorting. A filter-button
							// click falls through.
							if (this.AllUsersDownHitInfo.InColumnPanel && (this.AllUsersDownHitInfo.Column != null))
							{
								if ((this.AllUsersDownHitInfo.HitTest != GridHitTest.ColumnFilterButton))
								{
									this.ApplySorting(this.AllUsersDownHitInfo.Column);
									this.AllUsersDownHitInfo = null;
									return;
								}
							}
							// Dragging starts only in the users editor, from the row indicator.
							// The field-name check keeps checkmark and user-name clicks from
							// starting a drag, and both sides of that comparison are lower-cased.
							if ((this.userControlType == ucType.UsersEditor) && (this.AllUsersDownHitInfo.HitTest == GridHitTest.RowIndicator))
							{
								bool doDragDrop = false;
								if (!this.AllUsersDownHitInfo.InRowCell)
								{
									doDragDrop = true;
								}
								else
								{
									string fieldName = this.AllUsersDownHitInfo.Column.FieldName.ToLower();
									if (((fieldName != CheckMarkSelection_ColumnName.ToLower()) && (fieldName.ToLower() != "UserName".ToLower())))
									{
										doDragDrop = true;
									}
								}
								if (doDragDrop)
								{
									GridView view = sender as GridView;
									// Drags the whole selection as DraggedUsers, not just the row
									// under the mouse, and offers only a copy effect.
									Talmerex.VisualGuard.Common.UI.DraggedUsers objDraggedUsers = new Talmerex.VisualGuard.Common.UI.DraggedUsers(ConvertUserTableInToUserInformationCollection(this.lst_SELECTED_USERS));
									view.GridControl.DoDragDrop(objDraggedUsers, System.Windows.Forms.DragDropEffects.Copy);
									System.Windows.Forms.Application.DoEvents();
								}
							}
							// Cleared so that each stored hit test drives at most one MouseDown.
							this.AllUsersDownHitInfo = null;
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
		/// Opens the permissions viewer for one user, under its own exception handling.
		/// </summary>
		void ViewPermissions(VGMembershipUIUser userItem)
		{
			try
			{
				using (new WaitCursor())
				{
					frmViewPermissions objViewPermissions = new frmViewPermissions(ViewPermissionControlType.EditUserDialog,
																									 this.runtime,
																									 userItem.EngineMembershipUser, userItem.UserName);
					objViewPermissions.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
			}
		}

		/// <summary>
		/// Check-all adds every row to the selection and may open the panel; uncheck-all only
		/// removes.
		/// </summary>
		private void chkMarkSelection_chkAllSelcted(object sender, EventArgs e)
		{
			UpdateSelectedUsersGrid(true);
			SuggestSelectedUsersGridAutomatically();
		}

		private void chkMarkSelection_chkAllUnselected(object sender, EventArgs e)
		{
			UpdateSelectedUsersGrid(false);
		}

		/// <summary>
		/// Refreshes the selection count label and the selected-users paging. A null list shows 0
		/// and leaves paging unchanged. Button permissions are recomputed every time.
		/// </summary>
		private void grdViewSelectedUsers_RowCountChanged(object sender, EventArgs e)
		{
			//change count of users selected
			if (lst_SELECTED_USERS != null)
			{
				lblUsersSelected.Text = lst_SELECTED_USERS.Count.ToString() + " " + SearchUserResource.NumberofUsersSelected;
				ucPagingSelectedUsers.SetPagingControlValues(lst_SELECTED_USERS.Count);
			}
			else
			{
				lblUsersSelected.Text = "0 " + SearchUserResource.NumberofUsersSelected;
			}
			ApplyPermissionsOnButtons();
		}
	}
}
