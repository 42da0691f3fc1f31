using System.Collections.ObjectModel;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A list of roles.</summary>
    public class VGRoleCollection : Collection<VGRole>
    {
        public VGRoleCollection()
        {
        }

        public VGRoleCollection(System.Collections.Generic.IList<VGRole> roles) : base(roles)
        {
        }

        public VGRole[] ToArray()
        {
            VGRole[] array = new VGRole[Count];
            CopyTo(array, 0);
            return array;
        }
    }
}
