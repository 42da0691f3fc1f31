using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// A permission granted to a role, with the attribute values of that grant (an attribute absent
    /// here takes the permission's default value).
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGGrantedPermission : VGIGrantedPermission
    {
        public VGGrantedPermission()
        {
        }

        public VGGrantedPermission(Guid permissionId)
        {
            PermissionId = permissionId;
        }

        /// <summary>The grant of the permission with its attributes' default values (to check actions against it).</summary>
        public VGGrantedPermission(VGPermission permission, bool isBuiltIn) : this(permission.Id)
        {
            this.permission = permission;
            IsBuiltIn = isBuiltIn;
        }

        private VGPermission permission;

        /// <summary>Whether the permission granted is one of the repository's own.</summary>
        public bool IsBuiltIn { get; }

        VGPermission VGIGrantedPermission.Permission => permission;

        string VGIGrantedPermission.Name => permission == null ? null : permission.Name;

        string VGIGrantedPermission.Description => permission == null ? null : permission.Description;

        VGPermissionAttributeCollection VGIGrantedPermission.Attributes => permission == null ? new VGPermissionAttributeCollection() : permission.CloneForGrant(this).Attributes;

        [JsonProperty]
        public Guid PermissionId { get; set; }

        [JsonProperty]
        public Dictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>();
    }
}
