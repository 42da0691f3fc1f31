using System;

namespace Talmerex.VisualGuard.Common.UI.Metadata
{
    /// <summary>
    /// Visible = false keeps a node property out of the property grid.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class UINodePropertyAttribute : Attribute
    {
        public UINodePropertyAttribute()
        {
            this.Visible = true;
        }

        public bool Visible { get; set; }
    }
}
