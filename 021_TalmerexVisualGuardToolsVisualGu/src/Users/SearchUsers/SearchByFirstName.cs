using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    /// <summary>
    /// Searches users by first name through a text control with a match option.
    /// </summary>
    class SearchByFirstName : BaseSearchCriteria
    {

        /// <summary>
        /// searches the membership engine for the criteria specified and returns the result, 
        /// when the Page index, Page Size etc. is passed. returns the total number of records in outparameter
        /// </summary>
        /// <param name="PageSize">total number of users to search</param>
        /// <param name="PageIndex">starting page index</param>
        /// <param name="SortBy">Sorts the search by user details column</param>
        /// <param name="SortOrder">sorting order of the result</param>
        /// <param name="TotalRecords">out parameter returns the total number of users for the search criteria</param>
        /// <returns>result</returns>
        public override List<VGMembershipUser> Search(int PageSize, int PageIndex, VGPrincipalSortByColumnType SortBy, VGSortOrderType SortOrder, out int TotalRecords)
        {
            VGMembershipUserCollection users = new VGMembershipUserCollection();
            TotalRecords = 0;
            // Draw must have run first so that the control sits at Controls[0]. Any other control
            // there gives an empty result with zero records.
            ucStringSearchOptions UCsearchby = pnlParent.Controls[0] as ucStringSearchOptions;

            if (UCsearchby != null)
            {
                String Text = UCsearchby.SelectedText;
                // There is no try block here, so a null selected criterion throws to the caller.
                String selectItem = UCsearchby.SearchCriteriaSelectedItem.ToString();

                // The text is wrapped in '%' wildcards. "ann" becomes "%ann%" for Contains, "ann%"
                // for StartsWith and "%ann" for EndsWith. Trim then removes only the outer spaces.
                if (selectItem == SearchUserResource.Contains)
                    Text = String.Format("%{0}%", Text);
                else if (selectItem == SearchUserResource.StartsWith)
                    Text = String.Format("{0}%", Text);
                else if (selectItem == SearchUserResource.EndsWith)
                    Text = String.Format("%{0}", Text);

                users = runtime.Membership.FindUsersByFirstName(Text.Trim(), PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);

                // The text is saved without wildcards, and the shared option slot is overwritten
                // with this search's choice.
                objLastSearchedValue.FirstName = UCsearchby.SelectedText;
                objLastSearchedValue.StringSearchCriteriaItem = selectItem;
            }

            return users;
        }

        public override void Draw()
        {
            base.Draw();
            ucStringSearchOptions UCsearchby = new ucStringSearchOptions();
            SetBehaviorForSearchControl(UCsearchby);
            pnlParent.Controls.Add(UCsearchby);
            SetDefaultValueForSearchControl();
        }

        internal override void SetBehaviorForSearchControl(Control control)
        {
            control.Size = new System.Drawing.Size(350, 21);
        }

        /// <summary>
        /// Before any first name search, FirstName and the option slot hold whatever was set
        /// earlier, possibly null.
        /// </summary>
        protected override void SetDefaultValueForSearchControl()
        {
            ucStringSearchOptions UCstrOption = pnlParent.Controls[0] as ucStringSearchOptions;
            UCstrOption.SelectedText = objLastSearchedValue.FirstName;
            UCstrOption.SearchCriteriaSelectedItem = objLastSearchedValue.StringSearchCriteriaItem;
        }

    }
}
