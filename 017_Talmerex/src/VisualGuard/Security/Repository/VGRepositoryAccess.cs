using System;
using System.Collections.Generic;
using System.IO;
using Talmerex.VisualGuard.Security.Common;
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

        /// <summary>Writes the state of the repository's licence key request; gives the repository as now saved.</summary>
        public VGRepository UpdateLicenseRequestInfo(Talmerex.VisualGuard.Security.License.VGLicenseRequestInfo info)
        {
            runtime.Storage.Header.LicenseRequestInfo = info;
            runtime.Storage.Save();
            return GetCurrentRepository();
        }

        /// <summary>Sets how groups are named where they are shown.</summary>
        public void UpdateGroupFriendlySelection(Talmerex.VisualGuard.Security.Membership.VGGroupFriendlyInfo info)
        {
            runtime.Storage.Header.GroupFriendlyInfo = info;
            runtime.Storage.Save();
        }

        /// <summary>Sets how groups are named where they are shown (the attribute naming them, if any, is kept).</summary>
        public void UpdateGroupFriendlySelection(Talmerex.VisualGuard.Security.Common.VGGroupFriendlyType type)
        {
            Talmerex.VisualGuard.Security.Membership.VGGroupFriendlyInfo info = runtime.Storage.Header.GroupFriendlyInfo ?? new Talmerex.VisualGuard.Security.Membership.VGGroupFriendlyInfo();
            info.GroupFriendlyType = type;
            UpdateGroupFriendlySelection(info);
        }

        private VGRepositoryCryptography Cryptography
        {
            get
            {
                Talmerex.VisualGuard.Security.Files.Repository.VGFileRepositoryHeader header = runtime.Storage.Header;
                if (header.Cryptography == null)
                {
                    header.Cryptography = new VGRepositoryCryptography();
                }
                return header.Cryptography;
            }
        }

        /// <summary>
        /// The state of the repository's encryption keys: whether a replaced key waits for its
        /// backup (NeedToBackup) or, backed up, for its activation (NeedToActivate).
        /// </summary>
        public Talmerex.VisualGuard.Security.Common.Crypto.VGCryptoInfo GetCryptographyInfo()
        {
            string storageKey = runtime.GetRepositoryKey();
            VGRepositoryCryptography cryptography = Cryptography;
            return new Talmerex.VisualGuard.Security.Common.Crypto.VGCryptoInfo
            {
                IsOperationnal = true,
                NeedToBackup = cryptography.HasPendingKey && !cryptography.PendingKeysBackedUp,
                NeedToActivate = cryptography.HasPendingKey && cryptography.PendingKeysBackedUp,
                StorageDetails = VGRepositoryCryptography.Describe(storageKey, cryptography.StorageKeyDate, cryptography.PendingStorageKey, cryptography.PendingKeysBackedUp),
                CommunicationDetails = VGRepositoryCryptography.Describe(cryptography.CommunicationKey ?? storageKey, cryptography.CommunicationKey == null ? cryptography.StorageKeyDate : cryptography.CommunicationKeyDate, cryptography.PendingCommunicationKey, cryptography.PendingKeysBackedUp)
                    + (cryptography.FIPSCompliant ? "; FIPS compliant" : string.Empty)
            };
        }

        /// <summary>Sets a new storage key (16 or 32 bytes); it waits for a backup of the keys, then for its activation.</summary>
        public void ReplaceStorageCryptography(byte[] key)
        {
            CheckNoActivationPending();
            Cryptography.PendingStorageKey = VGRepositoryCryptography.CheckKey(key);
            Cryptography.PendingKeysBackedUp = false;
            runtime.Storage.Save();
        }

        /// <summary>Sets a new communication key (16 or 32 bytes); it waits for a backup of the keys, then for its activation.</summary>
        public void ReplaceCommunicationCryptography(byte[] key)
        {
            CheckNoActivationPending();
            Cryptography.PendingCommunicationKey = VGRepositoryCryptography.CheckKey(key);
            Cryptography.PendingKeysBackedUp = false;
            runtime.Storage.Save();
        }

        private void CheckNoActivationPending()
        {
            if (Cryptography.HasPendingKey && Cryptography.PendingKeysBackedUp)
            {
                throw new VGInvalidOperationException("a new key is backed up and waits for its activation");
            }
        }

        /// <summary>
        /// The repository's keys, those in use and those waiting for activation, as a backup file
        /// (JSON); the keys waiting count as backed up from then on.
        /// </summary>
        public byte[] GetAllKeysBackup()
        {
            string storageKey = runtime.GetRepositoryKey();
            VGRepositoryCryptography cryptography = Cryptography;
            Talmerex.VisualGuard.Security.Files.Repository.VGFileRepositoryHeader header = runtime.Storage.Header;
            var backup = new
            {
                RepositoryId = header.Id,
                RepositoryName = header.Name,
                Date = DateTime.UtcNow,
                StorageKey = storageKey,
                CommunicationKey = cryptography.CommunicationKey ?? storageKey,
                cryptography.PreviousCommunicationKey,
                cryptography.PendingStorageKey,
                cryptography.PendingCommunicationKey
            };
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(backup, Newtonsoft.Json.Formatting.Indented));
            if (cryptography.HasPendingKey)
            {
                cryptography.PendingKeysBackedUp = true;
                runtime.Storage.Save();
            }
            return bytes;
        }

        /// <summary>
        /// Activates the backed-up keys waiting: the secrets the repository keeps are protected
        /// again with the new storage key; tokens are signed with the new communication key.
        /// </summary>
        public void ActiveStorageCryptography()
        {
            VGRepositoryCryptography cryptography = Cryptography;
            if (!cryptography.HasPendingKey)
            {
                throw new VGInvalidOperationException("no new key waits for its activation");
            }
            if (!cryptography.PendingKeysBackedUp)
            {
                throw new VGInvalidOperationException("the keys must be backed up before a new key is activated");
            }
            Talmerex.VisualGuard.Security.Files.Repository.VGFileRepositoryHeader header = runtime.Storage.Header;
            if (cryptography.PendingStorageKey != null)
            {
                // The secrets are read with the key in use, then written with the new one.
                string oldKey = runtime.GetRepositoryKey();
                List<Talmerex.VisualGuard.Security.Domain.VGDomain> domains = runtime.Domains.GetAllDomains();
                List<VGIdentityServer> servers = runtime.IdentityServers.GetAllIdentityServers();
                List<string> adfsPasswords = header.AdfsServers.ConvertAll(s => Talmerex.VisualGuard.Security.Common.VGSecretProtector.Unprotect(s.ProtectedCertificatePassword, oldKey));
                if (cryptography.CommunicationKey == null && cryptography.PendingCommunicationKey == null)
                {
                    // Tokens were signed with the storage key: they keep their key.
                    cryptography.CommunicationKey = oldKey;
                    cryptography.CommunicationKeyDate = cryptography.StorageKeyDate;
                }
                header.TokenKey = cryptography.PendingStorageKey;
                cryptography.StorageKeyDate = DateTime.Now;
                for (int i = 0; i < header.AdfsServers.Count; i++)
                {
                    header.AdfsServers[i].ProtectedCertificatePassword = Talmerex.VisualGuard.Security.Common.VGSecretProtector.Protect(adfsPasswords[i], header.TokenKey);
                }
                domains.ForEach(runtime.Domains.UpdateDomain);
                servers.ForEach(s => runtime.IdentityServers.UpdateIdentityServer(s));
            }
            if (cryptography.PendingCommunicationKey != null)
            {
                cryptography.CommunicationKey = cryptography.PendingCommunicationKey;
                cryptography.CommunicationKeyDate = DateTime.Now;
            }
            cryptography.PendingStorageKey = null;
            cryptography.PendingCommunicationKey = null;
            cryptography.PendingKeysBackedUp = false;
            runtime.Storage.Save();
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
