/*
 * Keeps a whole repository in memory as lists loaded from one JSON file per kind of entity, and
 * writes them back all together. Open and Create are the only ways to get an instance; Reload
 * replaces every list from disk, and Save rewrites every file. Both take the same lock and run
 * PlacePermissions (after reading, before writing), then MarkRoles last, so permissions get folder
 * entities and applications, groups and roles point back to this storage. The Find and folder
 * helpers work on the in-memory lists without the lock. The log is kept apart: entries are
 * appended one JSON line at a time and read back without loading the other files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Files.Repository
{
    /// <summary>
    /// A file repository: a folder of JSON files written and read here.
    /// repository.json (name, rules), applications.json, users.json (salted password hashes),
    /// roles.json (members, granted permissions with their attribute values, granted permission
    /// sets), permissions.json (attributes and actions), permissionfolders.json, permissionsets.json,
    /// groups.json, modules.json (extension modules), domains.json (directories, passwords
    /// protected with the repository's key), and log.jsonl (one log entry a line).
    /// </summary>
    public class VGFileRepositoryStorage
    {
        public const string HeaderFileName = "repository.json";
        public const string ApplicationsFileName = "applications.json";
        public const string UsersFileName = "users.json";
        public const string RolesFileName = "roles.json";
        public const string PermissionsFileName = "permissions.json";
        public const string GroupsFileName = "groups.json";
        public const string PermissionFoldersFileName = "permissionfolders.json";
        public const string PermissionSetsFileName = "permissionsets.json";
        public const string ModulesFileName = "modules.json";
        public const string DomainsFileName = "domains.json";
        public const string LogFileName = "log.jsonl";

        /// <summary>Name of the administration application created with every repository.</summary>
        public const string ConsoleApplicationName = "Visual Guard Console";
        public const string AdministratorRoleName = "Administrator";

        /// <summary>Identifier of the Administrator role of the administration application in every repository.</summary>
        public static readonly Guid AdministratorRoleId = new Guid("5b0f3c9e-2d7a-4f61-9a8e-0c4d2e6b7f13");

        /// <summary>Identifier of the administration application in every repository (the console's application).</summary>
        public static readonly Guid ConsoleApplicationId = new Guid("a9efce21-c32a-47d5-a49b-b0953f2888b9");

        /// <summary>
        /// Replace makes lists that constructors create by default get replaced by the file's
        /// values rather than appended to; null members are left out of the files.
        /// </summary>
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            Formatting = Formatting.Indented,
            NullValueHandling = NullValueHandling.Ignore,
            ObjectCreationHandling = ObjectCreationHandling.Replace
        };

        /// <summary>
        /// Serializes Reload, Save, AppendLog and ClearLog against each other; the Find methods,
        /// the folder helpers and ReadLog don't take it.
        /// </summary>
        private readonly object sync = new object();

        private VGFileRepositoryStorage(string folder)
        {
            // Made absolute at construction, like the configuration path, so a relative folder is
            // fixed at the time the instance is made.
            Folder = Path.GetFullPath(folder);
        }

        public string Folder { get; }
        /// <summary>
        /// Set by Create or by the Reload in Open; Reload substitutes a default header when
        /// repository.json is missing.
        /// </summary>
        public VGFileRepositoryHeader Header { get; private set; }
        /// <summary>
        /// Reload assigns new lists, so references kept from before a Reload still point to the old
        /// objects.
        /// </summary>
        public List<VGApplication> Applications { get; private set; } = new List<VGApplication>();
        public List<VGMembershipUser> Users { get; private set; } = new List<VGMembershipUser>();
        public List<VGRole> Roles { get; private set; } = new List<VGRole>();
        public List<VGPermission> Permissions { get; private set; } = new List<VGPermission>();
        public List<VGGroup> Groups { get; private set; } = new List<VGGroup>();
        public List<VGPermissionFolder> PermissionFolders { get; private set; } = new List<VGPermissionFolder>();
        public List<VGPermissionSet> PermissionSets { get; private set; } = new List<VGPermissionSet>();
        public List<Talmerex.VisualGuard.Security.Module.VGModule> Modules { get; private set; } = new List<Talmerex.VisualGuard.Security.Module.VGModule>();
        public List<Talmerex.VisualGuard.Security.Domain.VGDomain> Domains { get; private set; } = new List<Talmerex.VisualGuard.Security.Domain.VGDomain>();

        /// <summary>True when the folder holds a repository.json file.</summary>
        public static bool Exists(string folder)
        {
            // Only repository.json decides; any other file may be missing, and Reload then gives
            // an empty list for it.
            return !string.IsNullOrEmpty(folder) && File.Exists(Path.Combine(folder, HeaderFileName));
        }

        /// <summary>Reads the repository in the folder.</summary>
        /// <exception cref="VGInvalidRepositoryException">the folder holds no repository.</exception>
        public static VGFileRepositoryStorage Open(string folder)
        {
            if (!Exists(folder))
            {
                throw new VGInvalidRepositoryException("no file repository in '" + folder + "'");
            }
            VGFileRepositoryStorage storage = new VGFileRepositoryStorage(folder);
            storage.Reload();
            return storage;
        }

        /// <summary>
        /// Creates a repository in the folder (created if needed, and which must not hold one
        /// already), with its administration application and an administrator account.
        /// </summary>
        public static VGFileRepositoryStorage Create(string folder, string name, string administratorName, string administratorPassword)
        {
            if (string.IsNullOrEmpty(folder))
            {
                throw new ArgumentNullException("folder");
            }
            // Checking repository.json keeps Create from overwriting a repository; other data
            // files already in the folder are overwritten by Save, and log.jsonl is left alone.
            if (Exists(folder))
            {
                throw new InvalidOperationException("the folder '" + folder + "' already holds a repository");
            }
            if (string.IsNullOrEmpty(administratorName))
            {
                throw new ArgumentNullException("administratorName");
            }
            Directory.CreateDirectory(folder);
            VGFileRepositoryStorage storage = new VGFileRepositoryStorage(folder);
            storage.Header = new VGFileRepositoryHeader { Name = name };

            // The fixed ids let the administration application and its Administrator role be found
            // by id in any repository. IsMembershipManager makes MarkRoles flag the roles of this
            // application as membership-manager roles.
            VGApplication console = new VGApplication(ConsoleApplicationName) { RepositoryId = ConsoleApplicationId, IsMembershipManager = true, Description = "Administration of the repository" };
            storage.Applications.Add(console);

            VGMembershipUser administrator = new VGMembershipUser(administratorName);
            administrator.SetPassword(administratorPassword);
            storage.Users.Add(administrator);

            VGRole role = new VGRole(AdministratorRoleName, console.RepositoryId) { RepositoryId = AdministratorRoleId, Description = "Administrators of the repository" };
            // Roles list their members by user id, which ties the administrator account to the
            // Administrator role.
            role.Members.Add(administrator.Id);
            storage.Roles.Add(role);

            // Save runs PlacePermissions and MarkRoles itself, so the new application and role are
            // already linked to this storage when it returns.
            storage.Save();
            storage.MarkRoles();
            return storage;
        }

        /// <summary>Reads every file again.</summary>
        public void Reload()
        {
            using (Talmerex.VisualGuard.Security.Repository.VGPerformanceTracing.Trace("Reload"))
            {
                lock (sync)
                {
                    // Read gives null for a missing file, and the fallback makes sure no list or
                    // header is null after Reload.
                    Header = Read<VGFileRepositoryHeader>(HeaderFileName) ?? new VGFileRepositoryHeader();
                    Applications = Read<List<VGApplication>>(ApplicationsFileName) ?? new List<VGApplication>();
                    Users = Read<List<VGMembershipUser>>(UsersFileName) ?? new List<VGMembershipUser>();
                    Roles = Read<List<VGRole>>(RolesFileName) ?? new List<VGRole>();
                    Permissions = Read<List<VGPermission>>(PermissionsFileName) ?? new List<VGPermission>();
                    Groups = Read<List<VGGroup>>(GroupsFileName) ?? new List<VGGroup>();
                    PermissionFolders = Read<List<VGPermissionFolder>>(PermissionFoldersFileName) ?? new List<VGPermissionFolder>();
                    PermissionSets = Read<List<VGPermissionSet>>(PermissionSetsFileName) ?? new List<VGPermissionSet>();
                    Modules = Read<List<Talmerex.VisualGuard.Security.Module.VGModule>>(ModulesFileName) ?? new List<Talmerex.VisualGuard.Security.Module.VGModule>();
                    Domains = Read<List<Talmerex.VisualGuard.Security.Domain.VGDomain>>(DomainsFileName) ?? new List<Talmerex.VisualGuard.Security.Domain.VGDomain>();
                    // Permissions read with only a folder path get folder entities here. Any new
                    // folders exist in memory only until the next Save writes them.
                    PlacePermissions();
                    // Runs after every list is read, so the back-references and flags land on the
                    // newly read objects.
                    MarkRoles();
                }
            }
        }

        /// <summary>Writes every file (each through a temporary file, so a file is never half written).</summary>
        public void Save()
        {
            using (Talmerex.VisualGuard.Security.Repository.VGPerformanceTracing.Trace("Save"))
            {
                lock (sync)
                {
                    // Runs before writing, so folders created for path-only permissions are
                    // written in the same pass as the permissions that refer to them.
                    PlacePermissions();
                    // The files are written one after another; a failure part way leaves the
                    // earlier files new and the later ones as they were.
                    Write(HeaderFileName, Header);
                    Write(ApplicationsFileName, Applications);
                    Write(UsersFileName, Users);
                    Write(RolesFileName, Roles);
                    Write(PermissionsFileName, Permissions);
                    Write(GroupsFileName, Groups);
                    Write(PermissionFoldersFileName, PermissionFolders);
                    Write(PermissionSetsFileName, PermissionSets);
                    Write(ModulesFileName, Modules);
                    Write(DomainsFileName, Domains);
                    // Called only after every file has been written, so permissions and permission
                    // sets are marked saved once their files are on disk.
                    MarkRoles();
                }
            }
        }

        /// <summary>
        /// Each Find returns the first match or null. Names are compared ordinally without case,
        /// and ids exactly.
        /// </summary>
        public VGApplication FindApplication(Guid id) => Applications.FirstOrDefault(a => a.RepositoryId == id);

        public VGApplication FindApplication(string name) => Applications.FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));

        public VGMembershipUser FindUser(string userName) => Users.FirstOrDefault(u => string.Equals(u.UserName, userName, StringComparison.OrdinalIgnoreCase));

        public VGMembershipUser FindUser(Guid id) => Users.FirstOrDefault(u => u.Id == id);

        public VGRole FindRole(Guid id) => Roles.FirstOrDefault(r => r.RepositoryId == id);

        public VGPermission FindPermission(Guid id) => Permissions.FirstOrDefault(p => p.Id == id);

        public VGPermissionFolder FindPermissionFolder(Guid id) => PermissionFolders.FirstOrDefault(f => f.Id == id);

        public VGPermissionSet FindPermissionSet(Guid id) => PermissionSets.FirstOrDefault(s => s.Id == id);

        /// <summary>
        /// The folder of an application at a path (\\A\\B), created with its parents when missing;
        /// the application's id for the empty path.
        /// </summary>
        public Guid EnsureFolderPath(Guid applicationId, string path)
        {
            Guid parent = applicationId;
            // Empty segments are dropped, so "\A\\B\" and "A\B" name the same folder. Each segment
            // is looked up under the previous one, starting from the application id.
            foreach (string name in (path ?? string.Empty).Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // The match takes application, parent and name (ignoring case), so the same name
                // can exist under different parents.
                VGPermissionFolder folder = PermissionFolders.FirstOrDefault(f => f.ApplicationId == applicationId && f.Parent == parent && string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
                if (folder == null)
                {
                    folder = new VGPermissionFolder { ApplicationId = applicationId, Parent = parent, Name = name };
                    PermissionFolders.Add(folder);
                }
                // Example: for "\A\B", A is found or made under the application id, then B under
                // A, and B's id is returned.
                parent = folder.Id;
            }
            return parent;
        }

        /// <summary>Gives every permission known only by its folder path the folder entities of that path.</summary>
        private void PlacePermissions()
        {
            // Only permissions with no folder id are placed. A permission at the top gets the
            // application id from the empty path, which is not empty, so it is not placed again.
            foreach (VGPermission permission in Permissions.Where(p => p.FolderId == Guid.Empty))
            {
                permission.FolderId = EnsureFolderPath(permission.ApplicationId, permission.Folder);
            }
        }

        /// <summary>The path (\A\B) of a folder, from the application's top.</summary>
        public string GetFolderPath(Guid folderId)
        {
            List<string> names = new List<string>();
            VGPermissionFolder folder = FindPermissionFolder(folderId);
            // A top folder's Parent is the application id, which no folder has, so the walk stops
            // there; the 100-name limit ends the loop if parents ever form a cycle.
            while (folder != null && names.Count < 100)
            {
                names.Insert(0, folder.Name);
                folder = FindPermissionFolder(folder.Parent);
            }
            // Example: B under A under the application gives "\A\B"; an unknown id gives the empty
            // string.
            return names.Count == 0 ? string.Empty : "\\" + string.Join("\\", names.ToArray());
        }

        /// <summary>Adds an entry at the end of log.jsonl.</summary>
        public void AppendLog(VGLogRecord record)
        {
            using (Talmerex.VisualGuard.Security.Repository.VGPerformanceTracing.Trace("AppendLog"))
            {
                lock (sync)
                {
                    // Each record is one unindented line ending in "\n", which lets ReadLog read
                    // line by line; the file is created on the first append.
                    File.AppendAllText(Path.Combine(Folder, LogFileName), JsonConvert.SerializeObject(record, Formatting.None) + "\n", Encoding.UTF8);
                }
            }
        }

        /// <summary>The log entries, oldest first.</summary>
        public List<VGLogRecord> ReadLog()
        {
            using (Talmerex.VisualGuard.Security.Repository.VGPerformanceTracing.Trace("ReadLog"))
            {
                List<VGLogRecord> records = new List<VGLogRecord>();
                string path = Path.Combine(Folder, LogFileName);
                if (!File.Exists(path))
                {
                    return records;
                }
                // The whole file is read at once and blank lines are skipped; a line that isn't
                // valid JSON makes the call throw.
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    if (line.Trim().Length > 0)
                    {
                        records.Add(JsonConvert.DeserializeObject<VGLogRecord>(line));
                    }
                }
                return records;
            }
        }

        /// <summary>Empties the log.</summary>
        public void ClearLog()
        {
            lock (sync)
            {
                // Deleting the file is enough, because ReadLog treats a missing file as empty and
                // AppendLog creates it again. File.Delete does nothing when the file is already
                // gone.
                File.Delete(Path.Combine(Folder, LogFileName));
            }
        }

        /// <summary>
        /// Links every application, group and role back to this storage, marks permissions and
        /// permission sets as saved, and sets each role's membership-manager flag from its
        /// application.
        /// </summary>
        private void MarkRoles()
        {
            foreach (VGApplication application in Applications)
            {
                application.Storage = this;
            }
            foreach (VGGroup group in Groups)
            {
                group.Storage = this;
            }
            Permissions.ForEach(p => p.MarkSaved());
            PermissionSets.ForEach(s => s.MarkSaved(this));
            // Example: roles of the administration application (IsMembershipManager set in Create)
            // get true; roles of every other application get false, which overwrites any earlier
            // value.
            HashSet<Guid> managers = new HashSet<Guid>(Applications.Where(a => a.IsMembershipManager).Select(a => a.RepositoryId));
            foreach (VGRole role in Roles)
            {
                role.Storage = this;
                role.IsMembershipManagerRole = managers.Contains(role.ApplicationId);
            }
        }

        private T Read<T>(string fileName) where T : class
        {
            string path = Path.Combine(Folder, fileName);
            if (!File.Exists(path))
            {
                return null;
            }
            // A missing file gives null, so each caller supplies its own default.
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path, Encoding.UTF8), Settings);
        }

        private void Write(string fileName, object value)
        {
            string path = Path.Combine(Folder, fileName);
            // Serialization finishes before anything is written, and the text goes to a .tmp file
            // beside the target, so a failure there leaves the existing file untouched.
            string temporary = path + ".tmp";
            // UTF-8 without a byte order mark.
            File.WriteAllText(temporary, JsonConvert.SerializeObject(value, Settings), new UTF8Encoding(false));
            if (File.Exists(path))
            {
                // File.Move won't replace an existing file, so the old one is deleted first.
                File.Delete(path);
            }
            File.Move(temporary, path);
        }
    }
}
