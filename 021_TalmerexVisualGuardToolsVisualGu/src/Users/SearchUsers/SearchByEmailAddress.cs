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
    /// Search by email address
    /// </summary>
    class SearchByEmailAddress : BaseSearchCriteria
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
            TotalRecords = 0;
            VGMembershipUserCollection users = new VGMembershipUserCollection();
            // The criterion control is the first child of the panel, as added by Draw. If it is
            // not there, the result is an empty collection with TotalRecords 0.
            ucStringSearchOptions ctrl
                = pnlParent.Controls[0] as ucStringSearchOptions;
            if (ctrl != null)
            {
                string selectedValue = ctrl.SelectedText;
                string criteria = ctrl.SearchCriteriaSelectedItem.ToString();

                // The % sign is the wildcard: with "abc", Contains sends "%abc%", StartsWith
                // "abc%" and EndsWith "%abc". Any other criterion sends the text unchanged. Trim
                // runs after the wildcards are added, so " abc " with Contains is sent as "% abc
                // %".
                if (criteria == SearchUserResource.Contains)
                    selectedValue = string.Format("%{0}%", selectedValue);
                else if (criteria == SearchUserResource.StartsWith)
                    selectedValue = string.Format("{0}%", selectedValue);
                else if (criteria == SearchUserResource.EndsWith)
                    selectedValue = string.Format("%{0}", selectedValue);

                //Search Users
                users = runtime.Membership.FindUsersByEmail(selectedValue.Trim(), PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);

                // The raw text, without wildcards, is kept so the next Draw refills the box with
                // what was typed.
                objLastSearchedValue.EmailAddress = ctrl.SelectedText;
                objLastSearchedValue.StringSearchCriteriaItem = criteria;
            }
            return users;
        }

        /// <summary>
        /// This function is used to customize the display of the search criteria part of the dialog box
        /// </summary>
        public override void Draw()
        {
            base.Draw();
            ucStringSearchOptions searchControl = new ucStringSearchOptions();
            SetBehaviorForSearchControl(searchControl);
            // Add the control before setting defaults, because SetDefaultValueForSearchControl
            // reads it back from pnlParent.Controls[0].
            pnlParent.Controls.Add(searchControl);
            SetDefaultValueForSearchControl();
        }

		/// <summary>
		/// Set behavior for search control
		/// </summary>
		/// <param name="control">Search control</param>
        internal override void  SetBehaviorForSearchControl(Control control)
        {
            control.Size = new Size(350, 21);
        }

		/// <summary>
		/// Set default value for search control
		/// </summary>
        protected override void SetDefaultValueForSearchControl()
        {
            ucStringSearchOptions ctrl
                = pnlParent.Controls[0] as ucStringSearchOptions;
            ctrl.SearchCriteriaSelectedItem= objLastSearchedValue.StringSearchCriteriaItem;
            ctrl.SelectedText = objLastSearchedValue.EmailAddress;
        }
    }
}
