using System;
using Talmerex.VisualGuard.Security.VGMFAService.Entity;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>One way a user can give his second factor: how (link, code) and where to (e-mail, SMS, app).</summary>
    public class VGMFAAvailable
    {
        public VGMFAAvailable(Guid requestId, VGMFAAuthMode authenticationMode, VGMFATransportMode transportMode, string destinationDisplay)
        {
            Id = Guid.NewGuid();
            RequestId = requestId;
            AuthenticationMode = authenticationMode;
            TransportMode = transportMode;
            DestinationDisplay = destinationDisplay;
        }

        public Guid Id { get; }
        public Guid RequestId { get; }
        public VGMFAAuthMode AuthenticationMode { get; }
        public VGMFATransportMode TransportMode { get; }

        /// <summary>The destination as shown to the user (partly hidden address or number).</summary>
        public string DestinationDisplay { get; }
    }
}
