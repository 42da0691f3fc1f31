using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    /// <summary>
    /// Search approved or not users
    /// </summary>
    class SearchByApprovedPending : BaseSearchCriteria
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
            VGMembershipUserCollection users = null;
            TotalRecords = 0;
            ComboBox ctrl =
                pnlParent.Controls[0] as ComboBox;
            // Only the exact approved label searches approved users. Every other selection, the
            // pending label included, searches pending users. The chosen state is kept in
            // IsApproved for the next Draw.
            if (ctrl != null)
            {
                //Search Users
                if (ctrl.SelectedItem.ToString() == SearchUserResource.StatusApproved)
                {
                    users = runtime.Membership.FindUsersByState(VGMemberShipUserState.Approved, PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);
                    objLastSearchedValue.IsApproved = true;
                }
                else
                {
                    users = runtime.Membership.FindUsersByState(VGMemberShipUserState.Pending, PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);
                    objLastSearchedValue.IsApproved = false;
                }
                return users;
            }
            else
                return new VGMembershipUserCollection();
        }

		/// <summary>
		/// This function is used to customize the display of the search criteria part of the dialog box
		/// </summary>
        public override void Draw()
        {
            base.Draw();
            ComboBox searchControl = new ComboBox();
            searchControl.DropDownStyle = ComboBoxStyle.DropDownList;
            // Item order matters: SetDefaultValueForSearchControl selects index 0 for approved and
            // index 1 for pending.
            searchControl.Items.Add(SearchUserResource.StatusApproved);
            searchControl.Items.Add(SearchUserResource.StatusPending);
            SetBehaviorForSearchControl(searchControl);
            // Add the control before setting defaults, because the default step reads it from
            // pnlParent.Controls[0].
            pnlParent.Controls.Add(searchControl);
            SetDefaultValueForSearchControl();
        }

		/// <summary>
		/// Set default value for search control
		/// </summary>
        protected override void SetDefaultValueForSearchControl()
        {
            ComboBox ctrl
                = pnlParent.Controls[0] as ComboBox;

            // With no remembered state, index 0, the approved entry, is selected.
            if (objLastSearchedValue.IsApproved != null)
            {
                if (objLastSearchedValue.IsApproved == true)
                    ctrl.SelectedIndex = 0;
                else
                    ctrl.SelectedIndex = 1;
            }
            else
                ctrl.SelectedIndex = 0;
        }
    }
}
