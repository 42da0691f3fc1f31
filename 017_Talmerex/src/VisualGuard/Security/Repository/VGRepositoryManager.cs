/*
 * Creates, inspects, rewrites and upgrades file repositories through VGFileRepositoryStorage,
 * working on the repository data given at construction. Each operation first checks that the data
 * is VGFileRepositoryData and resolves its folder with GetFileRepositoryFolder. It then creates or
 * opens the storage, changes it in memory and saves it, while other kinds of repository data get
 * ConnectionError, false or a VGInvalidOperationException. Create and MigrateDatabase catch their
 * errors into Exception and return a RepositoryState, while the maintenance and FIPS operations
 * let errors reach the caller. Each operation reports its work on the shared progress reporter as
 * numbered steps out of a fixed total.
 */
using System;
using System.IO;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Oracle.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository.RepositoryData.Information;
using Talmerex.VisualGuard.Security.SQLServer.Repository.Configuration;

namespace Talmerex.VisualGuard.Security.Repository
{
    /// <summary>
    /// Creates, checks and migrates the storage of a repository. File repositories are handled
    /// here; a database repository needs its server, which answers ConnectionError when absent.
    /// </summary>
    public class VGRepositoryManager
    {
        /// <summary>
        /// Never reassigned after the constructor; every operation reads the repository's kind and
        /// folder from it.
        /// </summary>
        private readonly VGRepositoryData data;
        /// <summary>
        /// Created once per manager and exposed through ProgressReporter, so a caller subscribed to
        /// it sees the steps of every operation this manager runs.
        /// </summary>
        private readonly VGProgressReporter progress = new VGProgressReporter();

        public VGRepositoryManager(VGRepositoryData data)
        {
            // Rejecting null here means the later type tests and GetFileRepositoryFolder never
            // receive a null data object.
            VGArgumentValidation.CheckForNullReference(data, "data");
            this.data = data;
        }

        public VGRepositoryData RepositoryData => data;

        public VGIProgressReporter ProgressReporter => progress;

        /// <summary>The error of the last Create or MigrateDatabase, if it failed.</summary>
        public Exception Exception { get; private set; }

        /// <summary>Raised before a database is created, to let the user refuse it.</summary>
        public event CreateStorageDelegate CanCreateStorage;

        /// <summary>Raised before a repository is migrated, to let the user refuse it.</summary>
        public event MigrateStorageDelegate CanMigrateStorage;

        /// <summary>A file repository in the folder; a repository created from it lets its accounts log on with the modes given.</summary>
        public static VGRepositoryData CreateRepositoryDataForFile(VGAuthenticationMode supportedModes, string path)
        {
            // The name is left empty; Create then names the repository after its folder, and
            // GetUpdatedRepositoryData copies the name from the stored header.
            return new VGFileRepositoryData(string.Empty, path) { SupportedAuthenticationModes = supportedModes };
        }

        public static VGRepositoryData CreateRepositoryDataForSQLServer(VGAuthenticationMode supportedModes, string connectionString)
        {
            return new VGSQLServerRepositoryData(string.Empty, supportedModes, false, Guid.Empty, connectionString);
        }

        public static VGRepositoryData CreateRepositoryDataForOracle(VGAuthenticationMode supportedModes, string connectionString, string schema)
        {
            return new VGOracleRepositoryData(string.Empty, schema, supportedModes, false, Guid.Empty, connectionString);
        }

        /// <summary>The folder of a file repository, a relative path taken from the program's folder.</summary>
        public static string GetFileRepositoryFolder(VGFileRepositoryData fileData)
        {
            // An empty Path throws here instead of resolving to the base directory itself.
            if (string.IsNullOrEmpty(fileData.Path))
            {
                throw new VGInvalidOperationException("the folder of the repository is not given");
            }
            // Turns backslashes into the platform separator, so a configured path works on any
            // platform: 'data\repo' becomes 'data/repo' on Linux.
            string path = fileData.Path.Replace('\\', Path.DirectorySeparatorChar);
            // A relative path is combined with the application's base directory, not the current
            // directory. With a base of '/app/', the example resolves to '/app/data/repo', and
            // GetFullPath collapses any '..' segments.
            return Path.IsPathRooted(path) ? path : Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
        }

