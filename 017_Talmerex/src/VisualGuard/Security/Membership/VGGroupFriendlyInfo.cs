using System;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>How groups are named where they are shown (and the profile attribute that names them, if any).</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGGroupFriendlyInfo
    {
        [JsonProperty]
        public VGGroupFriendlyType GroupFriendlyType { get; set; }

        [JsonProperty]
        public Guid GroupAttributeId { get; set; }
    }
}
