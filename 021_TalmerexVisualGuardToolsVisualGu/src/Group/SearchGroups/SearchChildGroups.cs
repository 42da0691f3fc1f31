/*
 * Builds a search criterion that lists every descendant of one group the user picks from a
 * tree-shaped drop-down. Draw loads all groups behind a waiting window, and FillGroups and
 * FillChildGroups flatten them depth-first into GroupItem rows whose ModifiedName carries a dash
 * prefix per level. SearchGroups reads the chosen Id back from that lookup, which it expects at
 * pnlParent.Controls[0]. It asks the runtime for the group's descendants and hands them to
 * SearchGroupFactory.ApplySorting with the page and sort arguments.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups
{
    /// <summary>
    /// Class search child groups
    /// </summary>
    public class SearchChildGroups : BaseSearchGroupBy
    {
        /// <summary>
        /// Returns an empty list with TotalRecords 0 when no group is selected or the selected Id
        /// is not in the lookup's data source. Otherwise it returns the selected group's
        /// descendants.
        /// </summary>
        public override List<VGGroup> SearchGroups(int PageSize, int PageIndex, VGSortOrderType sortOrder, VGGroupSortByColumnType sortBy, out int TotalRecords)
        {
            List<VGGroup> lstGroups = new List<VGGroup>();
            TotalRecords = 0;
            LookUpEdit cboGroups = (LookUpEdit)pnlParent.Controls[0];
            if (cboGroups != null && cboGroups.EditValue != null)
            {
                // EditValue holds the GroupItem Id because Draw sets ValueMember to "Id", so it is
                // parsed back into a Guid and matched against the same list Draw bound.
                GroupItem selectedGroup = ((List<GroupItem>)cboGroups.Properties.DataSource).Find(x => x.Id == new Guid(cboGroups.EditValue.ToString()));
                if (selectedGroup != null)
                {
                    VGGroup group = selectedGroup.objVGGroup;

                    // Stores the chosen group's Id in the shared last-searched state kept by the
                    // base class.
                    objLastSearchedValue.SearchByChildGroup_Id = group.Id;
                    lstGroups =
                      runtime.Groups.GetDescendantGroupsFromGroup(group);
                    // TotalRecords holds the count before ApplySorting receives the page size and
                    // index, so it reflects the whole descendant set.
                    TotalRecords = lstGroups.Count;
                }
            }
            lstGroups = SearchGroupFactory.ApplySorting(lstGroups, PageSize, PageIndex, sortOrder, sortBy);
            return lstGroups;
        }

        public override void Draw()
        {
            base.Draw();
            LookUpEdit cboGroups = new LookUpEdit();
            cboGroups.Properties.TextEditStyle = TextEditStyles.Standard;
            // AutoSuggest with Contains filtering narrows the popup to names containing the typed
            // text anywhere, including the dash prefixes.
            cboGroups.Properties.SearchMode = SearchMode.AutoSuggest;
            cboGroups.Properties.PopupFilterMode = PopupFilterMode.Contains;
            cboGroups.Properties.DropDownRows = 20;
            cboGroups.Properties.NullText = string.Empty;


            //Load all groups and store them
            List<GroupItem> lstGroupItems = new List<GroupItem>();
            // FillGroups runs as the window's action; its result reaches lstGroupItems only
            // through the captured local that the lambda reassigns.
            using (BlockedWaitingWindow objBlockedWaitingWindow = new BlockedWaitingWindow(SearchUserResource.LoadingGroups, () => lstGroupItems = FillGroups()))
            {
                objBlockedWaitingWindow.ShowDialog();
            }
            cboGroups.Properties.Columns.Add(new LookUpColumnInfo("ModifiedName", "Name"));

            cboGroups.Properties.AutoSearchColumnIndex = 0;
            // Shows the indented ModifiedName while the value stays the group Id that SearchGroups
            // parses.
            cboGroups.Properties.DisplayMember = "ModifiedName";
            cboGroups.Properties.ValueMember = "Id";
            cboGroups.Properties.DataSource = new List<GroupItem>(lstGroupItems);
            cboGroups.Properties.Columns["ModifiedName"].AllowSort = DevExpress.Utils.DefaultBoolean.True;

            SetBehaviorForSearchControl(cboGroups);

            pnlParent.Controls.Add(cboGroups);

            // Runs after the lookup has been added to the panel, because it reads the lookup from
            // Controls[0].
            SetDefaultValueForSearchControl();
        }

        private List<GroupItem> FillGroups()
        {
            // Retrieve all groups
            List<VGGroup> lstAllGroups = runtime.Groups.GetAllGroup();
            // FindAll keeps list order, so sorting here makes roots and each set of siblings
            // appear alphabetically in the drop-down.
            lstAllGroups = lstAllGroups.OrderBy(g => g.Name).ToList();

            List<Guid> groupids = lstAllGroups.ConvertAll<Guid>(X => X.VGGroupInformationBeforeSaving.Id);

            // Find root groups and sort them
            List<VGGroup> lstRootGroups = lstAllGroups.FindAll(x => !groupids.Contains(x.VGGroupInformationBeforeSaving.VGGroupParent));
            // A root is any group whose parent Id matches no loaded group. Roots are removed from
            // the pool so that only candidate children remain for FillChildGroups.
            lstRootGroups.ForEach(X => lstAllGroups.Remove(X));

            List<GroupItem> lstGroupItems = new List<GroupItem>();
            foreach (VGGroup group in lstRootGroups)
            {
                // Roots get a leading space, while children get dashes and a bar, e.g. root "
                // Sales", child "-| East", grandchild "--| Boston".
                string modifiedName = string.Format(" {0}", group.Name);
                GroupItem rootGroup = new GroupItem(group.Id, group.Name, modifiedName, group);
                lstGroupItems.Add(rootGroup);
                FillChildGroups(rootGroup, lstAllGroups, lstGroupItems, "-");
            }

            return lstGroupItems;

        }

        private void FillChildGroups(GroupItem parentGroup, List<VGGroup> lstAllGroups, List<GroupItem> lstItems, string level)
        {
            // Find child groups and sort them
            List<VGGroup> lstChildGroups = lstAllGroups.FindAll(x => x.VGGroupInformationBeforeSaving.VGGroupParent == parentGroup.Id);
            if (lstChildGroups.Count <= 0)
            {
                return;
            }
            // Children leave the shared pool before recursion, so each group is emitted at most
            // once. Groups whose parent chain never reaches a root stay in the pool and are not
            // listed.
            lstChildGroups.ForEach(X => lstAllGroups.Remove(X));
            foreach (VGGroup group in lstChildGroups)
            {
                string modifiedName = string.Format("{0}| {1}", level, group.Name);
                GroupItem childGroup = new GroupItem(group.Id, group.Name, modifiedName, group);
                lstItems.Add(childGroup);
                // Each level adds one dash to the prefix, giving a depth-first order where every
                // group directly follows its parent's subtree position.
                FillChildGroups(childGroup, lstAllGroups, lstItems, level + "-");
            }
        }

        protected override void SetDefaultValueForSearchControl()
        {
            LookUpEdit cboSearch = (LookUpEdit)pnlParent.Controls[0];
            if (cboSearch != null)
            {
                try
                {
                    // Any exception from assigning the stored Id is swallowed, which leaves the
                    // lookup unselected.
                    cboSearch.EditValue = objLastSearchedValue.SearchByChildGroupAndDescendants_Id;
                }
                catch
                {
                }
            }
        }
    }
}
