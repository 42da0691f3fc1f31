/*
 * Supplies the user-logon criterion and works like the last-name one. Draw puts a 350 by 21
 * string-options control in the inherited panel and restores the previous text and operator.
 * Search turns the operator into a percent-wildcard pattern and calls FindUsersByName with the
 * paging and sort arguments. The text the user typed and the operator are saved as the user-name
 * entry of the shared last-searched-values object, ready for the next Draw.
 */
using System.Collections.Generic;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using System.Drawing;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
	internal class SearchByUserLogon: BaseSearchCriteria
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
            TotalRecords = 0;
            VGMembershipUserCollection uncoll = new VGMembershipUserCollection();

		    ucStringSearchOptions ctrl = pnlParent.Controls[0] as ucStringSearchOptions;
			// If the first control in the panel is not a string-options control, Search returns an
			// empty collection with a total of zero and saves nothing.
			if (ctrl != null)
			{
                string strQuery = ctrl.SelectedText;
                string strOperator = ctrl.SearchCriteriaSelectedItem.ToString();
                // For "adm", Contains gives "%adm%", StartsWith gives "adm%" and EndsWith gives
                // "%adm"; other operators pass the text as typed. Trim is applied to the finished
                // pattern.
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

                uncoll = runtime.Membership.FindUsersByName(strQuery.Trim(), PageIndex, PageSize, SortBy, SortOrder,
                                                                out TotalRecords);
                objLastSearchedValue.UserName = ctrl.SelectedText;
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
			// The control has to be added first because SetDefaultValueForSearchControl fetches it
			// from index 0 of the panel.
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
            ctrl.SelectedText = objLastSearchedValue.UserName;
            ctrl.SearchCriteriaSelectedItem = objLastSearchedValue.StringSearchCriteriaItem;
        }
	}
}
