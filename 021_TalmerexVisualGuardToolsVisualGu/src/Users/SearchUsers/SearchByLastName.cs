/*
 * Supplies the last-name criterion for the user search panel. Draw places a 350 by 21
 * string-options control in the inherited panel and restores the previous entry. Search reads that
 * control, turns the chosen operator into a percent-wildcard pattern and asks the runtime's
 * membership service for one sorted page of users by last name. The typed text and operator are
 * saved in the shared last-searched-values object for the next Draw, and both methods look up the
 * control at index 0 of the panel.
 */
using System.Collections.Generic;
using System.Drawing;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
	internal class SearchByLastName: BaseSearchCriteria
	{
		/// <summary>
		/// Permet de faire la recherche sur le repository selon le critres souhait.
		/// </summary>
		/// <param name="PageSize"></param>
		/// <param name="PageIndex"></param>
		/// <param name="SortBy"></param>
		/// <param name="SortOrder"></param>
		/// <param name="TotalRecords"></param>
		/// <returns></returns>
		public override List<VGMembershipUser> Search(int PageSize, int PageIndex, VGPrincipalSortByColumnType SortBy, 
			                                          VGSortOrderType SortOrder, out int TotalRecords)
		{
		    VGMembershipUserCollection uncoll = new VGMembershipUserCollection();
            TotalRecords = 0;

            // Without that control, Search returns the empty collection and a total of zero, and
            // nothing is saved.
            ucStringSearchOptions ctrl = pnlParent.Controls[0] as ucStringSearchOptions;
            if (ctrl != null)
            {
                string strQuery = ctrl.SelectedText;
                string strOperator = ctrl.SearchCriteriaSelectedItem.ToString();
                // For "smi", Contains gives "%smi%", StartsWith gives "smi%" and EndsWith gives
                // "%smi"; any other operator leaves the text unchanged.
                if (strOperator == SearchUserResource.Contains)
                {
                    strQuery = string.Format("%{0}%", strQuery);
                }
                else if (strOperator == SearchUserResource.StartsWith)
                {
                    strQuery = string.Format("{0}%", strQuery);
                }
                else if (strOperator == SearchUserResource.EndsWith)
                {
                    strQuery = string.Format("%{0}", strQuery);
                }

                uncoll = runtime.Membership.FindUsersByLastName(strQuery.Trim(), PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);
                // The raw text is saved rather than the pattern, so the percent signs are added
                // only once when the next search builds the pattern again.
                objLastSearchedValue.LastName = ctrl.SelectedText;
                objLastSearchedValue.StringSearchCriteriaItem = strOperator;
            }
            return uncoll;
		}

		/// <summary>
		/// Permet d'installer les contrles de recherche dans le panel parent
		/// </summary>
		public override void Draw()
		{
			base.Draw();
			ucStringSearchOptions _control = new ucStringSearchOptions();
			SetBehaviorForSearchControl(_control);
			pnlParent.Controls.Add(_control);
			SetDefaultValueForSearchControl();
		}

		internal override void SetBehaviorForSearchControl(Control control)
		{
			control.Size = new Size(350, 21);
		}

	    protected override void SetDefaultValueForSearchControl()
	    {
            ucStringSearchOptions ctrl = pnlParent.Controls[0] as ucStringSearchOptions;
            ctrl.SelectedText = objLastSearchedValue.LastName;
            ctrl.SearchCriteriaSelectedItem = objLastSearchedValue.StringSearchCriteriaItem;
	    }
	}
}
