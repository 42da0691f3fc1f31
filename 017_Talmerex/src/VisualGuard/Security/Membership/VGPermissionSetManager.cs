/*
 * Manages the permission sets held in the runtime's file repository storage. Each public method
 * looks the caller's set or role up again by id, works on that stored instance, and in most cases
 * calls Storage.Save straight after the change. Sets refer to their included sets, and roles refer
 * to sets, only through id lists. Expand resolves inclusion by walking those ids, and deletion
 * clears the id from every other set and role. Callers may hold copies read earlier, and Refresh
 * and the private Stored helper map them back to the stored instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The permission sets of the runtime's repository (VGSecurityRuntime.PermissionSets).</summary>
    public class VGPermissionSetManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGPermissionSetManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        /// <summary>
        /// Read through the runtime on every access rather than kept, so the manager always works
        /// on the storage the runtime holds at that moment.
        /// </summary>
        private VGFileRepositoryStorage Storage => runtime.Storage;

        public VGPermissionSet GetPermissionSet(Guid id) => Storage.FindPermissionSet(id);

        /// <summary>The permission set as stored now.</summary>
        /// <remarks>A copy of the set read before a change is brought up to date in place.</remarks>
        public VGPermissionSet Refresh(VGPermissionSet permissionSet)
        {
            // When no set has this id, the caller's object is returned unchanged and nothing is
            // copied.
            VGPermissionSet stored = Storage.FindPermissionSet(permissionSet.Id);
            if (stored == null)
            {
                return permissionSet;
            }
            // A separate instance with the same id is brought up to date in place, but the method
            // returns the stored instance, not the caller's object.
            if (!ReferenceEquals(stored, permissionSet))
            {
                permissionSet.ApplicationId = stored.ApplicationId;
                permissionSet.Name = stored.Name;
                permissionSet.Comment = stored.Comment;
                permissionSet.IsBuiltin = stored.IsBuiltin;
                permissionSet.LastModification = stored.LastModification;
                // Each grant and each attribute dictionary is rebuilt, so edits to the copy do not
                // reach the stored set until UpdatePermissionSet puts the copy in its place.
                permissionSet.Permissions = stored.Permissions.Select(g => new VGGrantedPermission(g.PermissionId) { Attributes = new Dictionary<string, string>(g.Attributes) }).ToList();
                permissionSet.PermissionSetIds = new List<Guid>(stored.PermissionSetIds);
                // Setting Storage lets the copy's GrantedPermissions and GrantedPermissionSets
                // resolve their ids.
                permissionSet.Storage = Storage;
            }
            return stored;
        }

        public VGPermissionSetCollection GetPermissionSetByApplication(VGApplication application)
        {
            // Matches the set's ApplicationId against the application's RepositoryId and sorts by
            // name with ordinal, case-insensitive comparison.
            return new VGPermissionSetCollection(Storage.PermissionSets.Where(s => s.ApplicationId == application.RepositoryId).OrderBy(s => s.Name, StringComparer.OrdinalIgnoreCase));
        }

        public List<VGPermissionSet> GetPermissionSetByApplication(VGApplication application, int pageIndex, int pageSize)
        {
            int total;
            // Paging sorts on the lower-cased name, with a null name treated as empty; the total
            // count is discarded.
            return Common.VGPaging.Page(GetPermissionSetByApplication(application), s => (object)(s.Name ?? string.Empty).ToLowerInvariant(), Common.VGSortOrderType.Ascending, pageIndex, pageSize, out total);
        }

        public List<VGPermissionSet> GetAllPermissionSets(int pageIndex, int pageSize)
        {
            int total;
            return Common.VGPaging.Page(Storage.PermissionSets, s => (object)(s.Name ?? string.Empty).ToLowerInvariant(), Common.VGSortOrderType.Ascending, pageIndex, pageSize, out total);
        }

        /// <summary>The permission sets granted to the role itself.</summary>
        public VGPermissionSetCollection GetPermissionSetInRole(VGRole role)
        {
            // Falls back to the role object passed in when the repository has no role with that
            // id; ids with no matching set are skipped.
            VGRole stored = Storage.FindRole(role.RepositoryId) ?? role;
            return new VGPermissionSetCollection(stored.PermissionSetIds.Select(id => Storage.FindPermissionSet(id)).Where(s => s != null));
        }

        public VGPermissionSet CreatePermissionSet(string name, string comment, VGApplication application)
        {
            // An empty name also throws ArgumentNullException, not only a null one.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            VGPermissionSet set = new VGPermissionSet { Name = name, Comment = comment, ApplicationId = application.RepositoryId };
            // The constructor has already given the set a new Guid, and the returned object is the
            // instance now held in the storage.
            Storage.PermissionSets.Add(set);
            Storage.Save();
            return set;
        }

        public void UpdatePermissionSet(VGPermissionSet permissionSet)
        {
            // An unknown id is added as a new set.
            VGPermissionSet stored = Storage.FindPermissionSet(permissionSet.Id);
            if (stored == null)
            {
                Storage.PermissionSets.Add(permissionSet);
            }
            else if (!ReferenceEquals(stored, permissionSet))
            {
                // A different instance with the same id replaces the stored one at the same list
                // position, so later lookups return the caller's object.
                Storage.PermissionSets[Storage.PermissionSets.IndexOf(stored)] = permissionSet;
            }
            // The caller's object is the stored instance on every path here, so this local-time
            // stamp is what gets saved.
            permissionSet.LastModification = DateTime.Now;
            Storage.Save();
        }

        /// <summary>A copy named "Copy of ..." with the same permissions and included sets.</summary>
        public VGPermissionSet DuplicatePermissionSet(VGPermissionSet permissionSet)
        {
            // Copies from the stored data even when the caller holds an outdated copy; Refresh
            // also updates that copy as a side effect.
            VGPermissionSet source = Refresh(permissionSet);
            // The copy gets a new Id, and IsBuiltin is left false because it is not copied.
            VGPermissionSet copy = new VGPermissionSet
            {
                Name = "Copy of " + source.Name,
                Comment = source.Comment,
                ApplicationId = source.ApplicationId,
                Permissions = source.Permissions.Select(g => new VGGrantedPermission(g.PermissionId) { Attributes = new Dictionary<string, string>(g.Attributes) }).ToList(),
                PermissionSetIds = new List<Guid>(source.PermissionSetIds)
            };
            Storage.PermissionSets.Add(copy);
            Storage.Save();
            return copy;
        }

        /// <summary>Deletes the set and its grants to roles and to other sets.</summary>
        public void DeletePermissionSet(VGPermissionSet permissionSet)
        {
            // Removes every entry with that id. The two loops then drop the id from the include
            // lists of other sets and from the roles, so no stale reference remains.
            Storage.PermissionSets.RemoveAll(s => s.Id == permissionSet.Id);
            foreach (VGPermissionSet other in Storage.PermissionSets)
            {
                other.PermissionSetIds.Remove(permissionSet.Id);
            }
            foreach (VGRole role in Storage.Roles)
            {
                role.PermissionSetIds.Remove(permissionSet.Id);
            }
            Storage.Save();
        }

        public VGGrantedPermission GrantPermissionToPermissionSet(VGPermission permission, VGPermissionSet permissionSet)
        {
            // Stored throws ArgumentException when the set is not in the repository.
            VGPermissionSet stored = Stored(permissionSet);
            VGGrantedPermission grant = stored.Permissions.FirstOrDefault(g => g.PermissionId == permission.Id);
            // An existing grant is returned as it is, keeping its attribute values, and nothing is
            // saved.
            if (grant == null)
            {
                grant = new VGGrantedPermission(permission.Id);
                stored.Permissions.Add(grant);
                Storage.Save();
            }
            return grant;
        }

        public void RevokePermissionToPermissionSet(VGPermission permission, VGPermissionSet permissionSet)
        {
            // Removes every grant of the permission, and saves even when there was none.
            Stored(permissionSet).Permissions.RemoveAll(g => g.PermissionId == permission.Id);
            Storage.Save();
        }

        /// <summary>Includes a set in another; a set cannot include itself, directly or not.</summary>
        public void GrantPermissionSetToPermissionSet(VGPermissionSet included, VGPermissionSet permissionSet)
        {
            VGPermissionSet stored = Stored(permissionSet);
            // Expand lists the would-be included set and everything under it. Example: A includes
            // B, and B is to include A; Expand(A) gives [A, B], which contains B, so the call
            // throws instead of creating a cycle.
            if (included.Id == stored.Id || Expand(included.Id).Contains(stored.Id))
            {
                throw new InvalidOperationException("the permission set '" + included.Name + "' already includes '" + stored.Name + "'");
            }
            // The Contains check prevents duplicate ids, so the single-occurrence Remove calls
            // elsewhere are enough; the set is saved only when the id is added.
            if (!stored.PermissionSetIds.Contains(included.Id))
            {
                stored.PermissionSetIds.Add(included.Id);
                Storage.Save();
            }
        }

        public void RevokePermissionSetToPermissionSet(VGPermissionSet included, VGPermissionSet permissionSet)
        {
            Stored(permissionSet).PermissionSetIds.Remove(included.Id);
            Storage.Save();
        }

        public void GrantPermissionSetToRole(VGRole role, VGPermissionSet permissionSet)
        {
            // A role missing from the repository is silently ignored, unlike sets, where Stored
            // throws.
            VGRole stored = Storage.FindRole(role.RepositoryId);
            if (stored != null && !stored.PermissionSetIds.Contains(permissionSet.Id))
            {
                stored.PermissionSetIds.Add(permissionSet.Id);
                Storage.Save();
            }
        }

        public void RevokePermissionSetToRole(VGRole role, VGPermissionSet permissionSet)
        {
            VGRole stored = Storage.FindRole(role.RepositoryId);
            if (stored != null)
            {
                stored.PermissionSetIds.Remove(permissionSet.Id);
                Storage.Save();
            }
        }

        /// <summary>
        /// The attributes of the permission in the set; setting a value changes the set, written by
        /// UpdatePermissionSet (values of a permission not in the set are not kept).
        /// </summary>
        public VGGrantedPermissionAttributeCollection GetAttributes(VGPermissionSet permissionSet, VGPermission permission)
        {
            // When the permission is not granted, a detached grant is used, so values set through
            // the returned collection are not kept. The permission definition comes from the
            // storage when found, otherwise from the object passed in.
            VGGrantedPermission grant = Stored(permissionSet).Permissions.FirstOrDefault(g => g.PermissionId == permission.Id) ?? new VGGrantedPermission(permission.Id);
            return new VGGrantedPermissionAttributeCollection(grant, Storage.FindPermission(permission.Id) ?? permission);
        }

        /// <summary>The ids of the sets a set includes, at any depth (the set itself first).</summary>
        public List<Guid> Expand(Guid permissionSetId)
        {
            List<Guid> result = new List<Guid>();
            Queue<Guid> pending = new Queue<Guid>();
            // Breadth-first walk. Example: A includes B and C, and B includes C. A gives [A] and
            // queues B and C; B gives [A, B] and queues C; C gives [A, B, C]; the second C is
            // skipped.
            pending.Enqueue(permissionSetId);
            while (pending.Count > 0)
            {
                Guid id = pending.Dequeue();
                // This check stops the walk on cycles and on ids reached twice.
                if (result.Contains(id))
                {
                    continue;
                }
                result.Add(id);
                // Ids with no stored set still appear in the result but are not expanded further.
                VGPermissionSet set = Storage.FindPermissionSet(id);
                if (set != null)
                {
                    foreach (Guid included in set.PermissionSetIds)
                    {
                        pending.Enqueue(included);
                    }
                }
            }
            return result;
        }

        private VGPermissionSet Stored(VGPermissionSet permissionSet)
        {
            VGPermissionSet stored = Storage.FindPermissionSet(permissionSet.Id);
            if (stored == null)
            {
                throw new ArgumentException("the permission set is not in the repository", "permissionSet");
            }
            return stored;
        }
    }
}
