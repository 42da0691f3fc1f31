/*
 * Event data of a successful log-in; unlike the failure data, its status is not checked, and a
 * handler can replace both Status and Message.
 */
using System;
using System.Security.Principal;

namespace Talmerex.VisualGuard.Security.WinForm
{
    /// <summary>A successful attempt of the login dialog.</summary>
    public sealed class VGAuthenticationSucceededEventArgs : EventArgs
    {
        public VGAuthenticationSucceededEventArgs(IIdentity identity, VGAuthenticationStatus status, string message)
        {
            Identity = identity;
            Status = status;
            Message = message;
        }

        public IIdentity Identity { get; }

        public VGAuthenticationStatus Status { get; set; }

        public string Message { get; set; }
    }
}
