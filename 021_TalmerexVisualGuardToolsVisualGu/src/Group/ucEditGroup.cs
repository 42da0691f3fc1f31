/*
 * Edits one security group in a tabbed control: a Properties tab whose text fields and two linked
 * checkboxes are saved back through the runtime's group API, plus profile-value, user, role and
 * permission tabs that hand their work to embedded child controls. InitializeValues must run
 * first. It stores the runtime, repository and group that every other method shares, sets up the
 * child controls, removes tabs the repository or rights do not support, restores the last visited
 * tab and loads only that tab's data. After that, the Selecting handler and Refresh reload the
 * chosen tab, re-reading the group from the runtime. A dirty flag set by the property editors
 * makes leaving a tab ask for confirmation, and a save clears it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.Panel;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.File;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
	public class ucEditGroup : UserControl
	{
		/// <summary>
		/// The group being edited. RefreshGroupInformation, RefreshUsers, EditRolesList, the
		/// descendant-role toggle and the profile-save event each replace it with the copy the
		/// runtime or editor returns, so later calls work on the newest copy.
		/// </summary>
		internal VGGroup group;
		private VGSecurityRuntime _runtime;
		private RepositoryNode _repository;
		/// <summary>
		/// Set only on the node-based InitializeValues path and null on the three-argument path,
		/// which is why the profile-save handler checks it before use.
		/// </summary>
		internal GroupNode _groupNode;
		/// <summary>
		/// Refresh sets this so the next switch to the profile tab reloads profile values.
		/// RefreshProfileDetails clears it once a reload that includes values has run.
		/// </summary>
		private bool flagRefreshProfileDetailsNeeded;
		/// <summary>
		/// Becomes true on any property edit or checkbox change after the last load. Loading does
		/// not set it because RefreshGroupInformation detaches the change handlers while it writes
		/// values.
		/// </summary>
		private bool IsAnyValueChanged;

		/// <summary>
		/// Cached read rights, read from the runtime in InitializeValues and again in
		/// RefreshAllInformation. CheckTabPagesVisibility and the Selecting handler consult these
		/// copies instead of asking the runtime again.
		/// </summary>
		internal bool CanReadUser { get; set; }

		internal bool CanReadRole { get; set; }

		private IContainer components;

		private TabControl tabControl1;

		private TabPage tbProperties;

		private TableLayoutPanel tableLayoutPanel1;

		private GroupBox pnlButtons1;

		internal DevExpress.XtraEditors.SimpleButton btnSave;

		private ucMessageBar ucMessageBar_Group;

		private Panel panel4;

		private CheckBox chkIsMultiUserProfileSupported;

		private TextBox txtGroupDisplayName;

		private Label lblDisplayName;

		private CheckBox chkIsContextual;

		private TextBox _groupIdTb;

		private RichTextBox _descriptionProperties;

		private Label lblData3;

		private RichTextBox _data3Properties;

		private RichTextBox _data2Properties;

		private Label lblData2;

		private RichTextBox _data1Properties;

		private Label lblData1;

		private Label label2;

		private Label lblDescription;

		private TabPage tbGroupProfile;

		private ucProfileValueDetails ucProfileValueDetails1;

		private TabPage tbUsers;

		private TabPage tbRoles;

		private ucViewRoles ucViewRoles;

		private VGPanel vgPanel1;

		internal DevExpress.XtraEditors.SimpleButton _editRolesBt;

		private TabPage tbPermissions;

		private ucViewPermissions ucViewPermissions;

		private ImageList imageList1;

		private DevExpress.Utils.ToolTipController toolTipController1;

		private ToolTip toolTip1;

		private ucSearchUsers ucSearchUsers1;

		public ucEditGroup()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Keeps the node so that saved profile values can be pushed back to it, then forwards the
		/// node's runtime, group and repository.
		/// </summary>
		internal void InitializeValues(GroupNode groupNode)
		{
			_groupNode = groupNode;
			InitializeValues(_groupNode.Runtime, _groupNode.objVGGroup, _groupNode.Repository);
		}

		/// <summary>
		/// The order of steps matters. Tabs are removed before the last visited tab is restored, so
		/// a missing profile tab falls back to Properties. The data load follows the selection, so
		/// only the visible tab is loaded. CheckTabPagesVisibility then moves off a users or roles
		/// tab that the rights forbid.
		/// </summary>
		public void InitializeValues(VGSecurityRuntime runtime, VGGroup currentGroup, RepositoryNode repository)
		{
			_runtime = runtime;
			_repository = repository;
			group = currentGroup;
			// These two handlers keep multi-user support tied to the contextual flag.
			// RefreshGroupInformation unhooks each one only around its own assignment.
			chkIsMultiUserProfileSupported.CheckedChanged += chkIsMultiUserProfileSupported_CheckedChanged;
			chkIsContextual.CheckedChanged += chkIsContextual_CheckedChanged;
			ucViewRoles.SetRuntime(_runtime);
			ucViewRoles.SetControlType(ViewRoleControlType.GroupEditor);
			ucViewRoles.SetGroup(group);
			// Without the right to read permissions, the Permissions tab is removed outright.
			// Otherwise the permissions viewer is set to group-editor mode.
			if (!_runtime.Administration.CanReadPermission())
			{
				if (tabControl1.Contains(tbPermissions))
				{
					tabControl1.Controls.Remove(tbPermissions);
				}
			}
			else
			{
				ucViewPermissions.SetRuntime(_runtime);
				ucViewPermissions.SetControlType(ViewPermissionControlType.GroupEditor);
			}
			toolTip1.SetToolTip(_data1Properties, SR.GroupDataTextboxTooltip);
			toolTip1.SetToolTip(_data2Properties, SR.GroupDataTextboxTooltip);
			toolTip1.SetToolTip(_data3Properties, SR.GroupDataTextboxTooltip);
			toolTip1.SetToolTip(_descriptionProperties, SR.GroupDescriptionTextboxTooltip);
			toolTip1.SetToolTip(chkIsContextual, SR.IsContextualTooltip);
			toolTip1.SetToolTip(chkIsMultiUserProfileSupported, SR.IsMultiUserProfile_GroupToolTip);
			CanReadUser = _runtime.Administration.CanReadUser();
			CanReadRole = _runtime.Administration.CanReadRole();
			ucSearchUsers1.SetRepository(_repository);
			ucSearchUsers1.SetRuntime(_runtime);
			ucSearchUsers1.SetUserControlType(ucType.GroupEditor);
			ucSearchUsers1.SetSelectedGroup(group);
			// The profile tab stays only for non-file repositories that define at least one group
			// profile attribute. The attribute list is fetched from index 0 with int.MaxValue as
			// the count just to test whether any exist. Only in that case is the profile editor
			// initialized for this group's id.
			if (_repository is FileRepositoryNode)
			{
				if (tabControl1.Contains(tbGroupProfile))
				{
					tabControl1.Controls.Remove(tbGroupProfile);
				}
			}
			else if (_runtime.Groups.GetAllProfileAttributes(0, int.MaxValue).Count <= 0)
			{
				if (tabControl1.Contains(tbGroupProfile))
				{
					tabControl1.Controls.Remove(tbGroupProfile);
				}
			}
			else
			{
				ucProfileValueDetails1.InitializeControl(VGEntityProfileAttributeType.Group, Guid.Empty, group.Id, repository.Runtime);
			}
			ApplyTabSelection_BasedOnLastVisit();
			RefreshAllInformation();
			CheckTabPagesVisibility();
			// The profile editor reports a save with a fresh group object, and the handler below
			// adopts it.
			ucProfileValueDetails1.OnProfileValuesSavedForGroup += UcProfileValueDetails1_OnProfileValuesSavedForGroup;
		}

		/// <summary>
		/// Replaces the local group and, when a node exists, the node's group, so both hold the
		/// same copy after a profile save.
		/// </summary>
		private void UcProfileValueDetails1_OnProfileValuesSavedForGroup(object sender, ProfileValueEventArgs<VGGroup> e)
		{
			group = e.objValue;
			if (_groupNode != null)
			{
				_groupNode.objVGGroup = e.objValue;
			}
		}

		/// <summary>
		/// Returns true when any role in the list has the same RepositoryId as the given role, so
		/// identity is by repository id and not by reference. An empty list returns false.
		/// </summary>
		private bool ContaintList(List<VGRole> roles, VGRole role)
		{
			foreach (VGRole role2 in roles)
			{
				if (role2.RepositoryId == role.RepositoryId)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Same repository-id match as the role overload, applied to users.
		/// </summary>
		private bool ContaintList(List<VGMembershipUser> users, VGMembershipUser user)
		{
			foreach (VGMembershipUser user2 in users)
			{
				if (user2.RepositoryId == user.RepositoryId)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Moves off a tab the cached rights forbid. Users falls back to Roles if roles are
		/// readable, otherwise to Properties. Roles falls back to Users, otherwise to Properties.
		/// Example: with CanReadUser false, CanReadRole true and Users selected, Roles becomes the
		/// selected tab.
		/// </summary>
		private void CheckTabPagesVisibility()
		{
			if (tabControl1.SelectedTab == tbUsers && !CanReadUser)
			{
				if (CanReadRole)
				{
					tabControl1.SelectedTab = tbRoles;
				}
				else
				{
					tabControl1.SelectedTab = tbProperties;
				}
			}
			else if (tabControl1.SelectedTab == tbRoles && !CanReadRole)
			{
				if (CanReadUser)
				{
					tabControl1.SelectedTab = tbUsers;
				}
				else
				{
					tabControl1.SelectedTab = tbProperties;
				}
			}
		}

		private void RefreshPermissions()
		{
			ucViewPermissions.RefreshPermissions(group);
		}

		/// <summary>
		/// The profile Save button is enabled only when the runtime allows updating this group. The
		/// pending flag is cleared only when values were actually reloaded, so a call passing false
		/// leaves the next reload still owed.
		/// </summary>
		private void RefreshProfileDetails(bool isProfileValuesReloadRequired, bool isGroupReloadRequired)
		{
			ucProfileValueDetails1.btnProfileSave.Enabled = _runtime.Administration.CanUpdateGroup(group);
			ucProfileValueDetails1.RefreshDetails(isProfileValuesReloadRequired, isGroupReloadRequired);
			if (isProfileValuesReloadRequired)
			{
				flagRefreshProfileDetailsNeeded = false;
			}
		}

		/// <summary>
		/// One shared handler marks the form dirty for every property editor and both checkboxes.
		/// RemoveHandlers lists the same controls, and since RefreshGroupInformation always
		/// detaches before it attaches, the handler stays subscribed at most once per control.
		/// </summary>
		private void AttachHandlers()
		{
			txtGroupDisplayName.TextChanged += txtGroupDisplayName_TextChanged;
			_data1Properties.TextChanged += txtGroupDisplayName_TextChanged;
			_data2Properties.TextChanged += txtGroupDisplayName_TextChanged;
			_data3Properties.TextChanged += txtGroupDisplayName_TextChanged;
			_descriptionProperties.TextChanged += txtGroupDisplayName_TextChanged;
			chkIsContextual.CheckedChanged += txtGroupDisplayName_TextChanged;
			chkIsMultiUserProfileSupported.CheckedChanged += txtGroupDisplayName_TextChanged;
		}

		private void RemoveHandlers()
		{
			txtGroupDisplayName.TextChanged -= txtGroupDisplayName_TextChanged;
			_data1Properties.TextChanged -= txtGroupDisplayName_TextChanged;
			_data2Properties.TextChanged -= txtGroupDisplayName_TextChanged;
			_data3Properties.TextChanged -= txtGroupDisplayName_TextChanged;
			_descriptionProperties.TextChanged -= txtGroupDisplayName_TextChanged;
			chkIsContextual.CheckedChanged -= txtGroupDisplayName_TextChanged;
			chkIsMultiUserProfileSupported.CheckedChanged -= txtGroupDisplayName_TextChanged;
		}

		/// <summary>
		/// Re-checks the profile tab when Refresh runs, so a change in the attribute count shows or
		/// hides it. With no attributes the tab is removed. With some attributes and no tab, it is
		/// reinserted at index 1, right after Properties (which is never removed), and the editor
		/// is initialized. File repositories are skipped, since InitializeValues already removed
		/// the tab for them.
		/// </summary>
		private void Apply_ProfileDetailsTabVisibility()
		{
			if (!(_repository is FileRepositoryNode))
			{
				if (_runtime.Groups.GetAllProfileAttributes(0, int.MaxValue).Count <= 0)
				{
					if (tabControl1.TabPages.Contains(tbGroupProfile))
					{
						tabControl1.TabPages.Remove(tbGroupProfile);
					}
				}
				else if (!tabControl1.TabPages.Contains(tbGroupProfile))
				{
					tabControl1.TabPages.Insert(1, tbGroupProfile);
					ucProfileValueDetails1.InitializeControl(VGEntityProfileAttributeType.Group, Guid.Empty, group.Id, _runtime);
				}
			}
		}

		/// <summary>
		/// Restores the tab stored in CommonUIHelperFunctions.GroupEditor_SelectedTab, which the
		/// Selecting handler writes. A remembered profile tab falls back to Properties when the tab
		/// is absent, and an unmatched value leaves the selection as it is.
		/// </summary>
		private void ApplyTabSelection_BasedOnLastVisit()
		{
			switch (CommonUIHelperFunctions.GroupEditor_SelectedTab)
			{
			case GroupEditor_TabTypes.Users:
				tabControl1.SelectedTab = tbUsers;
				break;
			case GroupEditor_TabTypes.Roles:
				tabControl1.SelectedTab = tbRoles;
				break;
			case GroupEditor_TabTypes.Properties:
				tabControl1.SelectedTab = tbProperties;
				break;
			case GroupEditor_TabTypes.Permissions:
				tabControl1.SelectedTab = tbPermissions;
				break;
			case GroupEditor_TabTypes.ProfileValues:
				if (tabControl1.TabPages.Contains(tbGroupProfile))
				{
					tabControl1.SelectedTab = tbGroupProfile;
				}
				else
				{
					tabControl1.SelectedTab = tbProperties;
				}
				break;
			}
		}

		/// <summary>
		/// Refreshes the cached rights, then loads only the selected tab. Users and Roles load only
		/// when the matching read right is present. Any tab not matched here, including Properties,
		/// goes to RefreshGroupInformation.
		/// </summary>
		private void RefreshAllInformation()
		{
			CanReadUser = _runtime.Administration.CanReadUser();
			CanReadRole = _runtime.Administration.CanReadRole();
			if (tabControl1.SelectedTab == tbRoles)
			{
				if (CanReadRole)
				{
					RefreshRolesGridview();
				}
			}
			else if (tabControl1.SelectedTab == tbUsers)
			{
				if (CanReadUser)
				{
					RefreshUsers();
				}
			}
			else if (tabControl1.SelectedTab == tbGroupProfile)
			{
				RefreshProfileDetails(isProfileValuesReloadRequired: true, isGroupReloadRequired: true);
			}
			else if (tabControl1.SelectedTab == tbPermissions)
			{
				RefreshPermissions();
			}
			else
			{
				RefreshGroupInformation();
			}
		}

		/// <summary>
		/// Reloads the group from the runtime and fills the Properties tab. The dirty-tracking
		/// handlers are detached during the writes so that loading does not count as a user edit.
		/// Each checkbox's own handler is also unhooked around its assignment, so no confirmation
		/// dialog appears.
		/// </summary>
		private void RefreshGroupInformation()
		{
			VGSecurityRuntime runtime = _runtime;
			group = runtime.Groups.RefreshGroup(group);
			RemoveHandlers();
			// The multi-user checkbox is shown only when the repository allows multi-user
			// profiles.
			if (!_repository.IsAllowedMultiUserProfile)
			{
				chkIsMultiUserProfileSupported.Visible = false;
			}
			else
			{
				chkIsMultiUserProfileSupported.Visible = true;
			}
			runtime = _runtime;
			_editRolesBt.Enabled = runtime.Administration.CanGrantRevokeRoleToGroup();
			runtime = _runtime;
			bool flag = runtime.Administration.CanUpdateGroup(group);
			btnSave.Enabled = flag;
			// The display-name tooltip describes which display type the repository's group
			// friendly-name setting selects.
			string displayType_String = ucSelectGroupDisplayInformation.GetDisplayType_String(_repository.GroupFriendlyName);
			toolTip1.SetToolTip(txtGroupDisplayName, displayType_String);
			_data1Properties.Text = group.Data1;
			_data2Properties.Text = group.Data2;
			_data3Properties.Text = group.Data3;
			_descriptionProperties.Text = group.Description;
			txtGroupDisplayName.Text = group.DisplayName;
			_groupIdTb.Text = group.Id.ToString();
			chkIsContextual.CheckedChanged -= chkIsContextual_CheckedChanged;
			chkIsContextual.Checked = group.IsContextual;
			chkIsContextual.CheckedChanged += chkIsContextual_CheckedChanged;
			chkIsMultiUserProfileSupported.CheckedChanged -= chkIsMultiUserProfileSupported_CheckedChanged;
			// Example: for a non-contextual group, multi-user shows unchecked and disabled
			// whatever flag is stored on the group.
			if (group.IsContextual)
			{
				chkIsMultiUserProfileSupported.Enabled = true;
				chkIsMultiUserProfileSupported.Checked = group.IsMultiUserProfileSupported;
			}
			else
			{
				chkIsMultiUserProfileSupported.Enabled = false;
				chkIsMultiUserProfileSupported.Checked = false;
			}
			chkIsMultiUserProfileSupported.CheckedChanged += chkIsMultiUserProfileSupported_CheckedChanged;
			AttachHandlers();
			// Without update rights, every editable field and both checkboxes are disabled. This
			// runs after the checkbox setup above, so it overrides the Enabled value derived from
			// IsContextual.
			if (!flag)
			{
				_data1Properties.Enabled = false;
				_data2Properties.Enabled = false;
				_data3Properties.Enabled = false;
				_descriptionProperties.Enabled = false;
				CheckBox checkBox = chkIsContextual;
				// The chained assignment sets both checkboxes to disabled.
				bool enabled3 = (chkIsMultiUserProfileSupported.Enabled = false);
				checkBox.Enabled = enabled3;
			}
		}

		private void RefreshRolesGridview()
		{
			_editRolesBt.Enabled = _runtime.Administration.CanGrantRevokeRoleToGroup();
			ucViewRoles.RefreshRoles();
		}

		/// <summary>
		/// Toggles whether a directly assigned role passes on to descendant groups; null and
		/// inherited relations are ignored. If the role currently goes to descendants, the user is
		/// asked to deny it and false is sent; otherwise the user is asked to grant it and true is
		/// sent. On Yes, the group the runtime returns replaces the local one and the role grid
		/// reloads.
		/// </summary>
		private void EditGroupRoleRelationProperty(Group_Role_RelationEntity group_role_Relation)
		{
			if (group_role_Relation != null && !group_role_Relation.IsInherited)
			{
				bool isAllowed = false;
				string text = GroupResources.DenyRoleConfirmation;
				if (!group_role_Relation.IsRoleAssignedToDescendantGroups)
				{
					isAllowed = true;
					text = GroupResources.GrantRoleConfirmation;
				}
				if (MessageBox.Show(text, GroupResources.AllowDenyConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					group = _runtime.Groups.SetIsAllowedGrantingGroupRoleToDescendantGroups(group, group_role_Relation.Role, isAllowed);
					RefreshRolesGridview();
				}
			}
		}

		/// <summary>
		/// Reloads the group before handing it to the user search, so the member list matches the
		/// stored state.
		/// </summary>
		private void RefreshUsers()
		{
			VGSecurityRuntime runtime = _runtime;
			_ = runtime.Groups;
			runtime = _runtime;
			group = runtime.Groups.RefreshGroup(group);
			ucSearchUsers1.SetSelectedGroup(group);
			ucSearchUsers1.RefreshUsersList();
		}

		/// <summary>
		/// Opens the role-list dialog for a freshly reloaded group. On OK it reloads roles and,
		/// when Permissions is the visible tab, permissions as well. Any failure is traced and
		/// shown in a non-fatal error form.
		/// </summary>
		public void EditRolesList()
		{
			try
			{
				using (new WaitCursor())
				{
					VGSecurityRuntime runtime = _runtime;
					group = runtime.Groups.RefreshGroup(group);
					if (new EditRolesList(_runtime, group).ShowDialog() == DialogResult.OK)
					{
						RefreshRolesGridview();
						if (tabControl1.SelectedTab == tbPermissions)
						{
							RefreshPermissions();
						}
					}
				}
			}
			catch (Exception tracedException)
			{
				VGTrace.TraceException(tracedException);
				UnhandledExceptionForm.ShowException(this, tracedException, showActions: false, shouldContinueAfterException: true, tracedException.Message, "Error edit list of roles");
			}
		}

		// Mono repaints with Refresh when a dialog disables the window; that repaint reloads nothing,
		// so the users selected in the grid stay selected for the dialog's command.
		private bool enabledChanging;
		/// <summary>
		/// The flag holds only while the base call runs, and the finally block clears it even if a
		/// handler throws.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			enabledChanging = true;
			try { base.OnEnabledChanged(e); }
			finally { enabledChanging = false; }
		}

		/// <summary>
		/// Outside that window, Refresh also re-checks the profile tab, marks profile values for
		/// reload, restores the last visited tab and reloads that tab's data.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			if (enabledChanging)
				return;
			Apply_ProfileDetailsTabVisibility();
			flagRefreshProfileDetailsNeeded = true;
			ApplyTabSelection_BasedOnLastVisit();
			RefreshAllInformation();
		}

		/// <summary>
		/// Copies the editable fields and both checkboxes into the group, saves through the
		/// runtime, then reloads the form from the stored group. The display name and id boxes are
		/// read-only and are not copied. The success message and the dirty reset come after
		/// UpdateGroup, so they happen only if it returns.
		/// </summary>
		private void _savePropertiesBt_Click(object sender, EventArgs e)
		{
			using (new WaitCursor())
			{
				group.Data1 = _data1Properties.Text;
				group.Data2 = _data2Properties.Text;
				group.Data3 = _data3Properties.Text;
				group.Description = _descriptionProperties.Text;
				group.IsContextual = chkIsContextual.Checked;
				group.IsMultiUserProfileSupported = chkIsMultiUserProfileSupported.Checked;
				_runtime.Groups.UpdateGroup(group);
				RefreshGroupInformation();
				ucMessageBar_Group.SetMessage(GroupResources.GroupDetailsUpdatedSuccessfully);
				IsAnyValueChanged = false;
			}
		}

		private void _editRolesBt_Click_1(object sender, EventArgs e)
		{
			EditRolesList();
		}

		/// <summary>
		/// Runs before each tab change. Unsaved property edits and unsaved profile edits each get
		/// their own Yes/No prompt: Yes discards them by clearing that flag, and No sets Cancel.
		/// The target tab is then loaded and recorded as the last visited one, and any exception is
		/// shown in an exception dialog.
		/// </summary>
		private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
		{
			using (new WaitCursor())
			{
				try
				{
					if (IsAnyValueChanged)
					{
						if (MessageBox.Show(this, GroupResources.EditGroupCancelConfirmation, GroupResources.EditGroupDetailCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							IsAnyValueChanged = false;
						}
						else
						{
							e.Cancel = true;
						}
					}
					if (ucProfileValueDetails1.IsAnyValueChanged)
					{
						if (MessageBox.Show(this, ProfileAttributeResource.EditProfileDetailsCancelConfirmation, GroupResources.EditGroupDetailCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							ucProfileValueDetails1.IsAnyValueChanged = false;
						}
						else
						{
							e.Cancel = true;
						}
					}
					if (e.TabPage == tbUsers)
					{
						// The rights check cancels the switch and stops here, so RefreshUsers does
						// not run and Users is not stored as the last visited tab.
						if (!CanReadUser)
						{
							MessageBox.Show(SR.NoRightsForReadUsers);
							e.Cancel = true;
							return;
						}
						RefreshUsers();
						CommonUIHelperFunctions.GroupEditor_SelectedTab = GroupEditor_TabTypes.Users;
					}
					else if (e.TabPage == tbRoles)
					{
						// Same pattern as the Users tab: without the read right, RefreshRolesGridview
						// does not run and Roles is not recorded.
						if (!CanReadRole)
						{
							MessageBox.Show(SR.NoRightsForReadRoles);
							e.Cancel = true;
							return;
						}
						RefreshRolesGridview();
						CommonUIHelperFunctions.GroupEditor_SelectedTab = GroupEditor_TabTypes.Roles;
					}
					else if (e.TabPage == tbPermissions)
					{
						RefreshPermissions();
						CommonUIHelperFunctions.GroupEditor_SelectedTab = GroupEditor_TabTypes.Permissions;
					}
					else if (e.TabPage == tbProperties)
					{
						RefreshGroupInformation();
						CommonUIHelperFunctions.GroupEditor_SelectedTab = GroupEditor_TabTypes.Properties;
					}
					else if (e.TabPage == tbGroupProfile)
					{
						// Profile values reload only when Refresh has flagged them, while the
						// group itself is always reloaded.
						RefreshProfileDetails(flagRefreshProfileDetailsNeeded, isGroupReloadRequired: true);
						CommonUIHelperFunctions.GroupEditor_SelectedTab = GroupEditor_TabTypes.ProfileValues;
					}
				}
				catch (Exception ex)
				{
					UnhandledExceptionForm unhandledExceptionForm = new UnhandledExceptionForm(ex, true);
					unhandledExceptionForm.MessageText = Environment.NewLine + ex.Message;
					unhandledExceptionForm.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Sets the tooltip title to the label beside the hovered control, or to the checkbox's own
		/// text. Unknown or missing controls get an empty title, so an earlier title does not carry
		/// over.
		/// </summary>
		private void toolTip1_Popup(object sender, PopupEventArgs e)
		{
			if (e.AssociatedControl == null)
			{
				toolTip1.ToolTipTitle = string.Empty;
				return;
			}
			Control associatedControl = e.AssociatedControl;
			if (associatedControl == txtGroupDisplayName)
			{
				toolTip1.ToolTipTitle = lblDisplayName.Text;
			}
			else if (associatedControl == _data1Properties)
			{
				toolTip1.ToolTipTitle = lblData1.Text;
			}
			else if (associatedControl == _data2Properties)
			{
				toolTip1.ToolTipTitle = lblData2.Text;
			}
			else if (associatedControl == _data3Properties)
			{
				toolTip1.ToolTipTitle = lblData3.Text;
			}
			else if (associatedControl == _descriptionProperties)
			{
				toolTip1.ToolTipTitle = lblDescription.Text;
			}
			else if (associatedControl == chkIsContextual)
			{
				toolTip1.ToolTipTitle = chkIsContextual.Text;
			}
			else if (associatedControl == chkIsMultiUserProfileSupported)
			{
				toolTip1.ToolTipTitle = chkIsMultiUserProfileSupported.Text;
			}
			else
			{
				toolTip1.ToolTipTitle = string.Empty;
			}
		}

		/// <summary>
		/// Unchecking contextual while multi-user is on asks for confirmation. Cancel re-checks
		/// contextual, which re-enters this handler and only re-enables multi-user. OK clears and
		/// disables multi-user, and that uncheck raises no second prompt because contextual is
		/// already off.
		/// </summary>
		private void chkIsContextual_CheckedChanged(object sender, EventArgs e)
		{
			if (!chkIsContextual.Checked)
			{
				if (chkIsMultiUserProfileSupported.Checked)
				{
					DeleteNodeConfirmationForm deleteNodeConfirmationForm = new DeleteNodeConfirmationForm();
					deleteNodeConfirmationForm.Text = SR.IsContextual_Off_ConfirmationCaption;
					deleteNodeConfirmationForm.WarningMessage = SR.IsContextual_Off_ConfirmationDescription;
					if (deleteNodeConfirmationForm.ShowDialog() != DialogResult.OK)
					{
						chkIsContextual.Checked = true;
					}
					else
					{
						chkIsMultiUserProfileSupported.Checked = false;
						chkIsMultiUserProfileSupported.Enabled = false;
					}
				}
				else
				{
					chkIsMultiUserProfileSupported.Checked = false;
					chkIsMultiUserProfileSupported.Enabled = false;
				}
			}
			else
			{
				chkIsMultiUserProfileSupported.Enabled = true;
			}
		}

		/// <summary>
		/// Asks before turning multi-user off on a contextual group, and No re-checks the box. The
		/// condition fails when contextual is off, so the forced uncheck from the contextual
		/// handler passes silently.
		/// </summary>
		private void chkIsMultiUserProfileSupported_CheckedChanged(object sender, EventArgs e)
		{
			if (!chkIsMultiUserProfileSupported.Checked && chkIsContextual.Checked && MessageBox.Show(SR.IsMultiUserProfile_Off_Group_ConfirmationDescription, SR.IsMultiUserProfile_Off_GroupCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
			{
				chkIsMultiUserProfileSupported.Checked = true;
			}
		}

		/// <summary>
		/// Shared change handler for all property editors and both checkboxes. It marks unsaved
		/// edits and clears the last status message, such as the save confirmation.
		/// </summary>
		private void txtGroupDisplayName_TextChanged(object sender, EventArgs e)
		{
			IsAnyValueChanged = true;
			ucMessageBar_Group.ClearMessage();
		}

		/// <summary>
		/// Disposes the container that holds the image list and the tooltip components. Child
		/// controls are disposed by base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout with five tabs in the order Properties, profile, Users, Roles and
		/// Permissions, taking texts and positions from the resource file. It wires the Selecting,
		/// Save, edit-roles and tooltip Popup events.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEditGroup));
			tabControl1 = new TabControl();
			tbProperties = new TabPage();
			tableLayoutPanel1 = new TableLayoutPanel();
			pnlButtons1 = new GroupBox();
			btnSave = new DevExpress.XtraEditors.SimpleButton();
			ucMessageBar_Group = new ucMessageBar();
			panel4 = new Panel();
			chkIsMultiUserProfileSupported = new CheckBox();
			txtGroupDisplayName = new TextBox();
			lblDisplayName = new Label();
			chkIsContextual = new CheckBox();
			_groupIdTb = new TextBox();
			_descriptionProperties = new RichTextBox();
			lblData3 = new Label();
			_data3Properties = new RichTextBox();
			_data2Properties = new RichTextBox();
			lblData2 = new Label();
			_data1Properties = new RichTextBox();
			lblData1 = new Label();
			label2 = new Label();
			lblDescription = new Label();
			tbGroupProfile = new TabPage();
			ucProfileValueDetails1 = new ucProfileValueDetails();
			tbUsers = new TabPage();
			ucSearchUsers1 = new ucSearchUsers();
			tbRoles = new TabPage();
			ucViewRoles = new ucViewRoles();
			vgPanel1 = new VGPanel();
			_editRolesBt = new DevExpress.XtraEditors.SimpleButton();
			tbPermissions = new TabPage();
			ucViewPermissions = new ucViewPermissions();
			imageList1 = new ImageList(components);
			toolTipController1 = new DevExpress.Utils.ToolTipController(components);
			toolTip1 = new ToolTip(components);
			tabControl1.SuspendLayout();
			tbProperties.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			pnlButtons1.SuspendLayout();
			panel4.SuspendLayout();
			tbGroupProfile.SuspendLayout();
			tbUsers.SuspendLayout();
			tbRoles.SuspendLayout();
			vgPanel1.SuspendLayout();
			tbPermissions.SuspendLayout();
			SuspendLayout();
			tabControl1.Controls.Add(tbProperties);
			tabControl1.Controls.Add(tbGroupProfile);
			tabControl1.Controls.Add(tbUsers);
			tabControl1.Controls.Add(tbRoles);
			tabControl1.Controls.Add(tbPermissions);
			resources.ApplyResources(tabControl1, "tabControl1");
			tabControl1.ImageList = imageList1;
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			tabControl1.Selecting += new TabControlCancelEventHandler(tabControl1_Selecting);
			tbProperties.Controls.Add(tableLayoutPanel1);
			resources.ApplyResources(tbProperties, "tbProperties");
			tbProperties.Name = "tbProperties";
			tbProperties.UseVisualStyleBackColor = true;
			resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
			tableLayoutPanel1.Controls.Add(pnlButtons1, 0, 1);
			tableLayoutPanel1.Controls.Add(panel4, 0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			pnlButtons1.Controls.Add(btnSave);
			pnlButtons1.Controls.Add(ucMessageBar_Group);
			resources.ApplyResources(pnlButtons1, "pnlButtons1");
			pnlButtons1.Name = "pnlButtons1";
			pnlButtons1.TabStop = false;
			resources.ApplyResources(btnSave, "btnSave");
			btnSave.ImageOptions.Image = ImageResource.Save;
			btnSave.Name = "btnSave";
			btnSave.Click += _savePropertiesBt_Click;
			resources.ApplyResources(ucMessageBar_Group, "ucMessageBar_Group");
			ucMessageBar_Group.Name = "ucMessageBar_Group";
			resources.ApplyResources(panel4, "panel4");
			panel4.Controls.Add(chkIsMultiUserProfileSupported);
			panel4.Controls.Add(txtGroupDisplayName);
			panel4.Controls.Add(lblDisplayName);
			panel4.Controls.Add(chkIsContextual);
			panel4.Controls.Add(_groupIdTb);
			panel4.Controls.Add(_descriptionProperties);
			panel4.Controls.Add(lblData3);
			panel4.Controls.Add(_data3Properties);
			panel4.Controls.Add(_data2Properties);
			panel4.Controls.Add(lblData2);
			panel4.Controls.Add(_data1Properties);
			panel4.Controls.Add(lblData1);
			panel4.Controls.Add(label2);
			panel4.Controls.Add(lblDescription);
			panel4.Name = "panel4";
			resources.ApplyResources(chkIsMultiUserProfileSupported, "chkIsMultiUserProfileSupported");
			chkIsMultiUserProfileSupported.Name = "chkIsMultiUserProfileSupported";
			chkIsMultiUserProfileSupported.UseVisualStyleBackColor = true;
			txtGroupDisplayName.BackColor = SystemColors.Window;
			resources.ApplyResources(txtGroupDisplayName, "txtGroupDisplayName");
			txtGroupDisplayName.Name = "txtGroupDisplayName";
			txtGroupDisplayName.ReadOnly = true;
			resources.ApplyResources(lblDisplayName, "lblDisplayName");
			lblDisplayName.Name = "lblDisplayName";
			resources.ApplyResources(chkIsContextual, "chkIsContextual");
			chkIsContextual.Name = "chkIsContextual";
			chkIsContextual.UseVisualStyleBackColor = true;
			_groupIdTb.BackColor = SystemColors.Window;
			resources.ApplyResources(_groupIdTb, "_groupIdTb");
			_groupIdTb.Name = "_groupIdTb";
			_groupIdTb.ReadOnly = true;
			resources.ApplyResources(_descriptionProperties, "_descriptionProperties");
			_descriptionProperties.Name = "_descriptionProperties";
			resources.ApplyResources(lblData3, "lblData3");
			lblData3.Name = "lblData3";
			resources.ApplyResources(_data3Properties, "_data3Properties");
			_data3Properties.Name = "_data3Properties";
			resources.ApplyResources(_data2Properties, "_data2Properties");
			_data2Properties.Name = "_data2Properties";
			resources.ApplyResources(lblData2, "lblData2");
			lblData2.Name = "lblData2";
			resources.ApplyResources(_data1Properties, "_data1Properties");
			_data1Properties.Name = "_data1Properties";
			resources.ApplyResources(lblData1, "lblData1");
			lblData1.Name = "lblData1";
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			resources.ApplyResources(lblDescription, "lblDescription");
			lblDescription.Name = "lblDescription";
			tbGroupProfile.Controls.Add(ucProfileValueDetails1);
			resources.ApplyResources(tbGroupProfile, "tbGroupProfile");
			tbGroupProfile.Name = "tbGroupProfile";
			tbGroupProfile.UseVisualStyleBackColor = true;
			resources.ApplyResources(ucProfileValueDetails1, "ucProfileValueDetails1");
			ucProfileValueDetails1.Name = "ucProfileValueDetails1";
			tbUsers.BackColor = Color.White;
			tbUsers.Controls.Add(ucSearchUsers1);
			tbUsers.ForeColor = Color.Black;
			resources.ApplyResources(tbUsers, "tbUsers");
			tbUsers.Name = "tbUsers";
			ucSearchUsers1.BackColor = Color.Transparent;
			resources.ApplyResources(ucSearchUsers1, "ucSearchUsers1");
			ucSearchUsers1.Name = "ucSearchUsers1";
			tbRoles.Controls.Add(ucViewRoles);
			tbRoles.Controls.Add(vgPanel1);
			resources.ApplyResources(tbRoles, "tbRoles");
			tbRoles.Name = "tbRoles";
			tbRoles.UseVisualStyleBackColor = true;
			resources.ApplyResources(ucViewRoles, "ucViewRoles");
			ucViewRoles.Name = "ucViewRoles";
			vgPanel1.Controls.Add(_editRolesBt);
			resources.ApplyResources(vgPanel1, "vgPanel1");
			vgPanel1.Name = "vgPanel1";
			resources.ApplyResources(_editRolesBt, "_editRolesBt");
			_editRolesBt.ImageOptions.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.RoleNode;
			_editRolesBt.Name = "_editRolesBt";
			_editRolesBt.Click += new EventHandler(_editRolesBt_Click_1);
			tbPermissions.Controls.Add(ucViewPermissions);
			resources.ApplyResources(tbPermissions, "tbPermissions");
			tbPermissions.Name = "tbPermissions";
			tbPermissions.UseVisualStyleBackColor = true;
			resources.ApplyResources(ucViewPermissions, "ucViewPermissions");
			ucViewPermissions.Name = "ucViewPermissions";
			imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			imageList1.TransparentColor = Color.Transparent;
			imageList1.Images.SetKeyName(0, "features.gif");
			imageList1.Images.SetKeyName(1, "RoleNode.ico");
			imageList1.Images.SetKeyName(2, "GroupNode.ico");
			imageList1.Images.SetKeyName(3, "VGUserNode.ico");
			imageList1.Images.SetKeyName(4, "User Attribute - 16x16.png");
			imageList1.Images.SetKeyName(5, "PermissionNode.ico");
			imageList1.Images.SetKeyName(6, "721-task_new.png");
			toolTip1.ToolTipIcon = ToolTipIcon.Info;
			toolTip1.Popup += new PopupEventHandler(toolTip1_Popup);
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(tabControl1);
			base.Name = "ucEditGroup";
			tabControl1.ResumeLayout(false);
			tbProperties.ResumeLayout(false);
			tableLayoutPanel1.ResumeLayout(false);
			pnlButtons1.ResumeLayout(false);
			panel4.ResumeLayout(false);
			panel4.PerformLayout();
			tbGroupProfile.ResumeLayout(false);
			tbUsers.ResumeLayout(false);
			tbRoles.ResumeLayout(false);
			vgPanel1.ResumeLayout(false);
			tbPermissions.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
