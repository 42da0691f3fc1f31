using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Common.UI
{
    /// <summary>
    /// A user being dragged: its id in the repository and the user itself.
    /// </summary>
    public class UserInformation
    {
        private readonly string userId;
        private readonly VGMembershipUser user;

        public UserInformation(string userId, VGMembershipUser user)
        {
            this.userId = userId;
            this.user = user;
        }

        public string UserID
        {
            get { return this.userId; }
        }

        public VGMembershipUser objUser
        {
            get { return this.user; }
        }
    }
}
