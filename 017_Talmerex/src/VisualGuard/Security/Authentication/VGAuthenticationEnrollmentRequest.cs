/*
 * Carries the enrolment address and its own copy of the transports already enrolled, built once in
 * the constructor.
 */
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.VGMFAService.Entity;

namespace Talmerex.VisualGuard.Security.Authentication
{
    /// <summary>Where a user enrols a second factor, and the transports already enrolled.</summary>
    public class VGAuthenticationEnrollmentRequest
    {
        public VGAuthenticationEnrollmentRequest(string enrollmentUrl, IEnumerable<VGMFATransportMode> transportModes)
        {
            EnrollmentUrl = enrollmentUrl;
            // A null sequence yields an empty list, so TransportModes is never null; the list
            // stays writable.
            TransportModes = new List<VGMFATransportMode>(transportModes ?? new VGMFATransportMode[0]);
        }

        public string EnrollmentUrl { get; }

        public IList<VGMFATransportMode> TransportModes { get; }
    }
}
