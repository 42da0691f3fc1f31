using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A list of permission sets.</summary>
    public class VGPermissionSetCollection : List<VGPermissionSet>
    {
        /// <summary>The sets of the collection.</summary>
        public VGPermissionSetCollection PermissionSets => this;

        public VGPermissionSetCollection()
        {
        }

        public VGPermissionSetCollection(IEnumerable<VGPermissionSet> sets) : base(sets)
        {
        }
    }
}
