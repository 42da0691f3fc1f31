using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.MFA.Policy
{
    /// <summary>The repository's second-factor rules, and where users enrol.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGMFARepositoryPolicy : VGMFAPolicy
    {
        [JsonProperty]
        public VGMFAEnrollmentUrlType EnrollmentUrlType { get; set; }

        [JsonProperty]
        public string EnrollmentUrl { get; set; } = string.Empty;
    }
}
