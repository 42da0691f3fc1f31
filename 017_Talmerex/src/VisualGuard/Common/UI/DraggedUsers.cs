using System.Collections.Generic;

namespace Talmerex.VisualGuard.Common.UI
{
    /// <summary>
    /// Users dragged from the user search onto a group or a role.
    /// </summary>
    public class DraggedUsers
    {
        private readonly List<UserInformation> users;

        public DraggedUsers(List<UserInformation> users)
        {
            this.users = users ?? new List<UserInformation>();
        }

        public List<UserInformation> lstUsers
        {
            get { return this.users; }
        }
    }
}
