using System;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Permission
{
    /// <summary>An action and its permission, serialized between the console and the application domain of a secured application.</summary>
    [Serializable]
    public class VGActionTransport
    {
        public VGActionTransport(VGGrantedAction action, VGPermission permission)
        {
            Action = action;
            Permission = permission;
        }

        public VGGrantedAction Action { get; }
        public VGPermission Permission { get; }
    }
}
