/*
 * Names the commands a repository node can run. They cover adding users of several kinds,
 * applications, shared roles and identity modules, and also connecting, refreshing, deploying,
 * licensing, logging, importing and maintenance.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    internal enum RepositoryActionCommands
    {
        AddCustomUserAction,
        AddADFSServerAction,
        AddDatabaseUserAction,
        AddUserAction,
        AddFederatedUserAction,
        AddWindowsAccountAction,
        AddSharedRoleAction,
        RefreshAction,
        RefreshUsersAction,
        EditPasswordPolicyAction,
        AddApplicationAction,
        ConnectRepositoryAction,
        DisconnectRepositoryAction,
        DeleteFromRepositoryListAction,
        GenerateReportAction,
        DeployRepositoryAction,
        RequestLicenseKeyAction,
        CancelRequestAction,
        GetLicenseKeyAction,
        DisplayLogAction,
        RemoveNodeAction,
        AddNewIdentityModule,
        /// <summary>
        /// Full, partial and user-only maintenance are separate commands, matched by the last two
        /// entries.
        /// </summary>
        MaintenanceAction,
        ImportRepository,
        ViewConnectionTimerInformation,
        CreateWindowsAccountAction,
        AddMFAUserAction,
        RefreshMFALicense,
        EditMFAPolicyAction,
        PartialMaintenanceAction,
        UserMaintenanceAction
    }
}