        /// <summary>What is found where the repository is expected.</summary>
        public static VGConnectionStorageStatus CheckConnectionOnStorage(VGRepositoryData data)
        {
            // Any non-file repository reports ConnectionError, because no server is contacted from
            // here.
            VGFileRepositoryData fileData = data as VGFileRepositoryData;
            if (fileData == null)
            {
                return VGConnectionStorageStatus.ConnectionError;
            }
            // Can throw for an empty Path; that exception is not turned into a status.
            string folder = GetFileRepositoryFolder(fileData);
            // The checks run from coarse to fine: a missing folder gives StorageDoesNotExist, and
            // a folder without repository files gives RepositoryDoesNotExist.
            if (!Directory.Exists(folder))
            {
                return VGConnectionStorageStatus.StorageDoesNotExist;
            }
            if (!VGFileRepositoryStorage.Exists(folder))
            {
                return VGConnectionStorageStatus.RepositoryDoesNotExist;
            }
            // The opened storage is discarded, because the call only proves that the files can be
            // read. A failure of any kind while reading them is traced as a warning and reported
            // as BadSchema.
            try
            {
                VGFileRepositoryStorage.Open(folder);
                return VGConnectionStorageStatus.OK;
            }
            catch (Exception exception)
            {
                VGTrace.TraceExceptionIf(VGTrace.TraceWarning, exception);
                return VGConnectionStorageStatus.BadSchema;
            }
        }

        /// <summary>A copy of the data named after the repository when it has no name yet.</summary>
        public VGRepositoryData GetUpdatedRepositoryData()
        {
            // Works on a clone, so the manager's own data keeps its empty name.
            VGRepositoryData updated = data.Clone();
            if (string.IsNullOrEmpty(updated.Name) && data is VGFileRepositoryData)
            {
                // Opens the repository only when a name is needed; this throws if the folder holds
                // no readable repository.
                updated.Name = VGFileRepositoryStorage.Open(GetFileRepositoryFolder((VGFileRepositoryData)data)).Header.Name;
            }
            return updated;
        }

        /// <summary>
        /// Creates the repository with an administrator: for a file repository, the folder's files,
        /// the administration application, and the credential's account in its Administrator role.
        /// </summary>
        public RepositoryState Create(VGICredential credential)
        {
            // Cleared first, so Exception describes only this call.
            Exception = null;
            try
            {
                VGFileRepositoryData fileData = data as VGFileRepositoryData;
                // This check sits inside the try, so a non-file repository is returned as Failed
                // with this exception instead of being thrown.
                if (fileData == null)
                {
                    throw new VGInvalidOperationException("the server of the repository '" + data.Name + "' cannot be reached");
                }
                string folder = GetFileRepositoryFolder(fileData);
                // Refuses to write over a repository that already exists in the folder.
                if (VGFileRepositoryStorage.Exists(folder))
                {
                    throw new VGInvalidOperationException("the folder '" + folder + "' already holds a repository");
                }
                progress.Primary.SetProgress(1, 3, "Creating the repository...");
                VGFileRepositoryStorage storage;
                VGNamePasswordCredential namePassword = credential as VGNamePasswordCredential;
                if (namePassword != null)
                {
                    if (string.IsNullOrEmpty(namePassword.UserName) || string.IsNullOrEmpty(namePassword.Password))
                    {
                        throw new VGInvalidOperationException("the administrator needs a name and a password");
                    }
                    // A name-password administrator needs both parts. The repository takes
                    // data.Name, or else the folder's last segment: '/app/repos/Sales' gives
                    // 'Sales'.
                    storage = VGFileRepositoryStorage.Create(folder, string.IsNullOrEmpty(data.Name) ? Path.GetFileName(folder) : data.Name, namePassword.UserName, namePassword.Password);
                }
                else if (credential is VGWindowsCredential)
                {
                    // A Windows account is created with no password, switched to Windows
                    // authentication and saved; the header modes are applied and saved again
                    // below.
                    storage = VGFileRepositoryStorage.Create(folder, string.IsNullOrEmpty(data.Name) ? Path.GetFileName(folder) : data.Name, credential.UserName, null);
                    VGMembershipUser administrator = storage.FindUser(credential.UserName);
                    administrator.AuthenticationMode = VGAuthenticationMode.Windows;
                    storage.Save();
                }
                else
                {
                    // Any other credential type, null included, ends here.
                    throw new VGInvalidOperationException("a file repository has no database accounts");
                }
                // A file repository keeps no database accounts.
                VGAuthenticationMode modes = data.SupportedAuthenticationModes & ~VGAuthenticationMode.Database;
                // Database is removed from the requested modes, so Windows|Database keeps only
                // Windows. If nothing is left, the header keeps the modes that Create gave it.
                if (modes != VGAuthenticationMode.None)
                {
                    storage.Header.SupportedAuthenticationModes = modes;
                }
                progress.Primary.SetProgress(2, 3, "Writing the repository...");
                storage.Save();
                progress.Primary.SetProgress(3, 3, "The repository is created.");
                return RepositoryState.Valid;
            }
            catch (Exception exception)
            {
                // Every failure, the validation errors above included, is stored in Exception and
                // returned as Failed; callers read Exception to learn why.
                Exception = exception;
                return RepositoryState.Failed;
            }
        }

