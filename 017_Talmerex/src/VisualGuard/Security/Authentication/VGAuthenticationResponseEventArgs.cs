/*
 * Passes an authentication response to event handlers by reference, so a handler that sets its
 * Status changes the sender's response.
 */
using System;

namespace Talmerex.VisualGuard.Security.Authentication
{
    public class VGAuthenticationResponseEventArgs : EventArgs
    {
        public VGAuthenticationResponseEventArgs(VGAuthenticationResponse authenticationResponse)
        {
            AuthenticationResponse = authenticationResponse;
        }

        public VGAuthenticationResponse AuthenticationResponse { get; }
    }
}
