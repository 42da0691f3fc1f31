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
    }
}
