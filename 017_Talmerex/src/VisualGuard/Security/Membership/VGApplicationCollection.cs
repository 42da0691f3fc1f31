/*
 * A plain list of applications. The second constructor copies the given sequence, so later changes
 * to the source don't reach the list.
 */
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A list of applications.</summary>
    public class VGApplicationCollection : List<VGApplication>
    {
        public VGApplicationCollection()
        {
        }

        public VGApplicationCollection(IEnumerable<VGApplication> applications) : base(applications)
        {
        }
    }
}
