using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.VGMFAService.Entity;
using Talmerex.VisualGuard.Security.MFA.Policy;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>Second-factor rules: the preferred methods, the session length and the logons allowed before enrolment.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class VGMFAPolicy : VGIMFAPolicy
    {
        [JsonProperty]
        public List<MFAPriority> Preference { get; set; } = new List<MFAPriority>();

        [JsonProperty]
        public int? SessionDuration { get; set; }

        [JsonProperty]
        public VGMFAPolicySessionDurationType SessionDurationType { get; set; }

        /// <summary>Logons allowed before the user must enrol (null: none).</summary>
        [JsonProperty]
        public int? GraceLogin { get; set; }

        [JsonProperty]
        public VGMFAScopeInformation Scope { get; set; }

        public bool HasPreference(VGMFATransportMode transportMode, VGMFAAuthMode authMode)
        {
            return Preference.Any(p => p.TransportMode == transportMode && p.AuthMode == authMode);
        }
    }
}
