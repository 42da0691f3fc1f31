using System;

namespace Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor
{
    /// <summary>What a member lookup of the application processor is about.</summary>
    [Serializable]
    public class VGApplicationProcessorProviderArgs
    {
        public string TypeAssemblyQualifiedName { get; set; }
        public string MemberName { get; set; }
        public bool ShowAll { get; set; }
    }
}
