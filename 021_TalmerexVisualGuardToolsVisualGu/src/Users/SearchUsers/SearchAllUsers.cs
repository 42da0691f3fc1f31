using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;

using System.Drawing;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    /// <summary>
    /// Search all users
    /// </summary>
    class SearchAllUsers : BaseSearchCriteria
    {
		/// <summary>
		/// Search Criteria Process
		/// </summary>
		/// <param name="PageSize">Page Size</param>
		/// <param name="PageIndex">Page Index</param>
		/// <param name="SortBy">Sort By</param>
		/// <param name="SortOrder">Sort Order</param>
		/// <param name="TotalRecords">Total Records. Out</param>
		/// <returns>List of search users</returns>
        public override List<VGMembershipUser> Search(int PageSize, int PageIndex, VGPrincipalSortByColumnType SortBy, VGSortOrderType SortOrder, out int TotalRecords)
        {
            //Search Users
            return runtime.Membership.GetAllUsers(PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);
        }
    }
}
