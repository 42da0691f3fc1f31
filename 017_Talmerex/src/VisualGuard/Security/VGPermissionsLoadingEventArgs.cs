using System;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// Raised once the user's roles are known and before the permissions are loaded: a handler may
    /// narrow <see cref="Roles"/> to the ones to work with, or set a Failure status to refuse.
    /// </summary>
    public class VGPermissionsLoadingEventArgs : EventArgs
    {
        public VGPermissionsLoadingEventArgs(string userName, VGRole[] roles)
        {
            UserName = userName;
            Roles = roles;
            Status = VGAuthorizationStatus.Success;
        }

        public string UserName { get; }
        public VGRole[] Roles { get; set; }
        public VGAuthorizationStatus Status { get; set; }
    }
}
