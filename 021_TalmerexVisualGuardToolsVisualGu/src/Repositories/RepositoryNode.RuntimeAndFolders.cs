/*
 * Part of the repository tree node that runs database maintenance, hands out copies of the
 * security runtime, retrieves requested license keys and answers the folder-container interface.
 * PerformMaintenance and GetRuntimeClone both end by disconnecting and reconnecting the
 * repository, so the node's connection state is rebuilt after a maintenance run or when the
 * session can no longer be reproduced. GetRuntimeClone and SetRuntime guard the runtime fields
 * with locks, and SetRuntime publishes the active runtime to
 * VGConsoleRuntimeProvider.CurrentRuntime. GetLicenseKey moves LicenseRequestInfo through the
 * Requested, Received, Denied and NoRequest states, contacting the PACS service only while a
 * request is pending. Create builds a concrete node by reflection from the type name stored in the
 * repository data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.EntLib.Configuration;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository.License;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Repository.RepositoryData.Information;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Security.Repository;
using System.Data.SqlClient;
using Talmerex.VisualGuard.Security.Repository.RepositoryData;
using Talmerex.PACS.Runtime;
using System.Reflection;
using Talmerex.VisualGuard.Security.License;
using Talmerex.PACS.Runtime.Model;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.RequestLicense;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    /// <summary>
    /// Summary description for RepositoryNode.
    /// </summary>
    public abstract partial class RepositoryNode : SRNode, IContainerFolder
    {
        #region private method PerformMaintenance
        /// <summary>
        /// Performs the maintenance processes like purging, cleaning, archiving on database depending upon the option.  
        /// </summary>
        /// <param name="option">The menu action where the maintenance is to be performed.</param>
        private void PerformMaintenance(MaintenanceOptions option)
        {
            // Declared before the try so the lambdas built later capture this one manager, the
            // same instance whose ProgressReporter drives the progress window.
            VGRepositoryManager RepositoryManager;
            try
            {
                // Maintenance works directly on the database, so offline and remote connections
                // are refused with a warning before any dialog or manager is created.
                if (Runtime.ConnectionType != Talmerex.VisualGuard.Security.Repository.VGConnectionType.Direct)
                {
                    MessageBox.Show("This connection is Offline or Remote connection, The console can't make the maintenance for this type of connection.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                string title = String.Empty;
                string warningMessage = string.Empty;
                // The wait cursor lives until the using block ends, so it spans the confirmation,
                // the progress run and the reconnect.
                using (WaitCursor waiter = new WaitCursor())
                {
                    //Prompt the user to confirm whether to perform maintenance or not
                    switch (option)
                    {
                        // An option not matched by any case leaves title and warningMessage empty,
                        // and the second switch then leaves action null.
                        case MaintenanceOptions.Full:
                            title = SR.MaintenanceConfirmationCaption;
                            warningMessage = string.Format(SR.MaintenanceConfirmationMessage, this.Name);
                            break;
                        case MaintenanceOptions.Partial:
                            title = RepositoryResources.PartialMaintenanceConfirmationCaption;
                            warningMessage = string.Format(RepositoryResources.PartialMaintenanceConfirmationMessage, this.Name);
                            break;
                        case MaintenanceOptions.Users:
                            title = RepositoryResources.UserMaintenanceConfirmationCaption;
                            warningMessage = string.Format(RepositoryResources.UserMaintenanceConfirmationMessage, this.Name);
                            break;
                    }

                    // The manager is built from the node's configuration data before the user
                    // confirms; nothing touches the database until the action runs.
                    RepositoryManager = new VGRepositoryManager(RepositoryConfigurationData);

                    // The node-deletion confirmation dialog serves as a generic OK/cancel prompt
                    // here; any result other than OK ends the method without running maintenance.
                    var confirmationForm = new DeleteNodeConfirmationForm()
                    {
                        Text = title,
                        WarningMessage = warningMessage
                    };

                    if (confirmationForm.ShowDialog() == DialogResult.OK)
                    {
                        Action action = null;
                        // Perform the maintenance action
                        switch (option)
                        {
                            case MaintenanceOptions.Full:
                                // Each lambda passes the repository's MigrationCode to the manager
                                // method matching the option; nothing runs until the progress
                                // window invokes it.
                                action = () => RepositoryManager.Maintenance(objVGRepository.MigrationCode);
                                break;
                            case MaintenanceOptions.Partial:
                                action = () => RepositoryManager.PartialMaintenance(objVGRepository.MigrationCode);
                                break;
                            case MaintenanceOptions.Users:
                                action = () => RepositoryManager.UserMaintenance(objVGRepository.MigrationCode);
                                break;
                        }
                       
                        // ProgressWindow runs the chosen action while showing progress from the
                        // manager's reporter; a failure inside the action comes back through its
                        // Exception property instead of being thrown here.
                        using (ProgressWindow progressWindow = new ProgressWindow(RepositoryManager.ProgressReporter, action))
                        {
                            progressWindow.ShowDialog();
                            // On failure the error dialog is shown and the method returns before
                            // disconnecting, so the node keeps its existing connection.
                            if (progressWindow.Exception != null)
                            {
                                Exception ex = progressWindow.Exception;
                                UnhandledExceptionForm unhandledExceptionForm = new UnhandledExceptionForm(ex, true);
                                unhandledExceptionForm.AllowsToQuit = true;

                                // With a parent node the dialog is owned by the node's owner
                                // window; a node without a parent shows it through its own
                                // ShowDialog helper.
                                if (this.Parent != null)
                                {
                                    unhandledExceptionForm.ShowDialog(this.GetOwner());
                                }
                                else
                                {
                                    this.ShowDialog(unhandledExceptionForm);
                                }
                                return;
                            }
                        }

                        // Disconnecting and then reconnecting makes the node reload its data from
                        // the maintained database; the success message is shown between the two
                        // steps.
                        this.DisconnectRepository();

                        MessageBox.Show(SR.MaintenancePerformed,
                                         SR.MaintenanceMenuText,
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Information);

                        this.ConnectRepository();
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from setup, the dialogs or the reconnect are shown in the same error
                // dialog, with the quit option enabled, the same way as a failure inside the
                // action.
                UnhandledExceptionForm unhandledExceptionForm = new UnhandledExceptionForm(e, true);
                unhandledExceptionForm.AllowsToQuit = true;

                if (this.Parent != null)
                {
                    unhandledExceptionForm.ShowDialog(this.GetOwner());
                }
                else
                {
                    this.ShowDialog(unhandledExceptionForm);
                }
            }
        }
        #endregion
        #region  Events
        /// <summary>
        /// Each object serves only as a unique identity key compared by reference; it carries no
        /// data.
        /// </summary>
        private static readonly object connectedEvent = new object();
        private static readonly object disconnectedEvent = new object();
        private static readonly object connectingEvent = new object();
        private static readonly object disconnectingEvent = new object();

        /// <summary>
        /// Runs only for the express edition and a master-admin connection; after refreshing the
        /// node it opens the license-request form when no request info exists or its status is
        /// NoRequest.
        /// </summary>
        private void ExpressEdition_LicenseAutomation()
        {
            if (CommonUIHelper.CommonUIHelperFunctions.IsVGExpressEdition == false)
                return;

            if (IsConnectedAsMasterAdmin == false)
                return;

            this.Refresh();

            Talmerex.VisualGuard.Security.License.VGLicenseRequestInfo info = this.LicenseRequestInfo;
            
            if (info == null || (info.Status == VGLicenseRequestInfo.RequestStatus.NoRequest))
            {
                RequestLicenseKeyForm request = new RequestLicenseKeyForm(this);

                request.ShowDialog();
            }            
        }
        #endregion

        /// <summary>
        /// Returns a new runtime copied from the current one, or null after forcing a reconnect
        /// when the session cannot be reproduced. The lock serialises callers so that concurrent
        /// clones and the reconnect do not interleave.
        /// </summary>
        internal VGSecurityRuntime GetRuntimeClone()
        {
            lock (_lockRuntimeClone)
            {
                VGSecurityRuntime newRuntime = null;
                bool isRuntimeNull = false;

                // No runtime, or a runtime with no principal, means nobody is logged in, and is
                // handled the same way as an expired session.
                if (_Runtime == null)
                {
                    isRuntimeNull = true;
                }
                else if (_Runtime.Principal == null)
                {
                    isRuntimeNull = true;
                }
                else
                {
                    // The copy constructor starts from the current runtime; if the copy comes back
                    // without a principal, security is reloaded below.
                    newRuntime = new VGSecurityRuntime(_Runtime);
                    if (newRuntime == null)
                    {
                        isRuntimeNull = true;
                    }
                    else if (newRuntime.Principal == null)
                    {
                        // Security is first reloaded from the original principal's token, then
                        // from its identity with a null authentication response; only when both
                        // attempts fail is the session treated as expired.
                        if (newRuntime.LoadSecurity(_Runtime.Principal.Token).IsFailed)
                        {
                            //Try with identity and authenticationResponse
                            if (newRuntime.LoadSecurity(_Runtime.Principal.Identity, null).IsFailed)
                            {
                                isRuntimeNull = true;
                            }
                        }
                    }
                }

                // For an expired session the node is selected, disconnected, the user is warned
                // and the connect flow runs again; callers receive null and must check for it.
                if (isRuntimeNull)
                {
                    this.SelectNode();
                    this.DisconnectRepository();

                    MessageBox.Show(RepositoryResources.SessionExpiredMessage,
                        RepositoryResources.SessionExpiredCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    this.ConnectRepository();

                    return null;

                }
                else
                {
                    return newRuntime;
                }
            }
        }

        #region CreateRuntime

        /// <summary>
        /// Create Console Runtime
        /// </summary>
        public VGSecurityRuntime CreateRuntime()
        {
            // The application id is overwritten on every call, including calls that return the
            // cached runtime.
            RepositoryConfigurationData.ApplicationId = CommonUIHelperFunctions.VisualGuardConsoleAppId;
            // The runtime is created once from the configuration data and cached in
            // _defaultRuntime; later calls return that same instance.
            if (_defaultRuntime == null)
            {
                _defaultRuntime = new VGSecurityRuntime(RepositoryConfigurationData);
            }

            return _defaultRuntime;
        }

        /// <summary>
        /// Any exception raised by the identity server client connection is reported with a generic
        /// message and ends the repository connection.
        /// </summary>
        private void IdentityClientConnection_OnExceptionRaised(object sender, EventArgs e)
        {
            MessageBox.Show("Error occured in identity server client connection");
            DisconnectRepository();
        }

        /// <summary>
        /// Passing the current instance is a no-op, so a runtime still in use is never disposed by
        /// its own replacement. Otherwise the old runtime is disposed and replaced under a lock on
        /// the node.
        /// </summary>
        private void SetRuntime(VGSecurityRuntime runtime)
        {
            if (runtime == Runtime)
                return;

            lock (this)
            {

                if (Runtime != null)
                    Runtime.Dispose();

                Runtime = runtime;

            }

            // Set after the lock is released; it reads Runtime back, so it receives the value just
            // assigned.
            VGConsoleRuntimeProvider.CurrentRuntime = this.Runtime;
        }

        /// <summary>
        /// Create runtime clone
        /// </summary>
        internal VGSecurityRuntime CreateRuntimeClone()
        {

            VGSecurityRuntime newRuntime = null;

            return newRuntime;
        }
        #endregion

        internal void DeleteApplicaiton(VGApplication objVGApp)
        {
            // Requires Runtime to be set; the deletion goes through the runtime's application API.
            this.Runtime.Application.DeleteApplication(objVGApp);
        }
        /// <summary>
        /// Refresh all the nodes of repository that have been loaded yet
        /// </summary>
        public void RefreshAll()
        {
        }

        internal bool IsLicenseValidForCreatingNewUsers()
        {
            return true;
        }

        /// <summary>
        /// Returns false when the node is not connected or is already disposed; otherwise the
        /// result comes from the license check and then the CanCreateUser permission.
        /// </summary>
        internal bool CanAddNewUser()
        {
            if (!this.IsConnected || this.IsDisposed)
                return false;

            if (!IsLicenseValidForCreatingNewUsers())
                return false;

            return this.CanCreateUser;
        }
        /// <summary>
        /// Gives the same result as the parameterless overload.
        /// </summary>
        internal bool CanAddNewUser(IWin32Window owner)
        {
            if (!this.IsConnected || this.IsDisposed)
                return false;

            if (!IsLicenseValidForCreatingNewUsers())
                return false;

            return this.CanCreateUser;
        }


        internal bool CanAddNewUser(IWin32Window owner, int userCount)
        {

            // Asks LicenseValidator whether the current license allows userCount more users and
            // also requires CanCreateUser; both must hold.
            return LicenseValidator.IsLicenseValidForAddingMultipleUsers(this.License, this, userCount) && this.CanCreateUser;
        }

        #region Get License Key

        /// <summary>
        /// Master admin only. Internal log tracing is switched off for the whole call and restored
        /// in finally; CloseLogFile runs only when the method reaches its end, not after an early
        /// return or an exception.
        /// </summary>
        internal void GetLicenseKey()
        {
            try
            {
                if (IsConnectedAsMasterAdmin == false)
                    return;

                CustomLogHelper.InternalLogTracingEnabled = false;
                KeyLicense licenseKey = null;
                // A null request info skips all processing, so the call only restores tracing and
                // closes the log.
                VGLicenseRequestInfo info = this.LicenseRequestInfo;
                if (info != null)
                {
                    // PACS is contacted only for a pending request; other states go straight to
                    // the status switch below.
                    if (info.Status == VGLicenseRequestInfo.RequestStatus.Requested)
                    {
                        try
                        {
                            // Loops until the internet check passes; each failure asks the user,
                            // and Cancel abandons the whole operation.
                            while (!PacsRuntime.HasInternetConnection())
                            {
                                if (this.ShowMessage(SR.InternetConnectionNotValid,
                                                SR.RequestLicenseKeyCaption,
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Question,
                                                MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                                    return;
                            }

                            Talmerex.PACS.Runtime.Model.KeyStatus status = PacsRuntime.GetStatusByRequestIdentifier(info.RequestId);

                            // These statuses mean no full license key exists for the request, so
                            // the user is told to make a new request and the method stops.
                            if (status == KeyStatus.PartialKeyLicenseAssociated ||
                                 status == KeyStatus.Registered ||
                                 status == KeyStatus.RequestCreated)
                            {
                                MessageBox.Show(SR.PleaseRequestNewLicense, SR.GetLicenseKeyMenuText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            else if (status == KeyStatus.LicenseKeyAssociated && this.ShowMessage(SR.NewLicenseReceived,
                                                                                                  SR.RequestLicenseKeyCaption,
                                                                                                  MessageBoxButtons.YesNo,
                                                                                                  MessageBoxIcon.Question,
                                                                                                  MessageBoxDefaultButton.Button1) == DialogResult.No)
                            {
                                // When a key is associated, answering No to installing it ends the
                                // call; any other status falls through to the download.
                                return;
                            }

                            using (WaitCursor waiter = new WaitCursor())
                            {
                                CustomLogHelper.WriteLog("Calling Pacs for downloading lic key");
                                // The downloaded object is cast to KeyLicense; its KeyStatus
                                // decides how the local request info is updated.
                                licenseKey = (KeyLicense)PacsRuntime.DownloadLicenseKey(info.RequestId);

                                CustomLogHelper.WriteLog("Key lic Status : " + licenseKey.KeyStatus.ToString());

                                // Associated or purchased keys are stored in ReturnedData, the
                                // request is marked Received and saved back through
                                // LicenseRequestInfo; a denial only changes info.Status, without
                                // assigning LicenseRequestInfo.
                                switch (licenseKey.KeyStatus)
                                {
                                    case KeyStatus.LicenseKeyAssociated:
                                    case KeyStatus.LicenseKeyPurchased:

                                        info.ReturnedData = licenseKey.LicenseKey;
                                        info.Status = VGLicenseRequestInfo.RequestStatus.Received;
                                        LicenseRequestInfo = info;

                                        break;

                                    case KeyStatus.RequestDenied:

                                        info.Status = VGLicenseRequestInfo.RequestStatus.Denied;

                                        break;

                                    case KeyStatus.RequestCreated:
                                    case KeyStatus.Registered:
                                    case KeyStatus.PartialKeyLicenseAssociated:
                                        MessageBox.Show(SR.PleaseRequestNewLicense, SR.GetLicenseKeyMenuText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Network or service failures are traced and logged but not rethrown,
                            // so the status switch below still runs with whatever state info
                            // holds.
                            VGTrace.TraceException(ex);

                            CustomLogHelper.WriteLog(ex);
                        }
                    }

                    // Acts on the resulting state. For example, a download that came back
                    // LicenseKeyPurchased leaves info at Received, so the serial number is applied
                    // in this same call; a key still pending leaves Requested and only a
                    // not-yet-available message is shown.
                    switch (info.Status)
                    {
                        case VGLicenseRequestInfo.RequestStatus.Requested:

                            if (string.IsNullOrEmpty(info.ReturnedData))
                            {
                                this.ShowMessage(SR.LicenseKeyNotYetAvailable,
                                    SR.RequestLicenseKeyCaption);
                            }
                            else
                            {
                                this.ShowMessage(SR.LicenseKeyNotYetAvailable,
                                    SR.RequestLicenseKeyCaption);
                            }

                            break;

                        case VGLicenseRequestInfo.RequestStatus.Denied:

                            // Text returned with the denial, when present, is shown instead of the
                            // default refusal message.
                            this.ShowMessage(string.IsNullOrEmpty(info.ReturnedData) == false ? info.ReturnedData : SR.LicenseRequestRefused,
                                SR.RequestLicenseKeyCaption);

                            // Resets the in-memory status to Requested after the denial has been
                            // reported.
                            info.Status = VGLicenseRequestInfo.RequestStatus.Requested;

                            break;

                        case VGLicenseRequestInfo.RequestStatus.Received:

                            string newSerialNumber = info.ReturnedData;

                            info.Status = VGLicenseRequestInfo.RequestStatus.NoRequest;

                            CustomLogHelper.WriteLog("Setting serial number");
                            // The serial number is read back after setting it; the request is
                            // saved as NoRequest and the key marked installed with PACS only when
                            // the new value actually took effect.
                            this.SerialNumber = newSerialNumber;
                            if (this.SerialNumber == newSerialNumber)
                            {
                                CustomLogHelper.WriteLog("Setting serial number operation completed");
                                this.LicenseRequestInfo = info;
                                // licenseKey is null when Received was already stored before this
                                // call and no download happened here, so installation is only
                                // logged.
                                if (licenseKey != null)
                                    PacsRuntime.SetInstalled(licenseKey.RequestIdentifier);
                                else
                                    CustomLogHelper.WriteLog("KeyLicense is null");
                            }


                            break;

                        default:
                            // NoRequest and any other unlisted status reach this default; the
                            // outer catch logs the exception and rethrows it.
                            throw VGTrace.TraceException(new NotSupportedException(string.Format(
                                "the value {0} is not supported",
                                info.Status)));
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception from the method body is logged before it propagates to the
                // caller.
                CustomLogHelper.WriteLog(ex);
                throw ex;
            }
            finally
            {
                CustomLogHelper.InternalLogTracingEnabled = true;

            }

            CustomLogHelper.CloseLogFile();

        }
        #endregion

        #region IContainerFolder Members
        public void FolderMenuAction(string command, IContainerFolder folder)
        {
            // Folder menu commands are handled as the node's own menu commands.
            this.MenuAction(command);
        }

        public FolderNode AddFolder()
        {
            // Returns null; the repository does not create folders, matching CanCreateFolder being
            // false.
            return null;
        }

        #region UserFolder

        [Browsable(false)]
        public FolderNode[] Folders
        {
            get
            {
                // A new array on each get, holding the user folder and the shared role folder in
                // that order.
                return new FolderNode[] { UserFolder,SharedRoleFolder };
            }
        }
        #endregion

        [Browsable(false)]
        public bool CanCreateFolder
        {
            // Always returns false, and the setter discards any assigned value.
            get
            {
                return false;
            }
            set { }
        }

        public bool CanFolderReceiveDragDrop(DraggedItem dragItem, DragEventArgs e, FolderNode target)
        {
            // Drag and drop onto the repository's folders is refused for single and multiple
            // items, so the drop actions below are never reached through these checks.
            return false;
        }

        public bool CanFolderReceiveDragDrop(DraggedItemList dragItems, DragEventArgs e, FolderNode target)
        {
            return false;
        }

        public void FolderDragDropAction(DraggedItem dragItem, DragDropEffects effect, FolderNode target)
        {
        }

        public void FolderDragDropAction(DraggedItemList dragItems, DragDropEffects effect, FolderNode target)
        {
        }
        #endregion

        #region Factory Method
        /// <summary>
        /// Resolves repository.TypeName with Type.GetType, throwing when the type cannot be found,
        /// with a case-sensitive match. It then invokes the public constructor whose single
        /// parameter is exactly the runtime type of repository; if none exists, GetConstructor
        /// returns null and the Invoke call throws. The new node is marked deletable.
        /// </summary>
        public static RepositoryNode Create(VGRepositoryData repository)
        {
            Type repositoryNodeType;
            RepositoryNode repositoryNode;

            repositoryNodeType = Type.GetType(repository.TypeName, true, false);
            repositoryNode = (RepositoryNode)repositoryNodeType.GetConstructor(new Type[] { repository.GetType() }).Invoke(new object[] { repository });
            repositoryNode.IsDeletable = true;

            return repositoryNode;
        }
        #endregion
        private void Test()
        {

            string _username = "test";
            string _password = "test";

            using (VGSecurityRuntime runtime = new VGSecurityRuntime(VGSecurityManager.Runtime))
            {
                if (!runtime.Authenticate(_username, _password, VGAuthenticationMode.VisualGuard).IsFailed)
                {
                    string token = runtime.Principal.Token.Data;
                }
            }

            VGSecurityRuntime sharedRuntime = VGSecurityManager.Runtime;
             
            lock ("runtimeObject")
            {
                if (!sharedRuntime.Authenticate(_username, _password, VGAuthenticationMode.VisualGuard).IsFailed)
                {
                    string token = sharedRuntime.Principal.Token.Data;
                }
            }

        }
    }
}
