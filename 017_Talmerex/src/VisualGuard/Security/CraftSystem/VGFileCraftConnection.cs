/*
 * Answers a runtime's storage questions from a file repository held in memory by
 * VGFileRepositoryStorage. Most reads are LINQ filters over the storage's lists, copied into new
 * lists so callers can change them freely. Reload re-reads the folder, and log entries are
 * appended and read back through the same storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.CraftSystem
{
    /// <summary>The storage operations of a runtime on a file repository, read from and written to its folder.</summary>
    public class VGFileCraftConnection : VGICraftConnection
    {
        private readonly VGFileRepositoryStorage storage;

        public VGFileCraftConnection(VGFileRepositoryStorage storage)
        {
            // Rejected at once, because every member reads the storage and would otherwise fail
            // later.
            if (storage == null)
            {
                throw new ArgumentNullException("storage");
            }
            this.storage = storage;
        }

        public string GetRepositoryName() => storage.Header.Name;

        /// <summary>
        /// The local machine's current time, since a file repository has no server clock of its
        /// own.
        /// </summary>
        public DateTime GetStorageTime() => DateTime.Now;

        public void Reload() => storage.Reload();

        public List<VGApplication> GetAllApplications() => storage.Applications.ToList();

        public VGApplication GetApplication(Guid applicationId) => storage.FindApplication(applicationId);

        public List<VGMembershipUser> GetAllUsers() => storage.Users.ToList();

        /// <summary>
        /// A null name is looked up as the empty string rather than passed on.
        /// </summary>
        public VGMembershipUser GetUserByName(string userName) => storage.FindUser(userName ?? string.Empty);

        public VGMembershipUser GetUserById(Guid userId) => storage.FindUser(userId);

        /// <summary>
        /// Shared roles are included whatever their ApplicationId, so the same shared role appears
        /// in the list for every application.
        /// </summary>
        public List<VGRole> GetRolesOfApplication(Guid applicationId) => storage.Roles.Where(r => r.ApplicationId == applicationId || r.IsSharedRole).ToList();

        /// <summary>
        /// Only roles whose Members list holds the id itself; group membership is not followed.
        /// </summary>
        public List<VGRole> GetRolesOfUser(Guid userId) => storage.Roles.Where(r => r.Members.Contains(userId)).ToList();

        public List<VGPermission> GetPermissionsOfApplication(Guid applicationId) => storage.Permissions.Where(p => p.ApplicationId == applicationId).ToList();

        public List<VGPermissionSet> GetAllPermissionSets() => storage.PermissionSets.ToList();

        public List<VGGroup> GetAllGroups() => storage.Groups.ToList();

        public void WriteLog(VGLogRecord record)
        {
            if (record == null)
            {
                throw new ArgumentNullException("record");
            }
            storage.AppendLog(record);
        }

        public List<VGLogRecord> ReadLog() => storage.ReadLog();
    }
}
