/*
 * Wraps each attribute of a permission in a view bound to one shared grant. Reads and writes then
 * go through the grant's Attributes dictionary, and attributes can be found by name without regard
 * to case.
 */
using System.Collections.ObjectModel;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The attributes of a granted permission, in the permission's order.</summary>
    public class VGGrantedPermissionAttributeCollection : Collection<VGGrantedPermissionAttribute>
    {
        /// <summary>
        /// Every wrapper holds the same grant, so a value set through one attribute is saved in
        /// that shared dictionary.
        /// </summary>
        internal VGGrantedPermissionAttributeCollection(VGGrantedPermission grant, VGPermission permission)
        {
            foreach (VGPermissionAttribute attribute in permission.Attributes)
            {
                Add(new VGGrantedPermissionAttribute(grant, attribute));
            }
        }

        public VGGrantedPermissionAttribute GetAttributeByName(string name)
        {
            foreach (VGGrantedPermissionAttribute attribute in this)
            {
                // The first attribute in the permission's order that matches ignoring case is
                // returned, and null when none matches.
                if (string.Equals(attribute.Name, name, System.StringComparison.OrdinalIgnoreCase))
                {
                    return attribute;
                }
            }
            return null;
        }
    }
}
