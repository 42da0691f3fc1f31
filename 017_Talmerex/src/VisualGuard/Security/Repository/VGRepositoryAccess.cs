using System;
using System.Collections.Generic;
using System.IO;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Repository
{
    /// <summary>The repository itself, as a whole (VGSecurityRuntime.Repository).</summary>
    public class VGRepositoryAccess
    {
        private readonly VGSecurityRuntime runtime;

        internal VGRepositoryAccess(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        /// <summary>The time spent in the repository's storage.</summary>
        public VGPerformanceTracing Performance { get; } = new VGPerformanceTracing();

        /// <summary>Reads the repository's description.</summary>
        public VGRepository GetCurrentRepository() => new VGRepository(runtime, runtime.Storage.Header);

        /// <summary>Writes the repository's description.</summary>
        public void UpdateRepository(VGRepository repository)
        {
            repository.CopyTo(runtime.Storage.Header);
            runtime.Storage.Save();
        }

        /// <summary>Writes the state of the repository's licence key request.</summary>
        public void UpdateLicenseRequestInfo(Talmerex.VisualGuard.Security.License.VGLicenseRequestInfo info)
        {
            runtime.Storage.Header.LicenseRequestInfo = info;
            runtime.Storage.Save();
        }

        /// <summary>Sets how groups are named where they are shown.</summary>
        public void UpdateGroupFriendlySelection(Talmerex.VisualGuard.Security.Membership.VGGroupFriendlyInfo info)
        {
            runtime.Storage.Header.GroupFriendlyInfo = info;
            runtime.Storage.Save();
        }

        /// <summary>The state of the repository's encryption keys (none for a file repository).</summary>
        public Talmerex.VisualGuard.Security.Common.Crypto.VGCryptoInfo GetCryptographyInfo()
        {
            return new Talmerex.VisualGuard.Security.Common.Crypto.VGCryptoInfo { IsOperationnal = true };
        }

        /// <summary>The mail server settings, or null when none is set.</summary>
        public Talmerex.VisualGuard.Security.Common.VGSmtpData GetSmtpData() => runtime.Storage.Header.SmtpData;

        /// <summary>Database logins of the repository: none for a file repository.</summary>
        public List<VGDBUser> GetAllDBUsers() => new List<VGDBUser>();

        /// <summary>The repository's clock (the machine's, for a file repository).</summary>
        public DateTime GetStorageTime() => DateTime.Now;

        /// <summary>Deletes the repository, which must be the one the runtime works on.</summary>
        public void DeleteRepository(Talmerex.VisualGuard.Security.Membership.VGRepository repository)
        {
            if (repository == null || repository.Id != GetCurrentRepository().Id)
            {
                throw new ArgumentException("only the repository the runtime is connected to can be deleted", "repository");
            }
            DeleteRepository();
        }

        /// <summary>Deletes the repository's files (the folder too when nothing else is left in it).</summary>
        public void DeleteRepository()
        {
            string folder = runtime.Storage.Folder;
            foreach (string name in new[] { "repository.json", "applications.json", "users.json", "roles.json", "permissions.json", "permissionfolders.json", "permissionsets.json", "modules.json", "domains.json", "groups.json", "log.jsonl" })
            {
                string path = Path.Combine(folder, name);
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            if (Directory.GetFileSystemEntries(folder).Length == 0)
            {
                Directory.Delete(folder);
            }
        }
    }
}
