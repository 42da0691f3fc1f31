using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A list of permission sets.</summary>
    public class VGPermissionSetCollection : List<VGPermissionSet>
    {
        public VGPermissionSetCollection()
        {
        }

        public VGPermissionSetCollection(IEnumerable<VGPermissionSet> sets) : base(sets)
        {
        }
    }
}
