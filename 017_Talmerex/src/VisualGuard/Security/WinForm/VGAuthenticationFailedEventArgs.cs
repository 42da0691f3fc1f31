/*
 * Carries the identity, status and message of a failed log-in attempt to AuthenticationFailed
 * handlers; only Message can be changed after construction.
 */
using System;
using System.Security.Principal;

namespace Talmerex.VisualGuard.Security.WinForm
{
    /// <summary>A failed attempt of the login dialog; a handler may replace the message shown.</summary>
    public sealed class VGAuthenticationFailedEventArgs : EventArgs
    {
        public VGAuthenticationFailedEventArgs(IIdentity identity, VGAuthenticationStatus status, string message)
        {
            // Status is a flag set: any value with the Failure bit passes, whatever other bits it
            // carries, and a value without that bit throws ArgumentException.
            if ((status & VGAuthenticationStatus.Failure) != VGAuthenticationStatus.Failure)
            {
                throw new ArgumentException("The authentication status must be marked as a failure.", "status");
            }
            Identity = identity;
            Status = status;
            Message = message;
        }

        public IIdentity Identity { get; }

        public VGAuthenticationStatus Status { get; }

        public string Message { get; set; }
    }
}