        /// <summary>Reads every file of the repository, its log included, and writes it again in this runtime's format (the code is the repository's MigrationCode).</summary>
        public void Maintenance(string migrationCode)
        {
            // Saving first rewrites the entities. The log is then read whole, cleared and appended
            // again record by record in its original order, so each entry is written in the
            // current format.
            Rewrite(migrationCode, storage =>
            {
                storage.Save();
                System.Collections.Generic.List<Talmerex.VisualGuard.Security.Logging.VGLogRecord> log = storage.ReadLog();
                storage.ClearLog();
                log.ForEach(storage.AppendLog);
            });
        }

        /// <summary>Writes the repository's entities again without touching its log.</summary>
        public void PartialMaintenance(string migrationCode) => Rewrite(migrationCode, storage => storage.Save());

        /// <summary>Writes the accounts again (users.json), dropping the memberships of roles and groups to accounts that no longer exist.</summary>
        public void UserMaintenance(string migrationCode)
        {
            Rewrite(migrationCode, storage =>
            {
                // Collects the ids of the existing accounts once, so each membership check is a
                // set lookup.
                System.Collections.Generic.HashSet<Guid> users = new System.Collections.Generic.HashSet<Guid>(storage.Users.ConvertAll(u => u.Id));
                // A role with members A and B, when only A still exists, keeps just A. Groups are
                // pruned the same way, and one save then writes everything.
                storage.Roles.ForEach(r => r.Members.RemoveAll(id => !users.Contains(id)));
                storage.Groups.ForEach(g => g.Members.RemoveAll(id => !users.Contains(id)));
                storage.Save();
            });
        }

        /// <summary>
        /// Shared gate of the maintenance operations: it opens the repository, checks the code and
        /// runs the given work between two progress steps. Errors are not caught, so they reach the
        /// caller and Exception is left unchanged.
        /// </summary>
        private void Rewrite(string migrationCode, Action<VGFileRepositoryStorage> work)
        {
            VGFileRepositoryData fileData = data as VGFileRepositoryData;
            if (fileData == null)
            {
                throw new VGInvalidOperationException("the server of the repository '" + data.Name + "' cannot be reached");
            }
            VGFileRepositoryStorage storage = VGFileRepositoryStorage.Open(GetFileRepositoryFolder(fileData));
            // The expected code is the header's MigrationCode or, when that is empty, its
            // FormatVersion in invariant digits: a header with no code and version 3 accepts only
            // "3".
            string expected = string.IsNullOrEmpty(storage.Header.MigrationCode) ? storage.Header.FormatVersion.ToString(System.Globalization.CultureInfo.InvariantCulture) : storage.Header.MigrationCode;
            // The comparison is ordinal, so a null or differently cased code is refused before
            // anything is written.
            if (migrationCode != expected)
            {
                throw new VGInvalidOperationException("the maintenance code does not match the repository's migration code");
            }
            progress.Primary.SetProgress(1, 2, "Writing the repository...");
            work(storage);
            progress.Primary.SetProgress(2, 2, "The maintenance is done.");
        }

