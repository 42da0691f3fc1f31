/*
 * Provides the search criterion that lists users inactive since a chosen date. Draw adds a label,
 * a date picker named "dtpicker", a warning icon and a check box named "chk" to pnlParent, and
 * Search finds the picker and check box again by those names, so the names must match. After each
 * search the picker's date is stored in objLastSearchedValue, and SetDefaultValueForSearchControl
 * writes it back into the picker at the end of Draw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    /// <summary>
    /// Class to handle for the criteria for searching inactive users.
    /// </summary>
    class SearchInActiveUsersByLastActivityDate : BaseSearchCriteria
    {
        public override List<VGMembershipUser> Search(int PageSize, int PageIndex, VGPrincipalSortByColumnType SortBy, VGSortOrderType SortOrder, out int TotalRecords)
        {
            TotalRecords = 0;
            List<VGMembershipUser> ListUsers = new VGMembershipUserCollection();

            pnlParent.Controls.Find("dtpicker", false);
            Control[] ctrl = pnlParent.Controls.Find("dtpicker", false);

            // If no control named "dtpicker" exists, or it is not a DateTimePicker, no query runs
            // and the empty collection is returned with TotalRecords at 0.
            if (ctrl.Length > 0)
            {
                DateTimePicker datePicker = ctrl[0] as DateTimePicker;

                if (datePicker != null)
                {
                    CheckBox chk = (CheckBox)pnlParent.Controls.Find("chk", false)[0];
                   
                        // Only the date part of the picker is sent, and the check box state is
                        // negated, so ticking it passes false. TotalRecords is filled by the
                        // membership call.
                        ListUsers = runtime.Membership.FindInactiveUsersByLastActivityDate(datePicker.Value.Date, !chk.Checked, PageIndex, PageSize, SortBy, SortOrder, out TotalRecords);
                        // This line runs only after the query returns, so a query that throws
                        // leaves the previously stored date in place.
                        objLastSearchedValue.InActiveUsersSinceDate = datePicker.Value.Date;
                    
                    
                }
            }

            return ListUsers;
        }

        public override void Draw()
        {
            base.Draw();


            Label lblinActiveUserSinceDate = new Label();
            lblinActiveUserSinceDate.Text = SearchUserResource.InActiveUsersLabel;
            lblinActiveUserSinceDate.Margin = new Padding(3,6,3,5);
            lblinActiveUserSinceDate.AutoSize = true;

            DateTimePicker datePicker = new DateTimePicker();
            datePicker.Name = "dtpicker";
            // The starting value is one year before today at midnight.
            // SetDefaultValueForSearchControl replaces it at the end of Draw.
            datePicker.Value = DateTime.Now.Date.AddYears(-1);

            SetBehaviorForSearchControl(datePicker);
            ToolTip toolTipDate = new ToolTip()
                                { InitialDelay = 200, ToolTipTitle = SearchUserResource.SearchByLastActivityDate };
            toolTipDate.SetToolTip(datePicker, SearchUserResource.SearchByLastActivityDateToolTip);

            var pbWarning = new PictureBox();
            pbWarning.Size = new System.Drawing.Size(18, 18);
            pbWarning.Image = ImageResource.warning_16;
            pbWarning.Margin = new Padding(8, 6, 3, 5);
            pbWarning.Cursor = Cursors.Hand;
            ToolTip toolTipWarning= new ToolTip();
            toolTipWarning.SetToolTip(pbWarning, SearchUserResource.SearchByLastActivityDateWarning);

            var checkBox = new CheckBox();
            checkBox.Name= "chk";
            checkBox.Margin = new Padding(5, 6, 3, 5);
            checkBox.Text = SearchUserResource.IncludeNewUsers;
            ToolTip toolTipChkBox = new ToolTip();
            toolTipChkBox.SetToolTip(checkBox, SearchUserResource.IncludeUsersCreatedNotAuthenticated);
            checkBox.AutoSize = true;
            checkBox.Checked = false; 

            pnlParent.Controls.Add(lblinActiveUserSinceDate);
            pnlParent.Controls.Add(datePicker);
            pnlParent.Controls.Add(pbWarning);
            pnlParent.Controls.Add(checkBox);
            // This call must come after the controls are added, because the picker is looked up by
            // name in pnlParent.
            SetDefaultValueForSearchControl();
        }

        protected override void SetDefaultValueForSearchControl()
        {
            // The lookup gives null if no control has that name or the control is another type,
            // and then the picker is left unchanged.
            DateTimePicker datePicker = pnlParent.Controls["dtpicker"] as DateTimePicker;
            if (datePicker != null)
            {
                datePicker.Value = objLastSearchedValue.InActiveUsersSinceDate;
            }
        }

    }
}
