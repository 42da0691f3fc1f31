using System;

namespace Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor
{
    /// <summary>A type of a secured application, described for the action designer (passed between application domains).</summary>
    [Serializable]
    public class VGActionTransferTypeDetails
    {
        public string AssemblyName { get; set; }
        public string AssemblyLocation { get; set; }
        public string Namespace { get; set; }
        public string TypeName { get; set; }
        public string TypeFullName { get; set; }
        public string TypeAssemblyQualifiedName { get; set; }
        /// <summary>The base type's full name and namespace, separated by a comma.</summary>
        public string BaseTypeFullName { get; set; }

        public string Name => TypeName;

        public override string ToString() => TypeFullName;
    }
}
