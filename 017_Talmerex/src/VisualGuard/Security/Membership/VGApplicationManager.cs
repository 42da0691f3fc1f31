/*
 * Reads and changes the applications kept in the runtime's repository storage, which every method
 * reaches through the runtime on each call. Each change goes through the storage's lists and ends
 * with Storage.Save(). The role, profile and web-portal setters all funnel into UpdateApplication,
 * which inserts or replaces by RepositoryId and stamps the modification time. CreateNewVersion
 * copies an application with its folders, permissions, permission sets and non-shared roles, using
 * one old-to-new id map so that references among the copies point at the copies. DeleteApplication
 * removes the same kinds of records by ApplicationId and leaves shared roles in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The applications of the runtime's repository (VGSecurityRuntime.Application).</summary>
    public class VGApplicationManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGApplicationManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        /// <summary>
        /// Read through the runtime on each use, so a storage replaced on the runtime is picked up
        /// without rebuilding this manager.
        /// </summary>
        private VGFileRepositoryStorage Storage => runtime.Storage;

        /// <summary>The application the runtime is configured for.</summary>
        public VGApplication GetCurrentApplication() => Storage.FindApplication(runtime.ApplicationId);

        public VGApplication GetApplication(Guid applicationId) => Storage.FindApplication(applicationId);

        /// <summary>Publishes the application in the web portal, or in none when it is null.</summary>
        public void SetWebPortal(VGApplication application, VGWebPortal webPortal)
        {
            // The caller may hold a different instance from the stored one; the stored one is
            // changed and saved, and the caller's copy gets the same id so the two stay in step.
            // An application not yet stored falls back to the caller's object, which
            // UpdateApplication then adds.
            VGApplication stored = Storage.FindApplication(application.RepositoryId) ?? application;
            stored.WebPortalId = webPortal == null ? Guid.Empty : webPortal.Id;
            application.WebPortalId = stored.WebPortalId;
            UpdateApplication(stored);
        }

        public VGApplication GetApplication(string name) => Storage.FindApplication(name);

        /// <summary>
        /// A new collection over the current list: adding to or removing from it doesn't change the
        /// storage.
        /// </summary>
        public VGApplicationCollection GetAllApplications() => new VGApplicationCollection(Storage.Applications);

        public VGApplication CreateApplication(string name, string description)
        {
            // A null or empty name is refused before the duplicate check, so two nameless
            // applications can't be created.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            // Duplicate names are detected by the storage's name lookup; whatever matching that
            // lookup uses decides what counts as the same name.
            if (Storage.FindApplication(name) != null)
            {
                throw new VGAdministrationException("an application named '" + name + "' already exists");
            }
            VGApplication application = new VGApplication(name) { Description = description };
            // Added to the in-memory list and saved at once; the new instance is the stored one,
            // so later changes to it through UpdateApplication need no replacement.
            Storage.Applications.Add(application);
            Storage.Save();
            return application;
        }

        /// <summary>
        /// Inserts or replaces by RepositoryId. Replacing at the stored item's index keeps the list
        /// order; when the caller passes the stored instance itself, nothing is swapped and only
        /// the timestamp and save happen.
        /// </summary>
        public void UpdateApplication(VGApplication application)
        {
            VGApplication stored = Storage.FindApplication(application.RepositoryId);
            if (stored == null)
            {
                Storage.Applications.Add(application);
            }
            else if (!ReferenceEquals(stored, application))
            {
                Storage.Applications[Storage.Applications.IndexOf(stored)] = application;
            }
            // Stamped in universal time on every update, including the ones made by the role and
            // profile setters.
            application.LastModification = DateTime.UtcNow;
            Storage.Save();
        }

        /// <summary>Removes the application with its own roles and permissions.</summary>
        public void DeleteApplication(VGApplication application)
        {
            // Shared roles are kept because other applications can use them; every other record
            // whose ApplicationId matches is removed before one save.
            Storage.Applications.RemoveAll(a => a.RepositoryId == application.RepositoryId);
            Storage.Roles.RemoveAll(r => r.ApplicationId == application.RepositoryId && !r.IsSharedRole);
            Storage.Permissions.RemoveAll(p => p.ApplicationId == application.RepositoryId);
            Storage.PermissionFolders.RemoveAll(f => f.ApplicationId == application.RepositoryId);
            Storage.PermissionSets.RemoveAll(s => s.ApplicationId == application.RepositoryId);
            Storage.Save();
        }

        public void SetDefaultRole(VGApplication application, VGRole role)
        {
            // Passing null clears the default role; the DefaultRole property then reads null.
            application.DefaultRoleId = role == null ? Guid.Empty : role.RepositoryId;
            UpdateApplication(application);
        }

        /// <summary>The profile attributes of applications, with this application's values.</summary>
        public List<VGApplicationProfileAttribute> GetAllProfileAttributes(VGApplication application)
        {
            // One copy per attribute defined in the storage header, in ViewOrder. Each copy gets
            // this application's value, so the header's definitions are never written with
            // per-application values.
            List<VGApplicationProfileAttribute> attributes = new List<VGApplicationProfileAttribute>();
            foreach (VGApplicationProfileAttribute attribute in Storage.Header.ApplicationProfileAttributes.OrderBy(a => a.ViewOrder))
            {
                VGApplicationProfileAttribute copy = Clone(attribute);
                string value;
                // A null application, or a name with no stored value, gives a null Value. A null
                // PropertyName is looked up as the empty key, matching how DeleteProfileAttribute
                // removes it.
                copy.Value = application != null && application.ProfileValues.TryGetValue(attribute.PropertyName ?? string.Empty, out value) ? value : null;
                attributes.Add(copy);
            }
            return attributes;
        }

        /// <summary>Removes the application's value of the attribute.</summary>
        public void DeleteProfileAttribute(VGApplication application, VGApplicationProfileAttribute attribute)
        {
            // Removing a name the application has no value for changes nothing, but the
            // application is still saved and restamped.
            application.ProfileValues.Remove(attribute.PropertyName ?? string.Empty);
            UpdateApplication(application);
        }

        /// <summary>Sets the application's value of the attribute of that name.</summary>
        public void UpdateProfileValue(VGApplication application, string name, object value)
        {
            // The value is stored as text, overwriting any earlier value of that name.
            application.ProfileValues[name] = VGProfileValues.Text(value);
            UpdateApplication(application);
        }

        public void SetAnonymousSystemRole(VGApplication application, VGRole role)
        {
            // Null clears the anonymous system role to Guid.Empty.
            application.AnonymousSystemRoleId = role == null ? Guid.Empty : role.RepositoryId;
            UpdateApplication(application);
        }

        /// <summary>
        /// Creates an application declared from its secured assembly (the name must be new); the
        /// console gives its administrator the right to manage it.
        /// </summary>
        public VGApplication CreateApplication(string assemblyPath, string name, Common.VGLanguages language, VGApplicationType applicationType)
        {
            // Uses the framework type enum's default value.
            return CreateApplication(assemblyPath, name, language, applicationType, default(App.VGApplicationFrameworkType));
        }

        public VGApplication CreateApplication(string assemblyPath, string name, Common.VGLanguages language, VGApplicationType applicationType, App.VGApplicationFrameworkType frameworkType)
        {
            // The name checks of CreateApplication apply here too. The application is saved once
            // with an empty description and again after the assembly, language, type and framework
            // are set.
            VGApplication application = CreateApplication(name, string.Empty);
            application.SecuredAssemblyPath = assemblyPath;
            application.Language = language;
            application.ApplicationType = applicationType;
            application.FrameworkType = frameworkType;
            UpdateApplication(application);
            return application;
        }

        /// <summary>
        /// Creates the next version of the application: a copy named after the version, with copies
        /// of its roles, permission folders, permissions and permission sets, and the members and
        /// grants of its roles.
        /// </summary>
        public VGApplication CreateNewVersion(VGApplication application, Version version)
        {
            // The name is the source name, a space and the version's text; for example "Billing"
            // with version 2.1 becomes "Billing 2.1". That name must not exist yet.
            string name = application.Name + " " + version;
            if (Storage.FindApplication(name) != null)
            {
                throw new VGAdministrationException("an application named '" + name + "' already exists");
            }
            // A JSON round trip copies only the members marked for serialization, so the internal
            // Storage reference isn't carried over. The copy's lists and profile values are its
            // own, not shared with the source.
            VGApplication copy = Newtonsoft.Json.JsonConvert.DeserializeObject<VGApplication>(Newtonsoft.Json.JsonConvert.SerializeObject(application));
            copy.RepositoryId = Guid.NewGuid();
            copy.Name = name;
            copy.Version = version;
            copy.CopyOf = application.RepositoryId;
            // Every version points at the first one. If A is the first version, a copy B of A gets
            // OriginalId A, and a copy C of B also gets OriginalId A with CopyOf B.
            copy.OriginalId = application.OriginalId == Guid.Empty ? application.RepositoryId : application.OriginalId;
            copy.CreationDate = DateTime.Now;

            // Maps each copied folder, permission, set and role id to the id of its copy, so later
            // steps can redirect references. Ids that aren't in the map, such as Guid.Empty or
            // records outside this application, stay unchanged.
            Dictionary<Guid, Guid> ids = new Dictionary<Guid, Guid>();
            // ToList takes a snapshot, because the loop adds to the same list it filters and
            // enumerating a list while adding to it would throw.
            foreach (VGPermissionFolder folder in Storage.PermissionFolders.Where(f => f.ApplicationId == application.RepositoryId).ToList())
            {
                VGPermissionFolder folderCopy = Clone(folder);
                folderCopy.Id = Guid.NewGuid();
                folderCopy.ApplicationId = copy.RepositoryId;
                ids[folder.Id] = folderCopy.Id;
                Storage.PermissionFolders.Add(folderCopy);
            }
            // Parents are fixed in a second pass because a child folder can be copied before its
            // parent, whose new id is not yet in the map during the first pass.
            foreach (VGPermissionFolder folder in Storage.PermissionFolders.Where(f => f.ApplicationId == copy.RepositoryId))
            {
                folder.Parent = NewId(ids, folder.Parent);
            }
            foreach (VGPermission permission in Storage.Permissions.Where(p => p.ApplicationId == application.RepositoryId).ToList())
            {
                VGPermission permissionCopy = Clone(permission);
                permissionCopy.Id = Guid.NewGuid();
                permissionCopy.ApplicationId = copy.RepositoryId;
                // Folders are copied before permissions so that every folder id a permission
                // refers to is already mapped.
                permissionCopy.FolderId = NewId(ids, permission.FolderId);
                ids[permission.Id] = permissionCopy.Id;
                Storage.Permissions.Add(permissionCopy);
            }
            foreach (VGPermissionSet set in Storage.PermissionSets.Where(p => p.ApplicationId == application.RepositoryId).ToList())
            {
                VGPermissionSet setCopy = Clone(set);
                setCopy.Id = Guid.NewGuid();
                setCopy.ApplicationId = copy.RepositoryId;
                // The set's own grants and included sets are remapped in the next pass, once every
                // set in the application has a new id.
                ids[set.Id] = setCopy.Id;
                Storage.PermissionSets.Add(setCopy);
            }
            foreach (VGPermissionSet set in Storage.PermissionSets.Where(p => p.ApplicationId == copy.RepositoryId))
            {
                // Permissions were all mapped earlier. The grant objects belong to the cloned set,
                // so changing them leaves the source set untouched.
                set.Permissions.ForEach(g => g.PermissionId = NewId(ids, g.PermissionId));
                set.PermissionSetIds = set.PermissionSetIds.Select(id => NewId(ids, id)).ToList();
            }
            // Shared roles are not copied, so any reference to one, such as a default role, keeps
            // pointing at the shared original.
            foreach (VGRole role in Storage.Roles.Where(r => r.ApplicationId == application.RepositoryId && !r.IsSharedRole).ToList())
            {
                VGRole roleCopy = Clone(role);
                roleCopy.RepositoryId = Guid.NewGuid();
                roleCopy.ApplicationId = copy.RepositoryId;
                // The role's grants and sets are redirected to the copied permissions and sets,
                // which all exist by this step.
                roleCopy.Permissions.ForEach(g => g.PermissionId = NewId(ids, g.PermissionId));
                roleCopy.PermissionSetIds = role.PermissionSetIds.Select(id => NewId(ids, id)).ToList();
                ids[role.RepositoryId] = roleCopy.RepositoryId;
                Storage.Roles.Add(roleCopy);
                // Each group holding the source role also gets the copy, so group members receive
                // the new version's roles too. Only each group's RoleIds is changed, not the
                // Groups list being enumerated.
                foreach (VGGroup group in Storage.Groups.Where(g => g.RoleIds.Contains(role.RepositoryId)))
                {
                    group.RoleIds.Add(roleCopy.RepositoryId);
                }
            }
            // Roles that were copied are redirected to their copies. Empty or shared role ids pass
            // through NewId unchanged.
            copy.DefaultRoleId = NewId(ids, application.DefaultRoleId);
            copy.AnonymousRoleId = NewId(ids, application.AnonymousRoleId);
            copy.AnonymousSystemRoleId = NewId(ids, application.AnonymousSystemRoleId);
            Storage.Applications.Add(copy);
            Storage.Save();
            // Returns the instance the storage finds by the new id, rather than the local
            // reference.
            return Storage.FindApplication(copy.RepositoryId);
        }

        /// <summary>
        /// Returns the mapped id, or the id itself when it has no mapping.
        /// </summary>
        private static Guid NewId(Dictionary<Guid, Guid> ids, Guid id)
        {
            Guid newId;
            return ids.TryGetValue(id, out newId) ? newId : id;
        }

        /// <summary>
        /// Deep copy by a JSON round trip. It carries only what the type's serialization settings
        /// include.
        /// </summary>
        private static T Clone<T>(T item)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(item));
        }

        public void SetAnonymousRole(VGApplication application, VGRole role)
        {
            // Clearing the anonymous role also makes the application's AnonymousSystemRole read
            // null, even while AnonymousSystemRoleId is still set.
            application.AnonymousRoleId = role == null ? Guid.Empty : role.RepositoryId;
            UpdateApplication(application);
        }
    }
}
