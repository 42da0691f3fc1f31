/*
 * A list of roles that can hand back a sorted copy while keeping its own order.
 */
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A list of roles.</summary>
    public class VGRoleCollection : List<VGRole>
    {
        public VGRoleCollection()
        {
        }

        public VGRoleCollection(IEnumerable<VGRole> roles) : base(roles)
        {
        }

        /// <summary>A sorted copy of the list.</summary>
        public VGRoleCollection GetSortedList(IComparer<VGRole> comparer)
        {
            // Sorting a copy leaves this list untouched, and List.Sort is not stable, so roles the
            // comparer finds equal may swap places.
            VGRoleCollection sorted = new VGRoleCollection(this);
            sorted.Sort(comparer);
            return sorted;
        }
    }
}
