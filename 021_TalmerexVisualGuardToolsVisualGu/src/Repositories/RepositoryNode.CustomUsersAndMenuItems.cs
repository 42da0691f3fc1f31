/*
 * Lets an administrator create users from dialogs, confirm an installed license with the licensing
 * service, import a configuration file, view connection timing and open this repository node's
 * context menu. Both user-creation paths work the same way. They preselect each application's
 * grantable default role and show a creation form. If the administrator cannot read all users,
 * they ask for a group. Then they create the user, save the chosen roles and ask the user folder
 * for its editor. License confirmation is a chain of checks (connection, status, download, key
 * match), and it ends by marking the request Active and refreshing the verbs that OnAddMenuItems
 * reads. OnAddMenuItems rebuilds the whole menu and picks the license items from the current
 * LicenseRequestInfo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.PACS.Runtime.Model;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Security.License;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Module;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.ConnectionTimerInformation;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.Windows;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    /// <summary>
    /// This class is a node representing a membership repository.
    /// </summary>
    public abstract partial class RepositoryNode : SRNode, IContainerFolder
    {
        #region Methods

        /// <summary>
        /// This method creates a new membership provider user with Windows LogOn credentials.
        /// </summary>
        private void CreateWindowAccountUser()
        {
            // The wait cursor stays on for the whole flow, including while the modal dialogs below
            // are open.
            using (new WaitCursor())
            {
                // If CanAddNewUser reports false for the owner window, the method returns before
                // any dialog is shown.
                if (!this.CanAddNewUser(this.GetOwner()))
                {
                    return;
                }
                // Keys are the application id text followed directly by the role id text, with no
                // separator. Dictionary.Add throws ArgumentException if two applications ever
                // produce the same key.
                Dictionary<string, Talmerex.VisualGuard.Security.Membership.VGRole> vgRoleRoleIDdictionary = new Dictionary<string, VGRole>();

                // Only applications whose default role exists and has CanBeGrantedToUser set add
                // an entry. If no application qualifies, the dictionary is empty and the form
                // starts with no roles preselected.
                foreach (VGApplication vgApp in Runtime.Application.GetAllApplications())
                {
                    VGRole defaultRole = Runtime.Roles.GetDefaultRole(vgApp);

                    if (defaultRole != null && defaultRole.CanBeGrantedToUser) 
                        vgRoleRoleIDdictionary.Add(defaultRole.RoleId.AppId.ToString() + defaultRole.RoleId.RoleId.ToString(), defaultRole);
                }

                // This role selection is handed to the form, which may change it. The same object
                // is later read back through frm.objVGUserRoles when the roles are saved.
                var objVGUserRoles = new VGUserRoles(vgRoleRoleIDdictionary);

                var frm = new frmCreateWindowAccount(this.Runtime);
                frm.objVGUserRoles = objVGUserRoles;
                // Any result other than OK ends the method with no user created.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // if user is created, need to save the roles for that user before exiting this function
                    if (!LicenseValidator.IsValidWindowAccountLicense(this.License, this.GetOwner()))
                        return;

                    // When the administrator cannot read all users, a group must be chosen and
                    // passed to the creation call. Otherwise selectedVGGroup stays null.
                    bool canReadAllUsers = this.Runtime.Administration.CanReadAllUsers();
                    VGGroup selectedVGGroup = null;
                    if (!canReadAllUsers)
                    {
                        // The group form is disposed by the using block. Cancelling it returns
                        // before any user is created, even though the account dialog was already
                        // accepted.
                        using (var frmGroupSelectionForm = new GroupSelectionForm(this.Runtime, GroupSelectionFormType.ForCreatingUser))
                        {
                            if (frmGroupSelectionForm.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                            selectedVGGroup = frmGroupSelectionForm.SelectedVGGroup;
                        }                        
                    }

                    using (new WaitCursor())
                    {
                        // The create call reports its outcome through this status. The returned
                        // user is used only when the status is Success.
                        VGMembershipCreateStatus objVGMembershipCreateStatus;
                        var objVGMembershipActiveDirectoryUser = this.Runtime.Membership.CreateActiveDirectoryUser(frm.SelectedDomain, frm.UserName, frm.Password, frm.Email, string.Empty, frm.FirstName, frm.LastName, selectedVGGroup, out objVGMembershipCreateStatus);

                        if (objVGMembershipCreateStatus == VGMembershipCreateStatus.Success)
                        {
                            // Roles can only be saved after creation succeeds, because saving
                            // needs the newly created user object.
                            this.SaveSelectedRolesForUser(objVGMembershipActiveDirectoryUser, frm.objVGUserRoles);
                            this.UserFolder.GetEditor();
                            return;
                        }
                        // Every status other than Success is passed on with the entered user name
                        // and the status-bar text for this action.
                        ThrowMessageIfUserCreationNotSuccessfull(objVGMembershipCreateStatus, frm.UserName, SR.AddWindowsAccountStatusBarText);
                    }
                }
            }
        }

        /// <summary>
        /// Confirms with the licensing service that a requested key was installed. Every failed
        /// check logs a line and returns, leaving info and LicenseRequestInfo unchanged. Any
        /// exception is caught and logged, so callers never see a failure.
        /// </summary>
        private void SetLicenseInstalled(VGLicenseRequestInfo info, string licenseKey)
        {
            try
            {
                // Without an internet connection nothing is requested from the service.
                if (!this.PacsRuntime.HasInternetConnection())
                {
                    CustomLogHelper.WriteLog(SR.InternetConnectionNotValid);
                    return;
                }

                KeyLicense keyLicenseResponseByIdentifier = null;

                CustomLogHelper.WriteLog("Getting the license key status from PACS for RequestId: " + info.RequestId);
                // Only a request whose status is Generated goes on to be downloaded. Any other
                // status is logged with the request id, and the method stops.
                var licStatus = this.PacsRuntime.GetStatusByRequestIdentifier(info.RequestId);

                if (licStatus != KeyStatus.Generated)
                {
                    CustomLogHelper.WriteLog($"License key status: {licStatus} from PACS for RequestId: {info.RequestId}");
                    return;
                }

                CustomLogHelper.WriteLog("Downloading the license key from PACS for RequestId: " + info.RequestId);

                // The download result is cast to KeyLicense. If it is another type, the
                // InvalidCastException falls into the catch below and is only logged.
                keyLicenseResponseByIdentifier = (KeyLicense)this.PacsRuntime.DownloadLicenseKey(info.RequestId);

                if (keyLicenseResponseByIdentifier != null)
                {
                    // Even after a Generated status, the downloaded record itself must report
                    // Downloaded before the key is used.
                    if (keyLicenseResponseByIdentifier.KeyStatus != KeyStatus.Downloaded)
                    {
                        CustomLogHelper.WriteLog($"License key status not downloaded: {licStatus} from PACS for RequestId: {info.RequestId}");
                        return;
                    }

                    // The service's key must equal the key supplied by the caller exactly, using
                    // String.Equals. A null LicenseKey would throw here and be logged by the
                    // catch.
                    if (!keyLicenseResponseByIdentifier.LicenseKey.Equals(licenseKey))
                    {
                        CustomLogHelper.WriteLog("The provided licensekey and the licensekey from PACS are not equal.");
                        return;
                    }
                    CustomLogHelper.WriteLog("Calling Set Installed the license key on PACS for RequestIdentifier: " + keyLicenseResponseByIdentifier.RequestIdentifier);

                    // Set Install the KeyLicense
                    this.PacsRuntime.SetInstalled(keyLicenseResponseByIdentifier.RequestIdentifier);

                    // The request is marked Active only after SetInstalled returns without
                    // throwing. Storing it and refreshing the verbs means OnAddMenuItems no longer
                    // offers the get-key and cancel items, which it shows only for Pending
                    // requests.
                    info.Status = VGLicenseRequestInfo.RequestStatus.Active;

                    this.LicenseRequestInfo = info;
                    ChangeRequestLicenseVerbs();
                }
                else
                {
                    CustomLogHelper.WriteLog($"KeyLicense is null for RequestId: " + info.RequestId);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any step, including the service calls, end up here and are only
                // written to the log.
                CustomLogHelper.WriteLog(ex);
            }

        }

        /// <summary>
        /// This method view the repository connection details.
        /// </summary>
        private void ViewConnectionTimerInformation()
        {
            // The form receives this node, and the wait cursor stays on until the modal dialog
            // closes.
            using (new WaitCursor())
            {
                frmConnectionTimerInfo frm = new frmConnectionTimerInfo(this);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Creates a user through the named identity module's own WinForms editor, then grants the
        /// preselected roles. Nothing happens if the module is not found or does not provide a user
        /// creator editor.
        /// </summary>
        internal void AddCustomUser(string identityModuleName)
        {
            using (new WaitCursor())
            {
                // A null result or a module without the editor-provider interface skips the whole
                // method silently.
                VGIdentityModule identityModule = this.Runtime.IdentityModules.GetIdentityModule(identityModuleName);

                if ((identityModule != null) && (identityModule is VGIIdentityModuleUserCreatorEditorUIWinProvider))
                {
                    // -- If have IdentityModule configuration validation => need to validate configuration before creating user id identity module
                    if (identityModule.CanValidateConfiguration())
                    {
                        // The module is cast to the configuration-manager and validation
                        // interfaces. A module that passes CanValidateConfiguration but lacks them
                        // would throw InvalidCastException, which the catch below does not handle.
                        try
                        {
                            VGIModuleConfigurationObject identityModuleConfigurationObject = ((VGIModuleConfigurationManager)identityModule).GetModuleConfigurationObject();
                            ((VGIModuleConfigurationValidation)identityModule).ValidateConfiguration(identityModuleConfigurationObject);
                        }
                        catch (VGModuleException exception)
                        {
                            // Only a configuration-validation failure is shown to the user, in an
                            // error box that adds the module's message. Every other
                            // VGModuleException status is rethrown to the caller.
                            if (exception.Status == VGModuleErrorStatus.ErrorInValidationConfiguration)
                            {
                                MessageBox.Show(string.Format("{0}{1}{2}",
                                SR.ConfigurationValidationFailed, Environment.NewLine, exception.Message), RepositoryActionCommands.AddCustomUserAction.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                throw exception;
                            }
                            // After the validation message no user form is shown.
                            return;
                        }
                    }
                    VGIIdentityModuleUserCreatorEditorUIWinProvider identityModuleUserCreatorEditorUIWinProvider = (VGIIdentityModuleUserCreatorEditorUIWinProvider)identityModule;

                    VGIIdentityModuleUserCreatorEditorUIWinForm identityModuleUserCreatorEditorUIWinForm = identityModuleUserCreatorEditorUIWinProvider.GetUserCreatorEditorForWinForm();

                    // The creation form is built from the module's editor control, the module
                    // itself, this node and the editor's icon.
                    CustomUserCreationForm customUserCreationForm = new CustomUserCreationForm(identityModuleUserCreatorEditorUIWinForm, identityModule, this, identityModuleUserCreatorEditorUIWinForm.GetFormIcon());

                    // Same preselection as the Windows-account path: one grantable default role
                    // per application, keyed by application id text plus role id text.
                    Dictionary<string, Talmerex.VisualGuard.Security.Membership.VGRole> vgRoleRoleIDdictionary = new Dictionary<string, VGRole>();

                    foreach (VGApplication vgApp in Runtime.Application.GetAllApplications())
                    {
                        VGRole defaultRole = Runtime.Roles.GetDefaultRole(vgApp);
                        if (defaultRole != null && defaultRole.CanBeGrantedToUser) 
                            vgRoleRoleIDdictionary.Add(defaultRole.RoleId.AppId.ToString() + defaultRole.RoleId.RoleId.ToString(), defaultRole);
                    }

                    var objVGUserRoles = new VGUserRoles(vgRoleRoleIDdictionary);
                    customUserCreationForm.objVGUserRoles = objVGUserRoles;

                    // Only an OK result leads to user creation. Any other result clears the
                    // pending role changes below.
                    if (customUserCreationForm.ShowDialog() == DialogResult.OK)
                    {
                        bool canReadAllUsers = this.Runtime.Administration.CanReadAllUsers();
                        // Administrators who cannot read all users must pick a group. Cancelling
                        // that form creates no user and shows no message.
                        if (!canReadAllUsers)
                        {
                            using (GroupSelectionForm frmGroupSelectionForm = new GroupSelectionForm(this.Runtime, GroupSelectionFormType.ForCreatingUser))
                            {
                                if (frmGroupSelectionForm.ShowDialog() == DialogResult.OK)
                                {
                                    // This overload passes the chosen group along with the claims
                                    // gathered by the module's form.
                                    Talmerex.VisualGuard.Security.Membership.VGMembershipUser objVGMembershipUser =
                                        this.Runtime.Membership.CreateCustomUser(customUserCreationForm.CustomIdentityClaims,
                                                                                 frmGroupSelectionForm.SelectedVGGroup,
                                                                                 out VGMembershipCreateStatus objVGMembershipCreateStatus);

                                    if (objVGMembershipCreateStatus == VGMembershipCreateStatus.Success)
                                    {
                                        this.SaveSelectedRolesForUser(objVGMembershipUser, customUserCreationForm.objVGUserRoles);
                                        this.UserFolder.GetEditor();
                                    }
                                    else
                                    {
                                        // This fallback text is used when the module's claims do
                                        // not support a user name, so the failure message always
                                        // has a name to show.
                                        string userName = "Username undefine";
                                        if (customUserCreationForm.CustomIdentityClaims.IsSupportedUserName())
                                        {
                                            userName = customUserCreationForm.CustomIdentityClaims.GetUserName();
                                        }
                                        ThrowMessageIfUserCreationNotSuccessfull(objVGMembershipCreateStatus, userName, SR.AddCustomUser);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Administrators who can read all users create the user without a
                            // group.
                            Talmerex.VisualGuard.Security.Membership.VGMembershipUser objVGMembershipUser =
                                this.Runtime.Membership.CreateCustomUser(customUserCreationForm.CustomIdentityClaims,
                                                                         out VGMembershipCreateStatus objVGMembershipCreateStatus);
                            // On success the roles are saved for the new user and the user folder
                            // is asked for its editor, the same as in the group branch.
                            if (objVGMembershipCreateStatus == VGMembershipCreateStatus.Success)
                            {
                                this.SaveSelectedRolesForUser(objVGMembershipUser, customUserCreationForm.objVGUserRoles);
                                this.UserFolder.GetEditor();
                            }
                            else
                            {
                                string userName = "Username undefine";
                                if (customUserCreationForm.CustomIdentityClaims.IsSupportedUserName())
                                {
                                    userName = customUserCreationForm.CustomIdentityClaims.GetUserName();
                                }
                                ThrowMessageIfUserCreationNotSuccessfull(objVGMembershipCreateStatus, userName, SR.AddCustomUser);
                            }
                        }
                    }
                    else
                    {
                        // On cancel, all three pending role lists are emptied so that no grant or
                        // revoke selected in the form is left over.
                        customUserCreationForm.objVGUserRoles.lstApplicationRolesToGrantRevoke.Clear();
                        customUserCreationForm.objVGUserRoles.lstSelectedRolesForUser.Clear();
                        customUserCreationForm.objVGUserRoles.lstSharedRolesToGrantRevoke.Clear();
                    }

                    // The form is disposed on both the OK path and the cancel path. An exception
                    // thrown above skips this call.
                    customUserCreationForm.Dispose();
                }
            }
        }

        /// <summary>
        /// This method imports a Repository
        /// </summary>
        private void ImportRepository()
        {
            // Wraps the import dialog, the blocking import and the result message. Any exception
            // from them is shown in one error form.
            using (new WaitCursor())
            {
                try
                {
                    // The import lambda cannot throw out through the waiting window, so it stores
                    // its exception here. The exception is rethrown once the window has closed.
                    Exception ex = null;

                    ImportDeploymentConfiguration frm = new ImportDeploymentConfiguration(this);

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The window shows the importing message while the lambda runs the import
                        // with the file path, credentials and the three databases chosen in the
                        // dialog.
                        using (BlockedWaitingWindow wnd = new BlockedWaitingWindow(RepositoryResources.ImportingConfigurationFile, () =>
                        {
                            try
                            {
                                this.Runtime.ImportConfiguration(frm.FilePath,
                                                                 frm.UserName,
                                                                 frm.Password,
                                                                 frm.ClientDB,
                                                                 frm.IdentityDB,
                                                                 frm.TechnicalDB);
                            }
                            catch (Exception exc)
                            {
                                ex = exc;
                            }
                        }))
                        {
                            wnd.ShowDialog();

                            if (ex != null)
                            {
                                // Rethrowing here sends the import failure to the outer catch, so
                                // the completion message and the disconnect are skipped.
                                throw ex;
                            }                            
                        }
                        MessageBox.Show(SR.ImportOperationCompleted, SR.ImportRepositoryMenuText, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // After a successful import the node is disconnected from the repository.
                        this.DisconnectRepository();
                    }
                }
                catch (Exception ex)
                {
                    // The error form shows ErrorInRepositoryDeployment followed by the exception
                    // message on a new line.
                    UnhandledExceptionForm frmEx = new UnhandledExceptionForm(ex, false);
                    frmEx.MessageText = SR.ErrorInRepositoryDeployment + Environment.NewLine + ex.Message;
                    frmEx.ShowDialog();
                }
            }
        }

        private bool CanAddMFAUser { get; set; }

        #endregion Methods

        /// <summary>
        /// Compared with Keys.A when deciding whether a sample repository shows the request-license
        /// item.
        /// </summary>
        internal Keys KeysPressed { get; set; }

        internal Keys KeyData { get; set; }

        /// <summary>
        /// The empty override means nothing is added or removed here, and the base version is not
        /// called.
        /// </summary>
        protected override void OnAddRemoveMenuItem()
        {
        }

        /// <summary>
        /// Rebuilds this node's context menu. Each item's enabled state comes from a flag read at
        /// build time, so the menu reflects the current connection, license request and
        /// permissions.
        /// </summary>
        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {

            // This is called first, before the base items are added and before flags such as
            // CanPerformMaintenance are read below.
            this.InitializeAuthorizationVariables();

            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);

            // The four values below all follow IsConnected. For example, when disconnected the
            // item reads as connect, uses the connect image and sends ConnectRepositoryAction.
            string connectionMenuItemText = !this.IsConnected
                                    ? SR.ConnectMenuItemText
                                    : SR.DisconnectMenuItemText;
            Bitmap actionImage = !this.IsConnected
                                     ? ImageResource.connect
                                     : ImageResource.disconnect;
            string actionCommand = !this.IsConnected
                                       ? RepositoryActionCommands.ConnectRepositoryAction.ToString()
                                       : RepositoryActionCommands.DisconnectRepositoryAction.ToString();
            string actionText = !this.IsConnected
                                    ? SR.ConnectRepositoryStatusBarText
                                    : SR.DisconnectRepositoryStatusBarText;

            // Enabled only when connected as master admin. Its text and status-bar text are fixed
            // strings, not resources.
            this.MenuItems.Add(new NodeMenuItem("View Connection Information", RepositoryActionCommands.ViewConnectionTimerInformation.ToString(),
                                                this, Keys.None, "Displays connection information.", InsertionPoint.Action, IsConnectedAsMasterAdmin, NamedImage.CreateImage(new Bitmap(ImageResource.Refresh),"Refresh")));
          
            // Refresh is bound to F5 and enabled only while connected.
            this.MenuItems.Add(new NodeMenuItem(SR.RefreshMenuText, RepositoryActionCommands.RefreshAction.ToString(),
                                                this, Keys.F5, SR.RefreshStatusBarText, InsertionPoint.Action, this.IsConnected, NamedImage.CreateImage(new Bitmap(ImageResource.Refresh), "Refresh")));
            
            this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Action));

            // The full, partial and user maintenance items all share the CanPerformMaintenance
            // flag.
            this.MenuItems.Add(new NodeMenuItem(SR.MaintenanceMenuText, RepositoryActionCommands.MaintenanceAction.ToString(),
                                                this, Keys.None, SR.MaintenanceStatusBarText, InsertionPoint.Action, this.CanPerformMaintenance, NamedImage.CreateImage(new Bitmap(ImageResource.maintenance_png), "Maintenance")));
            
            this.MenuItems.Add(new NodeMenuItem(RepositoryResources.PartialMaintenanceMenuText, RepositoryActionCommands.PartialMaintenanceAction.ToString(),
                                                this, Keys.None, RepositoryResources.PartialMaintenanceStatusBarText, InsertionPoint.Action, this.CanPerformMaintenance, NamedImage.CreateImage(new Bitmap(ImageResource.SQLServerRepositoryNode), "PartialMaintenance")));
            
            this.MenuItems.Add(new NodeMenuItem(RepositoryResources.UserMaintenanceMenuText, RepositoryActionCommands.UserMaintenanceAction.ToString(),
                                                this, Keys.None, RepositoryResources.UserMaintenanceStatusBarText, InsertionPoint.Action, this.CanPerformMaintenance, NamedImage.CreateImage(new Bitmap(ImageResource.UserEditorHeader), "UserMaintenance")));

            this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Action));

            // This flag becomes false only for a sample repository when the key combination is not
            // held. The separators at both uses of it are then left out.
            bool canShowRequestSeparator = true;

            // A Pending request offers getting the key and cancelling the request, and no new
            // request item.
            if (this.LicenseRequestInfo != null && this.LicenseRequestInfo.Status == VGLicenseRequestInfo.RequestStatus.Pending)
            {
                this.MenuItems.Add(new NodeMenuItem(SR.GetLicenseKeyMenuText, RepositoryActionCommands.GetLicenseKeyAction.ToString(),
                                              this, Keys.None, SR.GetLicenseKeyStatusBarText, InsertionPoint.Action, this.IsConnectedAsMasterAdmin, NamedImage.CreateImage(ImageResource.Download_key, "downloadLicKey")));

                this.MenuItems.Add(new NodeMenuItem(SR.CancelRequestMenuText, RepositoryActionCommands.CancelRequestAction.ToString(),
                                                    this, Keys.None, SR.CancelRequestStatusBarText, InsertionPoint.Action, this.IsConnectedAsMasterAdmin, NamedImage.CreateImage(ImageResource.Cancel_License_Key, "CancelLicKey")));
            }
            else if (this.objVGRepository != null && IsSampleRepository)
            {
                // For a sample repository, the request item appears only if Shift and Control are
                // held and KeysPressed is A when the menu is built. RequestKeyVerb visibility is
                // kept in step with it.
                if (Control.ModifierKeys.HasFlag(Keys.Shift) && Control.ModifierKeys.HasFlag(Keys.Control) && KeysPressed == Keys.A)
                {
                    this.RequestKeyVerb.Visible = true;
                    this.MenuItems.Add(new NodeMenuItem(SR.RequestLicenseKeyMenuText, RepositoryActionCommands.RequestLicenseKeyAction.ToString(),
                                       this, Keys.None, SR.RequestLicenseKeyStatusBarText, InsertionPoint.Action, this.IsConnectedAsMasterAdmin, NamedImage.CreateImage(ImageResource.Request_licence_Key, "requestLicKey")));
                }
                else
                {
                    this.RequestKeyVerb.Visible = false;
                    canShowRequestSeparator = false;
                }
            }
            else
            {
                // Every other case, including no request info, a non-pending request or no
                // repository object, always offers a new license request.
                this.RequestKeyVerb.Visible = true;

                this.MenuItems.Add(new NodeMenuItem(SR.RequestLicenseKeyMenuText, RepositoryActionCommands.RequestLicenseKeyAction.ToString(),
                                   this, Keys.None, SR.RequestLicenseKeyStatusBarText, InsertionPoint.Action, this.IsConnectedAsMasterAdmin, NamedImage.CreateImage(ImageResource.Request_licence_Key, "requestLicKey")));
            }

            if (canShowRequestSeparator)
            {
                this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Action));
            }

            // The connect or disconnect item is always enabled, so a disconnected node can still
            // connect.
            this.MenuItems.Add(new NodeMenuItem(connectionMenuItemText, actionCommand,
                                                this, Keys.None, actionText, InsertionPoint.Action, true, NamedImage.CreateImage(actionImage, connectionMenuItemText)));

            

            // Deleting the repository from the list is always enabled, whatever the connection
            // state.
            this.MenuItems.Add(new NodeMenuItem(SR.DeleteRepositoryFromListMenuText, RepositoryActionCommands.DeleteFromRepositoryListAction.ToString(),
                                                this, Keys.None, SR.DeleteRepositoryFromListStatusBarText, InsertionPoint.Action, true, NamedImage.CreateImage(ImageResource.delete_Repository.ToBitmap(), "deleteRepository")));

            this.MenuItems.Add(new NodeMenuItem(SR.PasswordPolicyMenuText, RepositoryActionCommands.EditPasswordPolicyAction.ToString(),
                                                this, Keys.None, SR.PasswordPolicyStatusBarText, InsertionPoint.Action, this.CanEditPasswordPolicy, NamedImage.CreateImage(new Bitmap(ImageResource.Password_Policy_png), "Passwordpolicy")));

            this.MenuItems.Add(new NodeMenuItem(SR.DeployRepositoryMenuText, RepositoryActionCommands.DeployRepositoryAction.ToString(),
                                                this, Keys.None, SR.DeployRepositoryStatusBarText, InsertionPoint.Action, this.CanDeployRepository, NamedImage.CreateImage(new Bitmap(ImageResource.Deploy_Repository), "DeployRepository")));

            this.MenuItems.Add(new NodeMenuItem(SR.DisplayLogMenuText, RepositoryActionCommands.DisplayLogAction.ToString(),
                                                this, Keys.None, SR.DisplayLogStatusBarTextRepository, InsertionPoint.Action, this.CanReadEventLog, NamedImage.CreateImage(new Bitmap(ImageResource.EventViewer_16x16), "EventViewer")));

            this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Action));


            // Each of the following items is enabled by its own permission flag, with separators
            // between groups.
            this.MenuItems.Add(new NodeMenuItem(SR.AddADFSServerAction, RepositoryActionCommands.AddADFSServerAction.ToString(),
                                                this, Keys.None, SR.AddADFSServerStatusBarText, InsertionPoint.Action, this.CanAddADFSServer, NamedImage.CreateImage(typeof(Node), "VGAdfsServer.ico")));

            this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Action));

            this.MenuItems.Add(new NodeMenuItem(SR.AddNewIdentityModuleMenuText, RepositoryActionCommands.AddNewIdentityModule.ToString(),
                                                this, Keys.None, SR.AddNewIdentityModuleStatusBarText, InsertionPoint.Action, this.CanAddNewModule, NamedImage.CreateImage(ImageResource.Module, "Module")));

            this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Action));

            this.MenuItems.Add(new NodeMenuItem(SR.ImportRepositoryMenuText, RepositoryActionCommands.ImportRepository.ToString(),
                                                this, Keys.None, SR.ImportRepositoryStatusBarText, InsertionPoint.Action, this.CanImportDeployFile, NamedImage.CreateImage(new Bitmap(ImageResource.ImportRepository.ToBitmap()), "ImportRepository")));

            this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Action));

            this.MenuItems.Add(new NodeMenuItem(SR.AddApplicationMenuText, RepositoryActionCommands.AddApplicationAction.ToString(),
                                                this, Keys.Control | Keys.A, SR.AddApplicationStatusBarText, InsertionPoint.Action, this.CanAddApplication, NamedImage.CreateImage(typeof(ApplicationNode), NamedImage.SubIcons.VisualGuardApplication)));

            this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Action));

            this.MenuItems.Add(new NodeMenuItem(RepositoryResources.EditRepositoryMFAPolicy, RepositoryActionCommands.EditMFAPolicyAction.ToString(),
                                                this, Keys.None, RepositoryResources.RepositoryMFAPolicyStatusbarText, InsertionPoint.Action, this.CanEditMFAPasswordPolicy, NamedImage.CreateImage(new Bitmap(ImageResource.Password_Policy_png), "MFARepoPasswordpolicy")));

            this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Action));

            // The user-creation items are appended in the order GetMenuItemsToAddUsers returns
            // them.
            List<NodeMenuItem> UsersMenus = GetMenuItemsToAddUsers();

            foreach (NodeMenuItem userMenu in UsersMenus)
            {
                this.MenuItems.Add(userMenu);
            }

            if (canShowRequestSeparator)
            {
                this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Action));
            }

            // The remove-node command goes in through AddMenuItem rather than MenuItems.Add and
            // comes last.
            this.AddMenuItem(NodeMenuItem.CreateRemoveRepositoryNodeCommand(this));
        }
    }
}
