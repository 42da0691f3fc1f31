using System;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Permission
{
    /// <summary>An action and its permission, serialized between the console and the application domain of a secured application.</summary>
    [Serializable]
    public class VGActionTransport
    {
        /// <summary>The permission is taken with the attribute values of its grant.</summary>
        public VGActionTransport(VGGrantedAction action, VGIGrantedPermission permission)
        {
            Action = action;
            VGGrantedPermission grant = permission as VGGrantedPermission;
            Permission = permission as VGPermission
                ?? (grant != null && permission.Permission != null ? permission.Permission.CloneForGrant(grant) : permission?.Permission);
        }

        /// <summary>With the provider that describes the application's types to the action's editor.</summary>
        public VGActionTransport(VGGrantedAction action, VGIGrantedPermission permission, Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGIApplicationProcessorProvider provider)
            : this(action, permission)
        {
            ApplicationProcessorProvider = provider;
        }

        [NonSerialized]
        private Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGIApplicationProcessorProvider applicationProcessorProvider;

        public Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGIApplicationProcessorProvider ApplicationProcessorProvider
        {
            get { return applicationProcessorProvider; }
            private set { applicationProcessorProvider = value; }
        }

        public VGGrantedAction Action { get; set; }
        public VGPermission Permission { get; }
    }
}
