using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The roles of the runtime's repository, their members and grants (VGSecurityRuntime.Roles).</summary>
    public class VGRoleManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGRoleManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        /// <summary>The role profile attributes, by view order.</summary>
        public List<VGRoleProfileAttribute> GetAllProfileAttributes(int pageIndex, int pageSize)
        {
            int total;
            return Common.VGPaging.Page(Storage.Header.RoleProfileAttributes, a => (object)a.ViewOrder, Common.VGSortOrderType.Ascending, pageIndex, pageSize, out total);
        }

        /// <summary>Creates an attribute with the settings of the console's attribute dialog; a definition whose rules do not hold together is refused.</summary>
        public VGRoleProfileAttribute CreateProfileAttribute(string propertyName, CommonProfileAttribute.VGCommonProfileDataType dataType, string displayName, string description, bool isVisible, bool isReadOnly, bool isReadOnlyForUI,
            bool isRequired, bool allowSearch, int viewOrder, string groupName, CommonProfileAttribute.VGIProfileAttributeDefinition definition, bool saveInLog)
        {
            VGCommonProfileAttribute.CheckDefinition(definition);
            VGRoleProfileAttribute attribute = CreateProfileAttribute(propertyName, definition == null ? dataType : definition.DataTypeEnum, displayName, description);
            attribute.SetSettings(isVisible, isReadOnly, isReadOnlyForUI, isRequired, allowSearch, viewOrder, groupName, definition, saveInLog);
            Storage.Save();
            return attribute;
        }

        public VGRoleProfileAttribute CreateProfileAttribute(string propertyName, CommonProfileAttribute.VGCommonProfileDataType dataType, string displayName, string description)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }
            if (Storage.Header.RoleProfileAttributes.Any(a => string.Equals(a.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException("a profile attribute named '" + propertyName + "' already exists", "propertyName");
            }
            VGRoleProfileAttribute attribute = new VGRoleProfileAttribute { PropertyName = propertyName, DataType = dataType, DisplayName = displayName, Description = description, ViewOrder = Storage.Header.RoleProfileAttributes.Count + 1 };
            Storage.Header.RoleProfileAttributes.Add(attribute);
            Storage.Save();
            return attribute;
        }

        public VGRoleProfileAttribute UpdateProfileAttribute(VGRoleProfileAttribute attribute)
        {
            int index = Storage.Header.RoleProfileAttributes.FindIndex(a => a.Id == attribute.Id);
            if (index < 0)
            {
                throw new ArgumentException("the profile attribute is not in the repository", "attribute");
            }
            Storage.Header.RoleProfileAttributes[index] = attribute;
            Storage.Save();
            return attribute;
        }

        /// <summary>Moves the attribute to a place in the view order.</summary>
        public VGRoleProfileAttribute UpdateProfileAttributeViewOrder(Guid attributeId, int viewOrder)
        {
            VGRoleProfileAttribute attribute = Storage.Header.RoleProfileAttributes.First(a => a.Id == attributeId);
            attribute.ViewOrder = viewOrder;
            Storage.Save();
            return attribute;
        }

        /// <summary>Deletes the attribute and its values.</summary>
        public void DeleteProfileAttribute(VGRoleProfileAttribute attribute)
        {
            Storage.Header.RoleProfileAttributes.RemoveAll(a => a.Id == attribute.Id);
            foreach (var owner in Storage.Roles)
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

        /// <summary>The roles whose value of the attribute is the given one.</summary>
        public VGRoleCollection FindRolesByProfileAttributeValue(Guid attributeId, object value) => new VGRoleCollection(Storage.Roles.Where(r => VGProfileValues.Matches(r.ProfileValues, attributeId, value)));

        /// <summary>The default role of the application, or null when it has none.</summary>
        public VGRole GetDefaultRole(VGApplication application)
        {
            if (application == null || application.DefaultRoleId == Guid.Empty)
            {
                return null;
            }
            return Storage.FindRole(application.DefaultRoleId);
        }

        /// <summary>Every role of the repository.</summary>
        public VGRoleCollection GetAllRolesAsCollection() => new VGRoleCollection(Storage.Roles.ToList());

        public VGRoleCollection GetAllSharedRolesAsCollection() => new VGRoleCollection(Storage.Roles.Where(r => r.IsSharedRole).ToList());

        /// <summary>The application's own roles (not the shared ones).</summary>
        public VGRoleCollection GetAllRolesAsCollection(VGApplication application) => GetAllRolesAsCollection(application.RepositoryId);

        public VGRoleCollection GetAllRolesAsCollection(Guid applicationId) => new VGRoleCollection(Storage.Roles.Where(r => !r.IsSharedRole && r.ApplicationId == applicationId).ToList());

        /// <summary>The shared roles an application can use (every shared role of the repository).</summary>
        public VGRoleCollection GetAllSharedRolesAsCollection(VGApplication application) => GetAllSharedRolesAsCollection();

        /// <summary>Creates a role of the application with its description.</summary>
        public VGRole CreateRole(string name, string description, VGApplication application)
        {
            VGRole role = CreateRole(name, application);
            if (!string.IsNullOrEmpty(description))
            {
                role.Description = description;
                Storage.Save();
            }
            return role;
        }

        /// <summary>The roles an application may give: its own and the shared ones.</summary>
        public VGRoleCollection GetRolesOfApplication(Guid applicationId)
        {
            return new VGRoleCollection(Storage.Roles.Where(r => r.ApplicationId == applicationId || r.IsSharedRole).ToList());
        }

        /// <summary>The role with this id, if it is a role of the application or a shared role.</summary>
        public VGRole GetRole(Guid roleId, Guid applicationId)
        {
            VGRole role = Storage.FindRole(roleId);
            if (role == null || (!role.IsSharedRole && role.ApplicationId != applicationId))
            {
                return null;
            }
            return role;
        }

        public VGRole GetRole(Guid roleId) => Storage.FindRole(roleId);

        /// <summary>The roles the permission set is granted to, directly or through a set that includes it.</summary>
        public VGRoleCollection GetRolesByPermissionSet(VGPermissionSet permissionSet)
        {
            return new VGRoleCollection(Storage.Roles.Where(r => r.PermissionSetIds.Any(id => runtime.PermissionSets.Expand(id).Contains(permissionSet.Id))));
        }

        public VGRole CreateRole(string name, VGApplication application)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            Guid applicationId = application == null ? Guid.Empty : application.RepositoryId;
            if (Storage.Roles.Any(r => r.ApplicationId == applicationId && string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException("the application already has a role named '" + name + "'", "name");
            }
            VGRole role = new VGRole(name, applicationId);
            Storage.Roles.Add(role);
            Storage.Save();
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.RepositoryChanged, "Role created", name, applicationId);
            return role;
        }

        /// <summary>Creates a role shared by every application of the repository.</summary>
        public VGRole CreateSharedRole(string name, string description)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            if (Storage.Roles.Any(r => r.IsSharedRole && string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException("a shared role named '" + name + "' already exists", "name");
            }
            VGRole role = new VGRole(name, Guid.Empty) { IsSharedRole = true, Description = description };
            Storage.Roles.Add(role);
            Storage.Save();
            return role;
        }

        /// <summary>True when a role of that name exists in the current application or among the shared roles.</summary>
        public bool RoleExists(string name)
        {
            Guid applicationId = runtime.ApplicationId;
            return Storage.Roles.Any(r => (r.IsSharedRole || r.ApplicationId == applicationId) && string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Roles of the application (and shared roles) whose name matches (% and * for any text).</summary>
        public VGRoleCollection FindRolesByName(string name, Guid applicationId)
        {
            return new VGRoleCollection(Storage.Roles.Where(r => (r.IsSharedRole || r.ApplicationId == applicationId) && VGMembershipManager.Matches(r.Name, name)).ToList());
        }

        /// <summary>The roles the user holds directly or through its groups (and their ancestors).</summary>
        public VGRoleCollection GetAllRolesForUser(VGMembershipUser user)
        {
            HashSet<Guid> ids = new HashSet<Guid>(Storage.Roles.Where(r => r.Members.Contains(user.Id)).Select(r => r.RepositoryId));
            foreach (VGGroup group in Storage.Groups.Where(g => g.Members.Contains(user.Id)))
            {
                ids.UnionWith(runtime.Groups.GetAllRolesFromGroup(group).Select(r => r.RepositoryId));
            }
            return new VGRoleCollection(Storage.Roles.Where(r => ids.Contains(r.RepositoryId)).ToList());
        }

        /// <summary>The role of anonymous sessions of the application, or null.</summary>
        public VGRole GetAnonymousSystemRole(VGApplication application)
        {
            return application == null || application.AnonymousRoleId == Guid.Empty || application.AnonymousSystemRoleId == Guid.Empty ? null : Storage.FindRole(application.AnonymousSystemRoleId);
        }

        public void AddUsersToRole(List<VGMembershipUser> users, VGRole role) => ChangeMembers(users.Select(u => u.Id), new[] { role }, true);

        public void AddUsersToRolesById(IEnumerable<Guid> userIds, IEnumerable<VGRole> roles) => ChangeMembers(userIds, roles, true);

        /// <summary>Adds the users (ids as text) to the roles with these ids; unknown roles are skipped.</summary>
        public void AddUsersToRolesById(string[] userIds, Guid[] roleIds)
        {
            AddUsersToRolesById(userIds.Select(id => new Guid(id)).ToList(), roleIds.Select(id => Storage.FindRole(id)).Where(r => r != null).ToList());
        }

        /// <summary>Removes the users (ids as text) from the roles with these ids; unknown roles are skipped.</summary>
        public void RemoveUsersFromRolesById(string[] userIds, Guid[] roleIds)
        {
            RemoveUsersFromRolesById(userIds.Select(id => new Guid(id)).ToList(), roleIds.Select(id => Storage.FindRole(id)).Where(r => r != null).ToList());
        }

        public void RemoveUsersFromRolesById(IEnumerable<Guid> userIds, IEnumerable<VGRole> roles) => ChangeMembers(userIds, roles, false);

        /// <summary>
        /// The attributes of the permission as granted to the role; setting a value changes the
        /// grant, written by UpdateRole (values of a permission not granted are not kept).
        /// </summary>
        public VGGrantedPermissionAttributeCollection GetAttributes(VGRole role, VGPermission permission)
        {
            VGGrantedPermission grant = StoredRole(role).Permissions.FirstOrDefault(g => g.PermissionId == permission.Id) ?? new VGGrantedPermission(permission.Id);
            return new VGGrantedPermissionAttributeCollection(grant, Storage.FindPermission(permission.Id) ?? permission);
        }

        /// <summary>Sets the attribute values of the permission as granted to the role.</summary>
        public void SetAttributes(VGRole role, VGPermission permission, VGPermissionAttributeCollection attributes)
        {
            VGGrantedPermission grant = GrantPermissionToRole(permission, role);
            grant.Attributes.Clear();
            foreach (VGPermissionAttribute attribute in attributes)
            {
                grant.Attributes[attribute.Name] = Convert.ToString(attribute.Value, System.Globalization.CultureInfo.InvariantCulture);
            }
            Storage.Save();
        }

        public void UpdateRole(VGRole role)
        {
            role.LastModification = DateTime.Now;
            if (Storage.FindRole(role.RepositoryId) == null)
            {
                Storage.Roles.Add(role);
            }
            Storage.Save();
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.RepositoryChanged, "Role updated", role.Name, role.ApplicationId);
        }

        /// <summary>
        /// Deletes the role; its memberships go with it only when removeMemberships is set,
        /// otherwise a role that still has members is kept and the call throws.
        /// </summary>
        public void DeleteRole(VGRole role, bool removeMemberships)
        {
            VGRole stored = Storage.FindRole(role.RepositoryId);
            if (!removeMemberships && stored != null && stored.Members.Count > 0)
            {
                throw new InvalidOperationException("the role '" + role.Name + "' still has members");
            }
            DeleteRole(role);
        }

        public void DeleteRole(VGRole role)
        {
            // A role already deleted is neither saved nor logged again.
            if (Storage.Roles.RemoveAll(r => r.RepositoryId == role.RepositoryId) == 0)
            {
                return;
            }
            foreach (VGGroup group in Storage.Groups)
            {
                group.RoleIds.Remove(role.RepositoryId);
            }
            Storage.Save();
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.RepositoryChanged, "Role deleted", role.Name, role.ApplicationId);
        }

        /// <summary>Reads the role again as the repository files hold it, into the given object.</summary>
        public void Refresh(VGRole role)
        {
            VGRole stored = VGFileRepositoryStorage.Open(Storage.Folder).FindRole(role.RepositoryId);
            if (stored == null)
            {
                throw new ArgumentException("the role '" + role.Name + "' is no longer in the repository", "role");
            }
            Newtonsoft.Json.JsonConvert.PopulateObject(Newtonsoft.Json.JsonConvert.SerializeObject(stored), role,
                new Newtonsoft.Json.JsonSerializerSettings { ObjectCreationHandling = Newtonsoft.Json.ObjectCreationHandling.Replace });
            VGRole live = Storage.FindRole(role.RepositoryId);
            if (live != null && !ReferenceEquals(live, role))
            {
                Storage.Roles[Storage.Roles.IndexOf(live)] = role;
            }
            role.Storage = Storage;
        }

        /// <summary>Reads the repository files again.</summary>
        public void Refresh() => Storage.Reload();

        public bool IsUserInRole(VGMembershipUser user, VGRole role)
        {
            VGRole stored = role == null ? null : Storage.FindRole(role.RepositoryId);
            return user != null && stored != null && stored.Members.Contains(user.Id);
        }

        /// <summary>Every role whose members include the user.</summary>
        public VGRoleCollection GetRolesForUser(VGMembershipUser user) => GetRolesForUserById(user.Id);

        public VGRoleCollection GetRolesForUserById(Guid userId)
        {
            return new VGRoleCollection(Storage.Roles.Where(r => r.Members.Contains(userId)).ToList());
        }

        /// <summary>Every role whose members include the user of that id (its text form).</summary>
        public VGRoleCollection GetRolesForUserById(string userId) => GetRolesForUserById(new Guid(userId));

        /// <summary>One page of the role's members, by name; totalRecords is the number of members.</summary>
        public VGMembershipUserCollection GetUsersInRole(VGRole role, int pageIndex, int pageSize, out int totalRecords)
        {
            return GetUsersInRole(role, pageIndex, pageSize, Common.VGPrincipalSortByColumnType.Name, Common.VGSortOrderType.Ascending, out totalRecords);
        }

        /// <summary>One page of the role's members in the order asked.</summary>
        public VGMembershipUserCollection GetUsersInRole(VGRole role, int pageIndex, int pageSize, Common.VGPrincipalSortByColumnType sortBy, Common.VGSortOrderType sortOrder, out int totalRecords)
        {
            Func<VGMembershipUser, object> key;
            switch (sortBy)
            {
                case Common.VGPrincipalSortByColumnType.FirstName: key = u => u.FirstName ?? string.Empty; break;
                case Common.VGPrincipalSortByColumnType.LastName: key = u => u.LastName ?? string.Empty; break;
                case Common.VGPrincipalSortByColumnType.Email: key = u => u.Email ?? string.Empty; break;
                case Common.VGPrincipalSortByColumnType.CreationDate: key = u => u.CreationDate; break;
                case Common.VGPrincipalSortByColumnType.LastModificationDate: key = u => u.LastModificationDate; break;
                default: key = u => (u.UserName ?? string.Empty).ToLowerInvariant(); break;
            }
            return new VGMembershipUserCollection(Common.VGPaging.Page(GetUsersInRole(role), key, sortOrder, pageIndex, pageSize, out totalRecords));
        }

        public VGMembershipUserCollection GetUsersInRole(VGRole role)
        {
            VGMembershipUserCollection users = new VGMembershipUserCollection();
            VGRole stored = Storage.FindRole(role.RepositoryId);
            if (stored != null)
            {
                foreach (Guid id in stored.Members)
                {
                    VGMembershipUser user = Storage.FindUser(id);
                    if (user != null)
                    {
                        users.Add(user);
                    }
                }
            }
            return users;
        }

        public void AddUserToRole(VGMembershipUser user, VGRole role) => ChangeMembers(new[] { user.Id }, new[] { role }, true);

        public void AddUserToRoles(VGMembershipUser user, IEnumerable<VGRole> roles) => ChangeMembers(new[] { user.Id }, roles, true);

        public void RemoveUserFromRole(VGMembershipUser user, VGRole role) => ChangeMembers(new[] { user.Id }, new[] { role }, false);

        public void RemoveUsersFromRoles(List<VGMembershipUser> users, List<VGRole> roles) => RemoveUsersFromRoles(new VGMembershipUserCollection(users), new VGRoleCollection(roles));

        public void RemoveUsersFromRoles(VGMembershipUserCollection users, VGRoleCollection roles) => ChangeMembers(users.Select(u => u.Id), roles, false);

        /// <summary>Grants the permission to the role (once), with the given attribute values.</summary>
        public VGGrantedPermission GrantPermissionToRole(VGPermission permission, VGRole role)
        {
            VGRole stored = StoredRole(role);
            VGGrantedPermission grant = stored.Permissions.FirstOrDefault(g => g.PermissionId == permission.Id);
            if (grant == null)
            {
                grant = new VGGrantedPermission(permission.Id);
                stored.Permissions.Add(grant);
                stored.LastModification = role.LastModification = DateTime.Now;
                Storage.Save();
                runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.RepositoryChanged, "Permission granted", "'" + permission.FullName + "' to '" + role.Name + "'", permission.ApplicationId);
            }
            return grant;
        }

        public void RevokePermissionFromRole(VGPermission permission, VGRole role)
        {
            VGRole stored = StoredRole(role);
            if (stored.Permissions.RemoveAll(g => g.PermissionId == permission.Id) > 0)
            {
                stored.LastModification = role.LastModification = DateTime.Now;
            }
            Storage.Save();
            runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.RepositoryChanged, "Permission revoked", "'" + permission.FullName + "' from '" + role.Name + "'", permission.ApplicationId);
        }

        /// <summary>Same as <see cref="GrantPermissionToRole(VGPermission, VGRole)"/>, the role first.</summary>
        public VGGrantedPermission GrantPermissionToRole(VGRole role, VGPermission permission) => GrantPermissionToRole(permission, role);

        /// <summary>Same as <see cref="RevokePermissionFromRole(VGPermission, VGRole)"/>, the role first.</summary>
        public void RevokePermissionFromRole(VGRole role, VGPermission permission) => RevokePermissionFromRole(permission, role);

        private VGRole StoredRole(VGRole role)
        {
            VGRole stored = role == null ? null : Storage.FindRole(role.RepositoryId);
            if (stored == null)
            {
                throw new ArgumentException("the role is not in the repository", "role");
            }
            return stored;
        }

        /// <summary>
        /// Adds (add) or removes the users of the ids to or from the roles, saves, then logs each
        /// membership changed, once per user and role (a user already so is not changed).
        /// </summary>
        private void ChangeMembers(IEnumerable<Guid> userIds, IEnumerable<VGRole> roles, bool add)
        {
            List<KeyValuePair<Guid, VGRole>> changed = new List<KeyValuePair<Guid, VGRole>>();
            foreach (VGRole stored in roles.Select(StoredRole).ToList())
            {
                foreach (Guid id in userIds.Distinct().Where(i => stored.Members.Contains(i) != add).ToList())
                {
                    if (add)
                    {
                        stored.Members.Add(id);
                    }
                    else
                    {
                        stored.Members.Remove(id);
                    }
                    changed.Add(new KeyValuePair<Guid, VGRole>(id, stored));
                }
            }
            Storage.Save();
            foreach (KeyValuePair<Guid, VGRole> change in changed)
            {
                VGMembershipUser user = Storage.FindUser(change.Key);
                runtime.WriteAdministrationLog(Talmerex.VisualGuard.Security.Logging.VGPredefinedMessageId.AccountChanged, add ? "Role granted" : "Role revoked",
                    "'" + change.Value.Name + (add ? "' to '" : "' from '") + (user == null ? change.Key.ToString() : user.UserName) + "'", change.Value.ApplicationId);
            }
        }
    }
}
