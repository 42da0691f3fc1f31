using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// A named set of permissions of an application (with their attribute values) and of other
    /// permission sets; granting it to a role grants all of them.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGPermissionSet : VGIDocumentationMembershipObject, VGIPermissionAuditSupported
    {
        public VGPermissionSet()
        {
            Id = Guid.NewGuid();
        }

        [JsonProperty]
        public Guid Id { get; set; }

        public Guid RepositoryId => Id;

        [JsonProperty]
        public Guid ApplicationId { get; set; }

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public string Comment { get; set; }

        [JsonProperty]
        public bool IsBuiltin { get; set; }

        [JsonProperty]
        public DateTime LastModification { get; set; } = DateTime.Now;

        public DateTime LastModificationLT => LastModification.ToLocalTime();

        /// <summary>The permissions granted in the set, with the attribute values of each grant.</summary>
        [JsonProperty("GrantedPermissions")]
        public List<VGGrantedPermission> Permissions { get; set; } = new List<VGGrantedPermission>();

        /// <summary>Identifiers of the permission sets included in this one.</summary>
        [JsonProperty("GrantedPermissionSets")]
        public List<Guid> PermissionSetIds { get; set; } = new List<Guid>();

        /// <summary>The repository the set was read from (set by the storage).</summary>
        internal Talmerex.VisualGuard.Security.Files.Repository.VGFileRepositoryStorage Storage { get; set; }

        /// <summary>The permissions granted in the set.</summary>
        public List<VGPermission> GrantedPermissions => Storage == null ? new List<VGPermission>() : Permissions.Select(g => Storage.FindPermission(g.PermissionId)).Where(p => p != null).ToList();

        /// <summary>The permission sets included in this one.</summary>
        public VGPermissionSetCollection GrantedPermissionSets => Storage == null ? new VGPermissionSetCollection() : new VGPermissionSetCollection(PermissionSetIds.Select(id => Storage.FindPermissionSet(id)).Where(s => s != null));

        private string savedState;

        /// <summary>Remembers the set as the repository holds it (called by the storage after reading or writing).</summary>
        internal void MarkSaved(Talmerex.VisualGuard.Security.Files.Repository.VGFileRepositoryStorage storage)
        {
            Storage = storage;
            savedState = JsonConvert.SerializeObject(this);
        }

        /// <summary>The set as last read from or written to the repository, before the changes not yet saved.</summary>
        public VGPermissionSet BeforeUpdate => savedState == null ? this : JsonConvert.DeserializeObject<VGPermissionSet>(savedState);

        public override string ToString() => Name;
    }
}
