using System.Collections.ObjectModel;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A list of accounts.</summary>
    public class VGMembershipUserCollection : Collection<VGMembershipUser>
    {
    }
}
