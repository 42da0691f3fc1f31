/*
 * Supplies the locked/unlocked criterion. Draw fills a drop-down list with the locked and unlocked
 * labels. Search maps the selected index to a user state and asks the membership service for one
 * sorted page of matching users. The choice is saved as a nullable flag in the shared
 * last-searched-values object, and SetDefaultValueForSearchControl uses that flag to reselect the
 * item on the next Draw.
 */
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
	internal class SearchByLockedUnlocked: BaseSearchCriteria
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
			VGMembershipUserCollection uncoll = null;
			TotalRecords = 0;
			ComboBox ctrl = pnlParent.Controls[0] as ComboBox;
			if (ctrl != null)
			{
				// Index 0 is the locked label, which Draw adds first. Every other index, including
				// -1 when nothing is selected, searches unlocked users.
				if (ctrl.SelectedIndex == 0)
				{
					uncoll = runtime.Membership.FindUsersByState(VGMemberShipUserState.IsLocked, PageIndex, PageSize, SortBy
						                                          , SortOrder, out TotalRecords);
					objLastSearchedValue.IsLocked = true;
				}
				else
				{
					uncoll = runtime.Membership.FindUsersByState(VGMemberShipUserState.IsUnlocked, PageIndex, PageSize, SortBy
						                                          , SortOrder, out TotalRecords);
					objLastSearchedValue.IsLocked = false;
				}
					
				return uncoll;
			}
			else
			{
				return new VGMembershipUserCollection();
			}
		}
		

		/// <summary>
		/// Permet d'installer les contrles de recherche dans le panel parent
		/// </summary>
		public override void Draw()
		{
			base.Draw();
			ComboBox _control = new ComboBox();
			// DropDownList stops the user from typing free text, so only the two items added below
			// can be chosen.
			_control.DropDownStyle = ComboBoxStyle.DropDownList;
			_control.Items.Add(SearchUserResource.StatusLocked);
			_control.Items.Add(SearchUserResource.StatusUnlocked);
			SetBehaviorForSearchControl(_control);
			pnlParent.Controls.Add(_control);
			SetDefaultValueForSearchControl();
		}

		protected override void SetDefaultValueForSearchControl()
		{
			ComboBox ctrl = pnlParent.Controls[0] as ComboBox;
			// Index 1 (unlocked) is selected when there is no saved choice or when the saved
			// choice is false. Only a saved true selects locked.
			if (objLastSearchedValue.IsLocked.HasValue)
			{
				if (objLastSearchedValue.IsLocked.Value)
				{
					ctrl.SelectedIndex = 0;
				}
				else
				{
					ctrl.SelectedIndex = 1;
				}
			}
			else
			{
				ctrl.SelectedIndex = 1;
			}
		}
	}
}
