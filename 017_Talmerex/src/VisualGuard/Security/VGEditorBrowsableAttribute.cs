using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>Marks a property as shown, hidden or advanced in the console's property grid.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class VGEditorBrowsableAttribute : Attribute
    {
        public VGEditorBrowsableAttribute(VGEditorBrowsableState state)
        {
            State = state;
        }

        public VGEditorBrowsableState State { get; }
    }
}
