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
    public class VGGrantedPermission
    {
        public VGGrantedPermission()
        {
        }

        public VGGrantedPermission(Guid permissionId)
        {
            PermissionId = permissionId;
        }

        [JsonProperty]
        public Guid PermissionId { get; set; }

        [JsonProperty]
        public Dictionary<string, string> Attributes { get; set; } = new Dictionary<string, string>();
    }
}
