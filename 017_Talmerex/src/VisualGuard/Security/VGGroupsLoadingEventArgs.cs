using System;
using Talmerex.VisualGuard.Security.Service;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>The groups a user's session may be bound to; a handler may narrow <see cref="SelectedContextualGroups"/>.</summary>
    public class VGGroupsLoadingEventArgs : EventArgs
    {
        public VGGroupsLoadingEventArgs(string userName, VGContextualGroup[] groups, VGAuthorizationStatus status)
        {
            UserName = userName;
            SelectedContextualGroups = groups;
            Status = status;
        }

        public string UserName { get; }
        public VGContextualGroup[] SelectedContextualGroups { get; set; }
        public VGAuthorizationStatus Status { get; set; }
    }
}
