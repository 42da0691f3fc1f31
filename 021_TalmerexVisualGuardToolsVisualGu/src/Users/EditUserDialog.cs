/*
 * Presents a tabbed editor for one membership user: account fields, profile attribute values,
 * roles, groups, permissions, audit events and monitoring. The constructor reloads the user,
 * applies the administrator's rights to buttons and tabs, and then calls FillUserDetails, which
 * builds the account page through LoadControlsAtRuntime. The profile page is built on its first
 * visit by LoadUserProfileDetailsControlsAtRuntime. Both builders run in two modes: a create pass
 * that adds DevExpress layout groups and items, and a refresh pass that finds those items by name
 * and only rewrites control values. Edits raise ControlValueChanged on the two control libraries
 * and set dirty flags, which tab switches and closing check before discarding anything; the two
 * Save handlers validate the controls, copy values onto CurrentUser and call
 * runtime.Membership.UpdateUser.
 */
using DevExpress.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using Talmerex.VisualGuard.Common;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Module;
using Talmerex.VisualGuard.Security.UserProfile;
using Talmerex.VisualGuard.Security.VGMFAService.Entity;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.ModuleExecution;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.ResourceFiles;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    /// <summary>
    /// Holds one user in CurrentUser for the life of the dialog, and every read and write goes
    /// through the runtime field. Most state belongs to the instance. RoleBuiltInImageIndex is
    /// static, so each newly constructed dialog overwrites the value the previous one stored.
    /// </summary>
    internal class EditUserDialog : Form
    {
        #region Private Declarations
        /// <summary>
        /// Assigned in the constructor after the early setup calls, which use the _runtime
        /// parameter directly. Every handler after construction reads and writes through this
        /// field, so it stays null if the constructor fails before the assignment.
        /// </summary>
        private VGSecurityRuntime runtime;
        /// <summary>
        /// Holds the instance returned by GetUserById in the constructor, not the object the caller
        /// passed in. Both Save handlers change its properties in place before calling UpdateUser,
        /// and the profile editors read their values from it for the selected contextual group.
        /// </summary>
        internal VGMembershipUser CurrentUser;
        /// <summary>
        /// The repository node given by the caller. Its IsAllowedMultiUserProfile decides whether
        /// the contextual group selector appears on the profile page, and the audit and monitoring
        /// controls are initialized with it.
        /// </summary>
        private RepositoryNode repository;
        /// <summary>
        /// Dirty flag for the account page. controlLibrary_Userdetails_ControlValueChanged sets it.
        /// LoadControlsAtRuntime, a successful btnCustomSave_Click, or a Yes answer to the discard
        /// prompt in tabControl1_Selecting clears it. FormClosing asks before closing while it is
        /// set.
        /// </summary>
        private bool IsAnyValueChanged_UserDetails = false;
        /// <summary>
        /// Dirty flag for the profile page. controlLibrary_UserProfiles_ControlValueChanged sets
        /// it. A successful profile save or a Yes answer to the discard prompt clears it, and
        /// FormClosing asks before closing while it is set.
        /// </summary>
        private bool IsAnyValueChanged_ProfileDetails = false;
        /// <summary>
        /// The group the caller passed, which may be null. On the first visit to the profile page,
        /// the selector tries to preselect this group, or else its nearest ancestor that is in the
        /// contextual list.
        /// </summary>
        private VGGroup SelectedContextualGroup;
        /// <summary>
        /// Set after a confirmed group edit in btnEditGroups_Click. It makes the next visit to the
        /// profile page rebuild the contextual group list, because that list is fetched per user
        /// and can change when the user's groups change.
        /// </summary>
        private bool flagGroupsAssignedToUserChanged;
        /// <summary>
        /// Cache behind ListProfileAttributes. It is null until the first read and is then reused
        /// for every build and save of the profile page during this dialog's life.
        /// </summary>
        private List<VGProfileAttribute> _listprofileAttributes;
        #endregion
        #region Private Functions
        /// <summary>
        /// Creates the profile page's editors and keeps them by name. btnUserprofileSave_Click
        /// reads values back with GetControlByName using the names that
        /// LoadUserProfileDetailsControlsAtRuntime gave the controls.
        /// </summary>
        RuntimeControlCreationLibrary controlLibrary_UserProfiles
        {
            set;
            get;
        }
        /// <summary>
        /// Creates the account page's controls and keeps them by name. btnCustomSave_Click checks
        /// its lstControls keys to see which fields were built, so a field the provider does not
        /// support for this user is skipped on save instead of failing.
        /// </summary>
        RuntimeControlCreationLibrary controlLibrary_Userdetails
        {
            set;
            get;
        }

        private string TempDummyPassword
        {
            get
            {
                return "*********";
            }
        }

        /// <summary>
        /// Copies the image into a new Bitmap, makes Color.Transparent pixels transparent, and
        /// wraps the native icon handle from GetHicon in an Icon.
        /// </summary>
        private Icon ConvertImageToIcon(Image img)
        {
            Bitmap bitmap = new Bitmap(img);
            bitmap.MakeTransparent(Color.Transparent);
            return Icon.FromHandle(bitmap.GetHicon());
        }

        /// <summary>
        /// Refreshs the user image.
        /// </summary>
        private void RefreshUserImage()
        {
            // A user without identity information keeps the picture from the designer. Only the
            // form icon below is set for such a user.
            if (CurrentUser.IdentityInformation != null)
            {
                // The image is added under the key usertype only the first time, so the user tab
                // keeps the first image fetched. picCustomUser shows the latest image, because
                // RefreshRoles calls this method again after role changes.
                Image objImage = UserImageCollectionFromAPI.GetUserImageByModuleName(runtime, CurrentUser);
                if (!imageList1.Images.ContainsKey(key: "usertype"))
                {
                    imageList1.Images.Add("usertype", objImage);
                    tbPageUser.ImageKey = "usertype";
                }
                
                picCustomUser.Image = objImage;
            }
           

            // Set on every call, whether or not the identity check above passed.
            Icon = ImageResource.EditVGUser;
        }
        #endregion
        #region Public Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="EditUserDialog" /> class.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="repository">The repository.</param>
        /// <param name="_runtime">The runtime.</param>
        /// <param name="userControlType">Type of the user control.</param>
        public EditUserDialog(VGMembershipUser user, RepositoryNode repository, VGSecurityRuntime _runtime, ucType userControlType)
            : this(user, repository, _runtime, userControlType, null)
        {
        }

        /// <summary>
        /// True until the first visit to the profile tab builds the contextual selector.
        /// tabControl1_Selecting then clears it, so later visits skip that rebuild unless
        /// flagGroupsAssignedToUserChanged is set.
        /// </summary>
        private bool flagFirstTimeProfileDetailsTabOpened = true;
        /// <summary>
        /// Caption of the first selector entry. That entry is built with a null group, so choosing
        /// it makes the profile page show and save default values instead of group-specific ones.
        /// </summary>
        private readonly string DEFAULT_CONTEXTUALGROUP_comboBox = "None";
        /// <summary>
        /// Initializes a new instance of the <see cref="EditUserDialog" /> class.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="repository">The repository.</param>
        /// <param name="_runtime">The runtime.</param>
        /// <param name="userControlType">Type of the user control.</param>
        /// <param name="selectedContextualGroup">The selected contextual group.</param>
        public EditUserDialog(VGMembershipUser user, RepositoryNode repository, VGSecurityRuntime _runtime, ucType userControlType, VGGroup selectedContextualGroup)
        {
            // A failure anywhere in setup is caught. The control libraries are cleared if they
            // were created and an error dialog opens, but construction still completes, so the
            // form can show with only part of its setup done.
            try
            {
                InitializeComponent();
                // The user is fetched again by RepositoryId, and every call below uses the
                // returned instance instead of the parameter's original object.
                user = _runtime.Membership.GetUserById(user.RepositoryId);
                var MembershipInstance = _runtime.Membership.MemberShipUserSupported;
                
                CommonUIHelperFunctions.ApplyLayoutControlCosmeticChanges(layoutControlUserDetails);
                CommonUIHelperFunctions.ApplyLayoutControlCosmeticChanges(layoutControlUserProfiles);
                CommonUIHelperFunctions.ApplyGroupControlCosmeticChanges(grpCustomOtherDetails);

                // Restores the saved window position and size. FormClosing stores them again
                // through SavePositionAndSize.
                VGApplicationStorageExtended.RestorePositionAndSize(this);
                ucViewRoles.SetRuntime(_runtime);
                ucViewRoles.SetControlType(ViewRoleControlType.EditUserDialog);
                ucViewRoles.SetUser(user);

                // Pages the administrator may not read are removed instead of hidden, so
                // tabControl1_Selecting never receives them. The permission control is wired to
                // the runtime only when its page stays.
                if (!_runtime.Administration.CanReadPermission())
                {
                    if (tabControl.Contains(tbPermissions))
                    {
                        tabControl.Controls.Remove(tbPermissions);
                    }
                }
                else
                {
                    ucViewPermissions.SetRuntime(_runtime);
                    ucViewPermissions.SetControlType(ViewPermissionControlType.EditUserDialog);
                }
                // Same rule for monitoring: without access the page is removed. Otherwise the
                // monitoring control is given the repository, runtime and user, and filters by
                // user.
                if (!_runtime.Administration.CanAccessMonitoringFeature())
                {
                    tabControl.TabPages.Remove(tbPageMonitoring);
                }
                else
                {
                    ucMonitoring1.SetRepositoryNode(repository);
                    ucMonitoring1.SetRuntime(_runtime);
                    ucMonitoring1.SetUser(user);
                    ucMonitoring1.SetControlType(MonitoringControlType.Users);
                }

                // These libraries must exist before FillUserDetails at the end. The catch block
                // skips them if an earlier failure left them uncreated.
                this.controlLibrary_Userdetails = new RuntimeControlCreationLibrary();
                this.controlLibrary_UserProfiles = new RuntimeControlCreationLibrary();

                // Kept for the first visit to the profile tab, where the selector tries to match
                // this group or one of its ancestors.
                SelectedContextualGroup = selectedContextualGroup;

                // The window title names the entity type and the reloaded user's name.
                this.Text = CommonUIHelperFunctions.GetEntityEditorHeaderTitle(VGUIEntityTypes.User, user.UserName);

                this.UserControlType = userControlType;
                this.CurrentUser = user;
                this.runtime = _runtime;
                this.repository = repository;
                
                // Appends a role image and stores its position in the static
                // RoleBuiltInImageIndex. With n images already in the list the stored index is n.
                // This runs before RefreshUserImage adds the usertype image, so that image comes
                // after this one.
                imageList1.Images.Add(NamedImage.CreateImage(typeof(RoleNode), NamedImage.SubIcons.AllSubIcons).Bitmap);
                RoleBuiltInImageIndex = imageList1.Images.Count - 1;

                #region Custom Login - Identity server
                // One CanUpdateUser result enables both Save buttons and the profile Cancel
                // button. LoadUserProfileDetailsControlsAtRuntime later reads
                // btnUserprofileSave.Enabled to decide whether profile editors are editable, so
                // this line also controls whether the profile page can be edited.
                bool CanUpdateUser = runtime.Administration.CanUpdateUser(user);
                btnCustomSave.Enabled = CanUpdateUser;
                btnUserprofileSave.Enabled = CanUpdateUser;
                btnUserprofileCancel.Enabled = CanUpdateUser;
                // Editing groups and editing roles each depend on their own right, separate from
                // CanUpdateUser.
                this.btnEditGroups.Enabled = runtime.Administration.CanAssignRemoveUsersToGroups();
                this.btnEditRoles.Enabled = runtime.Administration.CanGrantRevokeRoleToUser();
                // Sets the tab and picture image for the user, then fills or hides the Operations
                // menu according to the authentication mode.
                RefreshUserImage();
                RefreshOprationsForCustomUser();
                #endregion
                // The not-allowed messages and warning icons start hidden. Both warning icons
                // share one bitmap made from the warning icon resource.
                this.lblEditGroupNotAllowed.Visible = false;
                this.pictureBoxGroupWarning.Visible = false;
                this.lblEditRoleNotAllowedMessage.Visible = false;
                this.pictureBoxRolesWarning.Visible = false;
                this.pictureBoxGroupWarning.Image = this.pictureBoxRolesWarning.Image = ImageResource.Warning.ToBitmap();
                #region MFA
                // The MFA button is shown and enabled only when all of these hold: the membership
                // provider supports MFA for this user, the administrator can update both the user
                // and the MFA policy, and IsVGADGroupAccount does not report the principal as a
                // group account.
                bool canUpdateMFAPolicy = CanUpdateUser && runtime.Administration.CanUpdateMFAPolicy();
                var isVGADUser = VGUserCommonShared.IsVGADGroupAccount(user.Principal);
                btnMFA.Visible = btnMFA.Enabled = MembershipInstance.SupportedMFA(user) & (canUpdateMFAPolicy) && !isVGADUser;
                #endregion
                // Builds the account page in create mode. It needs both control libraries and the
                // runtime field, so it comes after everything above.
                FillUserDetails(user, true);

            }
            catch (Exception e)
            {
                controlLibrary_UserProfiles?.ClearControls();
                controlLibrary_Userdetails?.ClearControls();
                new UnhandledExceptionForm(e, true) { AllowsToQuit = false, MessageText = e.Message }.ShowDialog(this);
            }
        }

        /// <summary>
        /// For custom-login users, fills the Operations menu with one item per identity-module
        /// action, each carrying its VGModuleAction in Tag. With no actions the menu is left
        /// unchanged and the button keeps its designer state. For every other authentication mode
        /// the button is hidden.
        /// </summary>
        private void RefreshOprationsForCustomUser()
        {
            if (this.CurrentUser.AuthenticationMode == VGAuthenticationMode.Custom)//Custom login
            {
                var actions = this.runtime.IdentityModules.GetActions(this.CurrentUser);
                if (actions.Count > 0)
                {
                    btnOperations.Enabled = true;
                    // The menu is cleared before items are added, so a repeated call does not add
                    // duplicate items.
                    this.contextMenuOperations.Items.Clear();
                    foreach (VGModuleAction action in actions)
                    {
                        ToolStripMenuItem item = new ToolStripMenuItem();
                        item.Text = action.OperationName;
                        item.Tag = action;
                        item.Click += toolStripItem_Click;
                        this.contextMenuOperations.Items.Add(item);
                    }
                }
            }
            else
            {
                btnOperations.Visible = false;
            }
        }
        /// <summary>
        /// Runs the action stored in the clicked item's Tag against the current user through
        /// ModuleActionExecutor. A sender that is not a menu item, or an item that carries no
        /// action, is ignored.
        /// </summary>
        private void toolStripItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem item = sender as ToolStripMenuItem;
                if (item == null)
                {
                    return;
                }

                VGModuleAction action = (VGModuleAction)item.Tag;
                if (action == null)
                {
                    return;
                }
                ModuleActionExecutor extender = new ModuleActionExecutor(this.runtime, this.CurrentUser);
                extender.Execute(action);
            }
            catch (Exception exception)
            {
                // Here the error dialog's message text is the stack trace. The other handlers in
                // this class show the exception message instead.
                new UnhandledExceptionForm(exception, true) { MessageText = exception.StackTrace }.ShowDialog();
            }
        }

        /// <summary>
        /// Maps the selector's value back to a group. The empty-GUID string, or an Id not found in
        /// lstMultiProfile_ContextualGroups, gives null, which means default profile values. The
        /// profile editors are then rebuilt or refreshed to show values for that group.
        /// </summary>
        void cboContextualGroups_SelectedValueChanged(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                selectedMultiProfile_ContextualGroup = null;
                // SelectedIndex -1, meaning nothing is selected, also leaves the group null.
                if (cboContextualGroups.SelectedIndex != -1)
                {
                    string strSelectedID = cboContextualGroups.SelectedValue.ToString();
                    if (strSelectedID == Guid.Empty.ToString())
                    {
                        selectedMultiProfile_ContextualGroup = null;
                    }
                    else
                    {
                        // The combo value is the group Id as a string, so it is parsed back to a
                        // Guid to search the cached list.
                        VGGroup objVGGroup = lstMultiProfile_ContextualGroups.Find(x => x.Id == new Guid(strSelectedID));
                        if (objVGGroup != null)
                        {
                            selectedMultiProfile_ContextualGroup = objVGGroup;
                        }
                        else
                        {
                            selectedMultiProfile_ContextualGroup = null;
                        }
                    }

                }
                // Uses create mode if the page was never built or was cleared, and refresh mode
                // otherwise. Refresh mode passes the newly selected group to CurrentUser.GetValue,
                // so the existing editors show that group's values.
                if (!IsUserProfileControlsLoaded)
                {
                    LoadUserProfileDetailsControlsAtRuntime(true);
                }
                else
                {
                    //if user changed the value for contextual group, need to reload the controls at runtime
                    LoadUserProfileDetailsControlsAtRuntime(false);
                }
            }

        }

        /// <summary>
        /// The user's groups that may carry contextual profile values. Fetched each time the
        /// contextual selector is built in tabControl1_Selecting.
        /// </summary>
        List<VGGroup> lstMultiProfile_ContextualGroups;

        /// <summary>
        /// The group whose values the profile page shows and saves; null means default values.
        /// Every GetValue and SetValue call on CurrentUser passes this group.
        /// </summary>
        private VGGroup selectedMultiProfile_ContextualGroup;

        /// <summary>
        /// True once the profile page's layout exists. It decides create or refresh mode, and
        /// ClearProfileDetailsControls sets it back to false.
        /// </summary>
        private bool IsUserProfileControlsLoaded = false;
        /// <summary>
        /// True after the first visit to the audit tab. Later visits only refresh the event list,
        /// and FormClosing saves the audit settings only when this flag is set.
        /// </summary>
        private bool IsUserAuditingControlsLoaded = false;

        #region Custom Login - Identity server
        /// <summary>
        /// Set by txtQ_TextChanged on the first edit of the password question after a load, and
        /// cleared by LoadControlsAtRuntime. While it is set, btnCustomSave_Click calls
        /// ChangePasswordQuestionAndAnswer after the main update.
        /// </summary>
        private bool flagIsQuestionAnswerChanged;
        #region ucType
        /// <summary>
        /// Stores the constructor's userControlType argument.
        /// </summary>
        private ucType UserControlType;
        #endregion


        #endregion

        #endregion

        /// <summary>
        /// Runs before a tab change. It first offers to discard unsaved account or profile edits,
        /// and a No answer cancels the switch. It then checks rights for the page being entered, or
        /// refreshes it. Roles and groups need read rights. The profile page rebuilds its
        /// contextual selector when needed and reloads its editors. The audit page is initialized
        /// once. The account page is refilled from CurrentUser.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            using (new WaitCursor())
            {
                #region Task-60369
                // A Yes answer only clears the flag. The edited text stays in the controls until
                // the account page is refilled, which happens the next time its tab is entered.
                if (IsAnyValueChanged_UserDetails)
                {
                    if (MessageBox.Show(this, SR.EditUserCancelConfirmation, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        IsAnyValueChanged_UserDetails = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                // Same prompt for the profile page. The profile editors are reloaded from
                // CurrentUser on the next visit to that tab.
                if (IsAnyValueChanged_ProfileDetails)
                {
                    if (MessageBox.Show(this, SR.EditUserProfileCancelConfirmation, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        IsAnyValueChanged_ProfileDetails = false;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                #endregion

                // Without the right to read roles, the switch is cancelled with a message.
                // Otherwise the role list and the user image are refreshed.
                if (e.TabPage == tbPageRole)
                {
                    if (!runtime.Administration.CanReadRole())
                    {
                        e.Cancel = true;
                        MessageBox.Show(SR.NoRightsForReadRoles);
                    }
                    else
                    {
                        RefreshRoles();
                    }
                }
                else if (e.TabPage == tbPermissions)
                {
                    RefreshPermissions();
                }
                else if (e.TabPage == tbPageGroup)
                {
                    // Same rule for groups: without read rights the switch is cancelled, otherwise
                    // the user's groups are listed again.
                    if (!runtime.Administration.CanReadGroup())
                    {
                        e.Cancel = true;

                        MessageBox.Show(SR.NoRightsForReadGroups);
                    }
                    else
                    {
                        RefreshGroups();
                    }
                }
                else if (e.TabPage == tbPageUserProfileDetails)
                {
                    //flagFirstTimeProfileDetailsTabOpened flag refers when page loaded first time without contextual groups selections
                    //no need to reload group dropdown for contextual values on first time loading only 
                    //then sets it to false for avoiding further group items updates to the dropdown
                    if (flagFirstTimeProfileDetailsTabOpened || flagGroupsAssignedToUserChanged)
                    {

                        #region Contextual groups loading 
                        // The selector appears only when the repository allows multi-profile
                        // values and the user has at least one group that carries them. Otherwise
                        // its panel is hidden and the first table row is collapsed to height 0, so
                        // the editors move up.
                        bool isAllowProceed = true;
                        if (!repository.IsAllowedMultiUserProfile)
                        {
                            isAllowProceed = false;
                        }
                        else
                        {

                            lstMultiProfile_ContextualGroups = runtime.Groups.GetAllGroupsAllowedForMultiProfileValuesByUserId(CurrentUser.RepositoryId);
                            if (lstMultiProfile_ContextualGroups.Count <= 0)
                            {
                                isAllowProceed = false;
                            }
                        }
                        if (!isAllowProceed)
                        {
                            pnlContextual.Visible = false;
                            MainOuterUserprofiletblPanel.RowStyles[0].Height = 0;
                        }
                        else
                        {
                            // The list starts with the None entry for the null group, followed by
                            // one entry per contextual group using its friendly name.
                            // DisplayMember and ValueMember bind to the items' Name and Id.
                            List<VGGroupComboboxItem> items = new List<VGGroupComboboxItem>();
                            items.Add(new VGGroupComboboxItem(DEFAULT_CONTEXTUALGROUP_comboBox, null));
                            foreach (VGGroup objMultiProfile_ContextualGroup in lstMultiProfile_ContextualGroups)
                            {
                                items.Add(new VGGroupComboboxItem(objMultiProfile_ContextualGroup.FriendlyName, objMultiProfile_ContextualGroup));
                            }
                            cboContextualGroups.DataSource = items;
                            cboContextualGroups.DisplayMember = "Name";
                            cboContextualGroups.ValueMember = "Id";
                            // The handler is attached after DataSource is set, so the selections
                            // made below already reach cboContextualGroups_SelectedValueChanged
                            // and reload the profile editors for the chosen group.
                            cboContextualGroups.SelectedValueChanged += new EventHandler(cboContextualGroups_SelectedValueChanged);

                            #region Try to match Contextual group value received from group-user-assignment (via group properties) 
                            // Preselection rule: an exact match on the caller's group wins.
                            // Otherwise the group's ancestors are walked upward, and if none
                            // matches the None entry is selected.
                            bool flagMatchGroupFound = false;
                            if (this.SelectedContextualGroup != null)
                            {
                                VGGroupComboboxItem matchedGroupComboboxItem = items.Find(x => x.Id == this.SelectedContextualGroup.Id.ToString());
                                if (matchedGroupComboboxItem != null)
                                {
                                    cboContextualGroups.SelectedValue = this.SelectedContextualGroup.Id.ToString();
                                    flagMatchGroupFound = true;
                                }
                                else
                                {


                                    // Walks parent links through runtime.Groups.GetGroup until an
                                    // ancestor is in the list, the chain reaches a group with no
                                    // parent, or a parent cannot be loaded. Example: the caller's
                                    // group C has parent B, and B's parent A is listed. C misses,
                                    // the walk loads B and misses, then loads A and selects it.
                                    bool flagSearchtover = false;

                                    VGGroup currentitem = this.SelectedContextualGroup;
                                    while (!flagSearchtover)
                                    {
                                        if (currentitem.Parent == null)
                                        {
                                            flagSearchtover = true;
                                            break;
                                        }

                                        // Each ancestor is loaded fresh from the runtime because a
                                        // group object carries only its parent's Id here.
                                        VGGroup ancestorgroup = runtime.Groups.GetGroup(currentitem.Parent.Id);
                                        if (ancestorgroup == null)
                                        {
                                            flagSearchtover = true;
                                            break;
                                        }
                                        matchedGroupComboboxItem = items.Find(x => x.Id == ancestorgroup.Id.ToString());
                                        if (matchedGroupComboboxItem != null)
                                        {
                                            cboContextualGroups.SelectedValue = matchedGroupComboboxItem.Id.ToString();
                                            flagMatchGroupFound = true;
                                            break;
                                        }
                                        else
                                        {
                                            currentitem = ancestorgroup;
                                        }

                                    }
                                }
                            }

                            #endregion

                            if (!flagMatchGroupFound)
                            {
                                //match not found set Contextual value (none) as default
                                cboContextualGroups.SelectedValue = Guid.Empty.ToString();
                            }
                        }
                        // Both flags are cleared, so later visits skip this rebuild until groups
                        // are edited again.
                        flagFirstTimeProfileDetailsTabOpened = false;
                        flagGroupsAssignedToUserChanged = false;
                        #endregion
                    }

                    // Any earlier success or error text is cleared before the editors are
                    // reloaded.
                    ucMessageBar_userProfile.ClearMessage();
                    if (!IsUserProfileControlsLoaded)
                    {
                        LoadUserProfileDetailsControlsAtRuntime(true);
                    }
                    else
                    {
                        LoadUserProfileDetailsControlsAtRuntime(false);
                    }
                }
                else if (e.TabPage == tbPageAudit)
                {
                    // The first visit restores saved audit settings and loads events for this
                    // user's RepositoryId. Later visits only refresh the list. The DesignMode
                    // check skips the load inside the designer.
                    if (!IsUserAuditingControlsLoaded)
                    {
                        if (!this.DesignMode)
                        {
                            try
                            {
                                ucAuditing1.RestoreValuesFromApplicationStorage(this);
                                ucAuditing1.InitializeControls(this.repository, CurrentUser.RepositoryId, ucAuditingType.UserEditorAuditingForm);
                            }
                            catch (Exception exception)
                            {
                                new UnhandledExceptionForm(exception, true) { MessageText = SR.ErrorOnLoadingEvents(exception.Message), AllowsToQuit = true }.ShowDialog(this);
                            }
                        }

                        // Marked as loaded even after a load error, so the next visit refreshes
                        // the list instead of trying initialization again.
                        IsUserAuditingControlsLoaded = true;
                    }
                    else
                    {
                        ucAuditing1.RefreshAuditingListForCurrentUser(false);
                    }
                }
                else if (e.TabPage == tbPageUser)
                {
                    // Entering the account tab refills it in refresh mode. That also clears its
                    // dirty flag and restores values from CurrentUser.
                    ucMessageBar_UserDetails.ClearMessage();
                    FillUserDetails(CurrentUser, false);
                }
                else if (e.TabPage == tbPageMonitoring)
                {
                    ucMonitoring1.Refresh();
                }

            }
        }

        /// <summary>
        /// Setting SelectedTab raises Selecting, whose handler refreshes permissions when the tab
        /// actually changes. The explicit RefreshPermissions call covers the case where the
        /// permissions tab was already selected.
        /// </summary>
        public void SelectPermissionTab()
        {
            tabControl.SelectedTab = tbPermissions;
            RefreshPermissions();
        }

        /// <summary>
        /// Builds or refreshes the account page in three layout groups: personal, account and
        /// password details. A field appears only if the provider reports it readable for this
        /// user. It is editable only if the provider also reports it writable and the administrator
        /// can update the user. With isCreateLayoutItems true, groups and items are created and
        /// click handlers attached. With false, CreateControl is called again under the same names
        /// and items are found by name, so names must match across both passes.
        /// </summary>
        private void LoadControlsAtRuntime(bool isCreateLayoutItems)
        {
            using (new WaitCursor())
            {

                // Reset because every value below is about to be rewritten from CurrentUser.
                IsAnyValueChanged_UserDetails = false;

                bool isSupportedUpdateProperty = runtime.Administration.CanUpdateUser(CurrentUser);
                var MembershipInstance = runtime.Membership.MemberShipUserSupported;

                LayoutControlItem itemLayoutControlItem = null;
                String layoutItemName = String.Empty;

                // Redraw is suspended and the layout is held in an update until the finally block,
                // so the many item changes are applied together.
                CommonUIHelperFunctions.SuspendRedraw(layoutControlUserDetails);

                layoutControlUserDetails.BeginUpdate();
                // On a refresh the change handler is detached first, so rewriting values does not
                // mark the page dirty. It is attached again after the finally block, which leaves
                // one subscription after each completed call.
                if (!isCreateLayoutItems)
                {
                    controlLibrary_Userdetails.ControlValueChanged -= controlLibrary_Userdetails_ControlValueChanged;
                }


                try
                {
                    LayoutControlGroup PersonalDetailsGroup = null;
                    // Group names come from GetLayoutGroupItemName of the resource title, so the
                    // refresh pass finds the group the create pass made.
                    string groupname = CustomUserType_Controls.GetLayoutGroupItemName(SearchUserResource.grpPersonalInformation);
                    if (isCreateLayoutItems)
                    {
                        PersonalDetailsGroup = CreateLayoutGroup(layoutControlGroup_UserDetails, SearchUserResource.grpPersonalInformation, groupname);
                        PersonalDetailsGroup.ExpandButtonVisible = false;
                    }
                    else
                    {
                        // Refresh pass: the existing group is found by name. If it is not found,
                        // the null check below skips all personal fields.
                        PersonalDetailsGroup = (LayoutControlGroup)layoutControlGroup_UserDetails.Items.FindByName(groupname);
                    }
                    if (PersonalDetailsGroup != null)
                    {
                        #region Title
                        // Title is shown when readable and editable when writable with update
                        // rights, and MaxLength comes from the provider. In the refresh pass only
                        // the value is rewritten, so no layout lookup is needed for this field.
                        if (MembershipInstance.SupportedTitleRead(CurrentUser))
                        {
                            bool active = MembershipInstance.SupportedTitle(CurrentUser) && isSupportedUpdateProperty;
                            InputParams inpParam = new InputParams(CustomUserType_Controls.TXT_TITLE, CurrentUser.Title, active);
                            TextBox txtTitle = (TextBox)controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGTextBox, inpParam);
                            txtTitle.MaxLength = MembershipInstance.GetTitleMaxlength(CurrentUser);
                            layoutItemName = GetLayoutItemName(txtTitle);
                            if (isCreateLayoutItems)
                            {
                                itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblTitle, layoutItemName, txtTitle, PersonalDetailsGroup);
                            }
                        }
                        #endregion

                        #region First name
                        if (MembershipInstance.SupportedFirstNameRead(CurrentUser))
                        {
                            bool active = MembershipInstance.SupportedFirstName(CurrentUser) && isSupportedUpdateProperty;

                            // StartNewLine puts first name on a new row in the flow layout, so
                            // title stays alone on the first row.
                            TextBox txtFirstName = (TextBox)controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGTextBox, new InputParams(CustomUserType_Controls.TXT_FIRSTNAME, CurrentUser.FirstName, active));
                            txtFirstName.MaxLength = MembershipInstance.GetFirstNameMaxlength(CurrentUser);
                            layoutItemName = GetLayoutItemName(txtFirstName);
                            if (isCreateLayoutItems)
                            {
                                itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblFirstName, layoutItemName, txtFirstName, PersonalDetailsGroup);
                                itemLayoutControlItem.StartNewLine = true;
                            }
                        }
                        #endregion

                        #region Last Name
                        if (MembershipInstance.SupportedLastNameRead(CurrentUser))
                        {
                            Control objLabelLastName = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGLabel, new InputParams(CustomUserType_Controls.LBL_LASTNAME, SearchUserResource.lblLastname, true));
                            bool active = MembershipInstance.SupportedLastName(CurrentUser) && isSupportedUpdateProperty;
                            TextBox txtLastName = (TextBox)controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGTextBox, new InputParams(CustomUserType_Controls.TXT_LASTNAME, CurrentUser.LastName, active));
                            txtLastName.MaxLength = MembershipInstance.GetLastNameMaxlength(CurrentUser);
                            layoutItemName = GetLayoutItemName(txtLastName);
                            if (isCreateLayoutItems)
                            {
                                itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblLastname, layoutItemName, txtLastName, PersonalDetailsGroup);
                            }
                        }
                        #endregion

                        #region Email
                        // The email row has the text box, a status image (a check when validated,
                        // a cross otherwise) and a reset button. The button exists only when the
                        // email is validated and the user can be updated, and it is wired to
                        // BtnResetEmail_Click.
                        if (MembershipInstance.SupportedEmailRead(CurrentUser))
                        {
                            bool active = MembershipInstance.SupportedEmail(CurrentUser) && isSupportedUpdateProperty;
                            Control txtEmail = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGTextBox, new InputParams(CustomUserType_Controls.TXT_EMAIL, CurrentUser.Email, active));
                            layoutItemName = GetLayoutItemName(txtEmail);
                            if (isCreateLayoutItems)
                            {
                                itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblEmailAddress, layoutItemName, txtEmail, PersonalDetailsGroup);
                            }
                            else
                            {
                                // Refresh pass: the item is looked up so that StartNewLine below
                                // applies in both passes.
                                itemLayoutControlItem = (LayoutControlItem)PersonalDetailsGroup.Items.FindByName(layoutItemName);
                            }
                            itemLayoutControlItem.StartNewLine = true;
                            Bitmap emailverificationIcon = null;
                            if (CurrentUser.IsEmailValidated)
                            {
                                emailverificationIcon = ImageResource.completed_16x16;
                            }
                            else
                            {
                                emailverificationIcon = ImageResource.remove;
                            }
                            Control imgEmailRecord = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGShowStatusImage, new InputParams(CustomUserType_Controls.IMG_EMAILVALIDATED, emailverificationIcon, true));
                            imgEmailRecord.Visible = true;
                            layoutItemName = GetLayoutItemName(imgEmailRecord);
                            if (isCreateLayoutItems)
                            {
                                itemLayoutControlItem = CreateLayoutItem(SearchUserResource.IsEmailValidated, layoutItemName, imgEmailRecord, PersonalDetailsGroup);
                            }
                            else
                            {
                                itemLayoutControlItem = (LayoutControlItem)PersonalDetailsGroup.Items.FindByName(layoutItemName);
                            }
                            // Equal MinSize and MaxSize pin the status item's width, and the
                            // control itself is limited to 20x22 so only the small icon shows.
                            itemLayoutControlItem.MaxSize = itemLayoutControlItem.MinSize = new Size(140, 25);
                            itemLayoutControlItem.Size = new Size(150, 25);
                            itemLayoutControlItem.Control.MaximumSize = new Size(20, 22);
                            bool isActive = CurrentUser.IsEmailValidated && runtime.Administration.CanUpdateUser(CurrentUser);
                            if (isActive)
                            {
                                controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGButton, new InputParams(CustomUserType_Controls.BTN_RESETEMAIL, UserResources.ResetEmail, isActive));

                                Button btnResetEmail = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.BTN_RESETEMAIL) as Button);
                                this.toolTipController1.SetToolTip(btnResetEmail, UserResources.ResetEmailTooltip);
                                layoutItemName = GetLayoutItemName(btnResetEmail);
                                if (isCreateLayoutItems)
                                {
                                    // Click handlers are attached only in the create pass.
                                    // Attaching them in the refresh pass would add one more
                                    // subscription per refresh.
                                    btnResetEmail.Click += BtnResetEmail_Click;
                                    itemLayoutControlItem = CreateLayoutItem(string.Empty, layoutItemName, btnResetEmail, PersonalDetailsGroup);
                                    itemLayoutControlItem.TextVisible = false;
                                    itemLayoutControlItem.ControlAlignment = ContentAlignment.MiddleLeft;
                                }
                                else
                                {
                                    itemLayoutControlItem = (LayoutControlItem)PersonalDetailsGroup.Items.FindByName(layoutItemName);
                                }
                                itemLayoutControlItem.ControlMaxSize = new System.Drawing.Size(130, 25);
                            }
                        }
                        #endregion

                        #region Mobile Number

                        // The mobile number is read from the principal's claims, not from a user
                        // property. It follows the email row's pattern: a status image from
                        // IsMobileNumberValidated, and a reset button wired to
                        // BtnResetMobile_Click when validated and updatable.
                        if (MembershipInstance.SupportedMobileNumber(CurrentUser))
                        {
                            bool active = MembershipInstance.SupportedMobileNumber(CurrentUser) && isSupportedUpdateProperty;
                            var mobileno = CurrentUser.Principal.Claims.GetMobileNumber();
                            Control txtMobileNo = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGTextBox, new InputParams(CustomUserType_Controls.TXT_MOBILE, mobileno, active));
                            layoutItemName = GetLayoutItemName(txtMobileNo);
                            if (isCreateLayoutItems)
                            {
                                itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblMobileNumber, layoutItemName, txtMobileNo, PersonalDetailsGroup);
                                itemLayoutControlItem.StartNewLine = true;
                            }
                            else
                            {
                                itemLayoutControlItem = (LayoutControlItem)PersonalDetailsGroup.Items.FindByName(layoutItemName);
                            }
                            itemLayoutControlItem.StartNewLine = true;
                            Bitmap mobNOVerificationIcon = null;
                            if (CurrentUser.IsMobileNumberValidated)
                            {
                                mobNOVerificationIcon = ImageResource.completed_16x16;
                            }
                            else
                            {
                                mobNOVerificationIcon = ImageResource.remove;
                            }
                            Control imgMobileRecord = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGShowStatusImage, new InputParams(CustomUserType_Controls.IMG_MOBILEVALIDATED, mobNOVerificationIcon, true));
                            layoutItemName = GetLayoutItemName(imgMobileRecord);
                            if (isCreateLayoutItems)
                            {
                                itemLayoutControlItem = CreateLayoutItem(SearchUserResource.IsMobileValidated, layoutItemName, imgMobileRecord, PersonalDetailsGroup);
                            }
                            else
                            {
                                itemLayoutControlItem = (LayoutControlItem)PersonalDetailsGroup.Items.FindByName(layoutItemName);
                            }
                            itemLayoutControlItem.MaxSize = itemLayoutControlItem.MinSize = new Size(140, 25);
                            itemLayoutControlItem.Size = new Size(150, 25);
                            itemLayoutControlItem.Control.MaximumSize = new Size(20, 22);
                            bool isActive = CurrentUser.IsMobileNumberValidated && runtime.Administration.CanUpdateUser(CurrentUser);
                            if (isActive)
                            {
                                controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGButton, new InputParams(CustomUserType_Controls.BTN_RESETMOBILE, UserResources.ResetMobile, isActive));

                                Button btnResetEmail = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.BTN_RESETMOBILE) as Button);
                                this.toolTipController1.SetToolTip(btnResetEmail, UserResources.ResetMobileTooltip);
                                layoutItemName = GetLayoutItemName(btnResetEmail);
                                if (isCreateLayoutItems)
                                {
                                    btnResetEmail.Click += BtnResetMobile_Click;
                                    itemLayoutControlItem = CreateLayoutItem(string.Empty, layoutItemName, btnResetEmail, PersonalDetailsGroup);
                                    itemLayoutControlItem.TextVisible = false;
                                    itemLayoutControlItem.ControlAlignment = ContentAlignment.MiddleLeft;
                                }
                                else
                                {
                                    itemLayoutControlItem = (LayoutControlItem)PersonalDetailsGroup.Items.FindByName(layoutItemName);
                                }
                                itemLayoutControlItem.ControlMaxSize = new System.Drawing.Size(130, 25);
                            }

                        }

                        #endregion

                        #region Description
                        // Multiline description with the provider's maximum length. The item
                        // starts a new row and is given at least 350x60, wider and taller than the
                        // default item bounds.
                        if (MembershipInstance.SupportedCommentInformationRead(CurrentUser))
                        {
                            bool active = MembershipInstance.SupportedCommentInformation(CurrentUser) && isSupportedUpdateProperty;
                            InputParams inpParam = new InputParams(CustomUserType_Controls.TXT_DESCRIPTION, CurrentUser.Comment, active);
                            Control txtDescription = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGTextBoxMultiline, inpParam);
                            TextBox txtTemp = (txtDescription as TextBox);
                            txtTemp.MaxLength = MembershipInstance.GetCommentMaxlength(CurrentUser);
                            layoutItemName = GetLayoutItemName(txtDescription);
                            if (isCreateLayoutItems)
                            {
                                itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblDescription, layoutItemName, txtDescription, PersonalDetailsGroup);
                                itemLayoutControlItem.ControlAlignment = ContentAlignment.MiddleCenter;
                                itemLayoutControlItem.StartNewLine = true;
                            }
                            else
                            {
                                itemLayoutControlItem = (LayoutControlItem)PersonalDetailsGroup.Items.FindByName(layoutItemName);
                            }
                            itemLayoutControlItem.MaxSize = new System.Drawing.Size(750, 0);
                            itemLayoutControlItem.MinSize = new System.Drawing.Size(350, 60);
                            itemLayoutControlItem.Control.Size = new System.Drawing.Size(750, 60);
                        }

                        #endregion
                    }

                    // The account group follows the same create-or-find-by-name rule as the
                    // personal group.
                    LayoutControlGroup AccountDetailsGroup = null;
                    groupname = CustomUserType_Controls.GetLayoutGroupItemName(SearchUserResource.grpUserAccountDetails);
                    if (isCreateLayoutItems)
                    {
                        AccountDetailsGroup = CreateLayoutGroup(layoutControlGroup_UserDetails, SearchUserResource.grpUserAccountDetails, groupname);
                        AccountDetailsGroup.ExpandButtonVisible = false;
                    }
                    else
                    {
                        AccountDetailsGroup = (LayoutControlGroup)layoutControlGroup_UserDetails.Items.FindByName(groupname);
                    }
                    #region UserName
                    // The user name is shown for reference and is set read-only in every case,
                    // whatever the update rights.
                    if (MembershipInstance.SupportedUserNameRead(CurrentUser))
                    {
                        TextBox txtUserName = (TextBox)controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGTextBox, new InputParams(CustomUserType_Controls.TXT_USERNAME, CurrentUser.UserName, true));
                        txtUserName.ReadOnly = true;
                        txtUserName.MaxLength = MembershipInstance.GetUserNameMaxLength(CurrentUser);
                        layoutItemName = GetLayoutItemName(txtUserName);
                        if (isCreateLayoutItems)
                        {
                            itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblUserName, layoutItemName, txtUserName, AccountDetailsGroup);
                        }
                    }
                    #endregion

                    #region ForcePassword Button
                    // The change-password button exists only when the administrator has the
                    // force-password right. It is enabled when the provider supports forcing a
                    // password for this user and the user can be updated. It opens PasswordForm
                    // through btnPwd_Click.
                    if (runtime.Administration.CanForcePassword())
                    {
                        bool active = MembershipInstance.SupportedForcePassword(CurrentUser) && isSupportedUpdateProperty;
                        controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGButton, new InputParams(CustomUserType_Controls.BTN_CHANGEPWD, SearchUserResource.btnChangePassword, active));
                        Button btnChangePassword = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.BTN_CHANGEPWD) as Button);
                        layoutItemName = GetLayoutItemName(btnChangePassword);
                        if (isCreateLayoutItems)
                        {
                            btnChangePassword.Click += new EventHandler(btnPwd_Click);

                            itemLayoutControlItem = CreateLayoutItem(string.Empty, layoutItemName, btnChangePassword, AccountDetailsGroup);
                            itemLayoutControlItem.TextVisible = false;
                            itemLayoutControlItem.ControlAlignment = ContentAlignment.MiddleLeft;
                        }
                        else
                        {
                            itemLayoutControlItem = (LayoutControlItem)AccountDetailsGroup.Items.FindByName(layoutItemName);
                        }
                        itemLayoutControlItem.ControlMaxSize = new System.Drawing.Size(150, 25);
                        itemLayoutControlItem.Size = new System.Drawing.Size(150, 25);
                    }
                    #endregion

                    #region Creation Date
                    // Creation and modification dates are passed with active false, so they are
                    // never editable here. They are shown from CreationDateLT and
                    // LastModificationLT.
                    Control txtCreationDate = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGDatePicker, new InputParams(CustomUserType_Controls.DT_CREATIONDATE, (object)CurrentUser.CreationDateLT, false));
                    layoutItemName = GetLayoutItemName(txtCreationDate);
                    if (isCreateLayoutItems)
                    {
                        itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblCreationDate, layoutItemName, txtCreationDate, AccountDetailsGroup);
                        itemLayoutControlItem.StartNewLine = true;
                    }
                    #endregion

                    #region Modification Date
                    Control txtLastModificationDate = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGDatePicker, new InputParams(CustomUserType_Controls.DT_LASTMODIFICATIONDATE, (object)CurrentUser.LastModificationLT, false));
                    layoutItemName = GetLayoutItemName(txtLastModificationDate);
                    if (isCreateLayoutItems)
                    {
                        itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblLastModificationDate, layoutItemName, txtLastModificationDate, AccountDetailsGroup);
                    }
                    #endregion

                    #region Activity Date
                    // Start and end dates are converted to local time for display.
                    // btnCustomSave_Click converts them back with ToUniversalTime before writing
                    // them to the user.
                    if (MembershipInstance.SupportedActivityDate(CurrentUser))
                    {
                        InputParams inputParamStartDate = new InputParams(CustomUserType_Controls.DT_StartDate, (object)CurrentUser.StartDate.ToLocalTime(), isSupportedUpdateProperty);
                        Control txtStartDate = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGDatePicker, inputParamStartDate);

                        layoutItemName = GetLayoutItemName(txtStartDate);
                        if (isCreateLayoutItems)
                        {
                            itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblStartDate, layoutItemName, txtStartDate, AccountDetailsGroup);
                            itemLayoutControlItem.StartNewLine = true;
                        }
                        else
                        {
                            itemLayoutControlItem = (LayoutControlItem)AccountDetailsGroup.Items.FindByName(layoutItemName);
                        }
                        itemLayoutControlItem.Control.Size = new Size(200, 25);
                        InputParams inputParamEndDate = new InputParams(CustomUserType_Controls.DT_EndDate, (object)CurrentUser.EndDate.ToLocalTime(), isSupportedUpdateProperty);
                        Control txtEndDate = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGDatePicker, inputParamEndDate);

                        layoutItemName = GetLayoutItemName(txtEndDate);
                        if (isCreateLayoutItems)
                        {
                            itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblEndDate, layoutItemName, txtEndDate, AccountDetailsGroup);
                        }
                        else
                        {
                            itemLayoutControlItem = (LayoutControlItem)AccountDetailsGroup.Items.FindByName(layoutItemName);
                        }
                    }
                    #endregion

                    #region Approved
                    // Approved and locked checkboxes mirror IsApproved and IsLockedOut. They are
                    // written back on save only if they were built.
                    if (MembershipInstance.SupportedApproval(CurrentUser))
                    {
                        Control chkApproved = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGCheckbox, new InputParams(CustomUserType_Controls.CHK_APPROVED, CurrentUser.IsApproved, isSupportedUpdateProperty));
                        layoutItemName = GetLayoutItemName(chkApproved);
                        if (isCreateLayoutItems)
                        {
                            itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblApproved, layoutItemName, chkApproved, AccountDetailsGroup);
                            itemLayoutControlItem.StartNewLine = true;
                        }
                    }
                    #endregion

                    #region Locked
                    if (MembershipInstance.SupportedLock(CurrentUser))
                    {
                        Control chkLock = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGCheckbox, new InputParams(CustomUserType_Controls.CHK_LOCKED, CurrentUser.IsLockedOut, isSupportedUpdateProperty));
                        layoutItemName = GetLayoutItemName(chkLock);
                        if (isCreateLayoutItems)
                        {
                            itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblLockedOut, layoutItemName, chkLock, AccountDetailsGroup);
                        }
                    }


                    #endregion
                    // MFA enablement is shown only as a status image. Settings are changed through
                    // btnMFA, not from this page.
                    bool isMFASupported = MembershipInstance.SupportedMFA(CurrentUser);
                    #region IsMFAAllowed
                    if (isMFASupported)
                    {
                        Bitmap mfailicon = null;
                        if (CurrentUser.IsMFAEnabled)
                        {
                            mfailicon = ImageResource.completed_16x16;
                        }
                        else
                        {
                            mfailicon = ImageResource.remove;
                        }
                        Control chkMFAAllowed = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGShowStatusImage, new InputParams(CustomUserType_Controls.CHK_MFAALLOWED, mfailicon, true));
                        chkMFAAllowed.Visible = true;
                        layoutItemName = GetLayoutItemName(chkMFAAllowed);
                        if (isCreateLayoutItems)
                        {
                            itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblMFAAllowed, layoutItemName, chkMFAAllowed, AccountDetailsGroup);
                            itemLayoutControlItem.StartNewLine = true;
                        }
                        else
                        {
                            itemLayoutControlItem = (LayoutControlItem)AccountDetailsGroup.Items.FindByName(layoutItemName);
                        }
                        // This runs on the refresh pass as well, on the MFA item looked up by
                        // name.
                        itemLayoutControlItem.Size = new System.Drawing.Size(80, 22);
                        itemLayoutControlItem.Control.MaximumSize = new System.Drawing.Size(235, 20);
                        itemLayoutControlItem.Control.MinimumSize = new System.Drawing.Size(235, 20);
                        itemLayoutControlItem.Control.Size = new Size(230, 25);
                        itemLayoutControlItem.MaxSize = new Size(80, 22);
                        itemLayoutControlItem.MinSize = new Size(80, 22);
                    }
                    #endregion
                    // The authenticator status image is built for every user. It shows a check
                    // only when the provider supports the authenticator for this user and the user
                    // has validated it, and a cross otherwise. It starts a new row only when the
                    // MFA row above is absent.
                    bool isMicrosoftAuthenticatorSupported = MembershipInstance.SupportedMicrosoftAuthenticator(CurrentUser);
                    Bitmap msTOTPicon = null;
                    bool isMSTOTPValidated = isMicrosoftAuthenticatorSupported && CurrentUser.IsMicrosoftAuthenticatorValidated;
                    if (isMSTOTPValidated)
                    {
                        msTOTPicon = ImageResource.completed_16x16;
                    }
                    else
                    {
                        msTOTPicon = ImageResource.remove;
                    }
                    Control imgMSTOTPValidated = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGShowStatusImage, new InputParams(CustomUserType_Controls.CHK_MSTOTPALLOWED, msTOTPicon, true));
                    imgMSTOTPValidated.Visible = true;
                    layoutItemName = GetLayoutItemName(imgMSTOTPValidated);
                    if (isCreateLayoutItems)
                    {
                        itemLayoutControlItem = CreateLayoutItem(SearchUserResource.IsMSTOTPValidated, layoutItemName, imgMSTOTPValidated, AccountDetailsGroup);
                        if (!isMFASupported)
                        {
                            itemLayoutControlItem.StartNewLine = true;
                        }
                    }
                    else
                    {
                        itemLayoutControlItem = (LayoutControlItem)AccountDetailsGroup.Items.FindByName(layoutItemName);
                    }
                    itemLayoutControlItem.MaxSize = itemLayoutControlItem.MinSize = new Size(140, 25);
                    itemLayoutControlItem.Size = new Size(150, 25);
                    // The image size limit applies only when the control is a PictureBox.
                    if (itemLayoutControlItem.Control is PictureBox)
                    {
                        itemLayoutControlItem.Control.MaximumSize = new Size(20, 22);
                    }

                    // The reset button needs a validated authenticator and update rights. It calls
                    // BtnResetMSTOTP_Click.
                    bool isSupportMSTOTPReset = isMSTOTPValidated && runtime.Administration.CanUpdateUser(CurrentUser);
                    if (isSupportMSTOTPReset)
                    {
                        controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGButton, new InputParams(CustomUserType_Controls.BTN_RESETMSTOTP, SearchUserResource.ResetMSTOTP, isSupportMSTOTPReset));

                        Button btnResetMSTOTP = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.BTN_RESETMSTOTP) as Button);
                        this.toolTipController1.SetToolTip(btnResetMSTOTP, UserResources.ResetTOTPTooltip);
                        layoutItemName = GetLayoutItemName(btnResetMSTOTP);
                        if (isCreateLayoutItems)
                        {
                            btnResetMSTOTP.Click += BtnResetMSTOTP_Click;
                            itemLayoutControlItem = CreateLayoutItem(string.Empty, layoutItemName, btnResetMSTOTP, AccountDetailsGroup);
                            itemLayoutControlItem.TextVisible = false;
                            itemLayoutControlItem.ControlAlignment = ContentAlignment.MiddleLeft;
                        }
                        else
                        {
                            itemLayoutControlItem = (LayoutControlItem)AccountDetailsGroup.Items.FindByName(layoutItemName);
                        }
                        itemLayoutControlItem.ControlMaxSize = new System.Drawing.Size(130, 25);
                    }

                    LayoutControlGroup PasswordDetailsGroup = null;
                    groupname = CustomUserType_Controls.GetLayoutGroupItemName(SearchUserResource.grpPasswordDetails);
                    if (isCreateLayoutItems)
                    {
                        PasswordDetailsGroup = CreateLayoutGroup(layoutControlGroup_UserDetails, SearchUserResource.grpPasswordDetails, groupname);
                        PasswordDetailsGroup.ExpandButtonVisible = false;
                    }
                    else
                    {
                        PasswordDetailsGroup = (LayoutControlGroup)layoutControlGroup_UserDetails.Items.FindByName(groupname);
                    }
                    #region Password Question and Answer
                    // Question and answer appear only when the provider supports them. The
                    // question's TextChanged handler clears the answer on the first edit. The
                    // answer box is masked, and its length limit comes from the provider.
                    if (MembershipInstance.SupportedPasswordAnswerAndQuestion(CurrentUser))
                    {
                        TextBox txtPasswordQuestion = (TextBox)controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGTextBox, new InputParams(CustomUserType_Controls.TXT_QUESTION, CurrentUser.PasswordQuestion, isSupportedUpdateProperty));
                        txtPasswordQuestion.TextChanged += txtQ_TextChanged;
                        txtPasswordQuestion.MaxLength = MembershipInstance.GetPasswordQuestionMaxLength(CurrentUser);
                        layoutItemName = GetLayoutItemName(txtPasswordQuestion);
                        if (isCreateLayoutItems)
                        {
                            itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblQuestion, layoutItemName, txtPasswordQuestion, PasswordDetailsGroup);
                            itemLayoutControlItem.StartNewLine = true;
                        }
                        else
                        {
                            itemLayoutControlItem = (LayoutControlItem)PasswordDetailsGroup.Items.FindByName(layoutItemName);
                        }
                        itemLayoutControlItem.ControlMaxSize = new System.Drawing.Size(0, 25);
                        itemLayoutControlItem.Size = new Size(600, 20);
                        TextBox txtAnswer = (TextBox)controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGTextBox, new InputParams(CustomUserType_Controls.TXT_ANSWER, string.Empty, isSupportedUpdateProperty));

                        txtAnswer.MaxLength = MembershipInstance.GetPasswordAnswerMaxLength(CurrentUser);
                        txtAnswer.UseSystemPasswordChar = true;

                        string strAnswer = string.Empty;
                        if (!string.IsNullOrEmpty(CurrentUser.PasswordQuestion))
                        {
                            strAnswer = "test";
                        }

                        txtAnswer.Text = strAnswer;
                        // The flag is cleared after the answer text is set, so values written
                        // during this load are not taken as a question change.
                        flagIsQuestionAnswerChanged = false;
                        layoutItemName = GetLayoutItemName(txtAnswer);
                        if (isCreateLayoutItems)
                        {
                            itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblAnswer, layoutItemName, txtAnswer, PasswordDetailsGroup);
                            itemLayoutControlItem.StartNewLine = true;
                        }
                        else
                        {
                            itemLayoutControlItem = (LayoutControlItem)PasswordDetailsGroup.Items.FindByName(layoutItemName);
                        }
                        itemLayoutControlItem.ControlMaxSize = new System.Drawing.Size(0, 25);
                        itemLayoutControlItem.Size = new Size(600, 20);
                    }

                    // The checkbox shows its own caption with the box on the right through
                    // RightToLeft. The layout item's text is hidden and its size fixed at 250x40.
                    if (runtime.Membership.MemberShipUserSupported.SupportedMustChangePasswordNextLogon(CurrentUser))
                    {
                        Control chkMustChangePassword = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGCheckbox, new InputParams(CustomUserType_Controls.CHK_MUSTCHANGEPASSWORD, CurrentUser.MustChangePasswordAtNextLogon, isSupportedUpdateProperty));

                        layoutItemName = GetLayoutItemName(chkMustChangePassword);
                        if (isCreateLayoutItems)
                        {
                            var visualcombo = (CheckBox)chkMustChangePassword;
                            visualcombo.AutoSize = true;
                            visualcombo.Text = SearchUserResource.lblMustChange;
                            visualcombo.RightToLeft = RightToLeft.Yes;
                           
                            itemLayoutControlItem = CreateLayoutItem(SearchUserResource.lblMustChange, layoutItemName, chkMustChangePassword, PasswordDetailsGroup);
                            itemLayoutControlItem.TextVisible = false;
                            itemLayoutControlItem.StartNewLine = true;
                            itemLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
                            itemLayoutControlItem.TextAlignMode = TextAlignModeItem.CustomSize;

                            itemLayoutControlItem.MaxSize = new Size(250, 40);
                            itemLayoutControlItem.MinSize = new Size(250, 40);
                        }
                    }
                    #endregion
                    // Row indexes fix the order of the three groups. A group that received no
                    // items is hidden and collapsed, leaving no empty frame.
                    if (isCreateLayoutItems)
                    {
                        PersonalDetailsGroup.OptionsTableLayoutItem.RowIndex = 0;
                        AccountDetailsGroup.OptionsTableLayoutItem.RowIndex = 1;
                        PasswordDetailsGroup.OptionsTableLayoutItem.RowIndex = 2;

                        if (PersonalDetailsGroup.Items.Count <= 0)
                        {
                            PersonalDetailsGroup.Expanded = false;
                            PersonalDetailsGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                        }
                        if (AccountDetailsGroup.Items.Count <= 0)
                        {
                            AccountDetailsGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            AccountDetailsGroup.Expanded = false;
                        }
                        if (PasswordDetailsGroup.Items.Count <= 0)
                        {
                            PasswordDetailsGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                            PasswordDetailsGroup.Expanded = false;
                        }
                    }

                }
                finally
                {
                    // Runs even if building throws, so the layout never stays frozen or undrawn.
                    layoutControlUserDetails.EndUpdate();
                    CommonUIHelperFunctions.ResumeRedraw(this.layoutControlUserDetails);
                }
                controlLibrary_Userdetails.ControlValueChanged += controlLibrary_Userdetails_ControlValueChanged;
            }
        }

        /// <summary>
        /// Resets the mobile MFA enrollment, then rebuilds the mobile status image through
        /// CreateControl under the same name, using CurrentUser.IsMobileNumberValidated as it
        /// stands after the call. Any failure shows an error dialog.
        /// </summary>
        private void BtnResetMobile_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentUser != null)
                {
                    runtime.MFA.ResetEnrollment(CurrentUser, VGMFATransportMode.Mobile);

                    Bitmap mobileVerificationIcon = null;
                    if (CurrentUser.IsMobileNumberValidated)
                    {
                        mobileVerificationIcon = ImageResource.completed_16x16;
                    }
                    else
                    {
                        mobileVerificationIcon = ImageResource.remove;
                    }
                    Control imgMobileRecord = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGShowStatusImage, new InputParams(CustomUserType_Controls.IMG_MOBILEVALIDATED, mobileVerificationIcon, true));
                    CommonUIHelperFunctions.ResumeRedraw(imgMobileRecord);
                }
            }
            catch (Exception exception)
            {
                new UnhandledExceptionForm(exception, true) { MessageText = exception.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// Same sequence for the email enrollment: reset, then rebuild the email status image from
        /// CurrentUser.IsEmailValidated.
        /// </summary>
        private void BtnResetEmail_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentUser != null)
                {
                    runtime.MFA.ResetEnrollment(CurrentUser, VGMFATransportMode.Email);

                    Bitmap emailverificationIcon = null;
                    if (CurrentUser.IsEmailValidated)
                    {
                        emailverificationIcon = ImageResource.completed_16x16;
                    }
                    else
                    {
                        emailverificationIcon = ImageResource.remove;
                    }
                    Control imgEmailRecord = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGShowStatusImage, new InputParams(CustomUserType_Controls.IMG_EMAILVALIDATED, emailverificationIcon, true));
                    CommonUIHelperFunctions.ResumeRedraw(imgEmailRecord);
                }
            }
            catch (Exception exception)
            {
                new UnhandledExceptionForm(exception, true) { MessageText = exception.Message }.ShowDialog();
            }
        }
        /// <summary>
        /// Same sequence for the authenticator enrollment. The status image is rebuilt under
        /// CHK_MSTOTPALLOWED, the name LoadControlsAtRuntime uses for it.
        /// </summary>
        private void BtnResetMSTOTP_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentUser != null)
                {
                    runtime.MFA.ResetEnrollment(CurrentUser, VGMFATransportMode.MicrosoftAuthenticator);

                    Bitmap mobileVerificationIcon = null;
                    if (CurrentUser.IsMicrosoftAuthenticatorValidated)
                    {
                        mobileVerificationIcon = ImageResource.completed_16x16;
                    }
                    else
                    {
                        mobileVerificationIcon = ImageResource.remove;
                    }
                    Control imgMobileRecord = controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGShowStatusImage, new InputParams(CustomUserType_Controls.CHK_MSTOTPALLOWED, mobileVerificationIcon, true));
                    CommonUIHelperFunctions.ResumeRedraw(imgMobileRecord);
                }
            }
            catch (Exception exception)
            {
                new UnhandledExceptionForm(exception, true) { MessageText = exception.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// Gets the name of the layout item.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <returns>string</returns>
        private string GetLayoutItemName(Control control)
        {
            // Prefixes the control's name, so a control named X gives LayoutItem_X. Both passes of
            // LoadControlsAtRuntime depend on this being the same each time to find items again.
            return string.Format("LayoutItem_" + control.Name);
        }

        /// <summary>
        /// Handles the ControlValueChanged event of the controlLibrary_Userdetails control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void controlLibrary_Userdetails_ControlValueChanged(object sender, EventArgs e)
        {
            // Any edit on the account page marks it dirty and removes a previous success message,
            // so that message cannot describe unsaved changes.
            IsAnyValueChanged_UserDetails = true;
            ucMessageBar_UserDetails.ClearMessage();
        }



        /// <summary>
        /// Creates the layout group.
        /// </summary>
        /// <param name="parentGroup">The parent group.</param>
        /// <param name="displayName">The display group.</param>
        /// <param name="groupName">The name of the group.</param>
        /// <returns>Group</returns>
        private LayoutControlGroup CreateLayoutGroup(LayoutControlGroup parentGroup, string displayName, string groupName)
        {
            // Creates a bordered, expanded group in flow layout, where items fill a row from left
            // to right and break on StartNewLine. A null parent leaves the group unattached, which
            // the profile page uses before adding it with AddGroup.
            LayoutControlGroup returnGroup = new LayoutControlGroup();
            if (parentGroup != null)
            {
                returnGroup.Parent = parentGroup;
            }
            returnGroup.GroupBordersVisible = true;
            returnGroup.Name = groupName;
            returnGroup.Text = displayName;
            returnGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Flow;
            returnGroup.Expanded = true;
            returnGroup.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            returnGroup.ExpandButtonVisible = true;
            return returnGroup;
        }

        /// <summary>
        /// Creates the layout item.
        /// </summary>
        /// <param name="displayName">The display name.</param>
        /// <param name="layoutItemName">Name of the layout item.</param>
        /// <param name="control">The control.</param>
        /// <param name="grp">The Control group.</param>
        /// <returns>LayoutItem</returns>
        private LayoutControlItem CreateLayoutItem(string displayName, string layoutItemName, Control control, LayoutControlGroup grp)
        {
            // Puts the control in a new item of grp with centered alignment and default bounds of
            // 350x23 to 375x25. Callers often override the sizes afterwards. Only a control whose
            // exact type is PictureBox gets SupportHorzAlignment; any other type, subclasses
            // included, gets Custom constraints.
            LayoutControlItem layoutItem = new LayoutControlItem();
            layoutItem.Parent = grp;
            layoutItem.Text = displayName;
            layoutItem.Name = layoutItemName;
            layoutItem.Control = control;
            if (control.GetType() == typeof(PictureBox))
            {
                layoutItem.SizeConstraintsType = SizeConstraintsType.SupportHorzAlignment;
            }
            else
            {
                layoutItem.SizeConstraintsType = SizeConstraintsType.Custom;
            }
            layoutItem.ControlAlignment = ContentAlignment.MiddleCenter;

            layoutItem.MaxSize = new System.Drawing.Size(375, 25);
            layoutItem.MinSize = new System.Drawing.Size(350, 23);
            return layoutItem;
        }

        /// <summary>
        /// Empties the profile page. Nested groups and their controls are disposed, the library
        /// drops its controls, and the root is cleared while hidden. IsUserProfileControlsLoaded
        /// becomes false, so a later build uses create mode.
        /// </summary>
        private void ClearProfileDetailsControls()
        {
            this.layoutControlGroup1.BeginUpdate();
            IsUserProfileControlsLoaded = false;

            this.layoutControlGroup1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            ClearLayoutFromFurtherCtrlGroups(layoutControlGroup1);
            controlLibrary_UserProfiles.ClearControls();
            layoutControlGroup1.Clear();
            this.layoutControlGroup1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.layoutControlGroup1.EndUpdate();
            ucMessageBar_userProfile.ClearMessage();

        }

        /// <summary>
        /// Empties the account page the same way. No loaded flag is involved, because the account
        /// page's mode is chosen by its callers.
        /// </summary>
        private void ClearUserDetailsControls()
        {
            this.layoutControlGroup_UserDetails.BeginUpdate();

            ClearLayoutFromFurtherCtrlGroups(layoutControlGroup_UserDetails);
            controlLibrary_Userdetails.ClearControls();
            layoutControlGroup_UserDetails.Clear();
            this.layoutControlGroup_UserDetails.EndUpdate();
            ucMessageBar_UserDetails.ClearMessage();
        }

        /// <summary>
        /// Removes each LayoutControlGroup directly under the given group and disposes the items
        /// and controls inside it. Indexes are collected first and then removed from the highest
        /// down, so earlier positions stay valid: with groups at 1 and 3, index 3 goes first, then
        /// 1. Items that are not groups are left for the caller's Clear.
        /// </summary>
        private void ClearLayoutFromFurtherCtrlGroups(LayoutControlGroup ctrl_layoutcontrolGroup)
        {

            List<int> indexes = new List<int>();

            for (int i = 0; i < ctrl_layoutcontrolGroup.Items.Count; i++)
            {
                if (ctrl_layoutcontrolGroup.Items[i] is LayoutControlGroup)
                {
                    indexes.Add(i);
                }
            }
            indexes.Sort();
            for (int i = indexes.Count - 1; i >= 0; i--)
            {
                int indexToremove = indexes[i];
                LayoutControlGroup itemToremove = ctrl_layoutcontrolGroup.Items[indexToremove] as LayoutControlGroup;
                ctrl_layoutcontrolGroup.Items.RemoveAt(indexToremove);
                RemoveAllControlsInCollection(itemToremove.Items);
                itemToremove.Dispose();
            }
        }

        /// <summary>
        /// Walks backward so RemoveAt never shifts items not yet visited. Each item's control is
        /// disposed before the item itself.
        /// </summary>
        private static void RemoveAllControlsInCollection(DevExpress.XtraLayout.Utils.LayoutGroupItemCollection collection)
        {
            for (int j = collection.Count - 1; j >= 0; j--)
            {
                LayoutControlItem itemToBeRemoved = collection[j] as LayoutControlItem;
                collection.RemoveAt(j);
                itemToBeRemoved.Control.Dispose();
                itemToBeRemoved.Dispose();
            }
        }

        /// <summary>
        /// Builds or refreshes the profile page from ListProfileAttributes, showing values for
        /// selectedMultiProfile_ContextualGroup. Attributes are grouped by lowercased group name
        /// and the groups sorted by that key. Inside a group, visible attributes are sorted by
        /// ViewOrder and each gets an editor chosen by data type. Editors are editable only when
        /// profile save is enabled and the attribute is not read-only for the UI. Create mode adds
        /// items and non-empty groups; refresh mode finds them by name and rewrites values.
        /// </summary>
        private void LoadUserProfileDetailsControlsAtRuntime(bool isCreateLayoutItems)
        {

            using (new WaitCursor())
            {
                int itemCount = 0;
                int rowCount = 0;

                this.layoutControlGroup1.GroupBordersVisible = false;
                this.layoutControlGroup1.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;


                CommonUIHelperFunctions.SuspendRedraw(this.layoutControlUserProfiles);

                layoutControlUserProfiles.BeginUpdate();
                if (!isCreateLayoutItems)
                {
                    controlLibrary_UserProfiles.ControlValueChanged -= controlLibrary_UserProfiles_ControlValueChanged;
                }

                LayoutControlGroup grp = null;
                // Grouping on the lowercased name merges names that differ only in case: Contact
                // and contact form one group, titled with the lowercase key.
                List<IGrouping<string, VGProfileAttribute>> groupsOfAttributes = (from x in ListProfileAttributes
                                                                                  group x by x.GroupName.ToLower() into g
                                                                                  orderby g.Key
                                                                                  select g).ToList();
                try
                {
                    bool isLastControlMultiLine = false;
                    foreach (var attributeGroup in groupsOfAttributes)
                    {
                        // itemCount restarts for each group and drives the two-per-row layout
                        // below. Attributes skipped by continue, or aborted by the swallowing
                        // catch, are not counted.
                        itemCount = 0;


                        #region Creation of layout group
                        string attributeGroupName = CustomUserType_Controls.GetLayoutGroupItemName(attributeGroup.Key);
                        if (isCreateLayoutItems)
                        {
                            grp = CreateLayoutGroup(null, attributeGroup.Key, attributeGroupName);
                        }
                        else
                        {
                            grp = (LayoutControlGroup)layoutControlUserProfiles.Items.FindByName(attributeGroupName);
                        }
                        #endregion

                        foreach (VGProfileAttribute attribute in attributeGroup.ToList().Where(x => x.IsVisible == true).OrderBy(x => x.ViewOrder))
                        {
                            // Editable only when the profile Save button is enabled, which the
                            // constructor ties to CanUpdateUser, and the attribute is not marked
                            // read-only for the UI.
                            bool isActive = ((btnUserprofileSave.Enabled) && (!attribute.IsReadOnlyForUI));

                            try
                            {
                                if (!attribute.IsVisible)
                                {
                                    continue;
                                }
                                if (attribute.DataType == VGProfileDataType.Information)
                                {
                                    continue;
                                }
                                // Value for this attribute in the selected group's profile, or in
                                // the default profile when the group is null.
                                object attributevalue = CurrentUser.GetValue(this.selectedMultiProfile_ContextualGroup, attribute.Id);

                                string displayName = string.Empty;
                                // Labels longer than 15 characters are cut and given two dots:
                                // "Department Manager Code" becomes "Department Mana..". The full
                                // name still appears in the tooltip.
                                if (attribute.DisplayName.Trim().Length > 15)
                                {
                                    displayName = attribute.DisplayName.Trim().Substring(0, 15);
                                    displayName += "..";
                                }
                                else
                                {
                                    displayName = attribute.DisplayName.Trim();
                                }
                                LayoutControlItem layoutControlItem = null;
                                Control targetcontrol = null;
                                // Control and layout item names both combine the property name and
                                // the attribute Id. btnUserprofileSave_Click and the refresh pass
                                // rebuild the same names to find these objects again.
                                string attributePropControlName = CustomUserType_Controls.GetAttributePropControlName(attribute.PropertyName, attribute.Id.ToString());
                                string attributeLayoutItemName = CustomUserType_Controls.GetAttributePropLayoutItemName(attribute.PropertyName, attribute.Id.ToString());
                                InputParams inputParam;
                                switch (attribute.DataType)
                                {
                                    #region String/Integer/Double
                                    // Integer, double and string all use a text box tagged with
                                    // its data type and display name for the library. A validation
                                    // expression is passed trimmed when present, and only strings
                                    // get MaxLength from the attribute.
                                    case VGProfileDataType.Integer:
                                    case VGProfileDataType.Double:
                                    case VGProfileDataType.String:
                                        inputParam = new InputParams(attributePropControlName, attributevalue, isActive);

                                        if (attribute.DataType == VGProfileDataType.Integer)
                                        {
                                            inputParam.SetParam(InputParameterTypes.DataType, SupportedDataTypes.Integer);
                                        }
                                        else if (attribute.DataType == VGProfileDataType.Double)
                                        {
                                            inputParam.SetParam(InputParameterTypes.DataType, SupportedDataTypes.Double);
                                        }
                                        else
                                        {
                                            inputParam.SetParam(InputParameterTypes.DataType, SupportedDataTypes.String);

                                        }
                                        inputParam.SetParam(InputParameterTypes.DisplayName, attribute.DisplayName);

                                        if (!string.IsNullOrEmpty(attribute.ValidationExpression))
                                        {
                                            inputParam.SetParam(InputParameterTypes.ValidationExpression, attribute.ValidationExpression.Trim());
                                        }
                                        targetcontrol = controlLibrary_UserProfiles.CreateControl(RuntimeControlCreationLibrary.ControlType.VGTextBox, inputParam, itemCount, 0);
                                        TextBox txtBox = targetcontrol as TextBox;
                                        if (attribute.DataType == VGProfileDataType.String)
                                        {
                                            txtBox.MaxLength = attribute.MaxLength;
                                        }
                                        break;
                                    #endregion
                                    // A stored value that cannot be converted shows as unchecked;
                                    // the conversion error is swallowed.
                                    case VGProfileDataType.Boolean:
                                        bool bValue = false;
                                        try
                                        {
                                            bValue = Convert.ToBoolean(attributevalue);
                                        }
                                        catch
                                        {
                                        }
                                        targetcontrol = controlLibrary_UserProfiles.CreateControl(RuntimeControlCreationLibrary.ControlType.VGCheckbox, new InputParams(attributePropControlName, bValue, isActive), itemCount, 0);

                                        break;
                                    case VGProfileDataType.DateTime:

                                        //convert attribute value to be saved into DefaultValueString to DateTime
                                        DateTime userDefinedAttributeValue = DateTime.MinValue;

                                        if (!string.IsNullOrEmpty(Convert.ToString(attributevalue)))//Null or empty means not defined any default date time value.
                                        {
                                            try
                                            {
                                                userDefinedAttributeValue = Convert.ToDateTime(attributevalue, CultureInfo.InvariantCulture);//Sets date time value saved by the user
                                            }
                                            catch
                                            {

                                            }

                                        }
                                        // A missing or unparseable value leaves DateTime.MinValue,
                                        // and the date picker is created with that value.
                                        targetcontrol = controlLibrary_UserProfiles.CreateControl(RuntimeControlCreationLibrary.ControlType.VGDatePicker, new InputParams(attributePropControlName, (object)userDefinedAttributeValue, isActive), itemCount, 0);
                                        break;
                                    case VGProfileDataType.Image:
                                        Image img = null;
                                        if (attributevalue != null)
                                        {
                                            // Image attributes are expected to be stored as
                                            // Image. Any other type shows as no image, so the
                                            // control is still created.
                                            img = attributevalue as Image;
                                        }
                                        InputParams inputParamImgType = new InputParams(attributePropControlName, null, isActive);
                                        inputParamImgType.SetParam(InputParameterTypes.ImageValue, img);

                                        // The image editor receives its picture through the
                                        // ImageValue parameter, not the main value argument, which
                                        // is null.
                                        targetcontrol = controlLibrary_UserProfiles.CreateControl(RuntimeControlCreationLibrary.ControlType.VGImage, inputParamImgType, itemCount, 0);
                                        break;
                                    case VGProfileDataType.DropDownValues:
                                        #region DropDownValues

                                        // A combo box filled from the attribute's DropDownItems,
                                        // with the stored value as its current value.
                                        inputParam = new InputParams(attributePropControlName, attributevalue, isActive);
                                        inputParam.SetParam(InputParameterTypes.DisplayName, attribute.DisplayName);
                                        inputParam.SetParam(InputParameterTypes.DropDownItems, attribute.DropDownItems.ToArray());

                                        targetcontrol = controlLibrary_UserProfiles.CreateControl(RuntimeControlCreationLibrary.ControlType.VGComboBox, inputParam, itemCount, 0);

                                        #endregion
                                        break;
                                    case VGProfileDataType.Information:
                                        break;
                                    default:
                                        // Data types not handled above get a label naming the
                                        // attribute. The label's name is built from the property
                                        // name and the attribute's hash code instead of the usual
                                        // control name.
                                        targetcontrol = controlLibrary_UserProfiles.CreateControl(RuntimeControlCreationLibrary.ControlType.VGLabel, new InputParams(attribute.PropertyName + attribute.GetHashCode().ToString(), $"Item {attribute.DisplayName} is not supported due to its datatype", true), itemCount, 0);

                                        break;
                                }
                                // The description becomes an information tooltip on the control
                                // itself. The layout item gets its own combined tooltip further
                                // down.
                                if (!string.IsNullOrEmpty(attribute.Description))
                                {
                                    toolTipController1.SetToolTip(targetcontrol, attribute.Description);
                                    toolTipController1.SetToolTipIconType(targetcontrol, ToolTipIconType.Information);

                                }
                                string attributeName = string.Format(ProfileAttributeResource.ProfileAttributeNameToolTip, attribute.DisplayName);
                                string attributeDescription = (string.IsNullOrEmpty(attribute.Description)) ? string.Empty : string.Format(ProfileAttributeResource.ProfileAttributeDescriptionToolTip, attribute.Description);

                                // With a description, the tooltip is the name line, a line break,
                                // then the description line; without one, only the name line.
                                string tooltip = (string.IsNullOrEmpty(attributeDescription)) ? attributeName : string.Format("{0}{1}{2}", attributeName, Environment.NewLine, attributeDescription);
                                //Creation the layout item which keeps all the controls created runtime
                                if (isCreateLayoutItems)
                                {
                                    // Multi-profile attributes get an edit-attribute icon on the
                                    // right of the item, marking values that can differ per
                                    // contextual group.
                                    layoutControlItem = new LayoutControlItem(grp, false);
                                    layoutControlItem.Control = targetcontrol;
                                    layoutControlItem.Parent = grp;
                                    layoutControlItem.Name = attributeLayoutItemName;
                                    layoutControlItem.Text = displayName;
                                    layoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
                                    layoutControlItem.ControlAlignment = ContentAlignment.MiddleLeft;
                                    if (attribute.IsMultiProfileSupported)
                                    {
                                        layoutControlItem.Image = ImageResource.EditAttribute_icon.ToBitmap();
                                        layoutControlItem.ImageAlignment = ContentAlignment.MiddleRight;
                                    }
                                    if (targetcontrol is CheckBox)
                                    {
                                        layoutControlItem.MaxSize = new System.Drawing.Size(350, 25);
                                        layoutControlItem.MinSize = new System.Drawing.Size(350, 23);
                                        layoutControlItem.Size = new System.Drawing.Size(150, 25);

                                    }
                                    grp.Add(layoutControlItem);
                                }
                                else
                                {
                                    layoutControlItem = (LayoutControlItem)grp.Items.FindByName(attributeLayoutItemName);
                                }
                                //Setting the starting of the new line
                                bool flagIsReadOnlyValueTextBox = false;

                                // Images start a new row in a taller item, from 300x120 up to
                                // 400x130.
                                if (attribute.DataType == VGProfileDataType.Image)
                                {
                                    layoutControlItem.StartNewLine = true;
                                    layoutControlItem.MaxSize = new Size(400, 130);
                                    layoutControlItem.MinSize = new Size(300, 120);
                                    flagIsReadOnlyValueTextBox = true;

                                }
                                else
                                {
                                    // A string longer than 100 characters turns its box multiline
                                    // with vertical scrolling, inside a fixed 400x100 item that
                                    // starts a new row.
                                    bool isbigtextbox = false;
                                    if (attribute.DataType == VGProfileDataType.String)
                                    {
                                        TextBox checktextbox = targetcontrol as TextBox;
                                        if (checktextbox.TextLength > 100)
                                        {
                                            isbigtextbox = true;
                                            checktextbox.Multiline = true;
                                            checktextbox.WordWrap = true;
                                            checktextbox.ScrollBars = ScrollBars.Vertical;
                                        }
                                    }
                                    if (isbigtextbox)
                                    {
                                        layoutControlItem.MaxSize = new Size(400, 100);
                                        layoutControlItem.MinSize = new Size(400, 100);
                                        flagIsReadOnlyValueTextBox = true;
                                    }
                                    else
                                    {
                                        if (targetcontrol is CheckBox)
                                        {
                                            layoutControlItem.TextVisible = true;
                                        }
                                        layoutControlItem.MaxSize = new Size(400, 25);
                                        layoutControlItem.MinSize = new Size(400, 25);
                                    }

                                    // Rows hold two items. An even itemCount starts a row, and so
                                    // does a tall item or any item after an image. Example: text
                                    // at 0 starts a row, image at 1 starts a row, text at 2 starts
                                    // one, and text at 3 shares the row with it.
                                    if (((itemCount % 2) == 0) || (flagIsReadOnlyValueTextBox) || (isLastControlMultiLine))
                                    {
                                        layoutControlItem.StartNewLine = true;
                                    }
                                }
                                // Only images set this flag. A long text box does not, so an item
                                // after it at an odd count can share its row.
                                if (attribute.DataType == VGProfileDataType.Image)
                                {
                                    isLastControlMultiLine = true;
                                }
                                else
                                {
                                    isLastControlMultiLine = false;
                                }


                                // Multi-profile items get a tooltip whose title names the selected
                                // group, or a default-values title when no group is selected.
                                if (attribute.IsMultiProfileSupported && layoutControlItem != null)
                                {
                                    string tooltipTitle = string.Empty;
                                    if (this.selectedMultiProfile_ContextualGroup == null)
                                    {
                                        tooltipTitle = string.Format(ProfileAttributeResource.ContextualAttributeToolTipTitleForDefault);
                                    }
                                    else
                                    {
                                        tooltipTitle = string.Format(ProfileAttributeResource.ContextualAttributeToolTipTitleForGroup, this.selectedMultiProfile_ContextualGroup.DisplayName);
                                    }
                                    layoutControlItem.OptionsToolTip.ToolTipTitle = tooltipTitle;
                                    layoutControlItem.OptionsToolTip.ToolTip = tooltip;
                                    layoutControlItem.OptionsToolTip.ToolTipIconType = ToolTipIconType.Information;

                                }
                                itemCount++;

                            }
                            catch (Exception)
                            {
                            }
                        }

                        

                        // Only groups that received items are added, each on its own new table
                        // row, so rowCount counts added groups only. The refresh pass adds nothing
                        // here.
                        if (isCreateLayoutItems)
                        {
                            if (grp.Items.Count > 0)
                            {

                                layoutControlGroup1.AddGroup(grp);
                                layoutControlGroup1.OptionsTableLayoutGroup.AddRow();
                                grp.OptionsTableLayoutItem.ColumnIndex = 0;
                                grp.OptionsTableLayoutItem.RowIndex = rowCount;
                                rowCount++;
                            }
                        }
                    }
                }
                finally
                {
                    // Invalidate(true) repaints the layout control and its children once redraw
                    // resumes.
                    layoutControlUserProfiles.EndUpdate();
                    CommonUIHelperFunctions.ResumeRedraw(this.layoutControlUserProfiles);
                    layoutControlUserProfiles.Invalidate(true);

                }
                // The handler is attached again and the page marked loaded, so the next call
                // refreshes in place.
                controlLibrary_UserProfiles.ControlValueChanged += controlLibrary_UserProfiles_ControlValueChanged;
                IsUserProfileControlsLoaded = true;
            }
        }

        /// <summary>
        /// Any profile edit marks the page dirty and removes an earlier success message.
        /// </summary>
        void controlLibrary_UserProfiles_ControlValueChanged(object sender, EventArgs e)
        {
            IsAnyValueChanged_ProfileDetails = true;
            ucMessageBar_userProfile.ClearMessage();
        }

        /// <summary>
        /// Static index that each constructor sets to the role image it appends to its own
        /// imageList1, so the most recently constructed dialog decides the value. It is -1 until
        /// the first construction.
        /// </summary>
        internal static int RoleBuiltInImageIndex = -1;
        /// <summary>
        /// Handles the TextChanged event of the txtQ control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void txtQ_TextChanged(object sender, EventArgs e)
        {
            // Only the first question edit after a load clears the answer. The flag then stays
            // set, so later keystrokes leave the answer alone and save sends both fields.
            if (!flagIsQuestionAnswerChanged)
            {
                TextBox txtAnswer = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.TXT_ANSWER) as TextBox);
                TextBox txtQuestion = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.TXT_QUESTION) as TextBox);

                txtAnswer.Text = string.Empty;
                flagIsQuestionAnswerChanged = true;
            }
        }

        /// <summary>
        /// This function refreshes the roles assigned to user.
        /// </summary>
        private void RefreshRoles()
        {
            // Also refreshes the user image, which RefreshUserImage loads again from the runtime
            // for the user.
            ucViewRoles.RefreshRoles();
            RefreshUserImage();
        }

        /// <summary>
        /// This function refreshes the groups for the user.
        /// </summary>
        private void RefreshGroups()
        {
            // Groups are sorted by Name. The call is skipped when runtime is null, as after a
            // constructor failure before runtime is assigned.
            if (runtime != null)
            {
                List<VGGroup> lstGroups = (from x in runtime.Groups.GetGroupsFromUser(CurrentUser) orderby x.Name select x).ToList();
                this.ucGroupsList.RefreshGroups(runtime, this.repository, lstGroups);
            }
        }

        /// <summary>
        /// If the selected tab is roles or groups and the administrator cannot read it, selects the
        /// other of the two when readable, and the account tab otherwise. Names are compared
        /// lowercased, and the TabPages string indexer matches keys without regard to case.
        /// </summary>
        private void CheckTabPagesVisibility()
        {

            bool isUserAllowedToViewRole = runtime.Administration.CanReadRole();
            bool isUserAllowedToViewGroup = runtime.Administration.CanReadGroup();

            #region Role visibility
            if (tabControl.SelectedTab.Name.ToLower() == "tbpagerole")
            {
                if (!isUserAllowedToViewRole)
                {
                    if (isUserAllowedToViewGroup)
                    {
                        tabControl.SelectedTab = tabControl.TabPages["tbpagegroup"];
                    }
                    else
                    {
                        tabControl.SelectedTab = tabControl.TabPages["tbpageuser"];
                    }
                }
            }
            #endregion

            #region Group Visibility

            if (tabControl.SelectedTab.Name.ToLower() == "tbpagegroup")
            {
                if (!isUserAllowedToViewGroup)
                {
                    if (isUserAllowedToViewRole)
                    {
                        tabControl.SelectedTab = tabControl.TabPages["tbpagerole"];
                    }
                    else
                    {
                        tabControl.SelectedTab = tabControl.TabPages["tbpageuser"];
                    }
                }
            }
            #endregion
        }

        #region Properites
        /// <summary>
        /// Refreshs the isSystemAdmin option
        /// </summary>
        private void RefreshIsSystemAdmin()
        {
            // Sets both the status image and the checkbox from HasAdminRole for the current user.
            if (runtime.Administration.HasAdminRole(CurrentUser))
            {
                this.pic_IsSystemAdmin.Image = ImageResource.completed_16x16;
                this.chkCustomIsAdmin.Checked = true;
            }
            else
            {
                this.pic_IsSystemAdmin.Image = ImageResource.setup_delete_item;
                this.chkCustomIsAdmin.Checked = false;
            }
        }

        /// <summary>
        /// Fill general details of a user.
        /// </summary>
        /// <param name="user">The user for which to fill details.</param>
        /// <param name="isCreateControls">Whether the controls have to be created.</param>
        private void FillUserDetails(VGMembershipUser user, bool isCreateControls)
        {
            // With no profile attributes defined, the profile tab is removed. On later calls
            // RemoveByKey finds nothing and does nothing.
            if (ListProfileAttributes.Count <= 0)
            {
                this.tabControl.TabPages.RemoveByKey(tbPageUserProfileDetails.Name);
            }

            LoadControlsAtRuntime(isCreateControls);

            txtCustomUserID.Text = user.RepositoryId;
            txtCustomUserType.Text = user.AuthenticationMode.ToString();
            // Federated users also show the name of the ADFS server the runtime returns for them.
            // For other modes that field and its label are hidden.
            if (user.AuthenticationMode == VGAuthenticationMode.Federated)
            {
                txtAdfsServer.Visible = true;
                lblAdfsServer.Visible = true;

                VGAdfsServer adfs = this.runtime.AdfsServers.GetAdfsServer(CurrentUser);
                txtAdfsServer.Text = adfs.Name;
            }
            else
            {
                txtAdfsServer.Visible = false;
                lblAdfsServer.Visible = false;
            }

            RefreshIsSystemAdmin();
        }

        /// <summary>
        /// Gets the index of the appropriate image.
        /// </summary>
        /// <param name="objUser">Gets the image for the user.</param>
        /// <returns>user image icon.</returns>
        private int GetAppropriateImageIndex(VGMembershipUser objUser)
        {
            // Indexes match the imageListUserTypes keys. Each login mode has an admin image at an
            // even index and a regular one at the next odd index, so a Window user without the
            // admin role gets 3. Modes not listed return -1.
            int image = -1;
            bool isAdmin = runtime.Administration.HasAdminRole(objUser);
            switch (objUser.AuthenticationMode)
            {
                case VGAuthenticationMode.VisualGuard://Vg login
                    if (isAdmin)
                    {
                        image = 0;
                    }
                    else
                    {
                        image = 1;
                    }
                    break;
                case VGAuthenticationMode.Window://Window login
                    if (isAdmin)
                    {
                        image = 2;
                    }
                    else
                    {
                        image = 3;
                    }
                    break;
                case VGAuthenticationMode.Federated:
                    if (isAdmin)
                    {
                        image = 4;
                    }
                    else
                    {
                        image = 5;
                    }
                    break;
                case VGAuthenticationMode.Database:
                    if (isAdmin)
                    {
                        image = 6;
                    }
                    else
                    {
                        image = 7;
                    }
                    break;
                case VGAuthenticationMode.Custom://Custom login
                    if (isAdmin)
                    {
                        image = 8;
                    }
                    else
                    {
                        image = 9;
                    }
                    break;
                default:

                    break;
            }
            return image;
        }
        #endregion Properties
        #region grant/revoke user roles and permissions

        /// <summary>
        /// save the user roles
        /// </summary>
        /// <param name="vg_userRoles"></param>
        private void SaveUserRoles(VGUserRoles vg_userRoles)
        {
            //Application roles
            foreach (var roleEntity in vg_userRoles.lstApplicationRolesToGrantRevoke.Values)
            {
                //if Role is grant then it will grant role to the user 
                if (roleEntity.objRoleStatus == RoleStatus.Granted)
                {
                    // Application and shared roles are applied the same way. Entries with any
                    // status other than Granted or Revoked are left as they are.
                    runtime.Roles.AddUserToRole(CurrentUser, roleEntity.objVGRole);
                }
                //if Role is revoke then it will revoke role to the user 
                else if (roleEntity.objRoleStatus == RoleStatus.Revoked)
                {

                    runtime.Roles.RemoveUserFromRole(CurrentUser, roleEntity.objVGRole);
                }
            }
            //Shared roles
            foreach (var roleEntity in vg_userRoles.lstSharedRolesToGrantRevoke.Values)
            {
                //if Role is grant then it will grant role to the user 
                if (roleEntity.objRoleStatus == RoleStatus.Granted)
                {
                    runtime.Roles.AddUserToRole(CurrentUser, roleEntity.objVGRole);
                }
                //if Role is revoke then it will revoke role to the user 
                else if (roleEntity.objRoleStatus == RoleStatus.Revoked)
                {
                    runtime.Roles.RemoveUserFromRole(CurrentUser, roleEntity.objVGRole);
                }
            }
        }

        /// <summary>
        /// call the user roles form to grant/revoke roles
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditRoles_Click(object sender, EventArgs e)
        {
            // Seeds the selection form with the user's current roles, keyed by application Id
            // followed by role Id, so application A with role 5 gives key A5. On OK the granted
            // and revoked entries are applied and the list refreshed. Any exception, including a
            // duplicate key, shows an error dialog.
            try
            {
                using (new WaitCursor())
                {
                    UserRolesSelectionForm frmUserRoles = new UserRolesSelectionForm(runtime, CurrentUser.RepositoryId, CurrentUser.UserName);
                    Dictionary<string, VGRole> dictUserRolesFromDB = new Dictionary<String, VGRole>();
                    foreach (VGRole role in runtime.Roles.GetRolesForUser(CurrentUser))
                    {
                        dictUserRolesFromDB.Add(role.ApplicationId.ToString() + role.RoleId.RoleId.ToString(), role);
                    }
                    frmUserRoles.objVGUserRoles = new VGUserRoles(dictUserRolesFromDB);

                    if (frmUserRoles.ShowDialog() == DialogResult.OK)
                    {
                        VGUserRoles vg_userRoles = frmUserRoles.objVGUserRoles;
                        this.SaveUserRoles(vg_userRoles);

                        this.RefreshRoles();
                    }
                    frmUserRoles.Dispose();
                }
            }
            catch (Exception exception)
            {
                new UnhandledExceptionForm(exception, true) { MessageText = exception.Message }.ShowDialog();
            }
        }
        #endregion
        #region Editing Menu Items event handlers

        /// <summary>
        /// this function is used to edit the user assignments for particular user object
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditGroups_Click(object sender, EventArgs e)
        {
            // Opens the group assignment form for the user. On OK the group list is reloaded and
            // the profile tab is flagged to rebuild its contextual groups on the next visit.
            try
            {
                using (new WaitCursor())
                {
                    UserGroupsSelectionForm objForm = new UserGroupsSelectionForm(this.CurrentUser.RepositoryId, runtime);

                    if (objForm.ShowDialog() == DialogResult.OK)
                    {
                        this.RefreshGroups();
                        flagGroupsAssignedToUserChanged = true;
                    }
                    objForm.Dispose();
                }
            }
            catch (Exception exception)
            {
                new UnhandledExceptionForm(exception, true) { MessageText = exception.Message }.ShowDialog();
            }
        }

        #region User IDP Details UI
        List<VGProfileAttribute> ListProfileAttributes
        {
            get
            {
                // Loaded once per dialog on first read. The list is then passed to
                // SupportedSetProfileAttributeValue with the user's module name.
                if (_listprofileAttributes == null)
                {
                    _listprofileAttributes = runtime.Profile.GetAllProfileAttributes();
                    // A user without identity information has no module to mark them for, as
                    // RefreshUserImage allows.
                    if (CurrentUser.IdentityInformation != null)
                        runtime.Membership.MemberShipUserSupported.SupportedSetProfileAttributeValue(CurrentUser.IdentityInformation.ModuleName, _listprofileAttributes);
                }
                return _listprofileAttributes;
            }
        }

        #endregion
        #region Saving Customer user default information stored in Control...
        /// <summary>
        /// Saves user Information for Identity server customer user Profile Details..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCustomSave_Click(object sender, EventArgs e)
        {
            // Validates and saves the account page. Each field is handled only if its control was
            // built. Values are copied onto CurrentUser as each one passes, so an early return
            // leaves earlier fields changed on the in-memory user without saving them. UpdateUser
            // runs once after all checks. The question and answer go through
            // ChangePasswordQuestionAndAnswer only if the question was edited, and then the page
            // is refreshed.
            try
            {
                using (new WaitCursor())
                {
                    errorProvider1.Clear();
                    var MembershipInstance = runtime.Membership.MemberShipUserSupported;


                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.TXT_TITLE))
                    {
                        TextBox txtTitle = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.TXT_TITLE) as TextBox);

                        if (MembershipInstance.IsTitleRequired(CurrentUser) && IsSetErrorProviderIfEmpty(txtTitle.Text.Trim(), SR.TitlePropertyName, txtTitle))
                        {
                            return;
                        }
                        CurrentUser.Title = txtTitle.Text.Trim();
                    }

                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.TXT_FIRSTNAME))
                    {
                        TextBox txtFirstName = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.TXT_FIRSTNAME) as TextBox);

                        if (MembershipInstance.IsFirstNameRequired(CurrentUser) && IsSetErrorProviderIfEmpty(txtFirstName.Text.Trim(), SR.FirstNamePropertyName, txtFirstName))
                        {
                            return;
                        }
                        CurrentUser.FirstName = txtFirstName.Text.Trim();
                    }

                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.TXT_LASTNAME))
                    {
                        TextBox txtLastName = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.TXT_LASTNAME) as TextBox);

                        if (MembershipInstance.IsLastNameRequired(CurrentUser) && IsSetErrorProviderIfEmpty(txtLastName.Text.Trim(), SR.LastNamePropertyName, txtLastName))
                        {
                            return;
                        }
                        CurrentUser.LastName = txtLastName.Text.Trim();
                    }

                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.TXT_MOBILE))
                    {
                        TextBox txtMobileNo = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.TXT_MOBILE) as TextBox);

                        if (MembershipInstance.IsRequiredMobileNumber(CurrentUser) && IsSetErrorProviderIfEmpty(txtMobileNo.Text.Trim(), SearchUserResource.lblMobileNumber, txtMobileNo))
                        {
                            return;
                        }

                        txtMobileNo.Text = txtMobileNo.Text.Trim();
                        // Accepts a plus, a digit from 1 to 9, then 3 to 14 more digits. +3312345
                        // passes, 0612345 fails for lacking the plus, and +012345 fails on the
                        // zero after the plus.
                        if (txtMobileNo.Text.Length > 0 && !Regex.IsMatch(txtMobileNo.Text, @"^\+[1-9]{1}[0-9]{3,14}$"))
                        {
                            MessageBox.Show(this, UserResources.InvalidMobileNumber);
                            txtMobileNo.Focus();
                            return;
                        }

                        // The mobile number is written only when the provider supports mobile
                        // numbers, though its format is checked either way.
                        if (MembershipInstance.SupportedMobileNumber(CurrentUser))
                        {
                            CurrentUser.MobileNumber = txtMobileNo.Text.Trim();
                        }
                    }

                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.TXT_EMAIL))
                    {
                        TextBox txtEmail = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.TXT_EMAIL) as TextBox);

                        if (MembershipInstance.IsRequiredEmailAddress(CurrentUser) && IsSetErrorProviderIfEmpty(txtEmail.Text.Trim(), SearchUserResource.lblEmailAddress, txtEmail))
                        {
                            txtEmail.Focus();
                            return;
                        }

                        // When emails must be unique, an empty address is refused, and so is an
                        // address that belongs to another user name. The user's own current
                        // address passes.
                        if (runtime.RequiresUniqueEmail)
                        {
                            if (txtEmail.Text.Length == 0)
                            {
                                MessageBox.Show(this, SR.ExceptionEmailCannotBeEmpty);
                                txtEmail.Focus();
                                return;
                            }

                            VGMembershipUser objMemebershipUser = runtime.Membership.GetUserByEmail(txtEmail.Text);
                            if (objMemebershipUser != null) // existing account with this email address
                            {
                                if (objMemebershipUser.UserName != CurrentUser.UserName)
                                {
                                    MessageBox.Show(this, SR.ExceptionRequiresUniqueEmail);
                                    txtEmail.Focus();
                                    return;
                                }
                            }
                        }

                        txtEmail.Text = txtEmail.Text.Trim();
                        if (txtEmail.Text.Length > 0 && !Regex.IsMatch(txtEmail.Text, @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$"))
                        {
                            MessageBox.Show(this, SR.ExceptionInvalidEmail);
                            txtEmail.Focus();

                            return;
                        }

                        if (MembershipInstance.SupportedEmail(CurrentUser))
                        {
                            CurrentUser.Email = txtEmail.Text.Trim();
                        }
                    }

                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.TXT_DESCRIPTION))
                    {
                        TextBox txtDescription = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.TXT_DESCRIPTION) as TextBox);

                        if (MembershipInstance.IsCommentRequired(CurrentUser) && IsSetErrorProviderIfEmpty(txtDescription.Text.Trim(), SR.DescriptionPropertyName, txtDescription))
                        {
                            return;
                        }

                        CurrentUser.Comment = txtDescription.Text.Trim();
                    }

                    // The picker value is converted to UTC before it is stored, which undoes the
                    // local-time conversion in LoadControlsAtRuntime.
                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.DT_StartDate))
                    {
                        DateTimePicker StartDate = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.DT_StartDate) as DateTimePicker);
                        CurrentUser.StartDate = StartDate.Value.ToUniversalTime();
                    }

                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.DT_EndDate))
                    {
                        DateTimePicker EndDate = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.DT_EndDate) as DateTimePicker);
                        // An unchecked end date means no end, stored as DateTime.MaxValue. A
                        // checked one must fall on a later calendar day than the start date
                        // written just above, so a start and end on the same day is refused. The
                        // picker's maximum also maps to DateTime.MaxValue.
                        if (EndDate.Checked == false)
                        {
                            CurrentUser.EndDate = DateTime.MaxValue;
                        }
                        else
                        {
                            if (EndDate.Value.Date <= CurrentUser.StartDate.Date)
                            {
                                MessageBox.Show(SR.StartDateCannotBeGreaterThanEndDate, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            if (EndDate.Value != DateTimePicker.MaximumDateTime)
                            {
                                CurrentUser.EndDate = EndDate.Value.ToUniversalTime();
                            }
                            else
                            {
                                CurrentUser.EndDate = DateTime.MaxValue;
                            }
                        }
                    }

                    TextBox txtQuestion = null;
                    TextBox txtAnswer = null;
                    // The question is required only when the runtime requires a question and
                    // answer. The answer is required then, or whenever the question has text.
                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.TXT_QUESTION))
                    {
                        txtQuestion = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.TXT_QUESTION) as TextBox);

                        if (runtime.RequiresQuestionAndAnswer && IsSetErrorProviderIfEmpty(txtQuestion.Text.Trim(), SR.PasswordQuestionPropertyName, txtQuestion))
                        {
                            return;
                        }
                    }
                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.TXT_ANSWER))
                    {
                        txtAnswer = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.TXT_ANSWER) as TextBox);

                        if (runtime.RequiresQuestionAndAnswer || !string.IsNullOrEmpty(txtQuestion.Text))
                        {
                            if (IsSetErrorProviderIfEmpty(txtAnswer.Text.Trim(), SR.PasswordAnswerPropertyName, txtAnswer))
                            {
                                return;
                            }
                        }
                    }

                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.CHK_APPROVED))
                    {
                        CheckBox chkApproved = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.CHK_APPROVED) as CheckBox);
                        CurrentUser.IsApproved = chkApproved.Checked;
                    }

                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.CHK_LOCKED))
                    {
                        CheckBox chkLocked = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.CHK_LOCKED) as CheckBox);
                        CurrentUser.IsLockedOut = chkLocked.Checked;
                    }
               
                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.CHK_MUSTCHANGEPASSWORD))
                    {
                        CheckBox chkPasswordChangeNextLogon = (controlLibrary_Userdetails.GetControlByName(CustomUserType_Controls.CHK_MUSTCHANGEPASSWORD) as CheckBox);
                        CurrentUser.MustChangePasswordAtNextLogon = chkPasswordChangeNextLogon.Checked;
                    }
                    // All fields that passed are stored in one call. The question and answer are
                    // not part of it.
                    runtime.Membership.UpdateUser(CurrentUser);

                    //Question changed? Update it too
                    if (flagIsQuestionAnswerChanged)
                    {
                        // Runs after UpdateUser, so if it fails the other fields are already
                        // saved, and the page is neither refreshed nor marked clean.
                        if (!CurrentUser.ChangePasswordQuestionAndAnswer(txtQuestion.Text.Trim(), txtAnswer.Text.Trim()))
                        {
                            MessageBox.Show(SR.ErrorInChanginQuestionAnswer, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // Cleared before the refresh. The refresh also rewrites every control from
                    // CurrentUser and shows the success message afterwards.
                    IsAnyValueChanged_UserDetails = false;

                    FillUserDetails(CurrentUser, false);
                    ucMessageBar_UserDetails.SetMessage(SR.UserDetailsUpdatedSuccessfully);
                }
            }
            catch (Exception exception)
            {
                new UnhandledExceptionForm(exception, true) { MessageText = exception.Message }.ShowDialog();
            }
        }
        #endregion
        /// <summary>
        /// Opens the MFA settings form for the current user, modal to this dialog, and disposes it
        /// afterwards. Errors show an error dialog.
        /// </summary>
        private void btnMFA_Click(object sender, EventArgs e)
        {
            try
            {
                using (new Talmerex.VisualGuard.Common.UI.WaitCursor())
                {
                    using (frmUserMFASetting frm = new frmUserMFASetting(runtime, CurrentUser))
                    {
                        frm.ShowDialog(this);
                    }
                }
            }
            catch (Exception exception)
            {
                var dlg = new UnhandledExceptionForm(exception, true) { MessageText = exception.Message };
                dlg.ShowDialog();
            }
        }
        /// <summary>
        /// Control Blank
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strPropertyName"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        private bool IsSetErrorProviderIfEmpty(string strValue, string strPropertyName, Control control)
        {
            // Returns true and shows a required-field message naming strPropertyName when strValue
            // is null or empty. Callers pass trimmed text, so whitespace-only input counts as
            // empty. The control gets focus and an error mark from a newly created ErrorProvider.
            // For a non-empty value the error is cleared and false returned.
            if (string.IsNullOrEmpty(strValue))
            {
                string strErrorText = SR.FieldIsRequired(strPropertyName);
                MessageBox.Show(strErrorText, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                control.Select();
                control.Focus();
                this.errorProvider1.Dispose();
                this.errorProvider1 = new ErrorProvider();
                errorProvider1.SetError(control, strErrorText);
                return true;
            }
            else
            {
                errorProvider1.SetError(control, string.Empty);
                errorProvider1.Clear();
                return false;
            }
        }
        /// <summary>
        /// Cancel User Data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCustomCancel_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which still asks about unsaved edits on either page.
            this.Close();
        }

        private void btnOperations_Click(object sender, EventArgs e)
        {
            // Opens the operations menu above and to the right of the button's right edge.
            contextMenuOperations.Show(btnOperations, new Point(btnOperations.Width, btnOperations.Location.Y), ToolStripDropDownDirection.AboveRight);
        }

        #region Password Form
        /// <summary>
        /// Opens the password form for the current user. Only an OK result rewrites the two
        /// checkboxes from the user and shows the success message.
        /// </summary>
        private void btnPwd_Click(object sender, EventArgs e)
        {
            using (PasswordForm objPasswordForm = new PasswordForm(this.runtime, CurrentUser))
            {
                if (objPasswordForm.ShowDialog() == DialogResult.OK)
                {
                    // The password dialog may have unlocked the account or set the change at next
                    // logon. The two boxes are set from the user as a refresh sets them (not taken
                    // for an edit), so Save does not write the old values back.
                    bool isSupportedUpdateProperty = runtime.Administration.CanUpdateUser(CurrentUser);
                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.CHK_LOCKED))
                        controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGCheckbox, new InputParams(CustomUserType_Controls.CHK_LOCKED, CurrentUser.IsLockedOut, isSupportedUpdateProperty));
                    if (controlLibrary_Userdetails.lstControls.ContainsKey(CustomUserType_Controls.CHK_MUSTCHANGEPASSWORD))
                        controlLibrary_Userdetails.CreateControl(RuntimeControlCreationLibrary.ControlType.VGCheckbox, new InputParams(CustomUserType_Controls.CHK_MUSTCHANGEPASSWORD, CurrentUser.MustChangePasswordAtNextLogon, isSupportedUpdateProperty));
                    ucMessageBar_UserDetails.SetMessage(SR.ResetPasswordSuccessful);
                }
            }
        }

        #endregion Password Form

        #endregion
        #region "Closing Form"
        private void EditUserDialog_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Asks before discarding unsaved edits on either page, saves audit settings if the audit
        /// tab was used, disposes the runtime-built controls and stores the window position and
        /// size.
        /// </summary>
        private void EditUserDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region When the form closing..
            if (IsAnyValueChanged_UserDetails)
            {
                // Each prompt appears only for its own dirty page. A No answer cancels the close
                // and skips everything after it, so controls and settings stay as they are.
                tabControl.TabPages[0].Select();
                if (MessageBox.Show(this, SR.EditUserCancelConfirmation, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            if (IsAnyValueChanged_ProfileDetails)
            {
                tabControl.TabPages[1].Select();
                if (MessageBox.Show(this, SR.EditUserProfileCancelConfirmation, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }

            }
            #endregion
            // Only a dialog whose audit tab was initialized has settings to save. A failure is
            // reported without stopping the close.
            if (IsUserAuditingControlsLoaded)
            {
                try
                {
                    this.ucAuditing1.SaveValuesToApplicationStorage(this);
                }
                catch (Exception exception)
                {
                    new UnhandledExceptionForm(exception, true) { MessageText = SR.ErrorOnLoadingEvents(exception.Message), AllowsToQuit = true }.ShowDialog(this);
                }
            }
            // Both pages are emptied before the libraries are cleared. ClearControls is then
            // called on each library a second time.
            ClearProfileDetailsControls();
            ClearUserDetailsControls();

            controlLibrary_UserProfiles.ClearControls();
            controlLibrary_Userdetails.ClearControls();
            VGApplicationStorageExtended.SavePositionAndSize(this);
        }
        #endregion "Closing Form"

        #region Saving Customer user profile details stored in Control...
        /// <summary>
        /// Saves user Profile Attribute Details..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUserprofileSave_Click(object sender, EventArgs e)
        {
            // Validates and saves profile values for the selected contextual group, where null
            // means defaults. Email uniqueness is checked first through identity information. Each
            // visible, editable attribute that is not Information is then read from its control by
            // name, checked, and set on CurrentUser. The first failing attribute stops the save
            // before UpdateUser. A success reloads the editors from the user.
            using (new WaitCursor())
            {
                try
                {
                    if (CurrentUser == null)
                    {
                        throw new InvalidOperationException("User is null...");
                    }
                    errorProvider1.Clear();

                    #region  Check Duplicate email
                    // Runs only when the identity information supports email and the runtime
                    // requires unique emails. Ownership is compared by RepositoryId, unlike the
                    // account page, which compares user names.
                    if ((CurrentUser.IdentityInformation?.IsSupportedEmail() == true) && (runtime.RequiresUniqueEmail))
                    {
                        string email = CurrentUser.IdentityInformation.GetEmail();
                        if (string.IsNullOrEmpty(email))
                        {
                            MessageBox.Show(this, SR.ExceptionEmailCannotBeEmpty);
                            return;
                        }
                        VGMembershipUser objMemebershipUser = runtime.Membership.GetUserByEmail(email);
                        if (objMemebershipUser != null) // existing account with this email address
                        {
                            if (objMemebershipUser.RepositoryId != CurrentUser.RepositoryId)
                            {
                                MessageBox.Show(this, SR.ExceptionRequiresUniqueEmail);
                                return;
                            }
                        }
                    }
                    #endregion

                    // Groups here use the group name as stored, without lowercasing. Only lookup
                    // by control name matters for saving, not the order.
                    foreach (var tempattibutegroup in ListProfileAttributes.GroupBy(x => x.GroupName).ToList())
                    {
                        foreach (var attribute in tempattibutegroup.ToList().OrderBy(x => x.ViewOrder))
                        {
                            if (!(attribute.IsVisible))
                            {
                                continue;
                            }
                            if (attribute.DataType == VGProfileDataType.Information)
                            {
                                continue;
                            }
                            if (attribute.IsReadOnlyForUI)
                            {
                                //ignore read only attributes while saving the result
                                continue;
                            }

                            string attributeControlNamePropName = CustomUserType_Controls.GetAttributePropControlName(attribute.PropertyName, attribute.Id.ToString());
                            Control attributeControl = controlLibrary_UserProfiles.GetControlByName(attributeControlNamePropName);
                            // A missing editor throws, and the catch below reports it and abandons
                            // the whole save.
                            if (attributeControl == null)
                            {
                                throw new InvalidOperationException("Control -" + attribute.PropertyName + " do not found");
                            }

                            // Get the control value
                            object attriValue = null;
                            switch (attribute.DataType)
                            {
                                case VGProfileDataType.String:
                                    #region String
                                    TextBox textBoxControl = attributeControl as TextBox;
                                    attriValue = textBoxControl.Text;
                                    // Required strings fail when empty after trimming. A value
                                    // that fails the attribute's validation expression is refused
                                    // with a message naming the attribute.
                                    if (attribute.IsRequired && IsSetErrorProviderIfEmpty(textBoxControl.Text.Trim(), attribute.DisplayName, textBoxControl))
                                    {
                                        return;
                                    }
                                    if (!CommonUIHelperFunctions.IsValueValidForValidationExpression(textBoxControl.Text, attribute.ValidationExpression, attribute.DataType))
                                    {
                                        MessageBox.Show(string.Format(SR.InvalidValueDueToValidationExpression, attribute.DisplayName), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    #endregion
                                    CurrentUser.SetValue<string>(this.selectedMultiProfile_ContextualGroup, attribute.Id, Convert.ToString(attriValue));
                                    break;
                                case VGProfileDataType.Integer:
                                    #region Integer
                                    TextBox txtBox1 = attributeControl as TextBox;
                                    int Default_value = 0;
                                    if (attribute.IsRequired && IsSetErrorProviderIfEmpty(txtBox1.Text.Trim(), attribute.DisplayName, txtBox1))
                                    {
                                        return;
                                    }
                                    if (!CommonUIHelperFunctions.IsValueValidForValidationExpression(txtBox1.Text, attribute.ValidationExpression, attribute.DataType))
                                    {
                                        MessageBox.Show(string.Format(SR.InvalidValueDueToValidationExpression, attribute.DisplayName), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    // Empty text stores 0. Parsing uses NumberStyles.Number in the
                                    // UI culture, so group separators are allowed: under en-US,
                                    // 1,234 gives 1234, 12.0 gives 12, and 12.5 fails. On failure
                                    // the box is reset to 0 and nothing is saved.
                                    if (!string.IsNullOrEmpty(txtBox1.Text))
                                    {
                                        if (!int.TryParse(txtBox1.Text, NumberStyles.Number, CultureInfo.CurrentUICulture, out Default_value))
                                        {
                                            MessageBox.Show(SR.InvalidDefaultValueForAttribute, SR.InvalidDefaultValueCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            txtBox1.Clear();
                                            txtBox1.Text = Default_value.ToString();
                                            return;
                                        }
                                    }
                                    #endregion
                                    CurrentUser.SetValue<int>(this.selectedMultiProfile_ContextualGroup, attribute.Id, Default_value);
                                    break;
                                case VGProfileDataType.Double:
                                    #region Double
                                    TextBox txtBox2 = attributeControl as TextBox;
                                    double Default_amount_value = 0;
                                    if (attribute.IsRequired && IsSetErrorProviderIfEmpty(txtBox2.Text.Trim(), attribute.DisplayName, txtBox2))
                                    {
                                        return;
                                    }
                                    if (!CommonUIHelperFunctions.IsValueValidForValidationExpression(txtBox2.Text, attribute.ValidationExpression, attribute.DataType))
                                    {
                                        MessageBox.Show(string.Format(SR.InvalidValueDueToValidationExpression, attribute.DisplayName), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    if (!string.IsNullOrEmpty(txtBox2.Text))
                                    {
                                        // NumberStyles.Float allows a decimal point and an
                                        // exponent but no group separators. Under en-US, 1.5e3
                                        // gives 1500 while 1,500 fails, and the box is reset to 0
                                        // written in the UI culture.
                                        if (!double.TryParse(txtBox2.Text, NumberStyles.Float, CultureInfo.CurrentUICulture, out Default_amount_value))
                                        {
                                            MessageBox.Show(SR.InvalidDefaultValueForAttribute, SR.InvalidDefaultValueCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            txtBox2.Clear();
                                            txtBox2.Text = Default_amount_value.ToString(CultureInfo.CurrentUICulture);
                                            return;
                                        }
                                    }
                                    #endregion
                                    CurrentUser.SetValue<double>(this.selectedMultiProfile_ContextualGroup, attribute.Id, Default_amount_value);
                                    break;
                                case VGProfileDataType.Boolean:
                                    CheckBox checkBoxControl = attributeControl as CheckBox;
                                    // The checkbox state is stored as a bool. There is no required
                                    // check for booleans.
                                    CurrentUser.SetValue<bool>(this.selectedMultiProfile_ContextualGroup, attribute.Id, Convert.ToBoolean(checkBoxControl.Checked));
                                    break;
                                case VGProfileDataType.Image:
                                    #region Image_value
                                    ucSelectImage picEliteProfileImage = attributeControl as ucSelectImage;
                                    // A required image with nothing selected marks the editor's
                                    // select button, because the picture area itself is not the
                                    // control passed for the error.
                                    if (attribute.IsRequired && (picEliteProfileImage.Image == null))
                                    {
                                        IsSetErrorProviderIfEmpty(string.Empty, attribute.DisplayName, picEliteProfileImage.btnSelectImage);
                                        return;
                                    }
                                    #endregion
                                    CurrentUser.SetValue<Image>(this.selectedMultiProfile_ContextualGroup, attribute.Id, picEliteProfileImage.Image);
                                    break;
                                case VGProfileDataType.DateTime:
                                    DateTimePicker dateTimePickerControl = attributeControl as DateTimePicker;
                                    // A checked picker stores its value with seconds dropped, so
                                    // 14:37:52 is stored as 14:37:00. An unchecked picker stores
                                    // null, which a required attribute refuses.
                                    if (dateTimePickerControl.Checked == true)
                                    {
                                        //captures the value selected by the user in the control while saving
                                        attriValue = Convert.ToDateTime(new DateTime(dateTimePickerControl.Value.Year, dateTimePickerControl.Value.Month, dateTimePickerControl.Value.Day, dateTimePickerControl.Value.Hour, dateTimePickerControl.Value.Minute, 0), CultureInfo.CurrentUICulture);
                                    }
                                    else
                                    {
                                        attriValue = null;
                                    }
                                    if (attribute.IsRequired && (attriValue == null))
                                    {
                                        IsSetErrorProviderIfEmpty(string.Empty, attribute.DisplayName, dateTimePickerControl);
                                        return;
                                    }
                                    CurrentUser.SetValue(this.selectedMultiProfile_ContextualGroup, attribute.Id, attriValue);
                                    break;
                                case VGProfileDataType.DropDownValues:
                                    #region DropDownValues
                                    ComboBox comboBox = attributeControl as ComboBox;
                                    // The selected item is stored as text. With no selection
                                    // Convert.ToString gives an empty string, which a required
                                    // attribute refuses.
                                    attriValue = Convert.ToString(comboBox.SelectedItem);
                                    if (attribute.IsRequired && string.IsNullOrEmpty(Convert.ToString(attriValue)))
                                    {
                                        IsSetErrorProviderIfEmpty(string.Empty, attribute.DisplayName, comboBox);
                                        return;
                                    }
                                    #endregion
                                    CurrentUser.SetValue(this.selectedMultiProfile_ContextualGroup, attribute.Id, attriValue);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    // All values reach the store in one UpdateUser call after the loop. The
                    // editors are then rewritten from CurrentUser in refresh mode.
                    runtime.Membership.UpdateUser(CurrentUser);

                    LoadUserProfileDetailsControlsAtRuntime(false);
                    IsAnyValueChanged_ProfileDetails = false;
                    ucMessageBar_userProfile.SetMessage(SR.UserProfileDetailsUpdatedSuccessfully);


                }
                catch (Exception exception)
                {
                    new UnhandledExceptionForm(exception, true) { MessageText = exception.Message }.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Clears the error mark on one control and returns true.
        /// </summary>
        private bool ClearErrorProvider(Control control)
        {
            errorProvider1.SetError(control, string.Empty);
            return true;
        }
        #endregion

        /// <summary>
        /// Escape closes the dialog from any tab. On the account and profile tabs it goes through
        /// their Cancel handlers, which also close, and FormClosing then asks about unsaved edits.
        /// Enter saves the account or profile page when that page's Save button is enabled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                if (tabControl.SelectedTab == tbPageUser)
                {
                    btnCustomCancel_Click(null, null);
                    return true;
                }
                else if (tabControl.SelectedTab == tbPageUserProfileDetails)
                {
                    btnUserprofileCancel_Click(null, null);
                    return true;

                }
                else
                {
                    Close();
                    return true;
                }
            }
            else if (keyData == Keys.Enter)
            {
                if (tabControl.SelectedTab == tbPageUser)
                {
                    // Enter is consumed on these two tabs even when Save is disabled, so it never
                    // reaches the focused control there.
                    if (btnCustomSave.Enabled)
                        btnCustomSave_Click(null, null);
                    return true;
                }
                else if (tabControl.SelectedTab == tbPageUserProfileDetails)
                {
                    if (btnUserprofileSave.Enabled)
                        btnUserprofileSave_Click(null, null);
                    return true;

                }
                else
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void btnUserprofileCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region MenuClickOperations
        private void RefreshPermissions()
        {
            ucViewPermissions.RefreshPermissions(CurrentUser);
        }
        #endregion

        /// <summary>
        /// Keeps the account layout at least as wide as the form minus 5 pixels, so the runtime
        /// groups stretch with the window.
        /// </summary>
        private void EditUserDialog_Resize(object sender, EventArgs e)
        {
            layoutControlUserDetails.MinimumSize = new Size(this.Width - 5, 0);
        }

        private void layoutControlUserDetails_Paint(object sender, PaintEventArgs e)
        {
        }

        private void layoutControlUserDetails_LayoutUpdate(object sender, EventArgs e)
        {

        }

        #region Designer
        /// <summary>
        /// Container for the designer's components. Dispose releases it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tbPageRole;
        private System.Windows.Forms.TabPage tbPageUser;
        private System.Windows.Forms.TabPage tbPageGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRole;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelGroups;
        /// <summary>
        /// Key order matches the indexes returned by GetAppropriateImageIndex: an admin and a
        /// regular image for each login mode.
        /// </summary>
        private System.Windows.Forms.ImageList imageListUserTypes;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lblEditRoleNotAllowedMessage;
        private System.Windows.Forms.Label lblEditGroupNotAllowed;
        private System.Windows.Forms.PictureBox pictureBoxRolesWarning;
        private System.Windows.Forms.PictureBox pictureBoxGroupWarning;
        /// <summary>
        /// Replaced by a new instance each time IsSetErrorProviderIfEmpty reports an empty field.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TabPage tbPageUserProfileDetails;
        private System.Windows.Forms.TableLayoutPanel MainOuterUserprofiletblPanel;
        private System.Windows.Forms.GroupBox pnlUserprofileButtons;
        private ucMessageBar ucMessageBar_userProfile;
        private System.Windows.Forms.TabPage tbPageAudit;
        private Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.ucAuditing ucAuditing1;
        private DevExpress.XtraLayout.LayoutControl layoutControlUserProfiles;
        /// <summary>
        /// Root group of the profile layout. Profile groups are added to it, and
        /// ClearProfileDetailsControls empties it.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControl layoutControlUserDetails;
        /// <summary>
        /// Root group of the account layout. LoadControlsAtRuntime creates its three groups under
        /// it, and ClearUserDetailsControls empties it.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_UserDetails;
        private System.Windows.Forms.TableLayoutPanel tblpnlUserDetails;
        private System.Windows.Forms.GroupBox grpButtons;
        private DevExpress.XtraEditors.GroupControl grpCustomOtherDetails;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pic_IsSystemAdmin;
        private System.Windows.Forms.Label lblVGSysAdmin;
        private System.Windows.Forms.Label lblCUUserID;
        private System.Windows.Forms.Label lblCUchkVGAdmin;
        private System.Windows.Forms.Label lblAdfsServer;
        private System.Windows.Forms.Label lblCUUserType;
        private System.Windows.Forms.TextBox txtAdfsServer;
        private System.Windows.Forms.PictureBox picCustomUser;
        private System.Windows.Forms.TextBox txtCustomUserID;
        private System.Windows.Forms.TextBox txtCustomUserType;
        private System.Windows.Forms.CheckBox chkCustomIsAdmin;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnlContextual;
        private System.Windows.Forms.ComboBox cboContextualGroups;
        private System.Windows.Forms.Label lblSelectProfile;
        private System.Windows.Forms.GroupBox pnlEditGroupBtn;
        private System.Windows.Forms.GroupBox pnlEditRolesBtn;
        private System.Windows.Forms.TabPage tbPermissions;
        private Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.ucViewPermissions ucViewPermissions;
        private Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.ucViewRoles ucViewRoles;
        private Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.ucGroupsList ucGroupsList;
        private System.Windows.Forms.TabPage tbPageMonitoring;
        private Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring.ucMonitoring ucMonitoring1;
        private DevExpress.XtraEditors.SimpleButton btnCustomSave;
        private DevExpress.XtraEditors.SimpleButton btnMFA;
        private DevExpress.XtraEditors.SimpleButton btnCustomCancel;
        private DevExpress.XtraEditors.DropDownButton btnOperations;
        private System.Windows.Forms.ContextMenuStrip contextMenuOperations;
        private DevExpress.XtraEditors.SimpleButton btnUserprofileSave;
        private DevExpress.XtraEditors.SimpleButton btnUserprofileCancel;
        private DevExpress.XtraEditors.SimpleButton btnEditRoles;
        private DevExpress.XtraEditors.SimpleButton btnEditGroups;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private ucMessageBar ucMessageBar_UserDetails;

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets Form release the rest.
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
        /// Creates the seven tab pages in display order: account, profile, roles, groups,
        /// permissions, audit and monitoring. Applies localized resources, fills imageList1 and
        /// imageListUserTypes from resource streams, and wires the Selecting, button, FormClosing,
        /// FormClosed and Resize handlers. The fields on the two pages built at runtime are not
        /// created here; LoadControlsAtRuntime and LoadUserProfileDetailsControlsAtRuntime add them
        /// later.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditUserDialog));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tbPageUser = new System.Windows.Forms.TabPage();
            this.tblpnlUserDetails = new System.Windows.Forms.TableLayoutPanel();
            this.layoutControlUserDetails = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup_UserDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.grpButtons = new System.Windows.Forms.GroupBox();
            this.btnOperations = new DevExpress.XtraEditors.DropDownButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnCustomSave = new DevExpress.XtraEditors.SimpleButton();
            this.imageListUserTypes = new System.Windows.Forms.ImageList(this.components);
            this.btnMFA = new DevExpress.XtraEditors.SimpleButton();
            this.btnCustomCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ucMessageBar_UserDetails = new ucMessageBar();
            this.grpCustomOtherDetails = new DevExpress.XtraEditors.GroupControl();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pic_IsSystemAdmin = new System.Windows.Forms.PictureBox();
            this.lblVGSysAdmin = new System.Windows.Forms.Label();
            this.lblCUUserID = new System.Windows.Forms.Label();
            this.lblCUchkVGAdmin = new System.Windows.Forms.Label();
            this.lblAdfsServer = new System.Windows.Forms.Label();
            this.lblCUUserType = new System.Windows.Forms.Label();
            this.txtAdfsServer = new System.Windows.Forms.TextBox();
            this.picCustomUser = new System.Windows.Forms.PictureBox();
            this.txtCustomUserID = new System.Windows.Forms.TextBox();
            this.txtCustomUserType = new System.Windows.Forms.TextBox();
            this.chkCustomIsAdmin = new System.Windows.Forms.CheckBox();
            this.tbPageUserProfileDetails = new System.Windows.Forms.TabPage();
            this.MainOuterUserprofiletblPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pnlUserprofileButtons = new System.Windows.Forms.GroupBox();
            this.btnUserprofileSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnUserprofileCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ucMessageBar_userProfile = new ucMessageBar();
            this.layoutControlUserProfiles = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.pnlContextual = new System.Windows.Forms.Panel();
            this.lblSelectProfile = new System.Windows.Forms.Label();
            this.cboContextualGroups = new System.Windows.Forms.ComboBox();
            this.tbPageRole = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelRole = new System.Windows.Forms.TableLayoutPanel();
            this.pnlEditRolesBtn = new System.Windows.Forms.GroupBox();
            this.btnEditRoles = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBoxRolesWarning = new System.Windows.Forms.PictureBox();
            this.lblEditRoleNotAllowedMessage = new System.Windows.Forms.Label();
            this.ucViewRoles = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.ucViewRoles();
            this.tbPageGroup = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelGroups = new System.Windows.Forms.TableLayoutPanel();
            this.pnlEditGroupBtn = new System.Windows.Forms.GroupBox();
            this.btnEditGroups = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.pictureBoxGroupWarning = new System.Windows.Forms.PictureBox();
            this.lblEditGroupNotAllowed = new System.Windows.Forms.Label();
            this.ucGroupsList = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.ucGroupsList();
            this.tbPermissions = new System.Windows.Forms.TabPage();
            this.ucViewPermissions = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.ucViewPermissions();
            this.tbPageAudit = new System.Windows.Forms.TabPage();
            this.ucAuditing1 = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.ucAuditing();
            this.tbPageMonitoring = new System.Windows.Forms.TabPage();
            this.ucMonitoring1 = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring.ucMonitoring();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.contextMenuOperations = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl.SuspendLayout();
            this.tbPageUser.SuspendLayout();
            this.tblpnlUserDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlUserDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_UserDetails)).BeginInit();
            this.grpButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCustomOtherDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_IsSystemAdmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCustomUser)).BeginInit();
            this.tbPageUserProfileDetails.SuspendLayout();
            this.MainOuterUserprofiletblPanel.SuspendLayout();
            this.pnlUserprofileButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlUserProfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.pnlContextual.SuspendLayout();
            this.tbPageRole.SuspendLayout();
            this.tableLayoutPanelRole.SuspendLayout();
            this.pnlEditRolesBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRolesWarning)).BeginInit();
            this.tbPageGroup.SuspendLayout();
            this.tableLayoutPanelGroups.SuspendLayout();
            this.pnlEditGroupBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGroupWarning)).BeginInit();
            this.tbPermissions.SuspendLayout();
            this.tbPageAudit.SuspendLayout();
            this.tbPageMonitoring.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tbPageUser);
            this.tabControl.Controls.Add(this.tbPageUserProfileDetails);
            this.tabControl.Controls.Add(this.tbPageRole);
            this.tabControl.Controls.Add(this.tbPageGroup);
            this.tabControl.Controls.Add(this.tbPermissions);
            this.tabControl.Controls.Add(this.tbPageAudit);
            this.tabControl.Controls.Add(this.tbPageMonitoring);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.ImageList = this.imageList1;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tbPageUser
            // 
            this.tbPageUser.Controls.Add(this.tblpnlUserDetails);
            resources.ApplyResources(this.tbPageUser, "tbPageUser");
            this.tbPageUser.Name = "tbPageUser";
            this.tbPageUser.UseVisualStyleBackColor = true;
            // 
            // tblpnlUserDetails
            // 
            resources.ApplyResources(this.tblpnlUserDetails, "tblpnlUserDetails");
            this.tblpnlUserDetails.Controls.Add(this.layoutControlUserDetails, 0, 0);
            this.tblpnlUserDetails.Controls.Add(this.grpButtons, 0, 2);
            this.tblpnlUserDetails.Controls.Add(this.grpCustomOtherDetails, 0, 1);
            this.tblpnlUserDetails.Name = "tblpnlUserDetails";
            // 
            // layoutControlUserDetails
            // 
            this.layoutControlUserDetails.AllowCustomization = false;
            resources.ApplyResources(this.layoutControlUserDetails, "layoutControlUserDetails");
            this.layoutControlUserDetails.Name = "layoutControlUserDetails";
            this.layoutControlUserDetails.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(450, 308, 460, 465);
            this.layoutControlUserDetails.Root = this.layoutControlGroup_UserDetails;
            this.layoutControlUserDetails.LayoutUpdate += new System.EventHandler(this.layoutControlUserDetails_LayoutUpdate);
            this.layoutControlUserDetails.Paint += new System.Windows.Forms.PaintEventHandler(this.layoutControlUserDetails_Paint);
            // 
            // layoutControlGroup_UserDetails
            // 
            this.layoutControlGroup_UserDetails.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup_UserDetails.GroupBordersVisible = false;
            this.layoutControlGroup_UserDetails.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_UserDetails.Name = "Root";
            this.layoutControlGroup_UserDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_UserDetails.Size = new System.Drawing.Size(976, 10);
            this.layoutControlGroup_UserDetails.TextVisible = false;
            // 
            // grpButtons
            // 
            this.grpButtons.Controls.Add(this.btnOperations);
            this.grpButtons.Controls.Add(this.btnCustomSave);
            this.grpButtons.Controls.Add(this.btnMFA);
            this.grpButtons.Controls.Add(this.btnCustomCancel);
            this.grpButtons.Controls.Add(this.ucMessageBar_UserDetails);
            resources.ApplyResources(this.grpButtons, "grpButtons");
            this.grpButtons.Name = "grpButtons";
            this.grpButtons.TabStop = false;
            // 
            // btnOperations
            // 
            resources.ApplyResources(this.btnOperations, "btnOperations");
            this.btnOperations.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnOperations.ImageOptions.Image = ImageResource.maintenance_png;
            this.btnOperations.ImageOptions.ImageIndex = 25;
            this.btnOperations.ImageOptions.ImageList = this.imageList1;
            this.btnOperations.Name = "btnOperations";
            this.btnOperations.Click += new System.EventHandler(this.btnOperations_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ActionNode.ico");
            this.imageList1.Images.SetKeyName(1, "ApplicationNode.ico");
            this.imageList1.Images.SetKeyName(2, "FolderNode.ico");
            this.imageList1.Images.SetKeyName(3, "GrantedPermissionNode.ico");
            this.imageList1.Images.SetKeyName(4, "GroupDelete.ico");
            this.imageList1.Images.SetKeyName(5, "GroupNode.ico");
            this.imageList1.Images.SetKeyName(6, "GroupFolderNode.ico");
            this.imageList1.Images.SetKeyName(7, "MembershipRoleNode.ico");
            this.imageList1.Images.SetKeyName(8, "MembershipRoleNodeDisabled.ico");
            this.imageList1.Images.SetKeyName(9, "PermissionFolderNode.ico");
            this.imageList1.Images.SetKeyName(10, "PermissionNode.ico");
            this.imageList1.Images.SetKeyName(11, "PermissionSetFolderNode.ico");
            this.imageList1.Images.SetKeyName(12, "PermissionSetNode.ico");
            this.imageList1.Images.SetKeyName(13, "PermissionSubFolderNode.ico");
            this.imageList1.Images.SetKeyName(14, "RoleFolderNode.ico");
            this.imageList1.Images.SetKeyName(15, "RoleNode.ico");
            this.imageList1.Images.SetKeyName(16, "SharedRoleFolderNode.ico");
            this.imageList1.Images.SetKeyName(17, "SharedRoleNode.ico");
            this.imageList1.Images.SetKeyName(18, "SubPermissionSetNode.ico");
            this.imageList1.Images.SetKeyName(19, "UserEditorHeader.png");
            this.imageList1.Images.SetKeyName(20, "UserFolderNode.ico");
            this.imageList1.Images.SetKeyName(21, "16x16.ico");
            this.imageList1.Images.SetKeyName(22, "User Attribute - 16x16.png");
            this.imageList1.Images.SetKeyName(23, "EventViewer_16x16.png");
            this.imageList1.Images.SetKeyName(24, "statistics_16.png");
            this.imageList1.Images.SetKeyName(25, "721-task_add.png");
            this.imageList1.Images.SetKeyName(26, "721-task_del.png");
            this.imageList1.Images.SetKeyName(27, "721-task_edit.png");
            this.imageList1.Images.SetKeyName(28, "721-task_new.png");
            // 
            // btnCustomSave
            // 
            resources.ApplyResources(this.btnCustomSave, "btnCustomSave");
            this.btnCustomSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCustomSave.ImageOptions.Image")));
            this.btnCustomSave.ImageOptions.ImageIndex = 0;
            this.btnCustomSave.ImageOptions.ImageList = this.imageListUserTypes;
            this.btnCustomSave.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnCustomSave.Name = "btnCustomSave";
            this.btnCustomSave.Click += new System.EventHandler(this.btnCustomSave_Click);
            // 
            // imageListUserTypes
            // 
            this.imageListUserTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListUserTypes.ImageStream")));
            this.imageListUserTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListUserTypes.Images.SetKeyName(0, "VGAdmin");
            this.imageListUserTypes.Images.SetKeyName(1, "VG");
            this.imageListUserTypes.Images.SetKeyName(2, "WindowAdmin");
            this.imageListUserTypes.Images.SetKeyName(3, "Window");
            this.imageListUserTypes.Images.SetKeyName(4, "FederatedAdmin");
            this.imageListUserTypes.Images.SetKeyName(5, "Federated");
            this.imageListUserTypes.Images.SetKeyName(6, "DbAdmin");
            this.imageListUserTypes.Images.SetKeyName(7, "Db");
            this.imageListUserTypes.Images.SetKeyName(8, "Custom_user_admin_role.ico");
            this.imageListUserTypes.Images.SetKeyName(9, "Custom_user.ico");
            // 
            // btnMFA
            // 
            resources.ApplyResources(this.btnMFA, "btnMFA");
            this.btnMFA.ImageOptions.ImageList = this.imageListUserTypes;
            this.btnMFA.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnMFA.Name = "btnMFA";
            this.btnMFA.Click += new System.EventHandler(this.btnMFA_Click);
            // 
            // btnCustomCancel
            // 
            resources.ApplyResources(this.btnCustomCancel, "btnCustomCancel");
            this.btnCustomCancel.ImageOptions.ImageIndex = 0;
            this.btnCustomCancel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnCustomCancel.Name = "btnCustomCancel";
            this.btnCustomCancel.Click += new System.EventHandler(this.btnCustomCancel_Click);
            // 
            // ucMessageBar_UserDetails
            // 
            resources.ApplyResources(this.ucMessageBar_UserDetails, "ucMessageBar_UserDetails");
            this.ucMessageBar_UserDetails.Name = "ucMessageBar_UserDetails";
            // 
            // grpCustomOtherDetails
            // 
            this.grpCustomOtherDetails.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.grpCustomOtherDetails, "grpCustomOtherDetails");
            this.grpCustomOtherDetails.Controls.Add(this.pictureBox2);
            this.grpCustomOtherDetails.Controls.Add(this.pictureBox1);
            this.grpCustomOtherDetails.Controls.Add(this.pic_IsSystemAdmin);
            this.grpCustomOtherDetails.Controls.Add(this.lblVGSysAdmin);
            this.grpCustomOtherDetails.Controls.Add(this.lblCUUserID);
            this.grpCustomOtherDetails.Controls.Add(this.lblCUchkVGAdmin);
            this.grpCustomOtherDetails.Controls.Add(this.lblAdfsServer);
            this.grpCustomOtherDetails.Controls.Add(this.lblCUUserType);
            this.grpCustomOtherDetails.Controls.Add(this.txtAdfsServer);
            this.grpCustomOtherDetails.Controls.Add(this.picCustomUser);
            this.grpCustomOtherDetails.Controls.Add(this.txtCustomUserID);
            this.grpCustomOtherDetails.Controls.Add(this.txtCustomUserType);
            this.grpCustomOtherDetails.Controls.Add(this.chkCustomIsAdmin);
            this.grpCustomOtherDetails.Name = "grpCustomOtherDetails";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties.Resources.completed_16x16;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pic_IsSystemAdmin
            // 
            this.pic_IsSystemAdmin.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pic_IsSystemAdmin, "pic_IsSystemAdmin");
            this.pic_IsSystemAdmin.Name = "pic_IsSystemAdmin";
            this.pic_IsSystemAdmin.TabStop = false;
            // 
            // lblVGSysAdmin
            // 
            resources.ApplyResources(this.lblVGSysAdmin, "lblVGSysAdmin");
            this.lblVGSysAdmin.Name = "lblVGSysAdmin";
            // 
            // lblCUUserID
            // 
            resources.ApplyResources(this.lblCUUserID, "lblCUUserID");
            this.lblCUUserID.Name = "lblCUUserID";
            // 
            // lblCUchkVGAdmin
            // 
            resources.ApplyResources(this.lblCUchkVGAdmin, "lblCUchkVGAdmin");
            this.lblCUchkVGAdmin.Name = "lblCUchkVGAdmin";
            // 
            // lblAdfsServer
            // 
            resources.ApplyResources(this.lblAdfsServer, "lblAdfsServer");
            this.lblAdfsServer.Name = "lblAdfsServer";
            // 
            // lblCUUserType
            // 
            resources.ApplyResources(this.lblCUUserType, "lblCUUserType");
            this.lblCUUserType.Name = "lblCUUserType";
            // 
            // txtAdfsServer
            // 
            resources.ApplyResources(this.txtAdfsServer, "txtAdfsServer");
            this.txtAdfsServer.Name = "txtAdfsServer";
            this.txtAdfsServer.ReadOnly = true;
            // 
            // picCustomUser
            // 
            resources.ApplyResources(this.picCustomUser, "picCustomUser");
            this.picCustomUser.Name = "picCustomUser";
            this.picCustomUser.TabStop = false;
            // 
            // txtCustomUserID
            // 
            resources.ApplyResources(this.txtCustomUserID, "txtCustomUserID");
            this.txtCustomUserID.Name = "txtCustomUserID";
            this.txtCustomUserID.ReadOnly = true;
            // 
            // txtCustomUserType
            // 
            resources.ApplyResources(this.txtCustomUserType, "txtCustomUserType");
            this.txtCustomUserType.Name = "txtCustomUserType";
            this.txtCustomUserType.ReadOnly = true;
            // 
            // chkCustomIsAdmin
            // 
            resources.ApplyResources(this.chkCustomIsAdmin, "chkCustomIsAdmin");
            this.chkCustomIsAdmin.Name = "chkCustomIsAdmin";
            this.chkCustomIsAdmin.UseVisualStyleBackColor = true;
            // 
            // tbPageUserProfileDetails
            // 
            this.tbPageUserProfileDetails.Controls.Add(this.MainOuterUserprofiletblPanel);
            resources.ApplyResources(this.tbPageUserProfileDetails, "tbPageUserProfileDetails");
            this.tbPageUserProfileDetails.Name = "tbPageUserProfileDetails";
            this.tbPageUserProfileDetails.UseVisualStyleBackColor = true;
            // 
            // MainOuterUserprofiletblPanel
            // 
            resources.ApplyResources(this.MainOuterUserprofiletblPanel, "MainOuterUserprofiletblPanel");
            this.MainOuterUserprofiletblPanel.Controls.Add(this.pnlUserprofileButtons, 0, 2);
            this.MainOuterUserprofiletblPanel.Controls.Add(this.layoutControlUserProfiles, 0, 1);
            this.MainOuterUserprofiletblPanel.Controls.Add(this.pnlContextual, 0, 0);
            this.MainOuterUserprofiletblPanel.Name = "MainOuterUserprofiletblPanel";
            // 
            // pnlUserprofileButtons
            // 
            this.pnlUserprofileButtons.Controls.Add(this.btnUserprofileSave);
            this.pnlUserprofileButtons.Controls.Add(this.btnUserprofileCancel);
            this.pnlUserprofileButtons.Controls.Add(this.ucMessageBar_userProfile);
            resources.ApplyResources(this.pnlUserprofileButtons, "pnlUserprofileButtons");
            this.pnlUserprofileButtons.Name = "pnlUserprofileButtons";
            this.pnlUserprofileButtons.TabStop = false;
            // 
            // btnUserprofileSave
            // 
            resources.ApplyResources(this.btnUserprofileSave, "btnUserprofileSave");
            this.btnUserprofileSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnUserprofileSave.ImageOptions.Image")));
            this.btnUserprofileSave.ImageOptions.ImageIndex = 0;
            this.btnUserprofileSave.ImageOptions.ImageList = this.imageListUserTypes;
            this.btnUserprofileSave.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnUserprofileSave.Name = "btnUserprofileSave";
            this.btnUserprofileSave.Click += new System.EventHandler(this.btnUserprofileSave_Click);
            // 
            // btnUserprofileCancel
            // 
            resources.ApplyResources(this.btnUserprofileCancel, "btnUserprofileCancel");
            this.btnUserprofileCancel.ImageOptions.ImageIndex = 0;
            this.btnUserprofileCancel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnUserprofileCancel.Name = "btnUserprofileCancel";
            this.btnUserprofileCancel.Click += new System.EventHandler(this.btnUserprofileCancel_Click);
            // 
            // ucMessageBar_userProfile
            // 
            resources.ApplyResources(this.ucMessageBar_userProfile, "ucMessageBar_userProfile");
            this.ucMessageBar_userProfile.Name = "ucMessageBar_userProfile";
            // 
            // layoutControlUserProfiles
            // 
            resources.ApplyResources(this.layoutControlUserProfiles, "layoutControlUserProfiles");
            this.layoutControlUserProfiles.Name = "layoutControlUserProfiles";
            this.layoutControlUserProfiles.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(65, 181, 250, 350);
            this.layoutControlUserProfiles.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(976, 644);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // pnlContextual
            // 
            this.pnlContextual.Controls.Add(this.lblSelectProfile);
            this.pnlContextual.Controls.Add(this.cboContextualGroups);
            resources.ApplyResources(this.pnlContextual, "pnlContextual");
            this.pnlContextual.Name = "pnlContextual";
            // 
            // lblSelectProfile
            // 
            resources.ApplyResources(this.lblSelectProfile, "lblSelectProfile");
            this.lblSelectProfile.Name = "lblSelectProfile";
            // 
            // cboContextualGroups
            // 
            this.cboContextualGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboContextualGroups.FormattingEnabled = true;
            resources.ApplyResources(this.cboContextualGroups, "cboContextualGroups");
            this.cboContextualGroups.Name = "cboContextualGroups";
            // 
            // tbPageRole
            // 
            this.tbPageRole.Controls.Add(this.tableLayoutPanelRole);
            resources.ApplyResources(this.tbPageRole, "tbPageRole");
            this.tbPageRole.Name = "tbPageRole";
            this.tbPageRole.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelRole
            // 
            resources.ApplyResources(this.tableLayoutPanelRole, "tableLayoutPanelRole");
            this.tableLayoutPanelRole.Controls.Add(this.pnlEditRolesBtn, 0, 1);
            this.tableLayoutPanelRole.Controls.Add(this.ucViewRoles, 0, 0);
            this.tableLayoutPanelRole.Name = "tableLayoutPanelRole";
            // 
            // pnlEditRolesBtn
            // 
            this.pnlEditRolesBtn.Controls.Add(this.btnEditRoles);
            this.pnlEditRolesBtn.Controls.Add(this.pictureBoxRolesWarning);
            this.pnlEditRolesBtn.Controls.Add(this.lblEditRoleNotAllowedMessage);
            resources.ApplyResources(this.pnlEditRolesBtn, "pnlEditRolesBtn");
            this.pnlEditRolesBtn.Name = "pnlEditRolesBtn";
            this.pnlEditRolesBtn.TabStop = false;
            // 
            // btnEditRoles
            // 
            resources.ApplyResources(this.btnEditRoles, "btnEditRoles");
            this.btnEditRoles.ImageOptions.ImageIndex = 15;
            this.btnEditRoles.ImageOptions.ImageList = this.imageList1;
            this.btnEditRoles.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnEditRoles.Name = "btnEditRoles";
            this.btnEditRoles.Click += new System.EventHandler(this.btnEditRoles_Click);
            // 
            // pictureBoxRolesWarning
            // 
            resources.ApplyResources(this.pictureBoxRolesWarning, "pictureBoxRolesWarning");
            this.pictureBoxRolesWarning.Name = "pictureBoxRolesWarning";
            this.pictureBoxRolesWarning.TabStop = false;
            // 
            // lblEditRoleNotAllowedMessage
            // 
            resources.ApplyResources(this.lblEditRoleNotAllowedMessage, "lblEditRoleNotAllowedMessage");
            this.lblEditRoleNotAllowedMessage.ForeColor = System.Drawing.Color.Black;
            this.lblEditRoleNotAllowedMessage.Name = "lblEditRoleNotAllowedMessage";
            // 
            // ucViewRoles
            // 
            resources.ApplyResources(this.ucViewRoles, "ucViewRoles");
            this.ucViewRoles.Name = "ucViewRoles";
            // 
            // tbPageGroup
            // 
            this.tbPageGroup.Controls.Add(this.tableLayoutPanelGroups);
            resources.ApplyResources(this.tbPageGroup, "tbPageGroup");
            this.tbPageGroup.Name = "tbPageGroup";
            this.tbPageGroup.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelGroups
            // 
            resources.ApplyResources(this.tableLayoutPanelGroups, "tableLayoutPanelGroups");
            this.tableLayoutPanelGroups.Controls.Add(this.pnlEditGroupBtn, 0, 1);
            this.tableLayoutPanelGroups.Controls.Add(this.ucGroupsList, 0, 0);
            this.tableLayoutPanelGroups.Name = "tableLayoutPanelGroups";
            // 
            // pnlEditGroupBtn
            // 
            this.pnlEditGroupBtn.Controls.Add(this.btnEditGroups);
            this.pnlEditGroupBtn.Controls.Add(this.pictureBoxGroupWarning);
            this.pnlEditGroupBtn.Controls.Add(this.lblEditGroupNotAllowed);
            resources.ApplyResources(this.pnlEditGroupBtn, "pnlEditGroupBtn");
            this.pnlEditGroupBtn.Name = "pnlEditGroupBtn";
            this.pnlEditGroupBtn.TabStop = false;
            // 
            // btnEditGroups
            // 
            resources.ApplyResources(this.btnEditGroups, "btnEditGroups");
            this.btnEditGroups.ImageOptions.ImageIndex = 0;
            this.btnEditGroups.ImageOptions.ImageList = this.imageCollection1;
            this.btnEditGroups.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btnEditGroups.Name = "btnEditGroups";
            this.btnEditGroups.Click += new System.EventHandler(this.btnEditGroups_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // pictureBoxGroupWarning
            // 
            resources.ApplyResources(this.pictureBoxGroupWarning, "pictureBoxGroupWarning");
            this.pictureBoxGroupWarning.Name = "pictureBoxGroupWarning";
            this.pictureBoxGroupWarning.TabStop = false;
            // 
            // lblEditGroupNotAllowed
            // 
            resources.ApplyResources(this.lblEditGroupNotAllowed, "lblEditGroupNotAllowed");
            this.lblEditGroupNotAllowed.ForeColor = System.Drawing.Color.Black;
            this.lblEditGroupNotAllowed.Name = "lblEditGroupNotAllowed";
            // 
            // ucGroupsList
            // 
            resources.ApplyResources(this.ucGroupsList, "ucGroupsList");
            this.ucGroupsList.Name = "ucGroupsList";
            // 
            // tbPermissions
            // 
            this.tbPermissions.Controls.Add(this.ucViewPermissions);
            resources.ApplyResources(this.tbPermissions, "tbPermissions");
            this.tbPermissions.Name = "tbPermissions";
            this.tbPermissions.UseVisualStyleBackColor = true;
            // 
            // ucViewPermissions
            // 
            resources.ApplyResources(this.ucViewPermissions, "ucViewPermissions");
            this.ucViewPermissions.Name = "ucViewPermissions";
            // 
            // tbPageAudit
            // 
            this.tbPageAudit.Controls.Add(this.ucAuditing1);
            resources.ApplyResources(this.tbPageAudit, "tbPageAudit");
            this.tbPageAudit.Name = "tbPageAudit";
            this.tbPageAudit.UseVisualStyleBackColor = true;
            // 
            // ucAuditing1
            // 
            resources.ApplyResources(this.ucAuditing1, "ucAuditing1");
            this.ucAuditing1.Name = "ucAuditing1";
            // 
            // tbPageMonitoring
            // 
            this.tbPageMonitoring.Controls.Add(this.ucMonitoring1);
            resources.ApplyResources(this.tbPageMonitoring, "tbPageMonitoring");
            this.tbPageMonitoring.Name = "tbPageMonitoring";
            this.tbPageMonitoring.UseVisualStyleBackColor = true;
            // 
            // ucMonitoring1
            // 
            resources.ApplyResources(this.ucMonitoring1, "ucMonitoring1");
            this.ucMonitoring1.Name = "ucMonitoring1";
            // 
            // contextMenuOperations
            // 
            this.contextMenuOperations.Name = "contextMenuStrip1";
            this.contextMenuOperations.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(this.contextMenuOperations, "contextMenuOperations");
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // EditUserDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.DoubleBuffered = true;
            this.Name = "EditUserDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditUserDialog_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EditUserDialog_FormClosed);
            this.Resize += new System.EventHandler(this.EditUserDialog_Resize);
            this.tabControl.ResumeLayout(false);
            this.tbPageUser.ResumeLayout(false);
            this.tblpnlUserDetails.ResumeLayout(false);
            this.tblpnlUserDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlUserDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_UserDetails)).EndInit();
            this.grpButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpCustomOtherDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_IsSystemAdmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCustomUser)).EndInit();
            this.tbPageUserProfileDetails.ResumeLayout(false);
            this.MainOuterUserprofiletblPanel.ResumeLayout(false);
            this.pnlUserprofileButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlUserProfiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.pnlContextual.ResumeLayout(false);
            this.pnlContextual.PerformLayout();
            this.tbPageRole.ResumeLayout(false);
            this.tableLayoutPanelRole.ResumeLayout(false);
            this.pnlEditRolesBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRolesWarning)).EndInit();
            this.tbPageGroup.ResumeLayout(false);
            this.tableLayoutPanelGroups.ResumeLayout(false);
            this.pnlEditGroupBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGroupWarning)).EndInit();
            this.tbPermissions.ResumeLayout(false);
            this.tbPermissions.PerformLayout();
            this.tbPageAudit.ResumeLayout(false);
            this.tbPageMonitoring.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
