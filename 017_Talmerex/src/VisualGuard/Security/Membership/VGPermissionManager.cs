/*
 * Creates, reads, moves, copies and deletes an application's permissions and permission folders,
 * working directly on the runtime's storage lists and calling Storage.Save after each change. A
 * permission's FolderId names its folder or, at the top, the application's id, and its Folder text
 * is kept in step with Storage.GetFolderPath by Place and RefreshPaths. Creating, updating and
 * deleting permissions writes an administration log entry; the folder methods,
 * MovePermissionToFolder and Duplicate write none of their own, though DeleteFolder logs through
 * DeletePermission. Role and group queries gather grants and return copies of the permissions
 * carrying each grant's attribute values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The permissions of the runtime's repository (VGSecurityRuntime.Permissions).</summary>
    public class VGPermissionManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGPermissionManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        public VGPermission GetPermission(Guid permissionId) => Storage.FindPermission(permissionId);

        /// <summary>
        /// The list is new but holds the stored instances, so editing a returned permission edits
        /// the one in storage.
        /// </summary>
        public List<VGPermission> GetAllPermissionByApp(Guid applicationId) => Storage.Permissions.Where(p => p.ApplicationId == applicationId).ToList();

        /// <summary>Creates a permission of the application, named by its full name (\Folder\Name).</summary>
        public VGPermission CreatePermission(string fullName, VGApplication application)
        {
            // The constructor splits fullName at its last backslash after adding a leading one if
            // missing: 'Sales\Export' becomes Folder '\Sales' and Name 'Export'. FolderId stays
            // empty, which TopOrFolder reads as the top.
            VGPermission permission = new VGPermission(fullName, application.RepositoryId);
            // Compares normalized FullName values within one application, ignoring case, so
            // '\Sales\Export' and '\sales\EXPORT' collide while the same name in another
            // application does not.
            if (Storage.Permissions.Any(p => p.ApplicationId == application.RepositoryId && string.Equals(p.FullName, permission.FullName, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException("the application already has the permission '" + permission.FullName + "'", "fullName");
            }
            Storage.Permissions.Add(permission);
            Storage.Save();
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.RepositoryChanged, "Permission created", permission.FullName, permission.ApplicationId);
            return permission;
        }

        /// <summary>Writes the permission's changes (name, description, attributes, …), dating them.</summary>
        public void UpdatePermission(VGPermission permission)
        {
            permission.LastModification = DateTime.Now;
            // Looked up by Id: an unknown id is added, a different instance with a known id
            // replaces the stored one at its position, and the stored instance itself needs no
            // list change.
            VGPermission stored = Storage.FindPermission(permission.Id);
            if (stored == null)
            {
                Storage.Permissions.Add(permission);
            }
            else if (!ReferenceEquals(stored, permission))
            {
                Storage.Permissions[Storage.Permissions.IndexOf(stored)] = permission;
            }
            Storage.Save();
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.RepositoryChanged, "Permission updated", permission.FullName, permission.ApplicationId);
        }

        /// <summary>Removes the permission and its grants (to roles and in permission sets).</summary>
        public void DeletePermission(VGPermission permission)
        {
            // Removes the permission, then every grant naming its Id in roles and permission sets,
            // with a single Save after all three steps.
            Storage.Permissions.RemoveAll(p => p.Id == permission.Id);
            foreach (VGRole role in Storage.Roles)
            {
                role.Permissions.RemoveAll(g => g.PermissionId == permission.Id);
            }
            foreach (VGPermissionSet set in Storage.PermissionSets)
            {
                set.Permissions.RemoveAll(g => g.PermissionId == permission.Id);
            }
            Storage.Save();
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.RepositoryChanged, "Permission deleted", permission.FullName, permission.ApplicationId);
        }

        /// <summary>Creates a permission at the top of the application's permissions.</summary>
        public VGPermission CreatePermission(VGApplication application, string name, string description)
        {
            // A null folder makes Place set FolderId to the application's id.
            return CreatePermission(application, null, name, description);
        }

        public VGPermission CreatePermission(VGApplication application, string name, string description, VGPermissionFolder folder)
        {
            return CreatePermission(application, folder, name, description);
        }

        public List<VGPermission> GetAllPermissionByApp(VGApplication application) => GetAllPermissionByApp(application.RepositoryId);

        /// <summary>Creates a permission in a folder (null: at the top of the application).</summary>
        public VGPermission CreatePermission(VGApplication application, VGPermissionFolder folder, string name, string description)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            // Here the name is taken as given, and Place runs before the duplicate check so
            // FullName already includes the folder path.
            VGPermission permission = new VGPermission { ApplicationId = application.RepositoryId, Name = name, Description = description };
            Place(permission, folder);
            if (Storage.Permissions.Any(p => p.ApplicationId == application.RepositoryId && string.Equals(p.FullName, permission.FullName, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException("the application already has the permission '" + permission.FullName + "'", "name");
            }
            Storage.Permissions.Add(permission);
            Storage.Save();
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.RepositoryChanged, "Permission created", permission.FullName, permission.ApplicationId);
            return permission;
        }

        /// <summary>A copy of the permission ("Copy of ..."), in the same folder, with or without its grants to roles and sets.</summary>
        public VGPermission Duplicate(VGPermission permission, bool withGrants)
        {
            // Copies from the stored instance when there is one, not from the caller's object.
            VGPermission source = Storage.FindPermission(permission.Id) ?? permission;
            // CloneForGrant(null) gives a member-wise copy with cloned attributes keeping their
            // current values; Actions then gets its own list, though the action objects in it are
            // shared.
            VGPermission copy = source.CloneForGrant(null);
            copy.Id = Guid.NewGuid();
            // Folder and FolderId come from the source, so the copy stays in the same folder;
            // there is no name check, so duplicating twice gives two 'Copy of X' permissions.
            copy.Name = "Copy of " + source.Name;
            copy.Actions = new List<Talmerex.VisualGuard.Security.Action.VGSecurityAction>(source.Actions);
            copy.IsBuiltIn = false;
            copy.LastModification = DateTime.Now;
            Storage.Permissions.Add(copy);
            if (withGrants)
            {
                foreach (VGRole role in Storage.Roles)
                {
                    // ToList takes the matches before adding to the same list, since adding to a
                    // List while enumerating it throws.
                    foreach (VGGrantedPermission grant in role.Permissions.Where(g => g.PermissionId == source.Id).ToList())
                    {
                        // Each new grant gets its own copy of the attribute values.
                        role.Permissions.Add(new VGGrantedPermission(copy.Id) { Attributes = new Dictionary<string, string>(grant.Attributes) });
                    }
                }
                foreach (VGPermissionSet set in Storage.PermissionSets)
                {
                    foreach (VGGrantedPermission grant in set.Permissions.Where(g => g.PermissionId == source.Id).ToList())
                    {
                        set.Permissions.Add(new VGGrantedPermission(copy.Id) { Attributes = new Dictionary<string, string>(grant.Attributes) });
                    }
                }
            }
            Storage.Save();
            return copy;
        }

        /// <summary>Every permission the role grants, directly or through its permission sets, with the grant's values.</summary>
        public List<VGPermission> GetAllPermission(VGRole role)
        {
            VGRole stored = Storage.FindRole(role.RepositoryId) ?? role;
            List<VGGrantedPermission> grants = new List<VGGrantedPermission>(stored.Permissions);
            // The ids from runtime.PermissionSets.Expand for each of the role's sets are merged,
            // and Distinct drops repeats so a set reached twice adds its grants once; ids with no
            // stored set are skipped below.
            foreach (Guid setId in stored.PermissionSetIds.SelectMany(id => runtime.PermissionSets.Expand(id)).Distinct())
            {
                VGPermissionSet set = Storage.FindPermissionSet(setId);
                if (set != null)
                {
                    grants.AddRange(set.Permissions);
                }
            }
            // Direct grants come first, so a permission granted both directly and through a set
            // takes the direct grant's values; grants to missing permissions are skipped.
            Dictionary<Guid, VGPermission> result = new Dictionary<Guid, VGPermission>();
            foreach (VGGrantedPermission grant in grants)
            {
                VGPermission permission = Storage.FindPermission(grant.PermissionId);
                if (permission != null && !result.ContainsKey(permission.Id))
                {
                    result.Add(permission.Id, permission.CloneForGrant(grant));
                }
            }
            return result.Values.ToList();
        }

        /// <summary>Every permission the group's roles grant.</summary>
        public List<VGPermission> GetAllPermission(VGGroup group)
        {
            Dictionary<Guid, VGPermission> result = new Dictionary<Guid, VGPermission>();
            // The first role that grants a permission decides its attribute values.
            foreach (VGRole role in runtime.Groups.GetAllRolesFromGroup(group))
            {
                foreach (VGPermission permission in GetAllPermission(role))
                {
                    if (!result.ContainsKey(permission.Id))
                    {
                        result.Add(permission.Id, permission);
                    }
                }
            }
            return result.Values.ToList();
        }

        /// <summary>Every permission folder of the application.</summary>
        public List<VGPermissionFolder> GetAllFolderByAppId(Guid applicationId) => Storage.PermissionFolders.Where(f => f.ApplicationId == applicationId).ToList();

        /// <summary>The folders directly in a folder (the application's id for the top).</summary>
        public List<VGPermissionFolder> GetPermissionFoldersByFolderId(VGApplication application, Guid folderId)
        {
            return Storage.PermissionFolders.Where(f => f.ApplicationId == application.RepositoryId && f.Parent == folderId).OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>The permissions directly in a folder (the application's id for the top).</summary>
        public List<VGPermission> GetPermissionsByFolderId(VGApplication application, Guid folderId)
        {
            // TopOrFolder maps an empty FolderId to the application's id, so permissions made from
            // a full name (empty FolderId) and those placed at the top (application id) both show
            // under the top.
            return Storage.Permissions.Where(p => p.ApplicationId == application.RepositoryId && TopOrFolder(p, application) == folderId).OrderBy(p => p.Name, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>Creates a folder in a folder (null: at the top of the application).</summary>
        public VGPermissionFolder CreateFolder(VGApplication application, VGPermissionFolder parent, string name, string description)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            VGPermissionFolder folder = new VGPermissionFolder
            {
                ApplicationId = application.RepositoryId,
                Parent = parent == null ? application.RepositoryId : parent.Id,
                Name = name,
                Description = description
            };
            Storage.PermissionFolders.Add(folder);
            Storage.Save();
            return folder;
        }

        /// <summary>Writes the folder (a rename moves the full names of the permissions below it).</summary>
        public void UpdateFolder(VGPermissionFolder folder)
        {
            // Same add-or-replace rule as UpdatePermission; RefreshPaths then recomputes Folder
            // for the application's permissions so a renamed folder appears in their full names.
            VGPermissionFolder stored = Storage.FindPermissionFolder(folder.Id);
            if (stored == null)
            {
                Storage.PermissionFolders.Add(folder);
            }
            else if (!ReferenceEquals(stored, folder))
            {
                Storage.PermissionFolders[Storage.PermissionFolders.IndexOf(stored)] = folder;
            }
            RefreshPaths(folder.ApplicationId);
            Storage.Save();
        }

        /// <summary>Deletes the folder with its sub-folders and the permissions they hold.</summary>
        public void DeleteFolder(VGPermissionFolder folder)
        {
            // ids.Count is read on every pass, so children appended are visited too: A with child
            // B with child C gives [A, B, C].
            List<Guid> ids = new List<Guid> { folder.Id };
            for (int i = 0; i < ids.Count; i++)
            {
                ids.AddRange(Storage.PermissionFolders.Where(f => f.Parent == ids[i]).Select(f => f.Id));
            }
            // ToList takes the matches first because DeletePermission removes from
            // Storage.Permissions; each deletion also removes grants, logs and saves.
            foreach (VGPermission permission in Storage.Permissions.Where(p => ids.Contains(p.FolderId)).ToList())
            {
                DeletePermission(permission);
            }
            Storage.PermissionFolders.RemoveAll(f => ids.Contains(f.Id));
            Storage.Save();
        }

        /// <summary>Moves the permission into the folder (null: to the top of its application).</summary>
        public void MovePermissionToFolder(VGPermission permission, VGPermissionFolder folder)
        {
            // Places the stored instance and, if the caller holds a different one, that one too,
            // so both agree.
            VGPermission stored = Storage.FindPermission(permission.Id) ?? permission;
            Place(stored, folder);
            if (!ReferenceEquals(stored, permission))
            {
                Place(permission, folder);
            }
            Storage.Save();
        }

        private Guid TopOrFolder(VGPermission permission, VGApplication application)
        {
            return permission.FolderId == Guid.Empty ? application.RepositoryId : permission.FolderId;
        }

        private void Place(VGPermission permission, VGPermissionFolder folder)
        {
            // At the top, Folder is empty, so FullName reads '\Name'.
            permission.FolderId = folder == null ? permission.ApplicationId : folder.Id;
            permission.Folder = folder == null ? string.Empty : Storage.GetFolderPath(folder.Id);
            permission.LastModification = DateTime.Now;
        }

        private void RefreshPaths(Guid applicationId)
        {
            // Only permissions whose FolderId names an existing folder are rewritten; top
            // permissions keep an empty Folder.
            foreach (VGPermission permission in Storage.Permissions.Where(p => p.ApplicationId == applicationId && Storage.FindPermissionFolder(p.FolderId) != null))
            {
                permission.Folder = Storage.GetFolderPath(permission.FolderId);
            }
        }
    }
}
