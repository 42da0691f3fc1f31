/*
 * Keeps a permission's attributes in the order they were added and finds them by name, ignoring
 * case, by scanning from the start.
 */
using System;
using System.Collections.ObjectModel;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The attributes of a permission, found by name (case-insensitive).</summary>
    [Serializable]
    public class VGPermissionAttributeCollection : Collection<VGPermissionAttribute>
    {
        public VGPermissionAttributeCollection()
        {
        }

        /// <summary>A collection of the given attributes, in their order.</summary>
        public VGPermissionAttributeCollection(System.Collections.Generic.IEnumerable<VGPermissionAttribute> attributes)
        {
            foreach (VGPermissionAttribute attribute in attributes)
            {
                Add(attribute);
            }
        }

        /// <summary>
        /// Returns the first attribute whose name matches without regard to case, so of 'Country'
        /// and 'COUNTRY' the earlier one is returned; null when none matches.
        /// </summary>
        public VGPermissionAttribute GetAttributeByName(string name)
        {
            foreach (VGPermissionAttribute attribute in this)
            {
                if (string.Equals(attribute.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return attribute;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the lookup above, so it follows the same case rule.
        /// </summary>
        public bool Contains(string name) => GetAttributeByName(name) != null;

        /// <summary>The attributes, in their order.</summary>
        public VGPermissionAttribute[] GetAllAttributes() => System.Linq.Enumerable.ToArray(this);
    }
}
