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

        private VGFileRepositoryStorage Storage => runtime.Storage;

        public VGPermissionSet GetPermissionSet(Guid id) => Storage.FindPermissionSet(id);

        /// <summary>The permission set as stored now.</summary>
        public VGPermissionSet Refresh(VGPermissionSet permissionSet) => Storage.FindPermissionSet(permissionSet.Id) ?? permissionSet;

        public List<VGPermissionSet> GetPermissionSetByApplication(VGApplication application)
        {
            return Storage.PermissionSets.Where(s => s.ApplicationId == application.RepositoryId).OrderBy(s => s.Name, StringComparer.OrdinalIgnoreCase).ToList();
        }

        public List<VGPermissionSet> GetPermissionSetByApplication(VGApplication application, int pageIndex, int pageSize)
        {
            int total;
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
            VGRole stored = Storage.FindRole(role.RepositoryId) ?? role;
            return new VGPermissionSetCollection(stored.PermissionSetIds.Select(id => Storage.FindPermissionSet(id)).Where(s => s != null));
        }

        public VGPermissionSet CreatePermissionSet(string name, string comment, VGApplication application)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            VGPermissionSet set = new VGPermissionSet { Name = name, Comment = comment, ApplicationId = application.RepositoryId };
            Storage.PermissionSets.Add(set);
            Storage.Save();
            return set;
        }

        public void UpdatePermissionSet(VGPermissionSet permissionSet)
        {
            VGPermissionSet stored = Storage.FindPermissionSet(permissionSet.Id);
            if (stored == null)
            {
                Storage.PermissionSets.Add(permissionSet);
            }
            else if (!ReferenceEquals(stored, permissionSet))
            {
                Storage.PermissionSets[Storage.PermissionSets.IndexOf(stored)] = permissionSet;
            }
            permissionSet.LastModification = DateTime.Now;
            Storage.Save();
        }

        /// <summary>A copy named "Copy of ..." with the same permissions and included sets.</summary>
        public VGPermissionSet DuplicatePermissionSet(VGPermissionSet permissionSet)
        {
            VGPermissionSet source = Refresh(permissionSet);
            VGPermissionSet copy = new VGPermissionSet
            {
                Name = "Copy of " + source.Name,
                Comment = source.Comment,
                ApplicationId = source.ApplicationId,
                GrantedPermissions = source.GrantedPermissions.Select(g => new VGGrantedPermission(g.PermissionId) { Attributes = new Dictionary<string, string>(g.Attributes) }).ToList(),
                GrantedPermissionSets = new List<Guid>(source.GrantedPermissionSets)
            };
            Storage.PermissionSets.Add(copy);
            Storage.Save();
            return copy;
        }

        /// <summary>Deletes the set and its grants to roles and to other sets.</summary>
        public void DeletePermissionSet(VGPermissionSet permissionSet)
        {
            Storage.PermissionSets.RemoveAll(s => s.Id == permissionSet.Id);
            foreach (VGPermissionSet other in Storage.PermissionSets)
            {
                other.GrantedPermissionSets.Remove(permissionSet.Id);
            }
            foreach (VGRole role in Storage.Roles)
            {
                role.PermissionSetIds.Remove(permissionSet.Id);
            }
            Storage.Save();
        }

        public VGGrantedPermission GrantPermissionToPermissionSet(VGPermission permission, VGPermissionSet permissionSet)
        {
            VGPermissionSet stored = Stored(permissionSet);
            VGGrantedPermission grant = stored.GrantedPermissions.FirstOrDefault(g => g.PermissionId == permission.Id);
            if (grant == null)
            {
                grant = new VGGrantedPermission(permission.Id);
                stored.GrantedPermissions.Add(grant);
                Storage.Save();
            }
            return grant;
        }

        public void RevokePermissionToPermissionSet(VGPermission permission, VGPermissionSet permissionSet)
        {
            Stored(permissionSet).GrantedPermissions.RemoveAll(g => g.PermissionId == permission.Id);
            Storage.Save();
        }

        /// <summary>Includes a set in another; a set cannot include itself, directly or not.</summary>
        public void GrantPermissionSetToPermissionSet(VGPermissionSet included, VGPermissionSet permissionSet)
        {
            VGPermissionSet stored = Stored(permissionSet);
            if (included.Id == stored.Id || Expand(included.Id).Contains(stored.Id))
            {
                throw new InvalidOperationException("the permission set '" + included.Name + "' already includes '" + stored.Name + "'");
            }
            if (!stored.GrantedPermissionSets.Contains(included.Id))
            {
                stored.GrantedPermissionSets.Add(included.Id);
                Storage.Save();
            }
        }

        public void RevokePermissionSetToPermissionSet(VGPermissionSet included, VGPermissionSet permissionSet)
        {
            Stored(permissionSet).GrantedPermissionSets.Remove(included.Id);
            Storage.Save();
        }

        public void GrantPermissionSetToRole(VGRole role, VGPermissionSet permissionSet)
        {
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
            VGGrantedPermission grant = Stored(permissionSet).GrantedPermissions.FirstOrDefault(g => g.PermissionId == permission.Id) ?? new VGGrantedPermission(permission.Id);
            return new VGGrantedPermissionAttributeCollection(grant, Storage.FindPermission(permission.Id) ?? permission);
        }

        /// <summary>The ids of the sets a set includes, at any depth (the set itself first).</summary>
        public List<Guid> Expand(Guid permissionSetId)
        {
            List<Guid> result = new List<Guid>();
            Queue<Guid> pending = new Queue<Guid>();
            pending.Enqueue(permissionSetId);
            while (pending.Count > 0)
            {
                Guid id = pending.Dequeue();
                if (result.Contains(id))
                {
                    continue;
                }
                result.Add(id);
                VGPermissionSet set = Storage.FindPermissionSet(id);
                if (set != null)
                {
                    foreach (Guid included in set.GrantedPermissionSets)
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
