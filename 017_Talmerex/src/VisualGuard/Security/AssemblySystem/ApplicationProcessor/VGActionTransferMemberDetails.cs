using System;

namespace Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor
{
    /// <summary>A member (property, field or event) of a type of a secured application, described for the action designer.</summary>
    [Serializable]
    public class VGActionTransferMemberDetails
    {
        public string Name { get; set; }
        /// <summary>"Property", "Field" or "Event".</summary>
        public string MemberType { get; set; }
        public string TypeFullName { get; set; }
        public string DeclaringTypeFullName { get; set; }
        public bool IsStatic { get; set; }

        public override string ToString() => Name;
    }
}
