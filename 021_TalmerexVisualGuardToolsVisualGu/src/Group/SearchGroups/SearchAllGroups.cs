/*
 * Search mode that needs no input. Draw only empties the panel, and SearchGroups passes paging and
 * sorting to the runtime, which returns one page and the total count.
 */
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.ResourceFiles;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups
{
    public class SearchAllGroups : BaseSearchGroupBy
    {
        public override List<VGGroup> SearchGroups(int PageSize, int PageIndex, VGSortOrderType sortOrder, VGGroupSortByColumnType sortBy, out int TotalRecords)
        {
            
            // GetAllGroup takes the page index before the page size, the reverse of this method's
            // parameter order.
            return runtime.Groups.GetAllGroup(PageIndex, PageSize, sortOrder, sortBy, out TotalRecords);
        }

        public override void Draw()
        {
            base.Draw();
        }
    }
}
