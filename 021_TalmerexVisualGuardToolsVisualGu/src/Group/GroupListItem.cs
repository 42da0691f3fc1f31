/*
 * A list row for a group, showing the friendly name with the description and the Id as sub-items,
 * and using image index 6 of the owning ListView.
 */
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
    class GroupListItem : ListViewItem
    {
        public VGGroup VGGroup;
        public GroupListItem(VGGroup group) 
        {
            this.ImageIndex = 6;
            
            this.VGGroup = group;
            this.Text = group.FriendlyName;
            this.SubItems.Add(group.Description);
            this.SubItems.Add(group.Id.ToString());
        }
    }
}
