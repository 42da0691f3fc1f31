/*
 * Adds to the shared second-factor rules where users enrol; with opt-in serialization, only the
 * members marked JsonProperty are written.
 */
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.MFA.Policy;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The repository's second-factor rules, and where users enrol.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGMFARepositoryPolicy : VGMFAPolicy
    {
        [JsonProperty]
        public VGMFAEnrollmentUrlType EnrollmentUrlType { get; set; }

        /// <summary>
        /// Starts empty rather than null for a policy built in code.
        /// </summary>
        [JsonProperty]
        public string EnrollmentUrl { get; set; } = string.Empty;
    }
}
