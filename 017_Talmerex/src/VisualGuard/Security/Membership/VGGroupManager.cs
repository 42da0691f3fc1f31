/*
 * Manages the groups held in the runtime's repository storage, together with their profile
 * attributes, members, granted roles and parent links. Every method reaches Storage.Groups or
 * Storage.Header through the runtime on each call, so the manager keeps no state of its own beyond
 * the runtime reference. Changing methods first swap the caller's group for the stored one with
 * RefreshGroup, edit its lists, stamp LastModification and then call Storage.Save, so edits made
 * through a stale copy land on the stored object whenever one with that id exists. Tree queries
 * follow ParentId: descendants by recursing over children, ancestors by walking upward. Paged
 * queries choose a sort key and hand the sequence to VGPaging.Page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The groups of the runtime's repository (VGSecurityRuntime.Groups).</summary>
    public class VGGroupManager
    {
        /// <summary>
        /// The owning runtime; storage and account lookups go through it on every call.
        /// </summary>
        private readonly VGSecurityRuntime runtime;

        internal VGGroupManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        /// <summary>
        /// Read from the runtime on each use, so a storage the runtime swaps in is seen at once
        /// without rebuilding the manager.
        /// </summary>
        private VGFileRepositoryStorage Storage => runtime.Storage;

        /// <summary>The group profile attributes, by view order.</summary>
        public List<VGGroupProfileAttribute> GetAllProfileAttributes(int pageIndex, int pageSize)
        {
            int total;
            // The total count is discarded here. The key is boxed to object because Page takes an
            // object key, and attributes come back in ascending ViewOrder.
            return Common.VGPaging.Page(Storage.Header.GroupProfileAttributes, a => (object)a.ViewOrder, Common.VGSortOrderType.Ascending, pageIndex, pageSize, out total);
        }

        /// <summary>Creates an attribute with the settings of the console's attribute dialog; a definition whose rules do not hold together is refused.</summary>
        public VGGroupProfileAttribute CreateProfileAttribute(string propertyName, CommonProfileAttribute.VGCommonProfileDataType dataType, string displayName, string description, bool isVisible, bool isReadOnly, bool isReadOnlyForUI,
            bool isRequired, bool allowSearch, int viewOrder, string groupName, CommonProfileAttribute.VGIProfileAttributeDefinition definition, bool saveInLog)
        {
            // Checked before anything is created, so a refused definition throws while the
            // repository is still unchanged.
            VGCommonProfileAttribute.CheckDefinition(definition);
            // A definition's own data type overrides dataType. The overload called here already
            // adds and saves the attribute, so it is stored before its settings are applied.
            VGGroupProfileAttribute attribute = CreateProfileAttribute(propertyName, definition == null ? dataType : definition.DataTypeEnum, displayName, description);
            attribute.SetSettings(isVisible, isReadOnly, isReadOnlyForUI, isRequired, allowSearch, viewOrder, groupName, definition, saveInLog);
            // A second save, needed so the settings applied after the first save reach storage.
            Storage.Save();
            return attribute;
        }

        public VGGroupProfileAttribute CreateProfileAttribute(string propertyName, CommonProfileAttribute.VGCommonProfileDataType dataType, string displayName, string description)
        {
            // An empty name is refused as well as null, both with ArgumentNullException.
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }
            // Names are unique regardless of case: with "Region" stored, "REGION" is refused.
            if (Storage.Header.GroupProfileAttributes.Any(a => string.Equals(a.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException("a profile attribute named '" + propertyName + "' already exists", "propertyName");
            }
            // A new attribute goes last in view order: with three attributes stored, it gets
            // ViewOrder 4.
            VGGroupProfileAttribute attribute = new VGGroupProfileAttribute { PropertyName = propertyName, DataType = dataType, DisplayName = displayName, Description = description, ViewOrder = Storage.Header.GroupProfileAttributes.Count + 1 };
            Storage.Header.GroupProfileAttributes.Add(attribute);
            Storage.Save();
            return attribute;
        }

        public VGGroupProfileAttribute UpdateProfileAttribute(VGGroupProfileAttribute attribute)
        {
            // Matched by id; the stored entry is then replaced by the caller's object as a whole,
            // not merged field by field.
            int index = Storage.Header.GroupProfileAttributes.FindIndex(a => a.Id == attribute.Id);
            if (index < 0)
            {
                throw new ArgumentException("the profile attribute is not in the repository", "attribute");
            }
            Storage.Header.GroupProfileAttributes[index] = attribute;
            Storage.Save();
            return attribute;
        }

        /// <summary>Moves the attribute to a place in the view order.</summary>
        public VGGroupProfileAttribute UpdateProfileAttributeViewOrder(Guid attributeId, int viewOrder)
        {
            // First throws InvalidOperationException when no attribute has that id. Other
            // attributes keep their ViewOrder, so two attributes can end up with the same value.
            VGGroupProfileAttribute attribute = Storage.Header.GroupProfileAttributes.First(a => a.Id == attributeId);
            attribute.ViewOrder = viewOrder;
            Storage.Save();
            return attribute;
        }

        /// <summary>Deletes the attribute and its values.</summary>
        public void DeleteProfileAttribute(VGGroupProfileAttribute attribute)
        {
            // Removing only the definition would leave orphaned values, so the loop also drops
            // each group's value stored under that id.
            Storage.Header.GroupProfileAttributes.RemoveAll(a => a.Id == attribute.Id);
            foreach (var owner in Storage.Groups)
            {
                owner.ProfileValues.Remove(attribute.Id);
            }
            Storage.Save();
        }

        /// <summary>The rules of the values of a data type.</summary>
        public CommonProfileAttribute.VGIProfileAttributeDefinition GetProfileAttributeDefinition(CommonProfileAttribute.VGCommonProfileDataType dataType)
        {
            return VGCommonProfileAttribute.CreateDefinition(dataType);
        }

        /// <summary>The groups whose value of the attribute is the given one.</summary>
        public List<VGGroup> FindGroupsByProfileAttributeValue(Guid attributeId, object value) => Storage.Groups.Where(g => VGProfileValues.Matches(g.ProfileValues, attributeId, value)).ToList();

        /// <summary>The contextual groups of the account that keep their own profile values for their members.</summary>
        public List<VGGroup> GetAllGroupsAllowedForMultiProfileValuesByUserId(Guid userId)
        {
            // All three conditions must hold. Results are ordered by name with the default string
            // comparer, which is culture-sensitive.
            return Storage.Groups.Where(g => g.IsContextual && g.IsMultiUserProfileSupported && g.Members.Contains(userId)).OrderBy(g => g.Name).ToList();
        }

        /// <summary>Same as <see cref="GetAllGroupsAllowedForMultiProfileValuesByUserId(Guid)"/>, for the account's id as text (none when it is not an id).</summary>
        public List<VGGroup> GetAllGroupsAllowedForMultiProfileValuesByUserId(string userId)
        {
            Guid id;
            // Text that is not a Guid gives an empty list rather than an exception.
            return Guid.TryParse(userId, out id) ? GetAllGroupsAllowedForMultiProfileValuesByUserId(id) : new List<VGGroup>();
        }

        /// <summary>
        /// Roots are the groups whose ParentId is Guid.Empty; a group whose ParentId names a
        /// missing group is neither a root nor anyone's child.
        /// </summary>
        public List<VGGroup> GetRootGroups() => Storage.Groups.Where(g => g.ParentId == Guid.Empty).ToList();

        /// <summary>
        /// Direct children only, in storage order.
        /// </summary>
        public List<VGGroup> GetChildGroups(VGGroup group) => Storage.Groups.Where(g => g.ParentId == group.Id).ToList();

        /// <summary>
        /// Depth-first preorder: each child is followed at once by its own subtree. Example: A has
        /// children B and C, and B has child D; A gives B, D, C, with siblings in storage order.
        /// </summary>
        public List<VGGroup> GetDescendantGroupsFromGroup(VGGroup group)
        {
            List<VGGroup> result = new List<VGGroup>();
            foreach (VGGroup child in GetChildGroups(group))
            {
                result.Add(child);
                result.AddRange(GetDescendantGroupsFromGroup(child));
            }
            return result;
        }

        /// <summary>
        /// Only RoleIds is searched, by the role's RepositoryId, so groups that receive the role
        /// from an ancestor's inherited roles are not returned.
        /// </summary>
        public List<VGGroup> GetGroupsFromRole(VGRole role) => Storage.Groups.Where(g => g.RoleIds.Contains(role.RepositoryId)).ToList();

        public VGGroup CreateGroup(string name, VGGroup parent) => CreateGroup(name, null, parent);

        /// <summary>Creates a root group.</summary>
        public VGGroup CreateGroup(string name) => CreateGroup(name, null, null);

        public VGGroup CreateGroup(string name, string description, VGGroup parent)
        {
            // Names need not be unique; only null or empty is refused.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            // Storage is set so the new group's Parent and VGGroupInformationBeforeSaving can
            // resolve through the repository.
            VGGroup group = new VGGroup(name) { Description = description, ParentId = parent == null ? Guid.Empty : parent.Id, Storage = Storage };
            Storage.Groups.Add(group);
            Storage.Save();
            return group;
        }

        /// <summary>
        /// Null when no group has the id.
        /// </summary>
        public VGGroup GetGroup(Guid id) => Storage.Groups.FirstOrDefault(g => g.Id == id);

        /// <summary>The group as stored now (its members and roles may have changed).</summary>
        public VGGroup RefreshGroup(VGGroup group) => GetGroup(group.Id) ?? group;

        /// <summary>
        /// Sorted by name with an ordinal, case-insensitive comparer.
        /// </summary>
        public List<VGGroup> GetAllGroup() => Storage.Groups.OrderBy(g => g.Name, StringComparer.OrdinalIgnoreCase).ToList();

        /// <summary>
        /// Id and LastModification sort on their own values; every other column, Name included,
        /// sorts on the lowercased name, with a null name treated as empty text.
        /// </summary>
        public List<VGGroup> GetAllGroup(int pageIndex, int pageSize, Common.VGSortOrderType sortOrder, Common.VGGroupSortByColumnType sortBy, out int totalRecords)
        {
            Func<VGGroup, object> key;
            switch (sortBy)
            {
                case Common.VGGroupSortByColumnType.Id: key = g => g.Id; break;
                case Common.VGGroupSortByColumnType.LastModification: key = g => g.LastModification; break;
                default: key = g => (g.Name ?? string.Empty).ToLowerInvariant(); break;
            }
            return Common.VGPaging.Page(Storage.Groups, key, sortOrder, pageIndex, pageSize, out totalRecords);
        }

        /// <summary>Groups whose name matches (% and * for any text).</summary>
        /// <summary>One page of the groups whose name matches (% and * are wildcards).</summary>
        public List<VGGroup> FindGroupsByName(int pageIndex, int pageSize, string name, Common.VGSortOrderType sortOrder, Common.VGGroupSortByColumnType sortBy, out int totalRecords)
        {
            return Page(Storage.Groups.Where(g => VGMembershipManager.Matches(g.Name, name)), pageIndex, pageSize, sortOrder, sortBy, out totalRecords);
        }

        /// <summary>One page of the groups whose value of the attribute is the given one.</summary>
        public List<VGGroup> FindGroupsByProfileAttributeValue(VGCommonProfileAttribute attribute, object value, int pageIndex, int pageSize, Common.VGSortOrderType sortOrder, Common.VGGroupSortByColumnType sortBy, out int totalRecords)
        {
            return Page(Storage.Groups.Where(g => VGProfileValues.Matches(g.ProfileValues, attribute.Id, value)), pageIndex, pageSize, sortOrder, sortBy, out totalRecords);
        }

        /// <summary>One page of the groups whose value of the attribute lies between the bounds.</summary>
        public List<VGGroup> FindGroupsByProfileAttributeValue(VGCommonProfileAttribute attribute, DateTime from, DateTime to, int pageIndex, int pageSize, Common.VGSortOrderType sortOrder, Common.VGGroupSortByColumnType sortBy, out int totalRecords)
        {
            return Page(Storage.Groups.Where(g => VGProfileValues.InRange(g.ProfileValues, attribute.Id, from, to)), pageIndex, pageSize, sortOrder, sortBy, out totalRecords);
        }

        public List<VGGroup> FindGroupsByProfileAttributeValue(VGCommonProfileAttribute attribute, double from, double to, int pageIndex, int pageSize, Common.VGSortOrderType sortOrder, Common.VGGroupSortByColumnType sortBy, out int totalRecords)
        {
            return Page(Storage.Groups.Where(g => VGProfileValues.InRange(g.ProfileValues, attribute.Id, from, to)), pageIndex, pageSize, sortOrder, sortBy, out totalRecords);
        }

        /// <summary>
        /// Uses the same key choice as the paged GetAllGroup; the filtered sequence is enumerated
        /// only inside VGPaging.Page.
        /// </summary>
        private static List<VGGroup> Page(IEnumerable<VGGroup> groups, int pageIndex, int pageSize, Common.VGSortOrderType sortOrder, Common.VGGroupSortByColumnType sortBy, out int totalRecords)
        {
            Func<VGGroup, object> key;
            switch (sortBy)
            {
                case Common.VGGroupSortByColumnType.Id: key = g => g.Id; break;
                case Common.VGGroupSortByColumnType.LastModification: key = g => g.LastModification; break;
                default: key = g => (g.Name ?? string.Empty).ToLowerInvariant(); break;
            }
            return Common.VGPaging.Page(groups, key, sortOrder, pageIndex, pageSize, out totalRecords);
        }

        /// <summary>
        /// Neither paged nor sorted: matches come back in storage order.
        /// </summary>
        public List<VGGroup> FindGroupsByName(string name) => Storage.Groups.Where(g => VGMembershipManager.Matches(g.Name, name)).ToList();

        /// <summary>Every group below the group, at any depth.</summary>
        public List<VGGroup> GetAllDescendantGroupsFromGroup(VGGroup group) => GetDescendantGroupsFromGroup(group);

        /// <summary>The group's parent, its parent's parent, and so on.</summary>
        public List<VGGroup> GetAllParentGroups(VGGroup group)
        {
            List<VGGroup> parents = new List<VGGroup>();
            // The walk starts at the parent, so the group itself is never in the result.
            VGGroup current = GetGroup(group.ParentId);
            // Stops when a ParentId finds no group, as Guid.Empty does at a root, or when a group
            // repeats, so a cycle of ParentId links cannot loop forever. Nearest first: for D
            // under B under A, D gives B, then A.
            while (current != null && !parents.Contains(current))
            {
                parents.Add(current);
                current = GetGroup(current.ParentId);
            }
            return parents;
        }

        public VGMembershipUserCollection GetUsersFromGroup(VGGroup group)
        {
            VGGroup stored = RefreshGroup(group);
            // Members are stored as ids; an id with no matching account is dropped rather than
            // yielding a null entry.
            return new VGMembershipUserCollection(stored.Members.Select(id => runtime.Membership.GetUserById(id)).Where(u => u != null));
        }

        public VGMembershipUserCollection GetUsersFromGroup(VGGroup group, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            // Accounts are sorted by lowercased user name, with a null name treated as empty text.
            return new VGMembershipUserCollection(Common.VGPaging.Page(GetUsersFromGroup(group), u => (object)(u.UserName ?? string.Empty).ToLowerInvariant(), sortOrder, pageIndex, pageSize, out totalRecords));
        }

        /// <summary>One page of the group's members by name; totalRecords receives the number of members.</summary>
        public VGMembershipUserCollection GetUsersFromGroup(VGGroup group, int pageIndex, int pageSize, ref int totalRecords)
        {
            // The incoming value of totalRecords is ignored; it is overwritten with the member
            // count.
            return GetUsersFromGroup(group, pageIndex, pageSize, Common.VGPrincipalSortByColumnType.Name, Common.VGSortOrderType.Ascending, out totalRecords);
        }

        public VGMembershipUserCollection GetUsersFromGroupAndDescendantGroups(VGGroup group, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            // A HashSet merges the member ids, so an account in several of the groups appears
            // once. Only the starting group is refreshed; descendants already come from
            // Storage.Groups.
            HashSet<Guid> ids = new HashSet<Guid>(RefreshGroup(group).Members);
            foreach (VGGroup child in GetDescendantGroupsFromGroup(group))
            {
                ids.UnionWith(child.Members);
            }
            IEnumerable<VGMembershipUser> users = ids.Select(id => runtime.Membership.GetUserById(id)).Where(u => u != null);
            return new VGMembershipUserCollection(Common.VGPaging.Page(users, u => (object)(u.UserName ?? string.Empty).ToLowerInvariant(), sortOrder, pageIndex, pageSize, out totalRecords));
        }

        /// <summary>
        /// Direct membership only; groups reached through the tree are not included.
        /// </summary>
        public List<VGGroup> GetGroupsFromUser(VGMembershipUser user) => Storage.Groups.Where(g => g.Members.Contains(user.Id)).ToList();

        /// <summary>The groups of the account given by name or by id text (empty when there is no such account).</summary>
        public List<VGGroup> GetGroupsFromUser(string user)
        {
            // The account name is tried first, so an account whose name equals another account's
            // id text takes precedence.
            VGMembershipUser found = UserOf(user);
            return found == null ? new List<VGGroup>() : GetGroupsFromUser(found);
        }

        /// <summary>Adds the account (by name or id text) to the groups with the given ids.</summary>
        public void AddUserToGroups(string user, List<Guid> groupIds) => AddUserToGroups(user, GroupsOf(groupIds));

        /// <summary>Removes the account (by name or id text) from the groups with the given ids.</summary>
        public void RemoveUserFromGroups(string user, List<Guid> groupIds) => RemoveUserFromGroups(user, GroupsOf(groupIds));

        /// <summary>
        /// Ids with no stored group are skipped silently; the result follows storage order.
        /// </summary>
        private List<VGGroup> GroupsOf(List<Guid> groupIds) => Storage.Groups.Where(g => groupIds.Contains(g.Id)).ToList();

        /// <summary>The account named so, else the account with that id text.</summary>
        private VGMembershipUser UserOf(string user) => runtime.Membership.GetUser(user) ?? runtime.Membership.GetUserById(user);

        public void AddUserToGroup(VGMembershipUser user, VGGroup group) => AddUsersToGroup(new List<VGMembershipUser> { user }, group);

        /// <summary>
        /// Ids already in Members are skipped, so each account appears at most once; the whole list
        /// costs a single save.
        /// </summary>
        public void AddUsersToGroup(List<VGMembershipUser> users, VGGroup group)
        {
            VGGroup stored = RefreshGroup(group);
            foreach (VGMembershipUser user in users)
            {
                if (!stored.Members.Contains(user.Id))
                {
                    stored.Members.Add(user.Id);
                }
            }
            // Stamps and saves even when every account was already a member.
            Touch(stored);
        }

        /// <summary>
        /// The id is not checked against the accounts. Each group is refreshed and stamped even
        /// when the account already belongs to it, then one save covers all the groups.
        /// </summary>
        public void AddUserToGroups(Guid userId, List<VGGroup> groups)
        {
            foreach (VGGroup group in groups)
            {
                VGGroup stored = RefreshGroup(group);
                if (!stored.Members.Contains(userId))
                {
                    stored.Members.Add(userId);
                }
                stored.LastModification = DateTime.Now;
            }
            Storage.Save();
        }

        public void AddUserToGroups(string userName, List<VGGroup> groups)
        {
            // An unknown account makes this a silent no-op.
            VGMembershipUser user = UserOf(userName);
            if (user != null)
            {
                AddUserToGroups(user.Id, groups);
            }
        }

        public void RemoveUserFromGroup(VGMembershipUser user, VGGroup group) => RemoveUsersFromGroup(new List<VGMembershipUser> { user }, group);

        public void RemoveUsersFromGroup(List<VGMembershipUser> users, VGGroup group)
        {
            VGGroup stored = RefreshGroup(group);
            foreach (VGMembershipUser user in users)
            {
                // Removing an id that is not a member changes nothing, but Touch below still
                // stamps and saves the group.
                stored.Members.Remove(user.Id);
            }
            Touch(stored);
        }

        public void RemoveUserFromGroups(Guid userId, List<VGGroup> groups)
        {
            foreach (VGGroup group in groups)
            {
                VGGroup stored = RefreshGroup(group);
                stored.Members.Remove(userId);
                stored.LastModification = DateTime.Now;
            }
            Storage.Save();
        }

        public void RemoveUserFromGroups(string userName, List<VGGroup> groups)
        {
            VGMembershipUser user = UserOf(userName);
            if (user != null)
            {
                RemoveUserFromGroups(user.Id, groups);
            }
        }

        public void AddRoleToGroup(VGRole role, VGGroup group) => AddRoleToGroups(role, new List<VGGroup> { group });

        /// <summary>
        /// The role is recorded by its RepositoryId, at most once per group.
        /// </summary>
        public void AddRoleToGroups(VGRole role, List<VGGroup> groups)
        {
            foreach (VGGroup group in groups)
            {
                VGGroup stored = RefreshGroup(group);
                if (!stored.RoleIds.Contains(role.RepositoryId))
                {
                    stored.RoleIds.Add(role.RepositoryId);
                }
                stored.LastModification = DateTime.Now;
            }
            Storage.Save();
        }

        public void RemoveRoleFromGroup(VGRole role, VGGroup group) => RemoveRoleFromGroups(role, new List<VGGroup> { group });

        public void RemoveRoleFromGroups(VGRole role, List<VGGroup> groups)
        {
            foreach (VGGroup group in groups)
            {
                VGGroup stored = RefreshGroup(group);
                stored.RoleIds.Remove(role.RepositoryId);
                // The id also leaves InheritedRoleIds, so granting the role again later starts
                // without passing it down to descendants.
                stored.InheritedRoleIds.Remove(role.RepositoryId);
                stored.LastModification = DateTime.Now;
            }
            Storage.Save();
        }

        /// <summary>The roles granted to the group itself.</summary>
        public VGRoleCollection GetRolesFromGroup(VGGroup group)
        {
            VGGroup stored = RefreshGroup(group);
            // Ids that Storage.FindRole cannot resolve are dropped.
            return new VGRoleCollection(stored.RoleIds.Select(id => Storage.FindRole(id)).Where(r => r != null));
        }

        /// <summary>The group's own roles and those its ancestors pass down to their descendants.</summary>
        public VGRoleCollection GetAllRolesFromGroup(VGGroup group)
        {
            // The group's own roles count in full; from each ancestor only roles that are both
            // flagged in InheritedRoleIds and still present in its RoleIds are added.
            HashSet<Guid> ids = new HashSet<Guid>(RefreshGroup(group).RoleIds);
            foreach (VGGroup parent in GetAllParentGroups(group))
            {
                // Example: parent P has RoleIds {R1, R2} and InheritedRoleIds {R2}, and child C
                // has {R3}; C gets R3 and R2. A role flagged on a grandparent reaches
                // grandchildren without the middle group flagging it.
                ids.UnionWith(parent.InheritedRoleIds.Where(parent.RoleIds.Contains));
            }
            // Scanning Storage.Roles puts the result in storage order rather than id order.
            return new VGRoleCollection(Storage.Roles.Where(r => ids.Contains(r.RepositoryId)));
        }

        /// <summary>Whether the group's descendants also receive this role of the group.</summary>
        public VGGroup SetIsAllowedGrantingGroupRoleToDescendantGroups(VGGroup group, VGRole role, bool isAllowed)
        {
            VGGroup stored = RefreshGroup(group);
            // Removing before re-adding keeps the id present at most once whatever its earlier
            // state. RoleIds is not checked here, but GetAllRolesFromGroup ignores a flag on a
            // role the group does not hold.
            stored.InheritedRoleIds.Remove(role.RepositoryId);
            if (isAllowed)
            {
                stored.InheritedRoleIds.Add(role.RepositoryId);
            }
            Touch(stored);
            return stored;
        }

        /// <summary>Sets the flag for the role on each of the groups; returns the stored groups.</summary>
        public List<VGGroup> SetIsAllowedGrantingGroupRoleToDescendantGroups(List<VGGroup> groups, VGRole role, bool isAllowed)
        {
            // Each group is saved on its own through Touch, so n groups cost n saves.
            return groups.Select(g => SetIsAllowedGrantingGroupRoleToDescendantGroups(g, role, isAllowed)).ToList();
        }

        private void Touch(VGGroup group)
        {
            group.LastModification = DateTime.Now;
            Storage.Save();
        }

        public void UpdateGroup(VGGroup group)
        {
            // A group not yet stored is added. When its id is already stored the list is left
            // unchanged, so only changes made on the stored instance reach storage;
            // LastModification is not stamped here.
            if (!Storage.Groups.Any(g => g.Id == group.Id))
            {
                Storage.Groups.Add(group);
            }
            Storage.Save();
        }

        public void DeleteGroup(VGGroup group)
        {
            // The whole subtree goes with the group. Removal is by id, so a stale copy still
            // deletes the stored entries, and the members and role links held on those groups go
            // with them.
            foreach (VGGroup child in GetDescendantGroupsFromGroup(group))
            {
                Storage.Groups.RemoveAll(g => g.Id == child.Id);
            }
            Storage.Groups.RemoveAll(g => g.Id == group.Id);
            Storage.Save();
        }
    }
}
