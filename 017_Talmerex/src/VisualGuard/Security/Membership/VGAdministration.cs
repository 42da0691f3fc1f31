/*
 * Answers every administration check from one fact: whether the principal holds the role named
 * VGFileRepositoryStorage.AdministratorRoleName that is also flagged as a membership-manager role.
 * Each Can method returns IsAdministrator and never reads its subjects, so the target passed does
 * not change the answer. Nothing is cached. Each call reads runtime.Principal again, so results
 * follow whatever principal the runtime holds at that moment. HasAdminRole applies the same test
 * to any stored user through the runtime's role manager.
 */
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// What the logged-on user may administer (VGSecurityRuntime.Administration). Administration is
    /// not delegated here: a member of the Administrator role of the repository's administration
    /// application may do everything, on any target, and anybody else nothing.
    /// </summary>
    public class VGAdministration
    {
        /// <summary>
        /// The runtime supplies both the principal and the role lookup used by every check.
        /// </summary>
        private readonly VGSecurityRuntime runtime;

        internal VGAdministration(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
            // Key is built from the runtime, while WebPortal receives this object rather than the
            // runtime.
            Key = new VGAdministrationKey(runtime);
            WebPortal = new VGAdministrationWebPortal(this);
        }

        /// <summary>True when the principal holds the administration application's Administrator role.</summary>
        public bool IsAdministrator
        {
            get
            {
                // Read once into a local, so the null test and the role scan use the same
                // principal even if the runtime's principal changes between them.
                VGIPrincipal principal = runtime.Principal;
                // Both conditions are needed. A role with this name that is not a
                // membership-manager role does not count, nor does a membership-manager role with
                // another name. No principal gives false.
                return principal != null && principal.Roles.Any(r => r.Name == VGFileRepositoryStorage.AdministratorRoleName && r.IsMembershipManagerRole);
            }
        }

        /// <summary>What the repository's licence allows.</summary>
        public VGAdministrationKey Key { get; }

        /// <summary>
        /// Created once in the constructor and kept for the life of this object.
        /// </summary>
        public VGAdministrationWebPortal WebPortal { get; }

        /// <summary>True when the user holds the administration application's Administrator role.</summary>
        public bool HasAdminRole(VGMembershipUser user)
        {
            // Unlike IsAdministrator, this asks the role manager for all roles of the given user
            // rather than the logged-on principal, so it can check any account. A null user gives
            // false.
            return user != null && runtime.Roles.GetAllRolesForUser(user).Any(r => r.Name == VGFileRepositoryStorage.AdministratorRoleName && r.IsMembershipManagerRole);
        }

        /// <summary>
        /// Every check from here on returns IsAdministrator. The params array may be empty or null
        /// and is never read, so passing a specific application or user does not narrow the answer.
        /// </summary>
        public bool CanAccessMonitoringFeature(params object[] subjects) => IsAdministrator;

        public bool CanActivateKey(params object[] subjects) => IsAdministrator;

        public bool CanAddModule(params object[] subjects) => IsAdministrator;

        public bool CanAssignRemoveUsersToGroups(params object[] subjects) => IsAdministrator;

        public bool CanBackupEncryptionKey(params object[] subjects) => IsAdministrator;

        public bool CanCleanEventLog(params object[] subjects) => IsAdministrator;

        /// <summary>
        /// Creating a server and reading one (CanReadAdfsServer) always give the same answer, so an
        /// administrator is never allowed one without the other.
        /// </summary>
        public bool CanCreateAdfsServer(params object[] subjects) => IsAdministrator;

        public bool CanCreateAndReadAction(params object[] subjects) => IsAdministrator;

        public bool CanCreateAndReadApplication(params object[] subjects) => IsAdministrator;

        public bool CanCreateAndReadPermission(params object[] subjects) => IsAdministrator;

        public bool CanCreateAndReadPermissionSet(params object[] subjects) => IsAdministrator;

        public bool CanCreateApplicationRoles(params object[] subjects) => IsAdministrator;

        public bool CanCreateDomain(params object[] subjects) => IsAdministrator;

        public bool CanCreateGroup(params object[] subjects) => IsAdministrator;

        public bool CanCreateGroupProfileAttribute(params object[] subjects) => IsAdministrator;

        public bool CanCreatePermissionFolderForAppId(params object[] subjects) => IsAdministrator;

        public bool CanCreateProfileAttribute(params object[] subjects) => IsAdministrator;

        public bool CanCreateProfileMapping(params object[] subjects) => IsAdministrator;

        public bool CanCreateRoleProfileAttribute(params object[] subjects) => IsAdministrator;

        public bool CanCreateSharedRoles(params object[] subjects) => IsAdministrator;

        public bool CanCreateRoles(params object[] subjects) => IsAdministrator;

        public bool CanCreateSystemRoles(params object[] subjects) => IsAdministrator;

        /// <summary>
        /// Creating a user, with or without a group (CanCreateUserWithGroup), needs only the
        /// administrator role.
        /// </summary>
        public bool CanCreateUser(params object[] subjects) => IsAdministrator;

        public bool CanCreateUserWithGroup(params object[] subjects) => IsAdministrator;

        /// <summary>
        /// Deleting an application, a domain or the repository itself needs nothing more than any
        /// read check does.
        /// </summary>
        public bool CanDeleteApplication(params object[] subjects) => IsAdministrator;

        public bool CanDeleteDomain(params object[] subjects) => IsAdministrator;

        public bool CanDeleteGroup(params object[] subjects) => IsAdministrator;

        public bool CanDeleteGroupProfileAttribute(params object[] subjects) => IsAdministrator;

        public bool CanDeleteModule(params object[] subjects) => IsAdministrator;

        public bool CanDeletePermission(params object[] subjects) => IsAdministrator;

        public bool CanDeletePermissionSet(params object[] subjects) => IsAdministrator;

        public bool CanDeleteProfileAttribute(params object[] subjects) => IsAdministrator;

        public bool CanDeleteRepository(params object[] subjects) => IsAdministrator;

        public bool CanDeleteUser(params object[] subjects) => IsAdministrator;

        public bool CanDeleteRole(params object[] subjects) => IsAdministrator;

        public bool CanDeleteRoleProfileAttribute(params object[] subjects) => IsAdministrator;

        public bool CanDeleteVGIdentityAppClient(params object[] subjects) => IsAdministrator;

        public bool CanDeployApplication(params object[] subjects) => IsAdministrator;

        public bool CanDeployRepository(params object[] subjects) => IsAdministrator;

        public bool CanEditEventLogCategory(params object[] subjects) => IsAdministrator;

        /// <summary>
        /// Forcing a password is granted on the same terms as any read.
        /// </summary>
        public bool CanForcePassword(params object[] subjects) => IsAdministrator;

        public bool CanGenerateDocumentation(params object[] subjects) => IsAdministrator;

        /// <summary>
        /// The combined grant/revoke checks always agree with the separate grant checks
        /// (CanGrantRoleToGroup) and revoke checks (CanRevokeRoleToGroup).
        /// </summary>
        public bool CanGrantRevokePermissionSetToPermissionSet(params object[] subjects) => IsAdministrator;

        public bool CanGrantRevokePermissionSetToRole(params object[] subjects) => IsAdministrator;

        public bool CanGrantRevokePermissionToPermissionSet(params object[] subjects) => IsAdministrator;

        public bool CanGrantRevokePermissionToRole(params object[] subjects) => IsAdministrator;

        public bool CanGrantRevokeRoleToGroup(params object[] subjects) => IsAdministrator;

        public bool CanGrantRevokeRoleToUser(params object[] subjects) => IsAdministrator;

        public bool CanGrantRevokeSharedRolesToGroups(params object[] subjects) => IsAdministrator;

        public bool CanGrantRevokeSystemRolesToGroups(params object[] subjects) => IsAdministrator;

        public bool CanGrantRoleToGroup(params object[] subjects) => IsAdministrator;

        public bool CanGrantRoleToUser(params object[] subjects) => IsAdministrator;

        public bool CanImportDeployement(params object[] subjects) => IsAdministrator;

        public bool CanManageApplicationAttributes(params object[] subjects) => IsAdministrator;

        public bool CanManageIdentityServerFeature(params object[] subjects) => IsAdministrator;

        public bool CanReadAdfsServer(params object[] subjects) => IsAdministrator;

        public bool CanReadAllApplication(params object[] subjects) => IsAdministrator;

        public bool CanReadAllGroupProfileAttributes(params object[] subjects) => IsAdministrator;

        public bool CanReadAllGroups(params object[] subjects) => IsAdministrator;

        public bool CanReadAllModules(params object[] subjects) => IsAdministrator;

        public bool CanReadAllPermissionSetForApplication(params object[] subjects) => IsAdministrator;

        public bool CanReadAllRoleProfileAttributes(params object[] subjects) => IsAdministrator;

        public bool CanReadAllUsers(params object[] subjects) => IsAdministrator;

        public bool CanReadAllVGIdentityAppClients(params object[] subjects) => IsAdministrator;

        public bool CanReadApplication(params object[] subjects) => IsAdministrator;

        public bool CanReadApplicationAttributes(params object[] subjects) => IsAdministrator;

        public bool CanReadApplicationRoleForApplication(params object[] subjects) => IsAdministrator;

        public bool CanReadDomain(params object[] subjects) => IsAdministrator;

        /// <summary>
        /// Reading the event log and cleaning it (CanCleanEventLog) have the same answer; no
        /// read-only right exists here.
        /// </summary>
        public bool CanReadEventLog(params object[] subjects) => IsAdministrator;

        public bool CanReadGroup(params object[] subjects) => IsAdministrator;

        public bool CanReadPermission(params object[] subjects) => IsAdministrator;

        public bool CanReadPermissionFolderForAppId(params object[] subjects) => IsAdministrator;

        public bool CanReadPermissionForApplication(params object[] subjects) => IsAdministrator;

        public bool CanReadPermissionSet(params object[] subjects) => IsAdministrator;

        public bool CanReadProfileAttribute(params object[] subjects) => IsAdministrator;

        public bool CanReadRole(params object[] subjects) => IsAdministrator;

        public bool CanReadSharedRole(params object[] subjects) => IsAdministrator;

        public bool CanReadUser(params object[] subjects) => IsAdministrator;

        /// <summary>
        /// Replacing the communication key or the storage key is allowed on the same terms as
        /// reading a user.
        /// </summary>
        public bool CanReplaceCommunicationKey(params object[] subjects) => IsAdministrator;

        public bool CanReplaceStorageKey(params object[] subjects) => IsAdministrator;

        public bool CanRevokeRoleToGroup(params object[] subjects) => IsAdministrator;

        public bool CanRevokeRoleToUser(params object[] subjects) => IsAdministrator;

        public bool CanUpdateApplication(params object[] subjects) => IsAdministrator;

        public bool CanUpdateDomain(params object[] subjects) => IsAdministrator;

        public bool CanUpdateGroup(params object[] subjects) => IsAdministrator;

        public bool CanUpdateGroupProfileAttribute(params object[] subjects) => IsAdministrator;

        /// <summary>
        /// Changes to the MFA policy and to the password policy (CanUpdatePasswordPolicy) follow
        /// the same rule, and VGMFAManager makes no check of its own.
        /// </summary>
        public bool CanUpdateMFAPolicy(params object[] subjects) => IsAdministrator;

        public bool CanUpdateModule(params object[] subjects) => IsAdministrator;

        public bool CanUpdatePasswordPolicy(params object[] subjects) => IsAdministrator;

        public bool CanUpdatePermission(params object[] subjects) => IsAdministrator;

        public bool CanUpdatePermissionSet(params object[] subjects) => IsAdministrator;

        public bool CanUpdateProfileAttribute(params object[] subjects) => IsAdministrator;

        public bool CanUpdateRepository(params object[] subjects) => IsAdministrator;

        public bool CanUpdateRole(params object[] subjects) => IsAdministrator;

        public bool CanUpdateRoleProfileAttribute(params object[] subjects) => IsAdministrator;

        public bool CanUpdateUser(params object[] subjects) => IsAdministrator;

        /// <summary>
        /// A check added to this list keeps the class's rule only if it also returns
        /// IsAdministrator.
        /// </summary>
        public bool CanUpdateVGIdentityAppClient(params object[] subjects) => IsAdministrator;
    }
}
