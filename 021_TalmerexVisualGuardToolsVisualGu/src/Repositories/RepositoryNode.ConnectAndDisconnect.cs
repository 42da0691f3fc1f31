/*
 * Connects a repository node to its security runtime and disconnects it again. It also holds
 * helpers that create an application with optional default and anonymous roles, and that add a new
 * user. ConnectRepository subscribes to the runtime's lost-connection and connection-error events,
 * runs RepositoryMigration to check and optionally migrate the storage, then shows a login form.
 * The login form's authentication events go to the three objLoginForm handlers, and its last
 * chosen authentication mode is restored from and saved to application storage.
 * DisconnectRepository stops monitoring timers, removes child nodes, disposes the assembly
 * managers, unsubscribes the runtime events, signs out and clears Runtime. The two runtime event
 * handlers share isRepositoryDisconnectedDueToConnectionIssue, so a connection error raised while
 * a lost-connection disconnect is running is ignored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Monitoring;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Security.Repository.RepositoryData.Information;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Security.Scripting;
using Talmerex.VisualGuard.Security.WinForm;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.Database;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.VisualGuard;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    public abstract partial class RepositoryNode : SRNode, IContainerFolder
    {
        /// <summary>
        /// Creates the application through the runtime, grants the current membership user
        /// permission on it, and adds its ApplicationNode to this node before any role exists, so
        /// the role nodes have a role folder to go into. The default and anonymous roles are
        /// handled independently, so with both flags false the application gets no role at all. The
        /// node is returned in every case.
        /// </summary>
        private ApplicationNode CreateApplication(string assemblyPath, string appName, VGLanguages language,
            VGApplicationType applicationType, VGApplicationFrameworkType frameworkType, Guid id, bool allowAnonymous, bool enableDefaultRole)
        {
            // The runtime receives the name produced by GetNewName from appName, not appName
            // itself; the second argument is the same string later passed to
            // ApplicationNode.Create and RoleNode.Create.
            VGApplication objApplication = Runtime.Application.CreateApplication(assemblyPath, GetNewName(appName, "4"), language, applicationType, frameworkType);
            VGMembershipUser objUser = Runtime.Membership.GetUser();
            // The user returned by GetUser with no arguments is granted membership permission on
            // the new application right after it is created.
            Runtime.Membership.GrantMembershipPermission(objUser, objApplication);

            ApplicationNode applicationNode = ApplicationNode.Create(this, objApplication, "4");
            // Attaching the node here, before the role blocks, is what makes
            // applicationNode.RoleFolder available to receive the role nodes below.
            AddNode(applicationNode, false);

            // creation des roles.
            VGRole pDefaultRole = null;
            VGRole pAnonymousRole = null;
            // Each role follows the same three steps: create it in the runtime, register it on the
            // application, then show it as a RoleNode under the application's role folder.
            if (enableDefaultRole)
            {
                pDefaultRole = this.Runtime.Roles.CreateRole(SR.DefaultRoleName, "", objApplication);
                this.Runtime.Application.SetDefaultRole(objApplication, pDefaultRole);

                RoleNode pNode = RoleNode.Create(this, pDefaultRole, "4");
                applicationNode.RoleFolder.AddNode(pNode, false);
            }

            if (allowAnonymous)
            {
                // A separate role from the default one, so enabling both flags yields two role
                // nodes in the folder.
                pAnonymousRole = this.Runtime.Roles.CreateRole(SR.AnomymousRoleName, "", objApplication);
                this.Runtime.Application.SetAnonymousRole(objApplication, pAnonymousRole);

                RoleNode pNode = RoleNode.Create(this, pAnonymousRole, "4");
                applicationNode.RoleFolder.AddNode(pNode, false);
            }

            // Only application types other than Classic and Web get an assembly loader prepared
            // here; the returned value is discarded, so the call is made for its side effect.
            if (applicationNode.ApplicationType != VGApplicationType.Classic && applicationNode.ApplicationType != VGApplicationType.Web)
            {
                applicationNode.GetAssemblyLoader(false, true, true);
            }

            return applicationNode;

        }

        /// <summary>
        /// Removes the migration assembly from the application base directory after a successful
        /// migration. A missing file is only logged, and any exception from the existence check or
        /// the delete is traced and swallowed, so it never stops the connection that follows.
        /// </summary>
        private void DeleteLegacyMigrationDll()
        {
            var migrationDllPath = Path.Combine(AppContext.BaseDirectory, "Talmerex.VisualGuard.Security.Migration.dll");
            try
            {
                if (!System.IO.File.Exists(migrationDllPath))
                {
                    VGTrace.WriteVerbose("Migration DLL file not exists : " + migrationDllPath);
                    return;
                }

                System.IO.File.Delete(migrationDllPath);
                VGTrace.WriteVerbose("Deleted Migration DLL file: " + migrationDllPath);
            }
            catch (Exception ex)
            {
                VGTrace.WriteVerbose("Error Deleting Migration DLL file: " + migrationDllPath);
                VGTrace.TraceException(ex);
            }
        }

        // Méthode de gestion d'erreur permettant de remonter les erreurs liées à l'authentification
        // l'erreur remontée par le VGLoginForme n'est pas la plus explicite.
        private void objLoginForm_AuthenticationException(object sender, VGAuthenticationExceptionEventArgs e)
        {
            // The sender is used as owner only when it implements IWin32Window; otherwise the
            // node's own ShowException helper is used below.
            IWin32Window window = sender as IWin32Window;
            Exception pException = e.Exception;
            // The original exception is traced before unwrapping, so the log keeps the full chain
            // while the user sees the inner cause.
            VGTrace.TraceException(pException);
            // At most one configuration wrapper and then at most one reflection wrapper are
            // removed, in that order: a VGConfigurationException wrapping a
            // TargetInvocationException wrapping an IOException ends up showing the IOException.
            if (pException is VGConfigurationException && pException.InnerException != null)
            {
                pException = pException.InnerException;
            }

            if (pException is TargetInvocationException && pException.InnerException != null)
            {
                pException = pException.InnerException;
            }

            if (window != null)
            {
                UnhandledExceptionForm.ShowException(window, pException, false, true, SR.ExceptionDuringConnectionProcess(pException.Message), SR.LoginFormCaption(DisplayName));
            }
            else
            {
                ShowException(pException, false, true, SR.ExceptionDuringConnectionProcess(pException.Message), SR.LoginFormCaption(DisplayName));
            }

            // Continue is set to true in every case, after the message has been shown.
            e.Continue = true;
        }

        // Méthode de gestion d'erreur permettant de remonter les erreurs liées à l'authentification
        // l'erreur remontée par le VGLoginForme n'est pas la plus explicite.
        private void objLoginForm_AuthenticationFailed(object sender, VGAuthenticationFailedEventArgs e)
        {
            // Status is a flag set, so only the UnauthorizedInRepository bit is tested and other
            // bits set with it do not prevent the override; for any other status the form's own
            // message is left unchanged.
            if ((e.Status & VGAuthenticationStatus.UnauthorizedInRepository) == VGAuthenticationStatus.UnauthorizedInRepository)
            {
                e.Message = SR.UserNotAuthorizedToAccessToRepository;
            }
        }


        /// <summary>
        /// Attached and detached together with the other two handlers in ConnectRepository; it
        /// takes no action on success.
        /// </summary>
        private void objLoginForm_AuthenticationSucceeded(object sender, VGAuthenticationSucceededEventArgs e)
        {
        }

        /// <summary>
        /// Returns at once when already connected. It also stops without connecting when the
        /// edition check fails, when migration is refused or fails, or when the schema needs
        /// upgrading. Any exception after the event subscriptions is shown in an
        /// UnhandledExceptionForm and followed by a DisconnectRepository whose own errors are
        /// ignored.
        /// </summary>
        internal void ConnectRepository()
        {
            if (IsConnected)
            {
                return;
            }

            // In the Small Business Edition, database-backed nodes are refused with a warning
            // before any connection work. IsAssignableFrom on the runtime type matches
            // DatabaseRepositoryNode and any subclass of it.
            if (VGProductInformation.IsSmallBusinessEdition)
            {
                if (typeof(Database.DatabaseRepositoryNode).IsAssignableFrom(GetType()))
                {
                    ShowMessage(SR.InvalidRepositoryTypeForSBE, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            using (new WaitCursor())
            {
                // SetRepositoryAsDefault runs before the runtime events are subscribed and before
                // the migration check.
                SetRepositoryAsDefault();

                try
                {
                    // Subscribed before migration and login so that connection problems during
                    // those steps already reach the handlers; DisconnectRepository removes both
                    // subscriptions.
                    Runtime.RepositoryLostConnection += Runtime_RepositoryLostConnection;
                    // SF-1538 : Token expired event
                    Runtime.RepositoryConnectionError += Runtime_RepositoryConnectionError;

                    // False means migration was needed but was refused or failed, or the check
                    // itself threw; RepositoryMigration has already shown any error, so this only
                    // returns.
                    if (RepositoryMigration(out VGRepositoryUpgradeAction upgradeAction) == false)
                    {
                        return;
                    }

                    // A second guard on the fields RepositoryMigration set during this call: a
                    // needed migration that did not complete stops the connection with an error
                    // box.
                    if (blnMigrationNeeded && !blnMigrationCompletedSuccessfully)
                    {
                        MessageBox.Show(SR.RepositoryNotMigratedSuccessfully, SR.RepositoryMigrationEventName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else if (upgradeAction == VGRepositoryUpgradeAction.RequiredToUpgradeSchema)
                    {
                        // Handling to avoid connecting to a repository that has some pending operations with the 2020 product repository schema.
                        MessageBox.Show(SR.SchemaUpgradeNeededForConsole, SR.RepositoryMigrationEventName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The sample repository is detected only for file-based repositories; any
                    // error in the lookup is traced and treated as not-sample, so the login still
                    // proceeds.
                    bool blnIsSampleRepository = false;
                    try
                    {
                        if (Runtime.RepositoryData is VGFileRepositoryData)
                        {
                            VGRepository data = Runtime.Repository.GetCurrentRepository();
                            blnIsSampleRepository = IsSampleFileRepoId(data.Id);
                        }
                    }
                    catch (Exception ex)
                    {
                        VGTrace.TraceException(ex);
                    }

                    // A new login form is built for each connection attempt; its handlers are
                    // detached and the form is disposed once the dialog has closed or its
                    // exception has been handled.
                    var objLoginForm = new VGLoginForm(Runtime);
                    objLoginForm.AuthenticationSucceeded += objLoginForm_AuthenticationSucceeded;
                    objLoginForm.AuthenticationFailed += objLoginForm_AuthenticationFailed;
                    objLoginForm.AuthenticationException += objLoginForm_AuthenticationException;

                    objLoginForm.Text = SR.LoginFormCaption(DisplayName);
                    objLoginForm.VisualGuardAuthenticationName = SR.VisualGuardAuthenticationName;

                    // Restores the mode saved by the previous attempt through the SetValue calls
                    // after the dialog. The stored value is used only if it is a
                    // VGAuthenticationMode other than None, and GetLastSelectedAuthenticationMode
                    // maps it against the modes this form supports.
                    var lastAuthenticationMode = VGApplicationStorageExtended.GetValue(objLoginForm, LastAuthenticationModeKey);
                    if (lastAuthenticationMode is VGAuthenticationMode && (VGAuthenticationMode)lastAuthenticationMode != VGAuthenticationMode.None)
                    {
                        var pAuthenticationMode = (VGAuthenticationMode)lastAuthenticationMode;
                        var lastSelected = GetLastSelectedAuthenticationMode(pAuthenticationMode, objLoginForm.SupportedAuthenticationModes);
                        // Custom needs a second stored value, the custom mode name; it is applied
                        // only when non-empty and reported as supported by the form, otherwise the
                        // form keeps its own selection.
                        if (lastSelected == VGAuthenticationMode.Custom)
                        {
                            var lastCustomAuthenticationMode = VGApplicationStorageExtended.GetValue(objLoginForm, LastCustomAuthenticationModeKey);
                            if (!string.IsNullOrEmpty(Convert.ToString(lastCustomAuthenticationMode)) &&
                                objLoginForm.IsCustomAuthenticationModeSupported(Convert.ToString(lastCustomAuthenticationMode)))
                            {
                                objLoginForm.SelectedAuthenticationMode = VGAuthenticationMode.Custom;
                                objLoginForm.SelectedCustomAuthenticationMode = lastCustomAuthenticationMode.ToString();
                            }
                        }
                        else if (lastSelected != VGAuthenticationMode.None)
                        {
                            // Any other mapped mode except None is selected directly.
                            objLoginForm.SelectedAuthenticationMode = lastSelected;
                        }
                    }

                    // For the sample repository the header text and both login fields are
                    // prefilled with the sample account's values.
                    if (blnIsSampleRepository == true)
                    {
                        objLoginForm.HeaderDescription = SR.ConnectSampleRepoLoginHeaderDesc;
                        objLoginForm.UserName = "admin";
                        objLoginForm.Password = "pwd";
                    }
                    // None remains the result if showing the dialog throws, which keeps the
                    // connected branch below from running.
                    DialogResult dialogResult = DialogResult.None;

                    try
                    {
                        // An owner window from GetOwner makes the dialog modal to it; without one
                        // the node's ShowDialog helper is used.
                        var pWindowsOwner = GetOwner();
                        if (pWindowsOwner != null)
                        {
                            dialogResult = objLoginForm.ShowDialog(pWindowsOwner);
                        }
                        else
                        {
                            dialogResult = ShowDialog(objLoginForm);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Same unwrapping as the AuthenticationException handler: configuration
                        // wrapper first, then reflection wrapper.
                        VGTrace.TraceException(ex);
                        Exception pException = ex;
                        if (pException is VGConfigurationException && pException.InnerException != null)
                        {
                            pException = pException.InnerException;
                        }

                        if (pException is TargetInvocationException && pException.InnerException != null)
                        {
                            pException = pException.InnerException;
                        }

                        ShowException(pException, false, true, SR.ExceptionDuringConnectionProcess(pException.Message), SR.LoginFormCaption(DisplayName));
                        dialogResult = (DialogResult.None);
                    }

                    // The selected mode is saved even after a cancel or a failed login, so the
                    // next attempt starts from what the user last picked.
                    VGApplicationStorageExtended.SetValue(objLoginForm, LastAuthenticationModeKey, objLoginForm.SelectedAuthenticationMode);
                    // The custom mode name is written only when Custom is selected; otherwise the
                    // previously stored name stays as it was.
                    if (objLoginForm.SelectedAuthenticationMode == VGAuthenticationMode.Custom)
                    {
                        VGApplicationStorageExtended.SetValue(objLoginForm, LastCustomAuthenticationModeKey, objLoginForm.SelectedCustomAuthenticationMode);
                    }

                    // Handlers are detached before Dispose so the disposed form keeps no delegates
                    // pointing at this node.
                    objLoginForm.AuthenticationSucceeded -= objLoginForm_AuthenticationSucceeded;
                    objLoginForm.AuthenticationFailed -= objLoginForm_AuthenticationFailed;
                    objLoginForm.AuthenticationException -= objLoginForm_AuthenticationException;

                    objLoginForm.Dispose();

                    // Both an OK result and a non-null principal are required; otherwise the node
                    // stays disconnected, with the runtime event subscriptions still in place.
                    if (dialogResult == DialogResult.OK && Runtime.Principal != null)
                    {
                        RefreshUI();

                        using (new WaitCursor())
                        {
                            // Raises an Opened change for this node under its parent, inside its
                            // own wait cursor.
                            OnConnected(new NodeChangedEventArgs(NodeChangedAction.Opened, this, Parent, true));
                        }
                    }

                }

                catch (Exception ex)
                {
                    // Traced only when warning-level tracing is enabled, unlike the other catches
                    // here, which trace unconditionally.
                    VGTrace.TraceExceptionIf(VGTrace.TraceWarning, ex);
                    Exception pException = ex;

                    // Only the reflection wrapper is removed here, and the shown text prefers the
                    // inner exception of what remains. For TargetInvocationException, then
                    // VGConfigurationException, then SocketException, the socket message is shown.
                    if (pException is TargetInvocationException && pException.InnerException != null)
                    {
                        pException = pException.InnerException;
                    }

                    UnhandledExceptionForm objUnhandledExceptionForm = new UnhandledExceptionForm(pException, true);
                    objUnhandledExceptionForm.AllowsToQuit = false;
                    var innerExceptionMessage = pException.InnerException != null
                        ? pException.InnerException.Message
                        : pException.Message;

                    objUnhandledExceptionForm.MessageText = SR.UnableToAccessMessage(innerExceptionMessage);
                    objUnhandledExceptionForm.Text = SR.LoginFormCaption(DisplayName);
                    // GetOwner is used as owner only when the node has a parent; a node without
                    // one goes through the ShowDialog helper.
                    if (Parent != null)
                    {
                        objUnhandledExceptionForm.ShowDialog(GetOwner());
                    }
                    else
                    {
                        ShowDialog(objUnhandledExceptionForm);
                    }

                    try
                    {
                        // Undoes the partial connection, including event subscriptions and
                        // sign-out; any error from it is swallowed so the original error stays the
                        // one reported.
                        DisconnectRepository();
                    }
                    catch
                    {
                        //do nothing
                    }
                }

            }
        }

        /// <summary>
        /// Shows the runtime's connection error and then disconnects, unless a lost-connection
        /// disconnect is already under way, in which case the event is ignored.
        /// </summary>
        private void Runtime_RepositoryConnectionError(object sender, VGRepositoryConnectionErrorEventArgs e)
        {
            if (this.isRepositoryDisconnectedDueToConnectionIssue)
            {
                return;
            }

            var exception = e.Error;
            var message = exception.Message;

            // The error's own message is shown directly, with no unwrapping of inner exceptions.
            var popup = new UnhandledExceptionForm(exception, true);
            popup.MessageText = message;
            // ShowDialog without owner blocks until the popup is closed, and only then is the
            // repository disconnected.
            popup.ShowDialog();

            DisconnectRepository();
        }

        /// <summary>
        /// The flag is set before any message is shown, so a connection error raised meanwhile is
        /// ignored by the other handler and a repeated lost-connection event is ignored here. The
        /// finally clears it so a later connection can report a loss again.
        /// </summary>
        private void Runtime_RepositoryLostConnection(object sender, VGRepositoryLostConnectionEventArgs e)
        {
            if (this.isRepositoryDisconnectedDueToConnectionIssue)
            {
                return;
            }

            this.isRepositoryDisconnectedDueToConnectionIssue = true;

            // SF-1327 : Handle offline configuration
            if (e.IsConnectionOffline)
            {
                // Offline takes precedence over token expiry when both are set; with neither set,
                // the disconnect happens without any message.
                MessageBox.Show(Repositories.ResourceFiles.RepositoryResources.VGIdentityServerOfflineMessage, Repositories.ResourceFiles.RepositoryResources.VGIdentityServerOfflineCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (e.IsTokenExpired)
            {
                MessageBox.Show(Repositories.ResourceFiles.RepositoryResources.VGIdentityServerTimedOut, Repositories.ResourceFiles.RepositoryResources.VGIdentityServerTimedOutCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                // Errors from the disconnect are only traced, since this runs from a runtime event
                // with no caller to report to.
                this.DisconnectRepository();
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
            }
            finally
            {
                this.isRepositoryDisconnectedDueToConnectionIssue = false;
            }
        }

        /// <summary>
        /// Returns true when no migration is needed or a needed migration succeeded, false
        /// otherwise; status is Unknown on both error paths. Resets blnMigrationNeeded and
        /// blnMigrationCompletedSuccessfully first, so ConnectRepository reads values from this
        /// call only.
        /// </summary>
        private bool RepositoryMigration(out VGRepositoryUpgradeAction status)
        {
            blnMigrationNeeded = false;
            blnMigrationCompletedSuccessfully = false;
            VGRepositoryManager migrationManager = null;
            try
            {
                using (new WaitCursor())
                {
                    try
                    {
                        // The manager is built from this node's configuration and asks for
                        // storage-migration consent through RepositoryManager_CanMigrateStorage. A
                        // failure here is shown in a message box, and the method returns false
                        // with Unknown status.
                        migrationManager = new VGRepositoryManager(RepositoryConfigurationData);
                        migrationManager.CanMigrateStorage += RepositoryManager_CanMigrateStorage;
                    }
                    catch(Exception exd)
                    {
                        blnMigrationCompletedSuccessfully = false;
                        var message = string.Format(ResourceFiles.RepositoryResources.ErrorWhileCheckingMigrateRepositoryRequired, exd.Message);
                        VGTraceHelper.TraceErrorAndShowMessageBox(() => exd, SecurityManager.Trace.ToString(), message);
                        status = VGRepositoryUpgradeAction.Unknown;
                        return blnMigrationCompletedSuccessfully;
                    }

                    // NeedToMigrate also fills status, which ConnectRepository checks against
                    // RequiredToUpgradeSchema even when no migration is needed.
                    if (migrationManager.NeedToMigrate(true, out status))
                    {
                        // Migration Needed
                        blnMigrationNeeded = true;
                        // The migration form supplies the migration code; closing it with anything
                        // but OK ends with false and no migration run.
                        RepositoryMigrationForm migrationForm = new RepositoryMigrationForm(this);

                        bool blnSuccessfulInitForm = migrationForm.ShowDialog() == DialogResult.OK;
                        if (blnSuccessfulInitForm)
                        {
                            repositoryMigrationCode = migrationForm.RepositoryMigrationCode;

                            RepositoryState eMigrationState;
                            // MigrateDatabase runs inside a ProgressWindow fed by the manager's
                            // progress reporter; the window's RepoState gives the outcome once the
                            // dialog closes.
                            using (CommonUIHelper.ProgressWindow window = new CommonUIHelper.ProgressWindow(
                                migrationManager.ProgressReporter, () =>
                                {
                                    return migrationManager.MigrateDatabase(repositoryMigrationCode);
                                }))
                            {
                                window.ShowDialog();
                                eMigrationState = window.RepoState;
                            }

                            // Only a Success state marks completion and removes the legacy
                            // migration DLL. Any other state is a failure, shown in detail only
                            // when the manager recorded an exception.
                            if (eMigrationState == RepositoryState.Success)
                            {
                                blnMigrationCompletedSuccessfully = true;

                                // Delete legacy migration DLL (useless from now).
                                this.DeleteLegacyMigrationDll();
                            }
                            else
                            {
                                blnMigrationCompletedSuccessfully = false;

                                // There is a migration error  --> Display the exception handler
                                if (migrationManager.Exception != null)
                                {
                                    blnMigrationCompletedSuccessfully = false;
                                    UnhandledExceptionForm objUnhandledExceptionForm =
                                        new UnhandledExceptionForm(migrationManager.Exception, false);
                                    objUnhandledExceptionForm.MessageText = SR.UnableToMigrateRepository(migrationManager.Exception.Message);
                                    objUnhandledExceptionForm.ShowDialog();
                                }
                            }
                        }
                        else
                        {
                            blnMigrationCompletedSuccessfully = false;
                        }

                        return blnMigrationCompletedSuccessfully;
                    }
                    else
                    {
                        // Migration not needed
                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any other error during the check or the migration is shown and ends as a failure
                // with Unknown status.
                blnMigrationCompletedSuccessfully = false;

                UnhandledExceptionForm objUnhandledExceptionForm = new UnhandledExceptionForm(exc, false);
                objUnhandledExceptionForm.MessageText = SR.UnableToMigrateRepository(exc.Message);
                objUnhandledExceptionForm.ShowDialog();
                status = VGRepositoryUpgradeAction.Unknown;

                return blnMigrationCompletedSuccessfully;
            }
        }

        /// <summary>
        /// Answers the manager's consent request with a confirmation dialog titled for migration
        /// and naming this node; any result but OK refuses the storage migration.
        /// </summary>
        private void RepositoryManager_CanMigrateStorage(StorageMigrationArgs arg)
        {
            var objDeleteNodeConfirmationForm = new DeleteNodeConfirmationForm();
            objDeleteNodeConfirmationForm.Text = SR.MigrationConfirmationCaption;
            objDeleteNodeConfirmationForm.WarningMessage = SR.MigrationConfirmationMessage(Name);

            if (objDeleteNodeConfirmationForm.ShowDialog() != DialogResult.OK)
            {
                arg.CanMigrateStorage = false;
                return;
            }

            arg.CanMigrateStorage = true;
        }

        /// <summary>
        /// Sets isDisconnecting, then returns at once if not connected. Otherwise raises
        /// OnDisconnecting, marks the node disconnected, stops timers, removes child nodes,
        /// disposes the managers, raises OnDisconnected with the same arguments, unsubscribes,
        /// signs out, clears the cache and drops Runtime. The finally clears the saved search
        /// values and both manager fields, even on the early return or a rethrow.
        /// </summary>
        internal virtual void DisconnectRepository()
        {
            try
            {
                this.isDisconnecting = true;

                if (!IsConnected)
                {
                    return;
                }

                using (new WaitCursor())
                {
                    var objNodeChangedEventArgsForRepository = new NodeChangedEventArgs(NodeChangedAction.Closed, this, Parent, true);
                    this.OnDisconnecting(objNodeChangedEventArgsForRepository);

                    // IsConnected turns false right after the disconnecting notification and
                    // before any child node is removed.
                    IsConnected = false;

                    // When a Drill Down occurs, it's possible that the MonitoringEditor is not the one from the RepositoryNode, but the one from
                    // the applicationNode, and the timer should be stopped for the effective monitoring editor. If the Monitoring Editor is reused at the second
                    // connection, its editor is obsolete and should not be shown.
                    if (MonitoringNode != null)
                    {
                        // Timers are stopped only where the editor is activated. Application nodes
                        // are checked only when the repository itself has a monitoring node, which
                        // covers editors opened by drill-down from an application.
                        if (MonitoringNode.IsMonitoringEditorActivated == true)
                        {
                            MonitoringNode.MonitorEditor.ucMonitoring1.StopTimer();
                        }

                        foreach (var pApplicationNode in ApplicationNodes)
                        {
                            if (pApplicationNode.MonitoringNode != null)
                            {
                                if (pApplicationNode.MonitoringNode.IsMonitoringEditorActivated == true)
                                {
                                    pApplicationNode.MonitoringNode.MonitorEditor.ucMonitoring1.StopTimer();
                                }
                            }
                        }
                    }
                    ChangeRequestLicenseVerbs();
                    if (UserFolder != null)
                    {
                        UserFolder.RemoveNode(false);
                    }

                    if (GroupFolder != null)
                    {
                        GroupFolder.RemoveNode(false);
                    }

                    if (SharedRoleFolder != null)
                    {
                        SharedRoleFolder.RemoveNode(false);
                    }

                    // Each application node removes itself, then Nodes.Clear empties whatever
                    // children remain.
                    foreach (var pApplicationNode in ApplicationNodes)
                    {
                        pApplicationNode.RemoveNode(false);
                    }

                    Nodes.Clear(false);

                    // Only the user and shared-role folder references are reset here; GroupFolder
                    // keeps its reference.
                    UserFolder = null;
                    SharedRoleFolder = null;

                    // The managers are disposed here and their fields set to null in the finally,
                    // so a disposed manager is not reached through them afterwards.
                    if (_assemblyLoaderManager != null)
                    {
                        _assemblyLoaderManager.Dispose();
                    }
                    if (_assemblyRuntimeIntegrationCheckerManager != null)
                    {
                        _assemblyRuntimeIntegrationCheckerManager.Dispose();
                    }

                    OnDisconnected(objNodeChangedEventArgsForRepository);
                    DefaultAction = RepositoryActionCommands.ConnectRepositoryAction.ToString();

                    // Unsubscribing must use the same Runtime that ConnectRepository subscribed
                    // on, so it happens before Runtime is cleared.
                    Runtime.RepositoryLostConnection -= Runtime_RepositoryLostConnection;
                    // SF-1538 : Token expired event
                    Runtime.RepositoryConnectionError -= Runtime_RepositoryConnectionError;

                    Runtime.SignOut();
                    // The repository code is read from Runtime before Runtime is set to null on
                    // the next line.
                    VGSecurityManager.CleanCache(Runtime.RepositoryData.GetCode());
                    Runtime = null;

                    // The on-demand flag is raised only around this one context menu refresh.
                    IsRefreshContextMenuOnDemand = true;
                    RefreshContextMenu();
                    IsRefreshContextMenuOnDemand = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                objLastUserSearchedValues.ClearValues();
                objLastGroupSearchedValues.ClearValues();
                _assemblyLoaderManager = null;
                _assemblyRuntimeIntegrationCheckerManager = null;
            }
        }

        /// <summary>
        /// Builds the role choices from each application's default role that can be granted to
        /// users, shows the user creation form, and creates the user only on OK. If the principal
        /// cannot read all users, a group must be picked in a second dialog; otherwise the user
        /// gets an empty group id. Other statuses are reported by
        /// ThrowMessageIfUserCreationNotSuccessfull.
        /// </summary>
        internal void AddVGUser()
        {
            // Returns at once when CanAddNewUser, given the owner window, refuses.
            if (!CanAddNewUser(GetOwner()))
            {
                return;
            }

            using (UserCreationForm pNewForm = new UserCreationForm(this))
            {
                var lstApplicationRoles = new Dictionary<string, VGRole>();
                foreach (var pApplication in Runtime.Application.GetAllApplications())
                {
                    VGRole pRole = Runtime.Roles.GetDefaultRole(pApplication);
                    if (pRole != null && pRole.CanBeGrantedToUser)
                    {
#pragma warning disable CA1307 // Specify StringComparison for clarity
                        // The key joins the application id and role id strings with no separator;
                        // Add throws on a repeated key, and each application contributes at most
                        // one entry here.
                        lstApplicationRoles.Add(pRole.RoleId.AppId.ToString() + pRole.RoleId.RoleId.ToString(), pRole);
#pragma warning restore CA1307 // Specify StringComparison for clarity
                    }
                }

                // The same VGUserRoles object is edited by the form and later passed to
                // SaveSelectedRolesForUser after a successful creation.
                VGUserRoles pUserRoles = new VGUserRoles(lstApplicationRoles);
                pNewForm.objVGUserRoles = pUserRoles;
                DialogResult pResult = pNewForm.ShowDialog();

                if (pResult == DialogResult.OK)
                {
                    if (Runtime.Administration.CanReadAllUsers() == false)
                    {
                        // Cancelling the group selection creates no user and shows no message.
                        using (GroupSelectionForm pGroupSelectionForm = new GroupSelectionForm(Runtime, GroupSelectionFormType.ForCreatingUser))
                        {
                            if (pGroupSelectionForm.ShowDialog() == DialogResult.OK)
                            {
                                VGMembershipCreateStatus status;
                                var pNewUser = Runtime.Membership.CreateUser(pNewForm.Username, pNewForm.Password, pNewForm.Email, pNewForm.PasswordQuestion, pNewForm.PasswordAnswer,
                                        true, "", pNewForm.Firstname, pNewForm.Lastname, pNewForm.MustChangePasswordAtNextLogon, pGroupSelectionForm.SelectedVGGroup.Id, out status);
                                if (status == VGMembershipCreateStatus.Success)
                                {
                                    // Roles are saved only after the runtime reports Success, and
                                    // the user folder editor is opened afterwards.
                                    SaveSelectedRolesForUser(pNewUser, pNewForm.objVGUserRoles);
                                    UserFolder.GetEditor();
                                }
                                else
                                {
                                    ThrowMessageIfUserCreationNotSuccessfull(status, pNewForm.Username, SR.AddUserMenuText);
                                }
                            }
                        }
                    }
                    else
                    {
                        VGMembershipCreateStatus status;
                        var pNewUser = Runtime.Membership.CreateUser(pNewForm.Username, pNewForm.Password, pNewForm.Email, pNewForm.PasswordQuestion, pNewForm.PasswordAnswer,
                                true, "", pNewForm.Firstname, pNewForm.Lastname, pNewForm.MustChangePasswordAtNextLogon, Guid.Empty, out status);
                        if (status == VGMembershipCreateStatus.Success)
                        {
                            SaveSelectedRolesForUser(pNewUser, pNewForm.objVGUserRoles);
                            UserFolder.GetEditor();
                        }
                        else
                        {
                            ThrowMessageIfUserCreationNotSuccessfull(status, pNewForm.Username, SR.AddUserMenuText);
                        }

                    }
                }
                else
                {
                    // On cancel, the three role lists in the form's VGUserRoles are emptied so no
                    // grants or revokes stay pending.
                    pNewForm.objVGUserRoles.lstApplicationRolesToGrantRevoke.Clear();
                    pNewForm.objVGUserRoles.lstSelectedRolesForUser.Clear();
                    pNewForm.objVGUserRoles.lstSharedRolesToGrantRevoke.Clear();
                }
            }
        }

        /// <summary>
        /// Shows one error message box per failed creation status, titled with the action name;
        /// Success shows nothing and nothing is thrown. Each listed failure uses its own resource
        /// text formatted with the username.
        /// </summary>
        internal static void ThrowMessageIfUserCreationNotSuccessfull(VGMembershipCreateStatus userCreationStatus, string username, string strActionName)
        {
            switch (userCreationStatus)
            {
                case VGMembershipCreateStatus.Success:
                    break;
                case VGMembershipCreateStatus.DuplicateUserName:
                    {
                        MessageBox.Show(string.Format(UserCreationStatusResource.UserNotCreatedAsUserNameExists, username),
                          strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
                case VGMembershipCreateStatus.DuplicateEmail:
                    {
                        // The duplicate-email text is also formatted with the username, not with
                        // an email address.
                        MessageBox.Show(string.Format(UserCreationStatusResource.UserNotCreatedAsEmailAddExists, username),
                      strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
                case VGMembershipCreateStatus.UserRejected:
                    {
                        MessageBox.Show(string.Format(UserCreationStatusResource.UserNotCreatedAsReachedToMax, username),
                     strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
                case VGMembershipCreateStatus.InvalidAnswer:
                    {
                        MessageBox.Show(string.Format(UserCreationStatusResource.UserNotCreatedAsInvalidAnswer, username),
                      strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
                case VGMembershipCreateStatus.InvalidComment:
                    {
                        MessageBox.Show(string.Format(UserCreationStatusResource.UserNotCreatedAsInvalidComments, username),
                      strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
                case VGMembershipCreateStatus.InvalidEmail:
                    {
                        MessageBox.Show(string.Format(UserCreationStatusResource.UserNotCreatedAsInvalidEmail, username),
                      strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
                case VGMembershipCreateStatus.InvalidPassword:
                    {
                        MessageBox.Show(string.Format(UserCreationStatusResource.UserNotCreatedAsInvalidPassword, username),
                      strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
                case VGMembershipCreateStatus.InvalidQuestion:
                    {
                        MessageBox.Show(string.Format(UserCreationStatusResource.UserNotCreatedAsInvalidQuestion, username),
                      strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
                case VGMembershipCreateStatus.InvalidUserName:
                    {
                        MessageBox.Show(string.Format(UserCreationStatusResource.UserNotCreatedAsInvalidUserName, username),
                     strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
                case VGMembershipCreateStatus.InvalidWindowsAccount:
                    {
                        MessageBox.Show(string.Format(UserCreationStatusResource.UserNotCreatedAsInvalidWindowAccount, username),
                     strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
                case VGMembershipCreateStatus.ProviderError:
                    {
                        // ProviderError and the default case show the same literal text instead of
                        // a resource string.
                        MessageBox.Show("User is rejected",
                     strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
                default:
                    {
                        MessageBox.Show("User is rejected",
                     strActionName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    break;
            }
        }
    }
}
