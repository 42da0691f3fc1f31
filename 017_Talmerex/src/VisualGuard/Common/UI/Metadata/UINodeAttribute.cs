using System;

namespace Talmerex.VisualGuard.Common.UI.Metadata
{
    /// <summary>
    /// Describes a kind of node: its name, the id of that name, its icon resource (the default
    /// image of the node) and its category.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class UINodeAttribute : Attribute
    {
        public string Name { get; set; }

        public string NameID { get; set; }

        public string Icon { get; set; }

        public NodeCategory Category { get; set; }
    }
}
