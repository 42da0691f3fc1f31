using System;

namespace Talmerex.VisualGuard.Security.Action
{
    /// <summary>Names the editor (a type of the action designer) that edits a kind of action.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class VGActionEditorAttribute : System.Attribute
    {
        public VGActionEditorAttribute(string typeName)
        {
            TypeName = typeName;
        }

        /// <summary>Assembly-qualified name of the editor.</summary>
        public string TypeName { get; }
    }
}
