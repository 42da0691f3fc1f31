/*
 * A plain list of membership accounts, created empty or filled from a sequence of users in that
 * sequence's order.
 */
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A list of accounts.</summary>
    public class VGMembershipUserCollection : List<VGMembershipUser>
    {
        public VGMembershipUserCollection()
        {
        }

        public VGMembershipUserCollection(IEnumerable<VGMembershipUser> users) : base(users)
        {
        }
    }
}
