using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// A role of an application (or shared by every application of the repository): its members
    /// and the permissions granted to it, with the attribute values of each grant.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGRole : VGIPermissionAuditSupported, VGIDocumentationMembershipObject, VGGrantedRole
    {
        public VGRole()
        {
            RepositoryId = Guid.NewGuid();
        }

        public VGRole(string name, Guid applicationId) : this()
        {
            Name = name;
            ApplicationId = applicationId;
        }

        /// <summary>Identifier of the role in its repository.</summary>
        [JsonProperty("Id")]
        public Guid RepositoryId { get; set; }

        public Guid Id => RepositoryId;

        [JsonProperty]
        public string Name { get; set; }

        private string description;

        /// <summary>The description; empty (never null) when there is none.</summary>
        [JsonProperty]
        public string Description { get => description ?? string.Empty; set => description = value; }

        /// <summary>Same as <see cref="Description"/>.</summary>
        public string Comment { get => Description; set => Description = value; }

        [JsonProperty]
        public bool IsBuiltIn { get; set; }

        [JsonProperty]
        public bool CanBeGrantedToUser { get; set; } = true;

        [JsonProperty]
        public bool CanBeGrantedToGroup { get; set; } = true;

        [JsonProperty]
        public DateTime LastModification { get; set; } = DateTime.Now;

        public DateTime LastModificationLT => LastModification.ToLocalTime();

        /// <summary>Profile values by attribute id (invariant text).</summary>
        [JsonProperty]
        public Dictionary<Guid, string> ProfileValues { get; set; } = new Dictionary<Guid, string>();

        /// <summary>The value of the attribute (its default when none is set); written by UpdateRole.</summary>
        public object GetValue(VGCommonProfileAttribute attribute) => VGProfileValues.Get(ProfileValues, attribute.Id, attribute.DefaultValue);

        /// <summary>The value of the profile attribute of that id, as T (default when it has none).</summary>
        public T GetValue<T>(Guid attributeId) => VGProfileValues.Get<T>(ProfileValues, attributeId);

        public void SetValue(VGCommonProfileAttribute attribute, object value) => VGProfileValues.Set(ProfileValues, attribute.Id, value);

        public void SetValue(Guid attributeId, object value) => VGProfileValues.Set(ProfileValues, attributeId, value);


        /// <summary>The role itself (the stored record the console reads).</summary>
        public VGRole Role => this;

        public Talmerex.VisualGuard.Security.Role.VGRoleId RoleId => new Talmerex.VisualGuard.Security.Role.VGRoleId(ApplicationId, RepositoryId) { IsMembershipManagerRole = IsMembershipManagerRole };

        /// <summary>Application the role belongs to; a shared role is offered to every application.</summary>
        [JsonProperty]
        public Guid ApplicationId { get; set; }

        [JsonProperty("IsShared")]
        public bool IsSharedRole { get; set; }

        /// <summary>Identifiers of the users who hold the role.</summary>
        [JsonProperty]
        public List<Guid> Members { get; set; } = new List<Guid>();

        /// <summary>The permissions granted to the role.</summary>
        [JsonProperty]
        public List<VGGrantedPermission> Permissions { get; set; } = new List<VGGrantedPermission>();

        /// <summary>Identifiers of the permission sets granted to the role.</summary>
        [JsonProperty]
        public List<Guid> PermissionSetIds { get; set; } = new List<Guid>();

        /// <summary>
        /// True when the role belongs to the repository's administration application; set when the
        /// role is read from its repository.
        /// </summary>
        public bool IsMembershipManagerRole { get; internal set; }

        /// <summary>The repository the role was read from (set by the storage).</summary>
        internal Talmerex.VisualGuard.Security.Files.Repository.VGFileRepositoryStorage Storage { get; set; }

        /// <summary>The permissions granted to the role directly.</summary>
        public List<VGPermission> GrantedPermissions => Storage == null ? new List<VGPermission>() : Permissions.Select(g => Storage.FindPermission(g.PermissionId)).Where(p => p != null).ToList();

        /// <summary>Identifiers of the permission sets granted to the role (the sets: VGPermissionSetManager.GetPermissionSetInRole).</summary>
        public Guid[] PermissionSets => PermissionSetIds.ToArray();

        public override string ToString() => Name;
    }
}
