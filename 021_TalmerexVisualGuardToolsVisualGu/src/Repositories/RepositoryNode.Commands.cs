/*
 * Implements the commands a repository node offers: creating database, Windows and federated
 * users, registering federation servers, applications and modules, requesting or cancelling a
 * license key, editing the password policy, refreshing, deploying, and removing or deleting the
 * repository. Most commands follow one pattern: a permission or license check that returns
 * silently on failure, a modal form, then calls on Runtime services and an update of the node
 * tree. User creation builds a map of grantable default roles, lets the form work on it, and asks
 * for a parent group first when the administrator cannot read all users. Refresh reconciles child
 * application nodes with the applications the repository returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraBars;

using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.ADFinder;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.CraftSystem.Security;
using Talmerex.VisualGuard.Security.Domain.ActiveDirectory;
using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Security.License;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Module;
using Talmerex.VisualGuard.Security.Scripting;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Adfs;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.RequestLicense;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.Windows;
using Talmerex.VisualGuard.Security.Configuration;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    public abstract partial class RepositoryNode : SRNode, IContainerFolder
    {
        /// <summary>
        /// Creates one database account from DatabaseAccountCreationForm and then saves the roles
        /// held by the form for it. It returns without a message when CanAddNewUser refuses.
        /// Cancelling the form or the group selection ends the command with nothing created.
        /// </summary>
        private void AddDatabaseUser()
        {
            // Only the branch where all users can be read sets this status; the group branch uses
            // its own createStatus.
            VGMembershipCreateStatus status;
            if (!CanAddNewUser())
            {
                return;
            }

            using (var form = new DatabaseAccountCreationForm(this))
            {
                Dictionary<string, VGRole> availableDefaultRoles = new Dictionary<string, VGRole>();
                foreach (VGApplication application in Runtime.Application.GetAllApplications())
                {
                    VGRole defaultRole = Runtime.Roles.GetDefaultRole(application);
                    // Applications without a default role, or whose default role cannot be granted
                    // to a user, add nothing, so the form only receives grantable roles.
                    if (defaultRole != null
                        && defaultRole.CanBeGrantedToUser)
                    {
                        // The key is the application id text followed directly by the role id
                        // text, with no separator. Dictionary.Add throws ArgumentException if two
                        // default roles produce the same key.
                        availableDefaultRoles.Add(defaultRole.RoleId.AppId.ToString() + defaultRole.RoleId.RoleId.ToString(), defaultRole);
                    }
                }

                // The roles saved after OK are read back from form.objVGUserRoles, so the new user
                // receives whatever the form leaves there.
                VGUserRoles vgUserRoles = new VGUserRoles(availableDefaultRoles);
                form.objVGUserRoles = vgUserRoles;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // An administrator who cannot read all users must place the new account in a
                    // group picked in GroupSelectionForm. Cancelling that pick drops the account
                    // already entered in the first form.
                    if (!Runtime.Administration.CanReadAllUsers())
                    {
                        using (GroupSelectionForm selectGroup = new GroupSelectionForm(this.Runtime, GroupSelectionFormType.ForCreatingUser))
                        {
                            if (selectGroup.ShowDialog() == DialogResult.OK)
                            {
                                VGMembershipCreateStatus createStatus;
                                VGMembershipUser createdUser = this.Runtime.Membership.AddDBUser(form.SelectedDBUser, selectGroup.SelectedVGGroup, out createStatus);
                                if (createStatus == VGMembershipCreateStatus.Success)
                                {
                                    SaveSelectedRolesForUser(createdUser, form.objVGUserRoles);
                                }
                                else
                                {
                                    // A non-success status is passed on with the entered account
                                    // name and the menu text.
                                    ThrowMessageIfUserCreationNotSuccessfull(createStatus, form.SelectedDBUser.Name, SR.AddDatabaseAccountMenuText);
                                }
                            }
                        }
                    }
                    else
                    {
                        VGMembershipUser user = Runtime.Membership.AddDBUser(form.SelectedDBUser, out status);
                        if (status == VGMembershipCreateStatus.Success)
                        {
                            SaveSelectedRolesForUser(user, form.objVGUserRoles);

                            if (UserFolder != null)
                            {
                                UserFolder.GetEditor();
                            }
                        }
                        else
                        {
                            ThrowMessageIfUserCreationNotSuccessfull(status, form.SelectedDBUser.Name, SR.AddDatabaseAccountMenuText);
                        }
                    }
                }

                form.Dispose();
            }
        }

        /// <summary>
        /// Adds every Active Directory account picked in WindowsAccountCreationForm in one pass.
        /// The steps run in order: the permission check for the owner window, the dialog, the
        /// Windows account license, then the optional group selection. A failure at any step
        /// returns with nothing created, and the chosen group and role selection apply to every
        /// account.
        /// </summary>
        internal void AddWindowAccountUser()
        {
            if (!CanAddNewUser(GetOwner()))
            {
                return;
            }

            using (WindowsAccountCreationForm form = new WindowsAccountCreationForm(this))
            {
                Dictionary<string, VGRole> availableDefaultRoles = new Dictionary<string, VGRole>();
                foreach (VGApplication application in Runtime.Application.GetAllApplications())
                {
                    VGRole defaultRole = Runtime.Roles.GetDefaultRole(application);
                    
                   if (defaultRole != null
                        && defaultRole.CanBeGrantedToUser)
                    {
                        // This builds the same key shape as the database path, because + with a
                        // string operand concatenates the AppId text with the role id text.
                        availableDefaultRoles.Add(defaultRole.RoleId.AppId + defaultRole.RoleId.RoleId.ToString(), defaultRole);
                    }
                }

                VGUserRoles vgUserRoles = new VGUserRoles(availableDefaultRoles);
                form.objVGUserRoles = vgUserRoles;
                if (ShowDialog(form) != DialogResult.OK)
                {
                    return;
                }

                // The license is checked only after the dialog closes with OK. If it fails,
                // nothing from the selection is created.
                if (!LicenseValidator.IsValidWindowAccountLicense(License, GetOwner()))
                {
                    return;
                }

                bool canReadAllUsers = Runtime.Administration.CanReadAllUsers();
                VGGroup parentGroup = null;
                // parentGroup stays null when all users can be read, and AddActiveDirectoryEntity
                // then receives null. Otherwise the group is picked once and shared by every
                // account in the loop.
                if (!canReadAllUsers)
                {
                    using (GroupSelectionForm selectGroup = new GroupSelectionForm(Runtime, GroupSelectionFormType.ForCreatingUser))
                    {
                        if (selectGroup.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }

                        parentGroup = selectGroup.SelectedVGGroup;
                    }
                }

                // Entities that are not VGIActiveDirectoryAccount are skipped without any message.
                // Each account is created and given roles on its own, so a failed status for one
                // does not undo accounts added earlier in the loop.
                foreach (ADEntityUI adUser in form.GetUsers())
                {
                    if (adUser.Entity is VGIActiveDirectoryAccount)
                    {
                       VGIActiveDirectoryAccount user = (VGIActiveDirectoryAccount)adUser.Entity;
                        VGMembershipCreateStatus status;
                        VGMembershipUser vgUser = Runtime.Membership.AddActiveDirectoryEntity(user, parentGroup, out status);
                        if (status == VGMembershipCreateStatus.Success)
                        {
                            SaveSelectedRolesForUser(vgUser, form.objVGUserRoles);
                            if (UserFolder != null)
                            {
                                UserFolder.GetEditor();
                            }
                        }
                        else
                        {
                            ThrowMessageIfUserCreationNotSuccessfull(status, adUser.LoginName, SR.AddWindowsAccountStatusBarText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a federated user against the federation server chosen in
        /// FederatedUserCreationForm. It needs both the general add-user permission and
        /// CanAddFederatedUser. The ADFS license is checked only after the form is confirmed, under
        /// a wait cursor that also covers the group selection and the creation.
        /// </summary>
        internal void AddFederatedUser()
        {
            if (!CanAddNewUser(GetOwner()))
            {
                return;
            }

            if (!CanAddFederatedUser)
            {
                return;
            }

            using (FederatedUserCreationForm federatedUserCreationForm = new FederatedUserCreationForm(this))
            {
                Dictionary<string, VGRole> availableDefaultRoles = new Dictionary<string, VGRole>();
                foreach (VGApplication application in Runtime.Application.GetAllApplications())
                {
                    // The console's own application is excluded, so its default role is never
                    // offered to a federated user, unlike the database and Windows paths, which
                    // take every application.
                    if (application.ApplicationId != CommonUIHelperFunctions.VisualGuardConsoleAppId)
                    {
                        VGRole defaultRole = Runtime.Roles.GetDefaultRole(application);
                        if (defaultRole != null
                            && defaultRole.CanBeGrantedToUser)
                        {
                            availableDefaultRoles.Add(defaultRole.RoleId.AppId.ToString() + defaultRole.RoleId.RoleId.ToString(), defaultRole);
                        }
                    }
                }

                VGUserRoles vgUserRoles = new VGUserRoles(availableDefaultRoles);
                federatedUserCreationForm.objVGUserRoles = vgUserRoles;

                if (ShowDialog(federatedUserCreationForm) == DialogResult.OK)
                {
                    using (new WaitCursor())
                    {
                        if (LicenseValidator.IsValidAdfsLicense(License, GetOwner()))
                        {
                            VGMembershipCreateStatus addFederatedUserMembershipCreateStatus;
                            // This uses the same split as the database path: without read access
                            // to all users a parent group is required and cancelling it ends the
                            // command; with it, the overload without a group is called.
                            if (!Runtime.Administration.CanReadAllUsers())
                            {
                                using (GroupSelectionForm selectGroup = new GroupSelectionForm(Runtime, GroupSelectionFormType.ForCreatingUser))
                                {
                                    if (selectGroup.ShowDialog() == DialogResult.OK)
                                    {
                                        VGMembershipUser vgUser = Runtime.Membership.AddFederatedUser(
                                            federatedUserCreationForm.objVGAdfsServer,
                                            federatedUserCreationForm.FederatedUserLogin,
                                            federatedUserCreationForm.FederatedUserPassord,
                                            selectGroup.SelectedVGGroup,
                                            out addFederatedUserMembershipCreateStatus);
                                        if (addFederatedUserMembershipCreateStatus == VGMembershipCreateStatus.Success)
                                        {
                                            SaveSelectedRolesForUser(vgUser, federatedUserCreationForm.objVGUserRoles);

                                            if (UserFolder != null)
                                            {
                                                UserFolder.GetEditor();
                                            }
                                        }
                                        else
                                        {
                                            ThrowMessageIfUserCreationNotSuccessfull(addFederatedUserMembershipCreateStatus, federatedUserCreationForm.FederatedUserLogin, SR.AddNewFederatedUserMenuText);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                VGMembershipUser vgUser = Runtime.Membership.AddFederatedUser(
                                    federatedUserCreationForm.objVGAdfsServer,
                                    federatedUserCreationForm.FederatedUserLogin,
                                    federatedUserCreationForm.FederatedUserPassord,
                                    out addFederatedUserMembershipCreateStatus);
                                if (addFederatedUserMembershipCreateStatus == VGMembershipCreateStatus.Success)
                                {
                                    SaveSelectedRolesForUser(vgUser, federatedUserCreationForm.objVGUserRoles);

                                    if (UserFolder != null)
                                    {
                                        UserFolder.GetEditor();
                                    }
                                }
                                else
                                {
                                    ThrowMessageIfUserCreationNotSuccessfull(addFederatedUserMembershipCreateStatus, federatedUserCreationForm.FederatedUserLogin, SR.AddNewFederatedUserMenuText);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registers a federation server from the name, description, URLs, certificate and password
        /// entered in AddADFSServerForm. The form is shown inside the wait cursor scope and is
        /// closed and disposed whether or not it returned OK; cancel creates nothing.
        /// </summary>
        private void AddNewAdfsServer()
        {
            if (!CanAddADFSServer)
            {
                return;
            }

            AddADFSServerForm addADFSServerForm = new AddADFSServerForm(this);

            using (new WaitCursor())
            {
                if (addADFSServerForm.ShowDialog() == DialogResult.OK)
                {
                    Runtime.AdfsServers.Create(
                        addADFSServerForm.ADFSName,
                        addADFSServerForm.ADFSDescription,
                        addADFSServerForm.ADFSUrl,
                        addADFSServerForm.RelyingPartyURL,
                        addADFSServerForm.PrivateCertificate,
                        addADFSServerForm.CertificatePassword);
                }

                addADFSServerForm.Close();
                addADFSServerForm.Dispose();
            }
        }

        /// <summary>
        /// Runs AddApplicationWizard and creates the application according to the chosen type. The
        /// license check comes before the permission check, and either failing returns silently.
        /// VGAdministrationException is shown as an error box titled with the menu text; any other
        /// exception opens UnhandledExceptionForm.
        /// </summary>
        private void AddNewApplication()
        {
            try
            {
                if (!LicenseValidator.IsLicenseValidForAddingNewApplication(License))
                {
                    return;
                }

                if (!CanAddApplication)
                {
                    return;
                }

                AddApplicationWizard wizard = new AddApplicationWizard(this);
                if (ShowDialog(wizard) == DialogResult.OK)
                {
                    // Web applications ignore the wizard's assembly path, language and framework
                    // and are always created with an empty path, C# and .NET Framework.
                    if (wizard.ApplicationType == VGApplicationType.Web)
                    {
                        CreateApplication(
                            string.Empty,
                            wizard.ApplicationName,
                            VGLanguages.cSharp,
                            VGApplicationType.Web,
                            VGApplicationFrameworkType.NetFramework,
                            wizard.ApplicationId,
                            wizard.AllowAnonymousSession,
                            wizard.EnableDefaultRole);
                    }
                    else if (wizard.ApplicationType == VGApplicationType.PowerBuilder)
                    {
                        // PowerBuilder applications go through AddNewPowerBuilderApplication,
                        // which here always generates settings because the last argument is true,
                        // whatever wizard.GenerateSettings says.
                        AddNewPowerBuilderApplication(wizard.AssemblyPath, wizard.ApplicationName, wizard.EnableDefaultRole, wizard.AllowAnonymousSession, true);
                    }
                    else
                    {
                        // Other types use every wizard value. When generation is requested, the
                        // config file goes to the default configuration path combined with the
                        // default file name, and then the new node's name enters edit mode.
                        ApplicationNode createdApplication = CreateApplication(
                            wizard.AssemblyPath,
                            wizard.ApplicationName,
                            wizard.Language,
                            wizard.ApplicationType,
                            wizard.FrameworkType,
                            wizard.ApplicationId,
                            wizard.AllowAnonymousSession,
                            wizard.EnableDefaultRole);
                        if (createdApplication != null)
                        {
                            if (wizard.GenerateSettings)
                            {
                                createdApplication.GenerateConfig(System.IO.Path.Combine(createdApplication.DefaultConfigurationPath, VGSecuritySettingsHelper.GetDefaultConfigurationFileName()));
                            }

                            createdApplication.BeginEditName();
                        }
                    }
                }

                wizard.Dispose();
            }
            catch (VGAdministrationException ex)
            {
                MessageBox.Show(ex.Message, SR.AddApplicationMenuText, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// Creates a PowerBuilder application and builds its node subtree directly. The steps run
        /// in order: create the application, grant the user from GetUser membership permission on
        /// it, add the node, create and register the optional default and anonymous roles with
        /// nodes under the role folder, then generate config and start renaming. C# is passed as
        /// the language whatever the type.
        /// </summary>
        private void AddNewPowerBuilderApplication(string assemblyPath, string appName, bool enableDefaultRole, bool allowAnonymous, bool generateSettings)
        {
            VGApplication vgApplication = Runtime.Application.CreateApplication(assemblyPath, appName, VGLanguages.cSharp, VGApplicationType.PowerBuilder);

            VGMembershipUser user = this.Runtime.Membership.GetUser();

            // Give permission to manage this application
            Runtime.Membership.GrantMembershipPermission(user, vgApplication);
            ApplicationNode applicationNode = ApplicationNode.Create(this, vgApplication, "4");
            this.AddNode(applicationNode, false);

            VGRole defaultRole = null;
            VGRole anonymousRole = null;

            if (enableDefaultRole)
            {
                // The role is created in the application first and only then set as its default;
                // its description is empty. The anonymous role below follows the same two steps.
                defaultRole = Runtime.Roles.CreateRole(SR.DefaultRoleName, "", vgApplication);
                Runtime.Application.SetDefaultRole(vgApplication, defaultRole);

                RoleNode defaultRoleNode = RoleNode.Create(this, defaultRole, "4");
                applicationNode.RoleFolder.AddNode(defaultRoleNode, false);
            }

            if (allowAnonymous)
            {
                anonymousRole = Runtime.Roles.CreateRole(SR.AnomymousRoleName, "", vgApplication);
                Runtime.Application.SetAnonymousRole(vgApplication, anonymousRole);

                RoleNode roleNode = RoleNode.Create(this, anonymousRole, "4");
                applicationNode.RoleFolder.AddNode(roleNode, false);
            }

            if (applicationNode != null)
            {
                if (generateSettings)
                {
                    applicationNode.GenerateConfig();
                }

                applicationNode.BeginEditName();
            }
        }

        /// <summary>
        /// Opens RequestLicenseKeyForm and returns true only when it closes with OK. Only a master
        /// administrator gets past the first check. Refresh runs before LicenseRequestInfo is read,
        /// so a request still in Processing returns false without showing the form.
        /// </summary>
        private bool RequestLicenseKey()
        {
            bool result = false;

            if (!IsConnectedAsMasterAdmin)
            {
                return result;
            }

            Refresh();
            VGLicenseRequestInfo info = LicenseRequestInfo;
            if (info == null ||
                info.Status != VGLicenseRequestInfo.RequestStatus.Processing)
            {
                RequestLicenseKeyForm form = new RequestLicenseKeyForm(this);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                    // The request-related verbs are rebuilt after a request is sent, and the same
                    // call follows retrieval and cancellation.
                    ChangeRequestLicenseVerbs();
                }
            }

            return result;
        }

        internal void GetLicenseKeyAction()
        {
            GetLicenseKey();
            ChangeRequestLicenseVerbs();
        }

        /// <summary>
        /// Cancels the pending license request after confirmation. It acts only for a master
        /// administrator, and only when the refreshed request status is Processing.
        /// </summary>
        private void CancelRequestKey()
        {
            if (!IsConnectedAsMasterAdmin)
            {
                return;
            }

            Refresh();
            VGLicenseRequestInfo info = LicenseRequestInfo;
            if (info != null && info.Status == VGLicenseRequestInfo.RequestStatus.Processing)
            {
                // The loop repeats only when there is no connection and the user answers OK to
                // retry; every other path ends at a break. The exception handler falls through to
                // the final break, so an error is shown once and never retried.
                while (true)
                {
                    try
                    {
                        if (!PacsRuntime.HasInternetConnection())
                        {
                            // Cancel on this dialog also reaches the final break, leaving the
                            // request untouched.
                            DialogResult res = MessageBox.Show(SR.InternetConnectionNotValid,
                                                               SR.CancelRequestMenuText,
                                                               MessageBoxButtons.OKCancel,
                                                               MessageBoxIcon.Question,
                                                               MessageBoxDefaultButton.Button1);
                            if (res == DialogResult.OK)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            DialogResult answer = base.ShowMessage(SR.CancelLicenseRequestConfirmation,
                                                                   SR.CancelRequestMenuText,
                                                                   MessageBoxButtons.YesNo,
                                                                   MessageBoxIcon.Question,
                                                                   MessageBoxDefaultButton.Button1);
                            if (answer == DialogResult.No)
                            {
                                break;
                            }
                            using (new WaitCursor())
                            {
                                // The remote cancel runs first. The local status is reset to None
                                // and assigned back through LicenseRequestInfo only if that call
                                // did not throw, so a failed cancel keeps Processing.
                                PacsRuntime.CancelRequest(info.RequestId);
                                info.Status = VGLicenseRequestInfo.RequestStatus.None;
                                LicenseRequestInfo = info;
                                ChangeRequestLicenseVerbs();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowException(ex, true, true, ex.Message);
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Delete reference to this repository from the local VGConsole settings.
        /// </summary>
        public void DeleteFromRepositoryList()
        {
            DialogResult answer = ShowMessage(SR.DeleteRepositoryFromListConfirmation(Name),
                SR.DeleteRepositoryFromListConfirmationCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                // Locking this node serializes the disconnect and removal with any other code that
                // locks the same node.
                lock (this)
                {
                    this.DisconnectRepository();
                    // The parent is taken before RemoveNode so it can still be saved once this
                    // node has left the tree, which stores the list without this repository.
                    Node parent = this.Parent;
                    this.RemoveNode(true, false);
                    parent.Save();
                }
            }
        }

        private void DeployRepository()
        {
            if (!CanDeployRepository)
            {
                return;
            }

            using (var deployWizard = new DeployRepositoryWizard())
            {
                deployWizard.Repository = this;
                ShowDialog(deployWizard);
            }
        }

        /// <summary>
        /// Deletes the repository's content itself, not only its list entry. It needs IsDeletable
        /// and two confirmations: Yes in the message box, then OK in the form from
        /// CreateDeletionConfirmationForm.
        /// </summary>
        private void DeleteRepositoryContent()
        {
            if (!IsDeletable)
            {
                return;
            }

            var answer = MessageBox.Show(ResourceFiles.RepositoryResources.DeleteRepositoryConfirmation,
                ResourceFiles.RepositoryResources.DeleteRepositoryCaption,
                MessageBoxButtons.YesNo, MessageBoxIcon.Error);
            if (answer == DialogResult.Yes)
            {
                using (var confirmationForm = CreateDeletionConfirmationForm())
                {
                    confirmationForm.Text = SR.ConfirmRepDeletionCaption;
                    if (ShowDialog(confirmationForm) == DialogResult.OK)
                    {
                        try
                        {
                            lock (this)
                            {
                                this.Runtime.Repository.DeleteRepository(this.objVGRepository);
                                // IsDeleted is set right after the delete call. The catch resets
                                // it to false for any exception in the block, whether from
                                // DeleteRepository or from removing and saving the node.
                                this.IsDeleted = true;

                                Node parent = this.Parent;
                                this.RemoveNode(true, false);
                                parent.Save();
                            }
                        }
                        catch (Exception exception)
                        {
                            IsDeleted = false;
                            UnhandledExceptionForm form = new UnhandledExceptionForm(exception, false);
                            form.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edits the password policy in EditPasswordPolicyForm, which receives
        /// Runtime.PasswordPolicy. On OK each value is copied from PasswordPolicyProviderData onto
        /// the policy, followed by a single Update call; on cancel nothing is copied.
        /// </summary>
        private void EditPasswordPolicy()
        {
            if (!CanEditPasswordPolicy)
            {
                return;
            }

            using (EditPasswordPolicyForm form = new EditPasswordPolicyForm(Runtime.PasswordPolicy))
            {
                if (ShowDialog(form) == DialogResult.OK)
                {
                    Runtime.PasswordPolicy.PasswordStrengthRegularExpression = form.PasswordPolicyProviderData.PasswordValidation;
                    Runtime.PasswordPolicy.MinRequiredPasswordLength = form.PasswordPolicyProviderData.MinRequiredPasswordLength;
                    Runtime.PasswordPolicy.MinRequiredNonAlphanumericCharacters = form.PasswordPolicyProviderData.MinRequiredNonAlphanumericCharacters;
                    Runtime.PasswordPolicy.ConsecutiveBadLoginsAllowed = form.PasswordPolicyProviderData.ConsecutiveBadLoginsAllowed;
                    Runtime.PasswordPolicy.EnablePasswordReset = form.PasswordPolicyProviderData.EnablePasswordReset;
                    Runtime.PasswordPolicy.RequiresQuestionAndAnswer = form.PasswordPolicyProviderData.RequiresQuestionAndAnswer;
                    Runtime.PasswordPolicy.RequiresUniqueEmail = form.PasswordPolicyProviderData.RequiresUniqueEmail;
                    Runtime.PasswordPolicy.HistoryLength = form.PasswordPolicyProviderData.HistoryLength;
                    Runtime.PasswordPolicy.GraceLoginsAllowed = form.PasswordPolicyProviderData.GraceLoginsAllowed;
                    Runtime.PasswordPolicy.PasswordAttemptWindow = form.PasswordPolicyProviderData.PasswordAttemptWindow;
                    Runtime.PasswordPolicy.MaxAge = form.PasswordPolicyProviderData.MaxAge;
                    Runtime.PasswordPolicy.PasswordPolicyMessage = form.PasswordPolicyProviderData.PasswordPolicyMessage;
                    Runtime.PasswordPolicy.AutoUnlockBlockedAccountAfterDelayInMinutes = form.PasswordPolicyProviderData.AutoUnlockBlockedAccountAfterDelayInMinutes;
                    // Update runs once after all properties are set, so a new setting must be
                    // copied above it to be included.
                    Runtime.PasswordPolicy.Update();
                }
            }
        }

        private void DisplayLogAction()
        {
            using (LoggingForm form = new LoggingForm(this))
            {
                ShowDialog(form);
            }
        }

        /// <summary>
        /// Reloads groups, shared roles and application nodes first, and only then refreshes this
        /// node's properties.
        /// </summary>
        private void RefreshRepository()
        {
            GroupFolder.Refresh();
            SharedRoleFolder.RefreshSharedRoles();
            RefreshApplicationNodes();

            RefreshProperties(true);
        }

        /// <summary>
        /// Reconciles child application nodes with the repository's applications by matching node
        /// Id against ApplicationId. For example, with nodes for A and B and a repository returning
        /// B and C, a node is created for C, B's node is given the new VGApplication and reloaded,
        /// and A's node is removed.
        /// </summary>
        private void RefreshApplicationNodes()
        {
            List<Guid> applicationIdList = new List<Guid>();
            Dictionary<Guid, Node> applicationNodeList = new Dictionary<Guid, Node>();

            foreach (Node node in this.Nodes)
            {
                if (node is ApplicationNode)
                {
                    // Only ApplicationNode children are indexed, so other children are never
                    // removed. Two children with the same Id would make Add throw.
                    applicationNodeList.Add(node.Id, node);
                }
            }

            foreach (VGApplication vgApplication in Runtime.Application.GetAllApplications())
            {
                applicationIdList.Add(vgApplication.ApplicationId);
                if (!applicationNodeList.ContainsKey(vgApplication.ApplicationId))
                {
                    ApplicationNode app = ApplicationNode.Create(this, vgApplication);
                    AddNode(app, false);
                }
                else
                {
                    // The node is looked up again as an ApplicationNode; if none is found, that
                    // application is skipped. IsFirstTimeLoading is set before Refresh and
                    // ReloadData run.
                    ApplicationNode app = ApplicationNode.Find(this, vgApplication.ApplicationId);
                    if (app != null)
                    {
                        app.objVGApplication = vgApplication;
                        app.IsFirstTimeLoading = true;
                        app.Refresh();
                        app.ReloadData(vgApplication, true);
                    }
                }
            }

            // Removal is a separate pass over the collected nodes, run only after every current
            // application id has been recorded.
            List<Node> nodesToRemove = new List<Node>();
            foreach (Node node in applicationNodeList.Values)
            {
                if (!applicationIdList.Contains(node.Id))
                {
                    nodesToRemove.Add(node);
                }
            }

            foreach (Node node in nodesToRemove)
            {
                this.Nodes.Remove(node, false);
            }
        }

        /// <summary>
        /// Adds a module from the path chosen in frmAddUdateModule, and for identity modules then
        /// opens frmConfigureModule. The whole command runs under a wait cursor. Any exception that
        /// escapes, including a rethrown inner exception, is shown in UnhandledExceptionForm with
        /// its stack trace as the message.
        /// </summary>
        internal void AddNewModule()
        {
            try
            {
                using (new WaitCursor())
                {
                    VGModule vgModule = null;
                    frmAddUdateModule frmAddModule = new frmAddUdateModule(true, Runtime);
                    if (frmAddModule.ShowDialog() == DialogResult.OK)
                    {
                        #region Add the new module

                        try
                        {
                            vgModule = Runtime.Modules.AddNewModule(frmAddModule.AssemblyModulePath, false);
                        }
                        catch (VGModuleException vgModuleException)
                        {
                            #region Manage the module exception

                            // Each listed status shows its message and then the command returns.
                            // ModuleNotFound and NoVGModuleExistInsideZipOrDll share one message,
                            // and a status not listed returns with no message.
                            switch (vgModuleException.Status)
                            {
                                case (VGModuleErrorStatus.ModuleIdAlreadyExist):
                                    MessageBox.Show(SR.CreationFailedAsModuleIdAlreadyExists, SR.AddNewModule, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                case (VGModuleErrorStatus.ModuleNameAlreadyExist):
                                    MessageBox.Show(SR.CreationFailedAsModuleNameAlreadyExists, SR.AddNewModule, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                case (VGModuleErrorStatus.ModuleNotFound):
                                case (VGModuleErrorStatus.NoVGModuleExistInsideZipOrDll):
                                    MessageBox.Show(SR.NoVGModuleExistInsideZipOrDll, SR.AddNewModule, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                case (VGModuleErrorStatus.UnknownError):
                                    MessageBox.Show(SR.CreationModuleFailedUnknownError, SR.AddNewModule, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // UnknownError shows its message and then rethrows the inner
                                    // exception to the outer catch instead of returning.
                                    throw vgModuleException.InnerException;
                                case (VGModuleErrorStatus.MultipleVGModuleFound):
                                    MessageBox.Show(SR.CreationModuleFailedAsMultipleVGModuleFound, SR.AddNewModule, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                            }

                            return;

                            #endregion Manage the module exception
                        }
                        #endregion Add the new module

                        #region Check for Identity Module Configuration

                        // Only identity modules get the configuration step; any other module is
                        // finished once it has been added.
                        if (vgModule.ModuleType == VGModuleType.Identity)
                        {
                            VGIdentityModule identityModule = Runtime.IdentityModules.GetIdentityModule(vgModule.Name);

                            VGIModuleConfigurationObject moduleConfiguration = ((VGIModuleConfigurationManager)identityModule).GetModuleConfigurationObject();
                            // The clone is taken before frmConfigureModule receives the live
                            // configuration object, so a cancel can write the earlier state back
                            // through SetModuleConfigurationObject.
                            VGIModuleConfigurationObject oldModuleConfigurationInformation = moduleConfiguration.Clone();

                            frmConfigureModule frmConfigureModule = new frmConfigureModule(moduleConfiguration, identityModule);
                            if (frmConfigureModule.ShowDialog() == DialogResult.OK)
                            {
                                ((VGIModuleConfigurationManager)identityModule).SetModuleConfigurationObject(frmConfigureModule.ModuleConfigurationInformation);
                                // On OK the same configuration object is given to both the
                                // identity module and the VGModule, and then
                                // Runtime.Modules.Update is called with the module.
                                vgModule.VGModuleConfigurationObject = frmConfigureModule.ModuleConfigurationInformation;
                                Runtime.Modules.Update(vgModule);
                            }
                            else
                            {
                                // No modification for this module
                                ((VGIModuleConfigurationManager)identityModule).SetModuleConfigurationObject(oldModuleConfigurationInformation);
                            }
                        }

                        #endregion Check for Identity Module Configuration
                    }
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.StackTrace }.ShowDialog();
            }
        }
    }
}