        /// <summary>
        /// Makes the repository FIPS compliant: the approved algorithms it uses (AES, SHA-256,
        /// HMAC-SHA256) are self-tested with known answers, the communication key in use is kept
        /// as a backup, and a new 256-bit communication key made with the system's random
        /// generator is activated.
        /// </summary>
        /// <exception cref="VGFIPSComplianceException">a step failed; its StatusCode tells which.</exception>
        public void ApplyFIPSComplianceChanges()
        {
            VGFileRepositoryData fileData = data as VGFileRepositoryData;
            if (fileData == null)
            {
                throw new VGInvalidOperationException("the server of the repository '" + data.Name + "' cannot be reached");
            }
            progress.Primary.SetProgress(1, 4, "Testing the cryptographic algorithms...");
            // The self-tests run before the repository is opened, so a failing provider leaves the
            // files untouched.
            string failure = HealthTest();
            if (failure != null)
            {
                throw new VGFIPSComplianceException(VGFIPSComplianceStatusCodes.HealtTestFailure, "the self-test of " + failure + " failed");
            }
            VGFileRepositoryStorage storage = VGFileRepositoryStorage.Open(GetFileRepositoryFolder(fileData));
            // A repository without cryptography settings gets new ones, which are stored into the
            // header below.
            VGRepositoryCryptography cryptography = storage.Header.Cryptography ?? new VGRepositoryCryptography();
            progress.Primary.SetProgress(2, 4, "Backing up the communication key...");
            try
            {
                // The backed-up key is the communication key, or the header's TokenKey when none
                // is set. Running this twice replaces the backup with the key made by the first
                // run.
                cryptography.PreviousCommunicationKey = cryptography.CommunicationKey ?? storage.Header.TokenKey;
            }
            catch (Exception exception)
            {
                throw new VGFIPSComplianceException(VGFIPSComplianceStatusCodes.BackupCryptographyCommFailure, "the communication key could not be backed up: " + exception.Message, exception);
            }
            progress.Primary.SetProgress(3, 4, "Activating a new communication key...");
            try
            {
                // The key, its date in local time, the compliance flag and the header are changed
                // together and written by one Save; a failure is wrapped with
                // ActiveCommKeyFailure.
                cryptography.CommunicationKey = VGRepositoryCryptography.NewKey();
                cryptography.CommunicationKeyDate = DateTime.Now;
                cryptography.FIPSCompliant = true;
                storage.Header.Cryptography = cryptography;
                storage.Save();
            }
            catch (Exception exception)
            {
                throw new VGFIPSComplianceException(VGFIPSComplianceStatusCodes.ActiveCommKeyFailure, "the new communication key could not be activated: " + exception.Message, exception);
            }
            progress.Primary.SetProgress(4, 4, "The repository is FIPS compliant.");
        }

