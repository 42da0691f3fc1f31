/*
 * Works out which permissions a user, group, role or permission set holds and by what route. Paths
 * walks the member's roles (direct ones and, for users, those reached through groups) and each
 * role's permission sets, recursing through included sets. It yields one Path per granted
 * permission, with the group, role and set chain it came through. GetPermissions folds those paths
 * into one audit entry per permission, and GetHierarchicalItems turns the paths for one permission
 * into parent-linked tree items rooted at the member. Both read storage afresh each time the paths
 * are enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>Which permissions a user, group, role or permission set holds, and through what (VGSecurityRuntime.Auditing).</summary>
    public class VGAuditingManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGAuditingManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        /// <summary>The permissions the member holds, one entry a permission.</summary>
        public List<VGPermissionAudit> GetPermissions(VGIPermissionAuditSupported entity)
        {
            // Keyed by permission id, so a permission reached by several paths gives a single
            // entry.
            Dictionary<Guid, VGPermissionAudit> result = new Dictionary<Guid, VGPermissionAudit>();
            VGAuditInformationType kind = Kind(entity);
            foreach (Path path in Paths(entity))
            {
                VGPermission permission = Storage.FindPermission(path.PermissionId);
                // Paths to permissions no longer found in storage are skipped.
                if (permission == null)
                {
                    continue;
                }
                VGPermissionAudit audit;
                if (!result.TryGetValue(permission.Id, out audit))
                {
                    VGApplication application = Storage.FindApplication(permission.ApplicationId);
                    // The entry is built from the first path that reaches the permission, so its
                    // grant details come from that path alone.
                    audit = new VGPermissionAudit
                    {
                        Permission = new VGGrantedPermissionInfo(permission.CloneForGrant(path.Grant)),
                        ApplicationName = application == null ? null : application.Name,
                        IsInherited = path.SetIds.Count > 0,
                        AuditInformationType = kind
                    };
                    result.Add(permission.Id, audit);
                }
                // Later paths only add their grant route. A permission held both directly and
                // through a group carries both flags.
                audit.GrantedToType |= path.GrantedTo;
                // Stays inherited only while every path goes through a permission set. For
                // example, a grant made directly on a role plus one made through a set gives
                // false.
                audit.IsInherited &= path.SetIds.Count > 0;
            }
            // Sorted by permission name, ignoring case.
            return result.Values.OrderBy(a => a.PermissionName, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>The paths (member, groups, roles, permission sets) through which the audited permission reaches the member.</summary>
        public List<VGAuditHierarchyItem> GetHierarchicalItems(VGPermissionAudit audit, VGIPermissionAuditSupported entity)
        {
            List<VGAuditHierarchyItem> items = new List<VGAuditHierarchyItem>();
            string rootId = entity.Id.ToString();
            // The member is the root, with Guid.Empty as text for its parent.
            items.Add(new VGAuditHierarchyItem { Id = rootId, ParentId = Guid.Empty.ToString(), Name = entity.Name, Type = ItemType(entity) });
            foreach (Path path in Paths(entity).Where(p => p.PermissionId == audit.Permission.Permission.Id))
            {
                string parent = rootId;
                if (path.Group != null)
                {
                    // Each path adds its chain beneath the root, in order: group, then role, then
                    // sets, each node becoming the parent of the next.
                    parent = Add(items, parent, path.Group.Id.ToString(), path.Group.Name, VGAuditHierarchyItemType.Group, path.GrantedTo);
                }
                // When the audited member is a role, that role is already the root and isn't
                // repeated.
                if (path.Role != null && !(entity is VGRole))
                {
                    parent = Add(items, parent, path.Role.RepositoryId.ToString(), path.Role.Name, path.Role.IsSharedRole ? VGAuditHierarchyItemType.SharedRole : VGAuditHierarchyItemType.Role, path.GrantedTo);
                }
                for (int i = 0; i < path.SetIds.Count; i++)
                {
                    VGPermissionSet set = Storage.FindPermissionSet(path.SetIds[i]);
                    // A set missing from storage is skipped, and the next set hangs under the
                    // previous node. When a set is audited, the first set in every chain is the
                    // root itself.
                    if (set != null && !(entity is VGPermissionSet && i == 0))
                    {
                        // The first set of a chain is marked as a permission set and deeper ones
                        // as sub-sets.
                        parent = Add(items, parent, set.Id.ToString(), set.Name, i == 0 ? VGAuditHierarchyItemType.PermissionSet : VGAuditHierarchyItemType.SubPermissionSet, path.GrantedTo);
                    }
                }
            }
            return items;
        }

        private static string Add(List<VGAuditHierarchyItem> items, string parent, string id, string name, VGAuditHierarchyItemType type, VGPermissionAuditGrantedToType grantedTo)
        {
            // Nodes are deduplicated by id and parent, so paths sharing a prefix merge into one
            // branch. The same role or set under two different parents appears twice, and a node's
            // grant route comes from the first path that adds it.
            if (!items.Any(i => i.Id == id && i.ParentId == parent))
            {
                items.Add(new VGAuditHierarchyItem { Id = id, ParentId = parent, Name = name, Type = type, GrantedToType = grantedTo });
            }
            // Returns the id, so the caller can chain the next node beneath it whether or not it
            // was newly added.
            return id;
        }

        /// <summary>
        /// One route to one permission. SetIds runs from the set attached to the role down to the
        /// set that holds the grant, and is empty for a grant made on the role itself.
        /// </summary>
        private sealed class Path
        {
            public Guid PermissionId;
            public VGGrantedPermission Grant;
            public VGGroup Group;
            public VGRole Role;
            public List<Guid> SetIds = new List<Guid>();
            public VGPermissionAuditGrantedToType GrantedTo;
        }

        private IEnumerable<Path> Paths(VGIPermissionAuditSupported entity)
        {
            VGMembershipUser user = entity as VGMembershipUser;
            VGGroup group = entity as VGGroup;
            VGRole role = entity as VGRole;
            VGPermissionSet set = entity as VGPermissionSet;
            if (user != null)
            {
                // A user gets paths from roles listing them as a member (a User route) and from
                // the roles of every group containing them (a Group route, with that group
                // recorded).
                foreach (VGRole direct in Storage.Roles.Where(r => r.Members.Contains(user.Id)))
                {
                    foreach (Path path in RolePaths(direct, VGPermissionAuditGrantedToType.User, null))
                    {
                        yield return path;
                    }
                }
                foreach (VGGroup member in Storage.Groups.Where(g => g.Members.Contains(user.Id)))
                {
                    foreach (VGRole viaGroup in runtime.Groups.GetAllRolesFromGroup(member))
                    {
                        foreach (Path path in RolePaths(viaGroup, VGPermissionAuditGrantedToType.Group, member))
                        {
                            yield return path;
                        }
                    }
                }
            }
            else if (group != null)
            {
                foreach (VGRole viaGroup in runtime.Groups.GetAllRolesFromGroup(group))
                {
                    // When a group is audited, it is the root, so no group is recorded on its
                    // paths.
                    foreach (Path path in RolePaths(viaGroup, VGPermissionAuditGrantedToType.Group, null))
                    {
                        yield return path;
                    }
                }
            }
            else if (role != null)
            {
                // The stored role is preferred, so the audit reflects saved grants; a role not in
                // storage is audited as given.
                foreach (Path path in RolePaths(Storage.FindRole(role.RepositoryId) ?? role, VGPermissionAuditGrantedToType.User, null))
                {
                    yield return path;
                }
            }
            else if (set != null)
            {
                // A set audited on its own has no role or group on its paths.
                foreach (Path path in SetPaths(set.Id, new List<Guid>(), null, VGPermissionAuditGrantedToType.User, null))
                {
                    yield return path;
                }
            }
        }

        private IEnumerable<Path> RolePaths(VGRole role, VGPermissionAuditGrantedToType grantedTo, VGGroup group)
        {
            foreach (VGGrantedPermission grant in role.Permissions)
            {
                yield return new Path { PermissionId = grant.PermissionId, Grant = grant, Group = group, Role = role, GrantedTo = grantedTo };
            }
            foreach (Guid setId in role.PermissionSetIds)
            {
                foreach (Path path in SetPaths(setId, new List<Guid>(), role, grantedTo, group))
                {
                    yield return path;
                }
            }
        }

        private IEnumerable<Path> SetPaths(Guid setId, List<Guid> chain, VGRole role, VGPermissionAuditGrantedToType grantedTo, VGGroup group)
        {
            VGPermissionSet set = Storage.FindPermissionSet(setId);
            // The chain holds the sets already entered on this route, so a loop such as A
            // including B including A stops at the second A. A missing set ends the route.
            if (set == null || chain.Contains(setId))
            {
                yield break;
            }
            // Each level gets its own list, so sibling included sets don't see each other's
            // entries, while paths yielded from this level share this one list.
            List<Guid> here = new List<Guid>(chain) { setId };
            foreach (VGGrantedPermission grant in set.Permissions)
            {
                yield return new Path { PermissionId = grant.PermissionId, Grant = grant, Group = group, Role = role, SetIds = here, GrantedTo = grantedTo };
            }
            foreach (Guid included in set.PermissionSetIds)
            {
                foreach (Path path in SetPaths(included, here, role, grantedTo, group))
                {
                    yield return path;
                }
            }
        }

        /// <summary>
        /// Anything that is not a group, role or permission set is treated as a user.
        /// </summary>
        private static VGAuditInformationType Kind(VGIPermissionAuditSupported entity)
        {
            if (entity is VGGroup)
            {
                return VGAuditInformationType.Group;
            }
            if (entity is VGRole)
            {
                return VGAuditInformationType.Role;
            }
            if (entity is VGPermissionSet)
            {
                return VGAuditInformationType.PermissionSet;
            }
            return VGAuditInformationType.User;
        }

        private static VGAuditHierarchyItemType ItemType(VGIPermissionAuditSupported entity)
        {
            switch (Kind(entity))
            {
                case VGAuditInformationType.Group: return VGAuditHierarchyItemType.Group;
                // The cast holds because Kind reports Role only for a VGRole.
                case VGAuditInformationType.Role: return ((VGRole)entity).IsSharedRole ? VGAuditHierarchyItemType.SharedRole : VGAuditHierarchyItemType.Role;
                case VGAuditInformationType.PermissionSet: return VGAuditHierarchyItemType.PermissionSet;
                default: return VGAuditHierarchyItemType.User;
            }
        }
    }
}
