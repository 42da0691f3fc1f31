using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Authentication
{
    /// <summary>
    /// Answer to a <see cref="VGAuthenticationRequest"/>: the status (which a handler of
    /// <see cref="VGSecurityRuntime.VGAuthenticationResponse"/> may change, e.g. once the user has
    /// changed an expired password) and, when a second factor is asked for, the ways offered.
    /// </summary>
    public class VGAuthenticationResponse
    {
        public VGAuthenticationResponse(VGAuthenticationStatus status)
        {
            Status = status;
            MFAAvailables = new List<VGMFAAvailable>();
        }

        public VGAuthenticationStatus Status { get; set; }

        public bool IsFailed => (Status & VGAuthenticationStatus.Failure) == VGAuthenticationStatus.Failure;

        public bool IsMFAAuthenticationRequired => (Status & VGAuthenticationStatus.MFAAuthenticationRequired) == VGAuthenticationStatus.MFAAuthenticationRequired;

        public bool IsMFAEnrollmentRequired => (Status & VGAuthenticationStatus.MFAEnrollmentRequired) == VGAuthenticationStatus.MFAEnrollmentRequired;

        /// <summary>Identifies the pending second-factor exchange.</summary>
        public Guid RequestId { get; set; }

        public List<VGMFAAvailable> MFAAvailables { get; }

        public VGAuthenticationEnrollmentRequest AuthenticationEnrollmentRequest { get; set; }

        public static implicit operator VGAuthenticationState(VGAuthenticationResponse response)
        {
            return response == null ? null : new VGAuthenticationState(response.Status);
        }

        public static implicit operator VGAuthenticationResponse(VGAuthenticationResult result)
        {
            return result == null ? null : new VGAuthenticationResponse(result.Status);
        }
    }
}
