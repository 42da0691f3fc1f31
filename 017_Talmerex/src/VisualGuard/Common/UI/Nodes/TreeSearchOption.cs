/*
 * Search comparison options kept as bit flags in an int. Options are combined with + (bitwise or)
 * and removed with - (and-not). Has tests whether options are included, and equality and hashing
 * compare the raw flags.
 */
using System;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Comparison flags of a <see cref="FindOptions"/>; callers combine them with +.
    /// </summary>
    [Serializable]
    public struct TreeSearchOption : IEquatable<TreeSearchOption>
    {
        /// <summary>
        /// None has no bits set, so Has(None) is false, although its empty set of flags is
        /// trivially contained.
        /// </summary>
        public static readonly TreeSearchOption None = new TreeSearchOption(0);
        public static readonly TreeSearchOption IgnoreCase = new TreeSearchOption(1);
        public static readonly TreeSearchOption RegularExpression = new TreeSearchOption(2);
        public static readonly TreeSearchOption ContainsAnyWord = new TreeSearchOption(4);
        public static readonly TreeSearchOption StartWith = new TreeSearchOption(8);

        private readonly int flags;

        private TreeSearchOption(int flags)
        {
            this.flags = flags;
        }

        /// <summary>
        /// True when every flag of option is set here.
        /// </summary>
        public bool Has(TreeSearchOption option)
        {
            // Example: (IgnoreCase + StartWith).Has(StartWith) gives 9 & 8 == 8, which is true.
            // Has(IgnoreCase + RegularExpression) gives 9 & 3 = 1, which is not 3, so it is false.
            return (this.flags & option.flags) == option.flags && option.flags != 0;
        }

        public static TreeSearchOption operator +(TreeSearchOption a, TreeSearchOption b)
        {
            return new TreeSearchOption(a.flags | b.flags);
        }

        public static TreeSearchOption operator -(TreeSearchOption a, TreeSearchOption b)
        {
            // Removing an absent flag changes nothing: IgnoreCase - StartWith stays 1.
            return new TreeSearchOption(a.flags & ~b.flags);
        }

        public static bool operator ==(TreeSearchOption a, TreeSearchOption b)
        {
            return a.flags == b.flags;
        }

        public static bool operator !=(TreeSearchOption a, TreeSearchOption b)
        {
            return a.flags != b.flags;
        }

        public bool Equals(TreeSearchOption other)
        {
            return this.flags == other.flags;
        }

        public override bool Equals(object obj)
        {
            return obj is TreeSearchOption && Equals((TreeSearchOption)obj);
        }

        public override int GetHashCode()
        {
            // The flag bits serve as the hash, so equal options hash alike.
            return this.flags;
        }
    }
}
