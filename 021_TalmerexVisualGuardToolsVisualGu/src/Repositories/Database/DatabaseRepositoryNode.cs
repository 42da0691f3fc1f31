/*
 * Supplies the shared base for console tree nodes that stand for database-backed repositories. It
 * keeps the typed configuration data, exposes its connection string, and holds a flow that turns a
 * database account into a membership user. That flow checks CanAddNewUser, gathers each
 * application's default role into a VGUserRoles set, shows the account form, and then calls
 * Runtime.Membership.AddDBUser. A group is chosen first when the administrator cannot read all
 * users. On success the chosen roles are saved; any other status goes to a switch that shows a
 * matching error box. The menu, folder-menu and security overrides pass straight to
 * RepositoryNode.
 */
using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Database.Configuration;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Security.Database;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Repository;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.Database
{
    /// <summary>
    /// Base node for database repositories.
    /// </summary>
    public abstract class DatabaseRepositoryNode : RepositoryNode
    {
        /// <summary>
        /// Static, so it is built once when the type is initialized, from the DatabaseAccountNode
        /// icon resource turned into a bitmap, and every instance shares it.
        /// </summary>
        internal static readonly NamedImage DatabaseAccountCreateImage = NamedImage.CreateImage(new System.Drawing.Bitmap(ImageResource.DatabaseAccountNode.ToBitmap()), "DatabaseAccountNode");
        private const string AddDatabaseUserAction = "AddDatabaseUserAction";

        /// <summary>
        /// Same object that was handed to the base constructor, kept with its database-specific
        /// type so ConnectionString can reach it without a cast.
        /// </summary>
        private VGDatabaseRepositoryData data;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">Configuration data</param>
        public DatabaseRepositoryNode(VGDatabaseRepositoryData data)
            : base(data)
        {
            this.data = data;
        }

        /// <summary>
        /// Connection string
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string ConnectionString
        {
            // Reads and writes straight through the stored data object, so a new value is seen by
            // anything else holding that same instance; Browsable(false) keeps it out of property
            // grids.
            get { return data.ConnectionString; }
            set { data.ConnectionString = value; }
        }

        /// <summary>
        /// Gets the menu items for a folder.
        /// </summary>
        public override List<NodeMenuItem> GetFolderMenuItems(FolderNode folder, bool allowsToRename, bool enablesGotoDefinition)
        {
            // Returns the base folder menu unchanged; database repositories add no items here.
            return base.GetFolderMenuItems(folder, allowsToRename, enablesGotoDefinition);
        }

        #region Menu actions

        /// <summary>
        /// Adds the menu items.
        /// </summary>
        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);
        }

        public override void MenuAction(System.String command)
        {
            base.MenuAction(command);
        }

        protected override void SetSecurity()
        {
            base.SetSecurity();
        }

        internal List<VGDBUser> GetUsersFromDB()
        {
            // Delegates to the runtime repository on each call, so the list reflects what the
            // repository reports at that moment and is not cached on the node.
            return this.Runtime.Repository.GetAllDBUsers();
        }
        #endregion

        #region Database user operations

        /// <summary>
        /// Adds a database user
        /// </summary>
        private void AddDatabaseUser()
        {
            // Filled only on the branch where the administrator can read all users; the group
            // branch uses its own createStatus.
            VGMembershipCreateStatus userCreationStatus;

            // Returns before any form is built, so a refusal shows no dialog and leaves nothing to
            // dispose.
            if (!CanAddNewUser())
            {
                return;
            }

            DatabaseAccountCreationForm fmUserCreation = new DatabaseAccountCreationForm(this);

            // Key is the role's AppId text directly followed by its RoleId text, with no
            // separator; Dictionary.Add throws ArgumentException if two default roles give the
            // same key, which ends the method there.
            Dictionary<string, VGRole> defaultRoles = new Dictionary<string, VGRole>();
            // Only applications whose GetDefaultRole returns a role add an entry, so with no
            // default roles the form starts with an empty set.
            foreach (VGApplication application in Runtime.Application.GetAllApplications())
            {
                VGRole defaultRole = Runtime.Roles.GetDefaultRole(application);
                if (defaultRole != null)
                    defaultRoles.Add(defaultRole.RoleId.AppId.ToString()+ defaultRole.RoleId.RoleId.ToString(), defaultRole);
            }

            var objVGUserRoles = new VGUserRoles(defaultRoles);

            // The form is given this set, and after OK the same property is read back and passed
            // to SaveSelectedRolesForUser.
            fmUserCreation.objVGUserRoles = objVGUserRoles;
            
            // Any result other than OK skips creation and goes straight to disposing the form.
            if (fmUserCreation.ShowDialog() == DialogResult.OK)
            {
                // Without read access to all users, the account is added through the overload that
                // takes a group chosen in a second dialog; cancelling that dialog creates nothing.
                if (!Runtime.Administration.CanReadAllUsers())
                {
                    using (GroupSelectionForm fmSelectGroup = new GroupSelectionForm(this.Runtime, GroupSelectionFormType.ForCreatingUser))
                    {
                        if (fmSelectGroup.ShowDialog() == DialogResult.OK)
                        {
                            VGMembershipCreateStatus createStatus;
                            // The status comes back through the out parameter; roles are saved
                            // only when it is Success.
                            VGMembershipUser dbMembershipUser = this.Runtime.Membership.AddDBUser(fmUserCreation.SelectedDBUser, fmSelectGroup.SelectedVGGroup, out createStatus);
                            if (createStatus == VGMembershipCreateStatus.Success)
                            {
                                this.SaveSelectedRolesForUser(dbMembershipUser, fmUserCreation.objVGUserRoles);
                            }
                            else
                            {
                                ThrowMessageIfUserCreationNotSuccessfull(createStatus, fmUserCreation.SelectedDBUser.Name, SR.AddDatabaseAccountMenuText);
                            }
                        }
                    }
                }
                else
                {
                    VGMembershipUser dbMembershipUser = this.Runtime.Membership.AddDBUser(fmUserCreation.SelectedDBUser, out userCreationStatus);
                    if (userCreationStatus == VGMembershipCreateStatus.Success)
                    {
                        this.SaveSelectedRolesForUser(dbMembershipUser, fmUserCreation.objVGUserRoles);
                        // Only this branch calls UserFolder.GetEditor after a successful add; the
                        // group branch does not.
                        this.UserFolder.GetEditor();
                    }
                    else
                    {
                        ThrowMessageIfUserCreationNotSuccessfull(userCreationStatus, fmUserCreation.SelectedDBUser.Name, SR.AddDatabaseAccountMenuText);
                    }
                }

            }
            // Reached after OK, cancel, success and failure alike.
            fmUserCreation.Dispose();
        }

        /// <summary>
        /// Shows a modal error box and throws nothing. Each known failure status picks its
        /// UserCreationStatusResource format string, formats the account name into it, and uses the
        /// action text as the caption.
        /// </summary>
        private void ThrowMessageIfUserCreationNotSuccessfull(VGMembershipCreateStatus userCreationStatus, String user, String strActionName)
        {
            switch (userCreationStatus)
            {
                case VGMembershipCreateStatus.DuplicateUserName:
                    System.Windows.Forms.MessageBox.Show(String.Format(UserCreationStatusResource.UserNotCreatedAsUserNameExists, user),
                        strActionName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    break;

                case VGMembershipCreateStatus.DuplicateEmail:
                    System.Windows.Forms.MessageBox.Show(String.Format(UserCreationStatusResource.UserNotCreatedAsEmailAddExists, user),
                        strActionName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    break;

                case VGMembershipCreateStatus.MaxUsersExceeded:
                    System.Windows.Forms.MessageBox.Show(String.Format(UserCreationStatusResource.UserNotCreatedAsReachedToMax, user),
                        strActionName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    break;

                case VGMembershipCreateStatus.InvalidAnswer:
                    System.Windows.Forms.MessageBox.Show(String.Format(UserCreationStatusResource.UserNotCreatedAsInvalidAnswer, user),
                        strActionName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    break;

                case VGMembershipCreateStatus.InvalidComments:
                    System.Windows.Forms.MessageBox.Show(String.Format(UserCreationStatusResource.UserNotCreatedAsInvalidComments, user),
                        strActionName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    break;

                case VGMembershipCreateStatus.InvalidEmail:
                    System.Windows.Forms.MessageBox.Show(String.Format(UserCreationStatusResource.UserNotCreatedAsInvalidEmail, user),
                        strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case VGMembershipCreateStatus.InvalidPassword:
                    System.Windows.Forms.MessageBox.Show(String.Format(UserCreationStatusResource.UserNotCreatedAsInvalidPassword, user),
                        strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case VGMembershipCreateStatus.InvalidQuestion:
                    System.Windows.Forms.MessageBox.Show(String.Format(UserCreationStatusResource.UserNotCreatedAsInvalidQuestion, user),
                        strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                case VGMembershipCreateStatus.InvalidUserName:
                    System.Windows.Forms.MessageBox.Show(String.Format(UserCreationStatusResource.UserNotCreatedAsInvalidUserName, user),
                        strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case VGMembershipCreateStatus.InvalidWindowAccount:
                    System.Windows.Forms.MessageBox.Show(String.Format(UserCreationStatusResource.UserNotCreatedAsInvalidWindowAccount, user),
                       strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                // Success and any status not listed above end here silently.
                default:
                    break;
            }
        }
        #endregion
    }
}
