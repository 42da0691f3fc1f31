/*
 * Represents a Visual Guard Server repository in the console tree, reached through a URL rather
 * than a database connection. The node shows the URL as its description, caches a
 * connection-dependent icon, and throws for any upgrade request. Its MenuAction intercepts the
 * add-database-user command and runs an account-creation flow, then refreshes the context menu.
 * That flow checks CanAddNewUser, gathers default roles, shows the account form, and calls
 * AddDBUser, through a chosen group when the administrator cannot read all users. Roles are saved
 * on success, and failures become error boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design;
using Talmerex.VisualGuard.Security.Authentication;
using System.Drawing;
using Talmerex.VisualGuard.Tools.VisualGuardConsole;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Security.VGServerClient.Repository.Configuration;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.Database;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.VGServer
{
    /// <summary>
    /// Represents a repository that access DataBase membership.
    /// </summary>
	public sealed class VGServerRepositoryNode : RepositoryNode
	{
        /// <summary>
        /// Static, built once at type initialization from the DatabaseAccountNode icon resource,
        /// and shared by every instance.
        /// </summary>
        private static readonly NamedImage DatabaseAccountCreateImage = NamedImage.CreateImage(new System.Drawing.Bitmap(ImageResource.DatabaseAccountNode.ToBitmap()), "DatabaseAccountNode");
        /// <summary>
        /// Icon cache read by Image; setting it to null forces a rebuild on the next read.
        /// </summary>
        internal NamedImage image { get; set; }
        /// <summary>
        /// Command text that MenuAction compares against to start account creation.
        /// </summary>
        private const string AddDatabaseUserAction = "AddDatabaseUserAction";

        /// <summary>
        /// Same instance handed to the base constructor; its Url serves as the description.
        /// </summary>
        private VGServerClientRepositoryData RepositoryData;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="repositoryData">The repository data</param>
        public VGServerRepositoryNode(VGServerClientRepositoryData repositoryData)
            :base(repositoryData)
		{
			RepositoryData = repositoryData;
		}

        /// <summary>
        /// Description of the repository.
        /// </summary>
        public override string Description
		{
            get{ return RepositoryData.Url; }
		}
		/// <summary>
		/// Gets the repository type name.
		/// </summary>
        internal override string RepositoryTypeName
        {
            get { return "Visual Guard Server"; }
        }

        /// <summary>
        /// Gets the image for displaying of the repository.
        /// </summary>
        public override NamedImage Image
        {
            get
            {
                // Built lazily: when connected, the server icon is loaded through this type;
                // otherwise the base image is reused until a connect or disconnect clears the
                // cache.
                if (this.image == null)
                {
                    if (this.IsConnected == true)
                    {
                        this.image = NamedImage.CreateImage(GetType(), "VGServerRepositoryNode.ico");
                    }
                    else
                    {

                        this.image = base.Image;
                    }
                }
                return this.image;
            }
        }

        internal override string HeaderImageName
        {
            get { return "vgServerRepositoryNodeHeader.png"; }
        }

        /// <summary>
        /// Occurs when the repository is connected.
        /// </summary>
        /// <param name="nodeChangedEventArgs">The event data.</param>
        protected override void OnConnected(NodeChangedEventArgs nodeChangedEventArgs)
        {
            // Clearing before the base handler makes the next Image read choose again from
            // IsConnected.
            this.image = null;
            base.OnConnected(nodeChangedEventArgs);
        }

        /// <summary>
        /// Occurs when the repository is disconnected.
        /// </summary>
        /// <param name="e">The event data.</param>
        protected override void OnDisconnected(NodeChangedEventArgs e)
        {
            this.image = null;
            base.OnDisconnected(e);
        }

		/// <summary>
		/// Gets all type that are include into the configuration.
		/// This method permitted to help in the serialize process.
		/// </summary>
        public override Type[] GetConfigurationIncludedType()
		{
            // Lists only the server client data type for serialization.
            return new Type[] { typeof(VGServerClientRepositoryData) };
		}


        protected override bool UpgradeRepository(VGRepositoryUpgradeAction upgradeAction)
        {
            // Every upgrade action throws here, so no repository upgrade is done from this node.
            throw new Exception("Not Supported");
        }
        #region Menu actions

        /// <summary>
        /// Gets the menu items for a folder.
        /// </summary>
        public override List<NodeMenuItem> GetFolderMenuItems(FolderNode folder, bool allowsToRename, bool enablesGotoDefinition)
        {
            return base.GetFolderMenuItems(folder, allowsToRename, enablesGotoDefinition);
        }

        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);
        }

        public override void MenuAction(System.String command)
        {
            // Exact, case-sensitive string match; any other command goes to the base handler.
            if (command == AddDatabaseUserAction)
            {
                AddDatabaseUser();
                // Runs after AddDatabaseUser returns whatever its outcome, including cancel, so
                // the context menu is rebuilt each time.
                IsRefreshContextMenuOnDemand = true;
                RefreshContextMenu();
            }
            else
            {
                base.MenuAction(command);
            }
        }

        /// <summary>
        /// Adds a database user
        /// </summary>
        private void AddDatabaseUser()
        {
            // Filled only on the branch where the administrator can read all users.
            VGMembershipCreateStatus userCreationStatus;
            // Returns before any form exists, so a refusal shows nothing and leaves nothing to
            // dispose.
            if (!CanAddNewUser())
            {
                return;
            }

            DatabaseAccountCreationForm fmUserCreation = new DatabaseAccountCreationForm(this);

            // Key is AppId text directly followed by RoleId text, with no separator;
            // Dictionary.Add throws ArgumentException on a repeated key, which ends the method
            // there.
            Dictionary<string, VGRole> defaultRoles = new Dictionary<string, VGRole>();
            // Only applications with a non-null default role add an entry, so with none the form
            // starts with an empty role set.
            foreach (VGApplication application in Runtime.Application.GetAllApplications())
            {
                VGRole defaultRole = Runtime.Roles.GetDefaultRole(application);
                if (defaultRole != null)
                    defaultRoles.Add(defaultRole.RoleId.AppId.ToString() + defaultRole.RoleId.RoleId.ToString(), defaultRole);
            }

            var objVGUserRoles = new VGUserRoles(defaultRoles);

            // The form is given this set, and the same property is read back after OK to save the
            // roles.
            fmUserCreation.objVGUserRoles = objVGUserRoles;

            // Any result other than OK skips creation and only disposes the form.
            if (fmUserCreation.ShowDialog() == DialogResult.OK)
            {
                // Without read access to all users, a group must be picked in a second dialog and
                // the group overload of AddDBUser is used; cancelling that dialog creates nothing.
                if (!Runtime.Administration.CanReadAllUsers())
                {
                    using (GroupSelectionForm fmSelectGroup = new GroupSelectionForm(this.Runtime, GroupSelectionFormType.ForCreatingUser))
                    {
                        if (fmSelectGroup.ShowDialog() == DialogResult.OK)
                        {
                            VGMembershipCreateStatus createStatus;
                            // Status comes back through the out parameter; roles are saved only on
                            // Success.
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
                        // Only this branch calls UserFolder.GetEditor after a successful add.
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
        /// Shows a modal error box and throws nothing. Each known failure status selects its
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
                
                // Success and any status not listed above end here without a message.
                default:
                    break;
            }
        }        
        #endregion
    }
}
