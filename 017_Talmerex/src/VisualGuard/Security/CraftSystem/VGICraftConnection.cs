using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.CraftSystem
{
    /// <summary>
    /// What a runtime reads and writes in its repository's storage. A runtime working directly on
    /// a repository uses it in process (VGSecurityRuntime.CraftSystem); a repository or identity
    /// server forwards each of its operations to the runtime it serves.
    /// </summary>
    public interface VGICraftConnection
    {
        /// <summary>The repository's name.</summary>
        string GetRepositoryName();

        /// <summary>The storage's clock.</summary>
        DateTime GetStorageTime();

        /// <summary>Reads the storage again.</summary>
        void Reload();

        List<VGApplication> GetAllApplications();

        VGApplication GetApplication(Guid applicationId);

        List<VGMembershipUser> GetAllUsers();

        /// <summary>The account of that name, or null.</summary>
        VGMembershipUser GetUserByName(string userName);

        /// <summary>The account of that id, or null.</summary>
        VGMembershipUser GetUserById(Guid userId);

        /// <summary>The roles of the application (shared roles included).</summary>
        List<VGRole> GetRolesOfApplication(Guid applicationId);

        /// <summary>The roles the account holds directly (not through its groups).</summary>
        List<VGRole> GetRolesOfUser(Guid userId);

        /// <summary>The permissions of the application.</summary>
        List<VGPermission> GetPermissionsOfApplication(Guid applicationId);

        List<VGPermissionSet> GetAllPermissionSets();

        List<VGGroup> GetAllGroups();

        /// <summary>Adds an entry to the repository's log.</summary>
        void WriteLog(VGLogRecord record);

        /// <summary>The log entries, oldest first.</summary>
        List<VGLogRecord> ReadLog();
    }
}
