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

        /// <summary>With the provider that describes the application's types to the action's editor.</summary>
        public VGActionTransport(VGGrantedAction action, VGPermission permission, Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.VGIApplicationProcessorProvider provider)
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