        /// <summary>Known-answer tests of the algorithms (FIPS 197, FIPS 180-2, RFC 4231); the name of the first that fails, or null.</summary>
        private static string HealthTest()
        {
            // Only CryptographicException is turned into a failure name; any other exception
            // reaches ApplyFIPSComplianceChanges and then its caller.
            try
            {
                using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
                {
                    // ECB without padding encrypts the single 16-byte block on its own, so the
                    // output is exactly one block to compare.
                    aes.Mode = System.Security.Cryptography.CipherMode.ECB;
                    aes.Padding = System.Security.Cryptography.PaddingMode.None;
                    aes.Key = FromHex("009e604a6e419cd6a010ed980eea3d8a");
                    using (System.Security.Cryptography.ICryptoTransform encryptor = aes.CreateEncryptor())
                    {
                        byte[] block = FromHex("00112233445566778899aabbccddeeff");
                        // Outputs are compared as lowercase hex, the form ToHex produces, against
                        // fixed expected strings.
                        if (ToHex(encryptor.TransformFinalBlock(block, 0, block.Length)) != "69c4e0d86a7b0430d8cdb78070b4c55a")
                        {
                            return "AES";
                        }
                    }
                }
                using (System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create())
                {
                    if (ToHex(sha.ComputeHash(System.Text.Encoding.ASCII.GetBytes("abc"))) != "ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad")
                    {
                        return "SHA-256";
                    }
                }
                using (System.Security.Cryptography.HMACSHA256 hmac = new System.Security.Cryptography.HMACSHA256(System.Text.Encoding.ASCII.GetBytes("Jefe")))
                {
                    if (ToHex(hmac.ComputeHash(System.Text.Encoding.ASCII.GetBytes("what do ya want for nothing?"))) != "5bdcc146bf60754e6a042426089575c75a003f089d2739839dec58b964ec3843")
                    {
                        return "HMAC-SHA256";
                    }
                }
                // All three algorithms matched their expected outputs.
                return null;
            }
            catch (System.Security.Cryptography.CryptographicException exception)
            {
                return "the cryptographic provider (" + exception.Message + ")";
            }
        }

        private static byte[] FromHex(string hex)
        {
            // Two hex digits make one byte: "0a0b" gives {10, 11}. A trailing odd digit is
            // ignored.
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// BitConverter writes uppercase pairs separated by '-', so {10, 11} gives "0A-0B";
        /// removing the dashes and lowering the case gives "0a0b".
        /// </summary>
        private static string ToHex(byte[] bytes) => BitConverter.ToString(bytes).Replace("-", string.Empty).ToLowerInvariant();

        public bool NeedToMigrate(bool checkVersion)
        {
            VGRepositoryUpgradeAction action;
            // Discards the action that the other overload reports.
            return NeedToMigrate(checkVersion, out action);
        }

        /// <summary>True when the repository's files are of an older format than this runtime writes.</summary>
        public bool NeedToMigrate(bool checkVersion, out VGRepositoryUpgradeAction action)
        {
            // This default action is kept whenever no migration is needed, non-file repositories
            // included.
            action = VGRepositoryUpgradeAction.RepositoryMustBeUpToDate;
            VGFileRepositoryData fileData = data as VGFileRepositoryData;
            if (fileData == null)
            {
                return false;
            }
            // Throws if the folder holds no readable repository; that exception is not caught.
            VGFileRepositoryStorage storage = VGFileRepositoryStorage.Open(GetFileRepositoryFolder(fileData));
            // A new header carries the format version this runtime writes, so an older stored
            // version asks for a schema upgrade, while an equal or newer one returns false.
            if (storage.Header.FormatVersion < new VGFileRepositoryHeader().FormatVersion)
            {
                action = VGRepositoryUpgradeAction.RequiredToUpgradeSchema;
                return true;
            }
            return false;
        }

        /// <summary>Rewrites the repository's files in the current format, if the user agrees.</summary>
        public RepositoryState MigrateDatabase(string migrationCode)
        {
            Exception = null;
            try
            {
                // Migration goes ahead unless a CanMigrateStorage handler sets the flag to false.
                // All handlers share the same args, so the last one to write the flag decides.
                StorageMigrationArgs args = new StorageMigrationArgs { CanMigrateStorage = true };
                CanMigrateStorage?.Invoke(args);
                if (!args.CanMigrateStorage)
                {
                    // A refusal returns NotFound, with nothing written.
                    return RepositoryState.NotFound;
                }
                VGFileRepositoryData fileData = data as VGFileRepositoryData;
                if (fileData == null)
                {
                    throw new VGInvalidOperationException("only file repositories can be migrated here");
                }
                VGFileRepositoryStorage storage = VGFileRepositoryStorage.Open(GetFileRepositoryFolder(fileData));
                // Only the format version is raised; Save then writes the storage as loaded in
                // memory.
                storage.Header.FormatVersion = new VGFileRepositoryHeader().FormatVersion;
                storage.Save();
                return RepositoryState.Success;
            }
            catch (Exception exception)
            {
                Exception = exception;
                return RepositoryState.Failed;
            }
        }
    }
}
