using System;

namespace Talmerex.VisualGuard.Common.UI.PropertyGrid
{
    /// <summary>
    /// Gives a property shown in the property grid a localized name, description and category (keys
    /// of the SR resources of the property's assembly) and its place in the grid (SortPrefix).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class SRPropertyAttribute : Attribute
    {
        private readonly string name;

        public SRPropertyAttribute(string name)
        {
            this.name = name;
            this.IsVisibleInDoc = true;
        }

        /// <summary>
        /// Resource key of the displayed name.
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }

        /// <summary>
        /// Resource key of the description.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Resource key of the category.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Properties are shown by increasing SortPrefix.
        /// </summary>
        public int SortPrefix { get; set; }

        /// <summary>
        /// False when the property is left out of the generated documentation.
        /// </summary>
        public bool IsVisibleInDoc { get; set; }
    }
}
