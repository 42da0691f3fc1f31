using System;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.MFA.Policy;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>An application's second-factor rules.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGMFAApplicationPolicy : VGMFAPolicy
    {
        [JsonProperty]
        public Guid ApplicationId { get; set; }

        [JsonProperty]
        public bool IsEnabled { get; set; }

        /// <summary>Whether a user who has not enrolled logs on with the first factor only.</summary>
        [JsonProperty]
        public bool CanSkipIfUserIsNotMFAEnabled { get; set; }
    }
}
