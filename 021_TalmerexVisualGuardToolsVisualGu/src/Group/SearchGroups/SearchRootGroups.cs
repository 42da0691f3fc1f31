/*
 * Lists the groups the runtime reports as root groups and needs no input control, so Draw only
 * runs the base drawing.
 */
#region Using Directives

using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;

#endregion

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups
{
    /// <summary>
    /// Class search root groups
    /// </summary>
    public class SearchRootGroups : BaseSearchGroupBy
    {
        public override List<VGGroup> SearchGroups(int PageSize, int PageIndex, VGSortOrderType sortOrder, VGGroupSortByColumnType sortBy, out int TotalRecords)
        {
            List<VGGroup> lstGroups = runtime.Groups.GetRootGroups();
            // TotalRecords counts every root group before ApplySorting receives the page size and
            // index.
            TotalRecords = lstGroups.Count;
            lstGroups = SearchGroupFactory.ApplySorting(lstGroups, PageSize, PageIndex, sortOrder, sortBy);
            return lstGroups;
        }

        public override void Draw()
        {
            base.Draw();
        }
    }
}
