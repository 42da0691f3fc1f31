/*
 * Builds deployment packages from the runtime's own storage and applies them to a target storage,
 * either directly or through a JSON file. Package collects applications with their roles, folders,
 * permissions and sets, ParametersPackage collects repository settings, and FullPackage joins the
 * two. Write serializes a package to a file, while Apply merges it into a storage and saves it.
 * Run turns any exception from building, writing or applying into a false result and hands the
 * exception back. Every item placed in a package is a JSON copy, so changing a package never
 * touches the source storage's objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Deployment
{
    /// <summary>
    /// Deployment of applications from the runtime's repository (VGSecurityRuntime.Deployment):
    /// into another repository directly, or into a deployment file that the target repository
    /// imports (VGSecurityRuntime.ImportConfiguration).
    /// </summary>
    public class VGDeploymentManager
    {
        private readonly VGSecurityRuntime runtime;
        /// <summary>
        /// Apply advances its Primary bar once per application, and callers follow it through
        /// ProgressReporter.
        /// </summary>
        private readonly VGProgressReporter progress = new VGProgressReporter();

        internal VGDeploymentManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        public VGIProgressReporter ProgressReporter => progress;

        /// <summary>
        /// Read through the runtime on every use rather than kept in a field.
        /// </summary>
        private VGFileRepositoryStorage Storage => runtime.Storage;

        public bool CreateDeployFileForApplication(string fileName, VGApplication application, VGApplicationOverwriteOptions overwrite, VGApplicationDeploymentMode mode, VGDeploymentOptions options, out Exception exception)
        {
            // Used for a single application: the repository option is Never, so applying the file
            // adds no shared roles through the fallback in Apply.
            return Write(fileName, () => Package(new[] { application }, overwrite, mode, VGRepositoryOverwriteOptions.Never, options), out exception);
        }

        /// <summary>Writes the whole repository into the file (see FullPackage).</summary>
        public bool CreateDeployFileForFullRepository(string fileName, VGRepositoryOverwriteOptions overwrite, VGDeploymentOptions options, out Exception exception)
        {
            return Write(fileName, () => FullPackage(overwrite, options), out exception);
        }

        public bool DeployApplication(VGSecurityRuntime target, VGApplication application, VGApplicationOverwriteOptions overwrite, VGApplicationDeploymentMode mode, VGDeploymentOptions options, out Exception exception)
        {
            // Target's Storage is read inside the action, so a null target comes back as an
            // exception in the out value rather than being thrown.
            return Run(() => Apply(target.Storage, Package(new[] { application }, overwrite, mode, VGRepositoryOverwriteOptions.Never, options)), out exception);
        }

        public bool DeployFullRepository(VGSecurityRuntime target, VGRepositoryOverwriteOptions overwrite, VGDeploymentOptions options, out Exception exception)
        {
            return Run(() => Apply(target.Storage, FullPackage(overwrite, options)), out exception);
        }

        /// <summary>Writes the chosen repository settings (not its licence key) into the file.</summary>
        public bool CreateDeployFileForRepositoryParameter(string fileName, Actions.VGDeployParametersRepositoryAction.RepositoryParameter parameters, VGRepositoryOverwriteOptions overwrite, VGDeploymentOptions options, out Exception exception)
        {
            return Write(fileName, () => ParametersPackage(parameters, overwrite, options), out exception);
        }

        public bool DeployRepositoryParameter(VGSecurityRuntime target, Actions.VGDeployParametersRepositoryAction.RepositoryParameter parameters, VGRepositoryOverwriteOptions overwrite, VGDeploymentOptions options, out Exception exception)
        {
            return Run(() => Apply(target.Storage, ParametersPackage(parameters, overwrite, options)), out exception);
        }

        private VGDeploymentPackage ParametersPackage(Actions.VGDeployParametersRepositoryAction.RepositoryParameter parameters, VGRepositoryOverwriteOptions overwrite, VGDeploymentOptions options)
        {
            // Starts from an empty application package, so the repository name and overwrite
            // option are set the same way as for applications.
            VGDeploymentPackage package = Package(new VGApplication[0], VGApplicationOverwriteOptions.Never, VGApplicationDeploymentMode.Merge, overwrite, options);
            package.Parameters = parameters;
            package.Header = Clone(Storage.Header);
            // The licence, its serial numbers, the token key, the encryption keys and the migration code stay with their repository.
            package.Header.LicenseRequestInfo = null;
            package.Header.SerialNumber = string.Empty;
            package.Header.MFASerialNumber = string.Empty;
            package.Header.TokenKey = null;
            package.Header.Cryptography = null;
            package.Header.MigrationCode = null;
            // The header copy travels whole, whatever was chosen. The lists below are filled only
            // for the chosen kinds, and ApplyParameters decides which header parts the target
            // takes.
            if (Has(parameters, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.Users))
            {
                package.Users.AddRange(Storage.Users.Select(Clone));
            }
            if (Has(parameters, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.Groups))
            {
                package.Groups.AddRange(Storage.Groups.Select(Clone));
            }
            if (Has(parameters, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.Modules))
            {
                package.Modules.AddRange(Storage.Modules.Select(Clone));
            }
            if (Has(parameters, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.Domains))
            {
                package.Domains.AddRange(Storage.Domains.Select(Clone));
            }
            // Only shared roles go here; roles tied to an application travel with it through
            // Package.
            if ((parameters & Actions.VGDeployParametersRepositoryAction.RepositoryParameter.SharedRoles) != 0)
            {
                package.Roles.AddRange(Storage.Roles.Where(r => r.IsSharedRole).Select(Clone));
            }
            return package;
        }

        /// <summary>
        /// Puts the chosen settings into the target: with Never, only what the target lacks is
        /// added; otherwise what it has is replaced too.
        /// </summary>
        private static void ApplyParameters(VGFileRepositoryStorage target, VGDeploymentPackage package)
        {
            Actions.VGDeployParametersRepositoryAction.RepositoryParameter p = package.Parameters;
            // Any option other than Never means replacing. With Never, a user whose Id the target
            // already has is left untouched, while a user with a new Id is added.
            bool replace = package.RepositoryOverwrite != VGRepositoryOverwriteOptions.Never;
            VGFileRepositoryHeader from = package.Header;
            VGFileRepositoryHeader to = target.Header;
            // With Never, the target keeps its own description, password policy, modes, durations
            // and flags; they are copied only when replacing.
            if (Has(p, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.RepositoryInformation) && replace)
            {
                to.Description = from.Description;
                to.PasswordPolicy = from.PasswordPolicy;
                to.SupportedAuthenticationModes = from.SupportedAuthenticationModes;
                to.TokenDuration = from.TokenDuration;
                to.CacheDuration = from.CacheDuration;
                to.UseUpdateMethod = from.UseUpdateMethod;
                to.IsAllowedMultiUserProfile = from.IsAllowedMultiUserProfile;
            }
            // SMTP settings also fill a target that has none, even with Never.
            if (Has(p, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.SMTP) && (replace || to.SmtpData == null))
            {
                to.SmtpData = from.SmtpData;
            }
            if (Has(p, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.ProfileAttributes))
            {
                // Profile attributes, ADFS servers and identity servers are matched by Id inside
                // the header lists.
                Merge(to.UserProfileAttributes, from.UserProfileAttributes, a => a.Id, replace);
            }
            if (Has(p, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.GroupProfile))
            {
                Merge(to.GroupProfileAttributes, from.GroupProfileAttributes, a => a.Id, replace);
            }
            if (Has(p, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.RoleProfile))
            {
                Merge(to.RoleProfileAttributes, from.RoleProfileAttributes, a => a.Id, replace);
            }
            if (Has(p, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.AdfsServer))
            {
                Merge(to.AdfsServers, from.AdfsServers, a => a.Id, replace);
            }
            if (Has(p, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.IdentityServers))
            {
                Merge(to.IdentityServers, from.IdentityServers, a => a.Id, replace);
            }
            if (Has(p, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.Users))
            {
                Merge(target.Users, package.Users, u => u.Id, replace);
            }
            if (Has(p, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.Groups))
            {
                Merge(target.Groups, package.Groups, g => g.Id, replace);
            }
            if (Has(p, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.Modules))
            {
                Merge(target.Modules, package.Modules, m => m.Id, replace);
            }
            if (Has(p, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.Domains))
            {
                Merge(target.Domains, package.Domains, d => d.Id, replace);
            }
            if (Has(p, Actions.VGDeployParametersRepositoryAction.RepositoryParameter.SharedRoles))
            {
                // Shared roles are matched by RepositoryId, the same key Apply uses for
                // application roles.
                Merge(target.Roles, package.Roles.Where(r => r.IsSharedRole).ToList(), r => r.RepositoryId, replace);
            }
        }

        /// <summary>
        /// True only when every bit of one is set: Has(Users | Groups, Users) is true, Has(Users,
        /// All) is false.
        /// </summary>
        private static bool Has(Actions.VGDeployParametersRepositoryAction.RepositoryParameter parameters, Actions.VGDeployParametersRepositoryAction.RepositoryParameter one) => (parameters & one) == one;

        /// <summary>
        /// Adds each item whose id the target lacks and, with replace, puts it in the place of the
        /// one sharing its id, keeping that position. Nothing is ever removed. When items holds the
        /// same id twice, the later one wins with replace and the first one stays without it.
        /// </summary>
        private static void Merge<T>(List<T> target, List<T> items, Func<T, Guid> id, bool replace)
        {
            foreach (T item in items)
            {
                int index = target.FindIndex(t => id(t) == id(item));
                if (index < 0)
                {
                    target.Add(item);
                }
                else if (replace)
                {
                    target[index] = item;
                }
            }
        }

        /// <summary>
        /// Applies a deployment file to the repository; what goes wrong is given back in
        /// exception (null when the file was applied).
        /// </summary>
        public bool ImportDeployFile(string fileName, ref Exception exception)
        {
            // Cleared first, so a reused variable never shows an old error after a success.
            exception = null;
            try
            {
                Import(fileName);
                return true;
            }
            catch (Exception ex)
            {
                exception = ex;
                return false;
            }
        }

        /// <summary>Applies a deployment file to the repository.</summary>
        internal void Import(string fileName)
        {
            // The file must hold a package as Write produces it, in JSON. It is applied to this
            // runtime's own storage, not to another target.
            Apply(Storage, JsonConvert.DeserializeObject<VGDeploymentPackage>(File.ReadAllText(fileName)));
        }

        /// <summary>
        /// The whole repository: every application with its roles, folders, permissions and sets,
        /// and all its settings as ParametersPackage carries them (shared roles, users, groups,
        /// modules, domains). Applied with Overwrite, it replaces the target's content; with Never,
        /// only what the target lacks is added.
        /// </summary>
        private VGDeploymentPackage FullPackage(VGRepositoryOverwriteOptions overwrite, VGDeploymentOptions options)
        {
            // Application overwrite follows the repository option: Never keeps existing
            // applications, and anything else overwrites them whatever their version. Every
            // application uses Replace mode.
            VGDeploymentPackage package = Package(Storage.Applications, overwrite == VGRepositoryOverwriteOptions.Never ? VGApplicationOverwriteOptions.Never : VGApplicationOverwriteOptions.Overwrite, VGApplicationDeploymentMode.Replace, overwrite, options);
            // Settings come from ParametersPackage, so the licence and keys stay out here too. Its
            // lists then replace the application package's lists, except roles, which are appended
            // after the application roles.
            VGDeploymentPackage settings = ParametersPackage(Actions.VGDeployParametersRepositoryAction.RepositoryParameter.All, overwrite, options);
            package.Roles.AddRange(settings.Roles);
            package.Parameters = settings.Parameters;
            package.Header = settings.Header;
            package.Users = settings.Users;
            package.Groups = settings.Groups;
            package.Modules = settings.Modules;
            package.Domains = settings.Domains;
            package.WholeRepository = true;
            return package;
        }

        private VGDeploymentPackage Package(IEnumerable<VGApplication> applications, VGApplicationOverwriteOptions overwrite, VGApplicationDeploymentMode mode, VGRepositoryOverwriteOptions repositoryOverwrite, VGDeploymentOptions options)
        {
            // A null options leaves UpgradeMinimumSupportedRuntimeVersion false.
            VGDeploymentPackage package = new VGDeploymentPackage
            {
                RepositoryName = Storage.Header.Name,
                ApplicationOverwrite = overwrite,
                Mode = mode,
                RepositoryOverwrite = repositoryOverwrite,
                UpgradeMinimumSupportedRuntimeVersion = options != null && options.UpgradeMinimumSupportedRuntimeVersion
            };
            foreach (VGApplication application in applications)
            {
                // Contents are found by RepositoryId. The storage's own copy of the application is
                // preferred, and the object passed in is used only when the storage lacks it.
                Guid id = application.RepositoryId;
                package.Applications.Add(Clone(Storage.FindApplication(id) ?? application));
                package.Roles.AddRange(Storage.Roles.Where(r => r.ApplicationId == id && !r.IsSharedRole).Select(Clone));
                package.PermissionFolders.AddRange(Storage.PermissionFolders.Where(f => f.ApplicationId == id).Select(Clone));
                package.Permissions.AddRange(Storage.Permissions.Where(p => p.ApplicationId == id).Select(Clone));
                package.PermissionSets.AddRange(Storage.PermissionSets.Where(s => s.ApplicationId == id).Select(Clone));
            }
            return package;
        }

        /// <summary>
        /// Puts the package's applications into the target: an application the target already has
        /// is replaced only as the overwrite option says (by version), and then its roles,
        /// folders, permissions and sets are replaced (Replace), added to and updated (Merge) or
        /// only updated (Refresh). Role members unknown to the target are dropped.
        /// </summary>
        private void Apply(VGFileRepositoryStorage target, VGDeploymentPackage package)
        {
            int step = 0;
            // Clearing happens only for a whole-repository package whose option is not Never. The
            // header lists emptied here are refilled by ApplyParameters further down.
            if (package.WholeRepository && package.RepositoryOverwrite != VGRepositoryOverwriteOptions.Never)
            {
                // The whole repository replaces the target's content; the target keeps its name, identity, licence and keys.
                target.Applications.Clear();
                target.Roles.Clear();
                target.PermissionFolders.Clear();
                target.Permissions.Clear();
                target.PermissionSets.Clear();
                target.Users.Clear();
                target.Groups.Clear();
                target.Modules.Clear();
                target.Domains.Clear();
                target.Header.UserProfileAttributes.Clear();
                target.Header.GroupProfileAttributes.Clear();
                target.Header.RoleProfileAttributes.Clear();
                target.Header.AdfsServers.Clear();
                target.Header.IdentityServers.Clear();
            }
            // Computed after any clearing, so a full overwrite counts only the package's users.
            // For example, a role listing A and B, with A in the target and B nowhere, keeps only
            // A. The filter edits the package's roles before they reach the target.
            HashSet<Guid> users = new HashSet<Guid>(target.Users.Concat(package.Users).Select(u => u.Id));
            foreach (VGRole role in package.Roles)
            {
                role.Members = role.Members.Where(users.Contains).ToList();
            }
            foreach (VGApplication application in package.Applications)
            {
                Guid id = application.RepositoryId;
                VGApplication existing = target.FindApplication(id);
                // Every application is counted, skipped ones too: with three applications the bar
                // reads 1/3, 2/3 and 3/3.
                progress.Primary.SetProgress(++step, package.Applications.Count, "Deploying " + application.Name + "...");
                // A new application is always added. An existing one is replaced only when
                // MayOverwrite allows it; otherwise it and its contents stay unchanged.
                if (existing == null || MayOverwrite(package.ApplicationOverwrite, application.Version, existing.Version))
                {
                    // A new application always uses Replace, which also removes any items already
                    // carrying its id in the target.
                    VGApplicationDeploymentMode mode = existing == null ? VGApplicationDeploymentMode.Replace : package.Mode;
                    if (existing != null)
                    {
                        // Removed and added again, so the application moves to the end of the
                        // list.
                        target.Applications.Remove(existing);
                    }
                    target.Applications.Add(application);
                    // Roles are keyed by RepositoryId and the other kinds by Id. Shared roles are
                    // excluded from the application's set, so Replace does not remove them.
                    Put(target.Roles, package.Roles.Where(r => r.ApplicationId == id && !r.IsSharedRole), r => r.RepositoryId, r => r.ApplicationId == id && !r.IsSharedRole, mode);
                    Put(target.PermissionFolders, package.PermissionFolders.Where(f => f.ApplicationId == id), f => f.Id, f => f.ApplicationId == id, mode);
                    Put(target.Permissions, package.Permissions.Where(p => p.ApplicationId == id), p => p.Id, p => p.ApplicationId == id, mode);
                    Put(target.PermissionSets, package.PermissionSets.Where(s => s.ApplicationId == id), s => s.Id, s => s.ApplicationId == id, mode);
                }
            }
            // Chosen settings, shared roles among them, are applied after the applications.
            // Without chosen settings, shared roles are merged only when the repository option is
            // not Never.
            if (package.Parameters != Actions.VGDeployParametersRepositoryAction.RepositoryParameter.None)
            {
                ApplyParameters(target, package);
            }
            else if (package.RepositoryOverwrite != VGRepositoryOverwriteOptions.Never)
            {
                // Merge mode never removes anything, so the always-false selector plays no part;
                // shared roles are added or updated by RepositoryId.
                Put(target.Roles, package.Roles.Where(r => r.IsSharedRole), r => r.RepositoryId, r => false, VGApplicationDeploymentMode.Merge);
            }
            // Saved once, after all changes have been made.
            target.Save();
        }

        private static bool MayOverwrite(VGApplicationOverwriteOptions option, Version deployed, Version existing)
        {
            // A missing version counts as 0.0. For example, deploying 2.1 over 2.0 gives order 1:
            // Overwrite, IfMoreRecentVersion and IfRecentOrEqualVersion allow it, IfEqualVersion
            // does not, and Never or an unknown option never does.
            int order = (deployed ?? new Version(0, 0)).CompareTo(existing ?? new Version(0, 0));
            switch (option)
            {
                case VGApplicationOverwriteOptions.Overwrite: return true;
                case VGApplicationOverwriteOptions.IfMoreRecentVersion: return order > 0;
                case VGApplicationOverwriteOptions.IfRecentOrEqualVersion: return order >= 0;
                case VGApplicationOverwriteOptions.IfEqualVersion: return order == 0;
                default: return false;
            }
        }

        /// <summary>
        /// Replace drops every target item the selector picks and adds the deployed ones. Merge
        /// updates matching ids in place and adds new ones. Refresh only updates items the target
        /// already has and ignores the rest.
        /// </summary>
        private static void Put<T>(List<T> target, IEnumerable<T> items, Func<T, Guid> id, Func<T, bool> ofApplication, VGApplicationDeploymentMode mode)
        {
            // Materialized once, because items is a lazy query over the package.
            List<T> deployed = items.ToList();
            if (mode == VGApplicationDeploymentMode.Replace)
            {
                target.RemoveAll(t => ofApplication(t));
                target.AddRange(deployed);
                return;
            }
            foreach (T item in deployed)
            {
                int index = target.FindIndex(t => id(t) == id(item));
                if (index >= 0)
                {
                    target[index] = item;
                }
                else if (mode == VGApplicationDeploymentMode.Merge)
                {
                    target.Add(item);
                }
            }
        }

        private static bool Write(string fileName, Func<VGDeploymentPackage> package, out Exception exception)
        {
            // The package is built inside the action, so an error while building is reported the
            // same way as a write error. The JSON is written indented.
            return Run(() => File.WriteAllText(fileName, JsonConvert.SerializeObject(package(), Formatting.Indented)), out exception);
        }

        /// <summary>
        /// Returns true with a null exception on success; on failure the caught exception is handed
        /// back and nothing is thrown.
        /// </summary>
        private static bool Run(System.Action action, out Exception exception)
        {
            exception = null;
            try
            {
                action();
                return true;
            }
            catch (Exception e)
            {
                exception = e;
                return false;
            }
        }

        /// <summary>
        /// A fresh object from a JSON round trip; only the members Json.NET serializes are carried
        /// over.
        /// </summary>
        private static T Clone<T>(T item) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(item));
    }
}
