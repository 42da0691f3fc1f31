using System;
using System.Threading;
using Talmerex.VisualGuard.Security.Authentication;

namespace Talmerex.VisualGuard.Security.Common.Securistic
{
    /// <summary>
    /// The second step of a logon: the answer to one of the second-factor ways offered
    /// (<see cref="Talmerex.VisualGuard.Security.Membership.VGMFAAvailable"/>), a secure code or the wait
    /// for a link to be followed.
    /// </summary>
    public class VGMFACredentialRequest : VGICredential
    {
        public VGMFACredentialRequest(Guid requestId, Guid mfaAvailableId)
        {
            RequestId = requestId;
            MFAAvailableId = mfaAvailableId;
        }

        public Guid RequestId { get; }
        public Guid MFAAvailableId { get; }

        /// <summary>The code the user typed (one-time-password ways).</summary>
        public string SecureCode { get; set; }

        /// <summary>Ends the wait for a link.</summary>
        public CancellationTokenSource CancelTokenSource { get; set; }

        public string UserName { get; set; }
        public VGAuthenticationMode AuthenticationMode => VGAuthenticationMode.MFA;
    }
}
