using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    /// <summary>
    /// What the signed-in administrator may do on the users listed by the user search, read once
    /// from the administration rights of the repository when the search control is filled.
    /// </summary>
    internal class SearchUsersPermissionProperties
    {
        internal SearchUsersPermissionProperties(RepositoryNode repository)
        {
            VGAdministration administration = repository.Runtime.Administration;
            CanGenerateDoc = administration.CanGenerateDocumentation();
            CanApproveUnApproveUser = administration.CanUpdateUser();
            CanLockUnlockUser = administration.CanUpdateUser();
            CanDeleteUser = administration.CanDeleteUser();
            CanAssignRemoveUsersToGroups = administration.CanAssignRemoveUsersToGroups();
            CanGrantRevokeRoleToUsers = administration.CanGrantRevokeRoleToUser();
            CanDuplicateUsers = administration.CanCreateUser();
        }

        internal bool CanGenerateDoc { get; }

        internal bool CanApproveUnApproveUser { get; }

        internal bool CanLockUnlockUser { get; }

        internal bool CanDeleteUser { get; }

        internal bool CanAssignRemoveUsersToGroups { get; }

        internal bool CanGrantRevokeRoleToUsers { get; }

        internal bool CanDuplicateUsers { get; }
    }
}
