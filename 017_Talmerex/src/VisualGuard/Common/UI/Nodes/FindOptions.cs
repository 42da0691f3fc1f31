using System;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// How a search through the tree compares the searched text with the nodes: see
    /// <see cref="Node.IsMatch"/>, <see cref="Node.FindNext"/> and <see cref="Node.FindPrevious"/>.
    /// </summary>
    public class FindOptions
    {
        private TreeSearchOption searchOption = TreeSearchOption.IgnoreCase;
        private string[] propertyNames;

        /// <summary>
        /// The comparison flags (case, regular expression, whole text or any word).
        /// </summary>
        public TreeSearchOption SearchOption
        {
            get { return this.searchOption; }
            set { this.searchOption = value; }
        }

        /// <summary>
        /// When true, the search starts after the current node instead of at it.
        /// </summary>
        public bool ExcludeCurrentNode { get; set; }

        /// <summary>
        /// Names of the node properties whose values are compared; null or empty means the name.
        /// </summary>
        public string[] PropertyNames
        {
            get { return this.propertyNames; }
            set { this.propertyNames = value; }
        }

        /// <summary>
        /// True when only the name (display name) of the nodes is searched.
        /// </summary>
        public bool OnlyInName
        {
            get { return this.propertyNames == null || this.propertyNames.Length == 0; }
        }

        /// <summary>
        /// True when the value must start the text rather than appear anywhere in it.
        /// </summary>
        public bool StartWith
        {
            get { return this.searchOption.Has(TreeSearchOption.StartWith); }
        }

        public StringComparison ComparisonType
        {
            get
            {
                return this.searchOption.Has(TreeSearchOption.IgnoreCase)
                    ? StringComparison.CurrentCultureIgnoreCase
                    : StringComparison.CurrentCulture;
            }
        }
    }
}
