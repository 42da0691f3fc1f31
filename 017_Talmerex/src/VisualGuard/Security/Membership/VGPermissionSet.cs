using System;
using System.Collections.Generic;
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

        [JsonProperty]
        public List<VGGrantedPermission> GrantedPermissions { get; set; } = new List<VGGrantedPermission>();

        /// <summary>Identifiers of the permission sets included in this one.</summary>
        [JsonProperty]
        public List<Guid> GrantedPermissionSets { get; set; } = new List<Guid>();

        private string savedState;

        /// <summary>Remembers the set as the repository holds it (called by the storage after reading or writing).</summary>
        internal void MarkSaved() => savedState = JsonConvert.SerializeObject(this);

        /// <summary>The set as last read from or written to the repository, before the changes not yet saved.</summary>
        public VGPermissionSet BeforeUpdate => savedState == null ? this : JsonConvert.DeserializeObject<VGPermissionSet>(savedState);

        public override string ToString() => Name;
    }
}
