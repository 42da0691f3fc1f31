/*
 * Searches groups by a typed name. Draw places one TextBox, limited to 64 characters and with a
 * tooltip, in the panel and refills it with the last searched name. SearchGroups trims the text,
 * stores it in the shared last-search object, and asks the runtime for one page of matches plus
 * the total count.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.ResourceFiles;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups
{
    public class SearchGroupsByName : BaseSearchGroupBy
    {
        #region Public Function

        public override List<VGGroup> SearchGroups(int PageSize, int PageIndex, VGSortOrderType sortOrder, VGGroupSortByColumnType sortBy, out int TotalRecords)
        {
            List<VGGroup> lstGroups = new List<VGGroup>();
            TotalRecords = 0;
            // The "as" cast gives null if the first control is not a TextBox, and the method then
            // returns an empty list with TotalRecords 0.
            TextBox txtGroupName = (pnlParent.Controls[0] as TextBox);
            if(txtGroupName != null)
            {
                string GroupName = txtGroupName.Text.Trim();
                this.objLastSearchedValue.GroupName = GroupName;
                // The runtime takes the page index before the page size, the reverse of this
                // method's parameter order.
                lstGroups = runtime.Groups.FindGroupsByName(PageIndex, PageSize, GroupName, sortOrder, sortBy, out TotalRecords);
            }
            return lstGroups;
        }

       
        public override void Draw()
        {
            base.Draw();
            TextBox txtGroupName = new TextBox();
            txtGroupName.MaxLength = 64;
            ToolTip toolTipText = new ToolTip();
            toolTipText.InitialDelay = 200;
            toolTipText.ToolTipTitle = GroupResources.SearchByGroupName;
            toolTipText.SetToolTip(txtGroupName, GroupResources.SearchGroupNameToolTip);
            SetBehaviorForSearchControl(txtGroupName);
            this.pnlParent.Controls.Add(txtGroupName);
            SetDefaultValueForSearchControl();
        }

        /// <summary>
        /// Expects the TextBox at Controls[0], so it is called only after Draw has added it.
        /// </summary>
        protected override void SetDefaultValueForSearchControl()
        {
            (pnlParent.Controls[0] as TextBox).Text = this.objLastSearchedValue.GroupName;
        }
        #endregion     
    }
}
