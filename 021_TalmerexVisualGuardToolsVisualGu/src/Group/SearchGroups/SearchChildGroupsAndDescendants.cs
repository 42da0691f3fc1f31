/*
 * Lets the user pick one group from a lookup that lists every group as an indented tree, then
 * returns all of that group's descendants. Draw loads every group behind a blocking wait window
 * and builds tree-ordered GroupItem rows with FillGroups and FillChildGroups. It then reselects
 * the last chosen group id. SearchGroups reads the selection back from the panel, records its id
 * in the shared last-search object, and fetches all descendants in one call. It then sorts and
 * pages them in memory through SearchGroupFactory.ApplySorting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;


namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups
{
    public class SearchChildGroupsAndDescendants : BaseSearchGroupBy
    {
        #region Public Function

        public override List<VGGroup> SearchGroups(int PageSize, int PageIndex, VGSortOrderType sortOrder, VGGroupSortByColumnType sortBy, out int TotalRecords)
        {
            List<VGGroup> lstGroups = new List<VGGroup>();
            TotalRecords = 0;
            // The direct cast expects the lookup that Draw added at index 0, so Draw must have run
            // first.
            LookUpEdit cboGroups = (LookUpEdit)this.pnlParent.Controls[0]; 
            if(cboGroups != null && cboGroups.EditValue != null)
            {
                // EditValue holds the row's Id (ValueMember "Id"). It is turned back into a Guid
                // through its string and matched against the same list given to DataSource.
                GroupItem groupItem = ((List<GroupItem>)cboGroups.Properties.DataSource).Find(x => x.Id == new Guid(cboGroups.EditValue.ToString()));
                if (groupItem != null)
                {
                    VGGroup parentGroup = groupItem.objVGGroup;
                    this.objLastSearchedValue.SearchByChildGroupAndDescendants_Id = parentGroup.Id;
                    lstGroups = this.runtime.Groups.GetAllDescendantGroupsFromGroup(parentGroup);
                    // TotalRecords counts every descendant before paging, so the caller can work
                    // out the page count while ApplySorting returns only one page.
                    TotalRecords = lstGroups.Count;
                }
            }
            // With no selection this still runs on the empty list, giving an empty page and
            // TotalRecords 0.
            lstGroups = SearchGroupFactory.ApplySorting(lstGroups, PageSize, PageIndex, sortOrder, sortBy);
            return lstGroups;
        }

        public override void Draw()
        {
            base.Draw();
            LookUpEdit cboGroups = new LookUpEdit();
            cboGroups.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            cboGroups.Properties.SearchMode = SearchMode.AutoFilter;
            cboGroups.Properties.PopupFilterMode = PopupFilterMode.StartsWith;
            cboGroups.Properties.DropDownRows = 20;
            cboGroups.Properties.NullText = string.Empty;
            List<GroupItem> lstGroupItems = new List<GroupItem>();
            using (BlockedWaitingWindow window = new BlockedWaitingWindow(SearchUserResource.LoadingGroups, () =>
            {
                // The list is filled inside the wait window's delegate and is read only after
                // ShowDialog returns.
                lstGroupItems = FillGroups();
            }
                ))
            {
                window.ShowDialog();
            }

            cboGroups.Properties.Columns.Add(new LookUpColumnInfo("ModifiedName", "Name"));
            cboGroups.Properties.AutoSearchColumnIndex = 0;
            cboGroups.Properties.DisplayMember = "ModifiedName";
            cboGroups.Properties.ValueMember = "Id";
            // SearchGroups casts DataSource back to List<GroupItem>, so it must stay that type.
            cboGroups.Properties.DataSource = new List<GroupItem>(lstGroupItems);
            cboGroups.Properties.Columns["ModifiedName"].AllowSort = DefaultBoolean.False;
            SetBehaviorForSearchControl(cboGroups);
            this.pnlParent.Controls.Add(cboGroups);
            // Called after the control is added, because SetDefaultValueForSearchControl looks it
            // up at Controls[0].
            SetDefaultValueForSearchControl();
        }

        protected override void SetDefaultValueForSearchControl()
        {
            LookUpEdit cboGroups = (LookUpEdit)this.pnlParent.Controls[0];
            if (cboGroups != null)
            {
                try
                {
                    // Any exception from assigning the remembered id is ignored, which leaves the
                    // lookup empty and lets Draw finish.
                    cboGroups.EditValue = this.objLastSearchedValue.SearchByChildGroupAndDescendants_Id;
                }
                catch
                {
                    // No action
                }
            }
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Groups are sorted by name, so siblings come out alphabetically. A group is a root when
        /// its parent id is not among the loaded groups' ids, and roots are removed before the tree
        /// walk. Example: A with no parent, B under A, C under B gives rows " A", "-| B", "--| C".
        /// Groups whose parent chain never reaches a root are not listed.
        /// </summary>
        private List<GroupItem> FillGroups()
        {
            List<VGGroup> lstAllGroups = this.runtime.Groups.GetAllGroup();
            lstAllGroups = lstAllGroups.OrderBy(g => g.Name).ToList();
            List<Guid> groupids = lstAllGroups.ConvertAll(X => X.VGGroupInformationBeforeSaving.Id);
            List<VGGroup> lstRootGroup = lstAllGroups.FindAll(x =>
            {
                return groupids.Contains(x.VGGroupInformationBeforeSaving.VGGroupParent) == false;
            }
            );
            lstRootGroup.ForEach(X =>
            {
                lstAllGroups.Remove(X);
            }
            );

            List<GroupItem> lstItems = new List<GroupItem>();
            foreach (VGGroup RootGroup in lstRootGroup)
            {
                string modifiedName = string.Format(" {0}", RootGroup.Name);
                GroupItem newItem = new GroupItem(RootGroup.Id, RootGroup.Name, modifiedName, RootGroup);
                lstItems.Add(newItem);
                FillChildGroups(newItem, lstAllGroups, lstItems, "-");
            }
            return lstItems;
        }

        /// <summary>
        /// Depth-first walk that adds one dash to the level prefix per depth. Each matched child is
        /// removed from lstAllGroups before recursing, so every group is listed at most once and
        /// deeper searches scan a shorter list.
        /// </summary>
        private void FillChildGroups(GroupItem parentGroup, List<VGGroup> lstAllGroups, List<GroupItem> lstItems, string level)
        {
            List<VGGroup> lstChildGroup = lstAllGroups.FindAll(x =>
            {
                return x.VGGroupInformationBeforeSaving.VGGroupParent == parentGroup.Id;
            }
            );

            if (lstChildGroup.Count <= 0)
            {
                return;
            }
            lstChildGroup.ForEach(X =>
            {
                lstAllGroups.Remove(X);
            }
            );

            foreach (VGGroup child in lstChildGroup)
            {
                string modifiedName = string.Format("{0}| {1}", level, child.Name);
                GroupItem newItem = new GroupItem(child.Id, child.Name, modifiedName, child);
                lstItems.Add(newItem);
                FillChildGroups(newItem, lstAllGroups, lstItems, level + "-");
            }

        }
        #endregion
    }
}
