using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.VGMFAService.Entity;

namespace Talmerex.VisualGuard.Security.MFA.Policy
{
    /// <summary>A second-factor method (how the code or link is sent, and what it is) in the order of preference.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class MFAPriority
    {
        public MFAPriority()
        {
        }

        public MFAPriority(VGMFATransportMode transportMode, VGMFAAuthMode authMode)
        {
            TransportMode = transportMode;
            AuthMode = authMode;
        }

        [JsonProperty]
        public VGMFATransportMode TransportMode { get; set; }

        [JsonProperty]
        public VGMFAAuthMode AuthMode { get; set; }

        public override string ToString() => TransportMode + " " + AuthMode;
    }
}
