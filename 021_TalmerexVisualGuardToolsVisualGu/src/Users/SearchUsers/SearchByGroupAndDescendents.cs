/*
 * Lets the user pick a group from a drop-down and lists the users of that group together with
 * those of its descendant groups, one page at a time. Draw loads all groups once behind a waiting
 * window and orders them depth-first with indented names through FillGroups and the list-based
 * FillChildGroups. It then adds the bound LookUpEdit as the panel's first control. Search maps the
 * selected Id back to a GroupItem, asks the runtime for the requested page and remembers the group
 * for SetDefaultValueForSearchControl. GetUsersFromGroupAndDescendentGroups builds such a merged
 * page in memory, collecting users by user name, sorting them and cutting out the page itself.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    internal class SearchByGroupAndDescendents : BaseSearchCriteria
    {
        public override List<VGMembershipUser> Search(int PageSize, int PageIndex, VGPrincipalSortByColumnType SortBy, VGSortOrderType SortOrder, out int TotalRecords)
        {
            VGMembershipUserCollection lstResultSearch = new VGMembershipUserCollection();
            TotalRecords = 0;
            // Relies on Draw having placed the lookup at Controls[0].
            LookUpEdit cboGroups = (LookUpEdit)pnlParent.Controls[0];

            // No selection gives an empty result with TotalRecords 0.
            if (!(cboGroups is null) && !(cboGroups.EditValue is null))
            {
                // EditValue holds the group Id (the ValueMember), so it is parsed back into a Guid
                // and looked up in the bound List<GroupItem>.
                GroupItem selectedItem = ((List <GroupItem>)cboGroups.Properties.DataSource).Find(x => (x.Id == new Guid(cboGroups.EditValue.ToString())));
                if (!(selectedItem is null))
                { 
                    VGGroup grp = runtime.Groups.GetGroup(selectedItem.Id);
                    // The runtime pages across the group and its descendants and sets TotalRecords
                    // for the whole result.
                    foreach (var user in runtime.Groups.GetUsersFromGroupAndDescendantGroups(grp, PageIndex, PageSize, SortBy, SortOrder, out TotalRecords))
                    {
                        lstResultSearch.Add(user);
                    }
                    // Stored so the selection is restored when the panel is drawn again.
                    VGGroup group = selectedItem.objVGGroup;
                    if (group != null)
                    {
                        objLastSearchedValue.LastSelectedGroup = group;
                    }
                }
            }
            return lstResultSearch;
        }
        public override void Draw()
        {
            base.Draw();

            LookUpEdit cboGroups = new LookUpEdit();

            ((RepositoryItemButtonEdit)cboGroups.Properties).TextEditStyle = TextEditStyles.Standard;

            cboGroups.Properties.SearchMode = SearchMode.OnlyInPopup;
            // Typed text filters popup rows whose indented ModifiedName contains it.
            cboGroups.Properties.PopupFilterMode = PopupFilterMode.Contains;
            cboGroups.Properties.DropDownRows = 20; // Max row to display at once (scroll for more)
            ((RepositoryItem)cboGroups.Properties).NullText = string.Empty;
            // Load Groups from DB
            var lstGroupItems = new List<GroupItem>();
            // The lambda replaces lstGroupItems, so the list is read only after ShowDialog
            // returns.
            using (BlockedWaitingWindow frmBlockedWaitingWindow = new BlockedWaitingWindow(SearchUserResource.LoadingGroups, () => { lstGroupItems = FillGroups(); }))
            {
                frmBlockedWaitingWindow.ShowDialog();
            }

            cboGroups.Properties.Columns.Add(new LookUpColumnInfo("ModifiedName", "Name"));
            cboGroups.Properties.AutoSearchColumnIndex = 0;
            ((RepositoryItemLookUpEditBase)cboGroups.Properties).DisplayMember = "ModifiedName";
            ((RepositoryItemLookUpEditBase)cboGroups.Properties).ValueMember = "Id";
            ((RepositoryItemLookUpEditBase)cboGroups.Properties).DataSource = new List<GroupItem>(lstGroupItems);
            cboGroups.Properties.Columns["ModifiedName"].AllowSort = DevExpress.Utils.DefaultBoolean.True;

            SetBehaviorForSearchControl(cboGroups);

            // Added before SetDefaultValueForSearchControl, which reads it back as Controls[0].
            pnlParent.Controls.Add(cboGroups);
            SetDefaultValueForSearchControl();
        }
        protected override void SetDefaultValueForSearchControl()
        {
            LookUpEdit cboGroups = (LookUpEdit)pnlParent.Controls[0];
            if (!(cboGroups is null) && (objLastSearchedValue.LastSelectedGroup != null))
            {
                try
                {
                    // Exceptions from setting the stored Id are swallowed so the panel still
                    // draws.
                    cboGroups.EditValue = objLastSearchedValue.LastSelectedGroup.Id;
                }
                catch (Exception)
                {
                    //Catch if the value is not correct
                }
            }
        }

        /// <summary>
        /// Get Users From Group and the different descendent groups ( The users belonging to multiple group will ony be there one time)
        /// </summary>
        /// <param name="group"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="TotalRecords"></param>
        /// <returns></returns>
        private List<VGMembershipUser> GetUsersFromGroupAndDescendentGroups(VGGroup group, int pageSize, int pageIndex, VGPrincipalSortByColumnType SortBy, VGSortOrderType SortOrder, out int TotalRecords)
        {
            // Keyed by UserName, so a user who belongs to several groups in the subtree is kept
            // once, with the first user object found.
            var dicLstUsers = new Dictionary<string, VGMembershipUser>();

            // The group's own users are read as page index 0 with size int.MaxValue, so all of
            // them come back in one call; the TotalRecords set here is replaced after the merge.
            foreach (var user in runtime.Groups.GetUsersFromGroup(group, 0, int.MaxValue, VGPrincipalSortByColumnType.LastModificationDate, VGSortOrderType.DESC, out TotalRecords))
            {
                // Dictionary.Add throws on a repeated key, so user names within this first result
                // must be distinct.
                dicLstUsers.Add(user.UserName, user);
            }

            //get all decendent groups
            var lstDecendentGroups = runtime.Groups.GetAllDescendantGroupsFromGroup(group);
            // Each descendant returned by GetAllDescendantGroupsFromGroup is read with the unpaged
            // GetUsersFromGroup overload, and users already collected are skipped.
            foreach (VGGroup childGroup in lstDecendentGroups)
            {
                foreach (var user in runtime.Groups.GetUsersFromGroup(childGroup))
                {
                    if (!dicLstUsers.ContainsKey(user.UserName))
                    {
                        dicLstUsers.Add(user.UserName, user);
                    }
                }
            }
            // The reported total is the merged, de-duplicated count, not any count from the
            // runtime.
            TotalRecords = dicLstUsers.Count;

            // Worked example: 25 users, pageSize 10, pageIndex 2 gives index 20 and length 25 - 20
            // = 5, so the page holds users 21 to 25.
            int index = pageIndex * pageSize;
            // Past the end length goes negative, e.g. pageIndex 3 gives -5; Take treats a negative
            // count as zero, so the page comes back empty.
            int length = (TotalRecords - index) < pageSize ? (TotalRecords - index) : pageSize;

            var lstUsers = dicLstUsers.Values.ToList();

            // The whole merged list is sorted before paging so every page follows one global
            // order; any column not listed falls to the default branch.
            switch (SortBy)
            {
                case VGPrincipalSortByColumnType.Username:
                    lstUsers = SortOrder == VGSortOrderType.ASC ? lstUsers.OrderBy(x => x.UserName).ToList() : lstUsers.OrderByDescending(x => x.UserName).ToList();
                    break;
                case VGPrincipalSortByColumnType.FirstName:
                    lstUsers = SortOrder == VGSortOrderType.ASC ? lstUsers.OrderBy(x => x.FirstName).ToList() : lstUsers.OrderByDescending(x => x.FirstName).ToList();
                    break;
                case VGPrincipalSortByColumnType.LastName:
                    lstUsers = SortOrder == VGSortOrderType.ASC ? lstUsers.OrderBy(x => x.LastName).ToList() : lstUsers.OrderByDescending(x => x.LastName).ToList();
                    break;
                case VGPrincipalSortByColumnType.IsApproved:
                    lstUsers = SortOrder == VGSortOrderType.ASC ? lstUsers.OrderBy(x => x.IsApproved).ToList() : lstUsers.OrderByDescending(x => x.IsApproved).ToList();
                    break;
                case VGPrincipalSortByColumnType.IsLockedOut:
                    lstUsers = SortOrder == VGSortOrderType.ASC ? lstUsers.OrderBy(x => x.IsLockedOut).ToList() : lstUsers.OrderByDescending(x => x.IsLockedOut).ToList();
                    break;
                case VGPrincipalSortByColumnType.Email:
                    lstUsers = SortOrder == VGSortOrderType.ASC ? lstUsers.OrderBy(x => x.Email).ToList() : lstUsers.OrderByDescending(x => x.Email).ToList();
                    break;
                case VGPrincipalSortByColumnType.CreationDate:
                    lstUsers = SortOrder == VGSortOrderType.ASC ? lstUsers.OrderBy(x => x.CreationDate).ToList() : lstUsers.OrderByDescending(x => x.CreationDate).ToList();
                    break;
                case VGPrincipalSortByColumnType.AuthenticationMode:
                    lstUsers = SortOrder == VGSortOrderType.ASC ? lstUsers.OrderBy(x => x.AuthenticationMode).ToList() : lstUsers.OrderByDescending(x => x.AuthenticationMode).ToList();
                    break;
                default:
                    // The default sorts by LastModificationDate, the same column used for the
                    // first fetch.
                    lstUsers = SortOrder == VGSortOrderType.ASC ? lstUsers.OrderBy(x => x.LastModificationDate).ToList() : lstUsers.OrderByDescending(x => x.LastModificationDate).ToList();
                    break;
            }
            lstUsers = lstUsers.Skip(index).Take(length).ToList();

            return lstUsers;
        }

        /// <summary>
        /// Fill all the groups without optimization.
        /// </summary>
        /// <returns></returns>
        private List<GroupItem> FillGroups()
        {
            // Same tree build as SearchByGroup: one GetAllGroup call, a name sort, roots split
            // off, and each root followed by its subtree in depth-first order.
            Stopwatch sp = new Stopwatch();
            sp.Start();
            List<VGGroup> lstAllGroups = runtime.Groups.GetAllGroup();

            // FindAll keeps list order, so this sort puts roots and each set of siblings in name
            // order.
            lstAllGroups = lstAllGroups.OrderBy(g => g.Name).ToList();

            List<Guid> groupids = lstAllGroups.ConvertAll<Guid>(X => X.VGGroupInformationBeforeSaving.Id);
            // A group whose parent id matches no loaded group id, for example one with no parent,
            // is treated as a root.
            List<VGGroup> lstRootGroup = lstAllGroups.FindAll(x => groupids.Contains(x.VGGroupInformationBeforeSaving.VGGroupParent) == false);
            lstRootGroup.ForEach(X =>
            {
                // Removing roots leaves only the groups the child scans still have to place.
                lstAllGroups.Remove(X);
            });
            List<GroupItem> lstGroupItems = new List<GroupItem>();

            foreach (VGGroup objRoot in lstRootGroup)
            {
                // Roots start with one space and no bar, children with dashes and a bar: root A,
                // child C and grandchild D read " A", "-| C", "--| D".
                string modifiedname = string.Format(" {0}", objRoot.Name);
                GroupItem root = new GroupItem(objRoot.Id, objRoot.Name, modifiedname, objRoot);

                lstGroupItems.Add(root);

                // get the childgroup recursivelly
                FillChildGroups(root, lstAllGroups, lstGroupItems, "-");
            }

            sp.Stop();
            VGTrace.WriteInfo(string.Format("Search by groups : Time to load groups: {0} ", sp.Elapsed));

            return lstGroupItems;
        }

        /// <summary>
        /// Builds rows by asking the runtime for each parent's groups through
        /// GetDescendantGroupsFromGroup, sorted by name; count is the shared depth, raised on
        /// entering a level with children and lowered after that level's last child, so from 0 the
        /// children read " -| Name" and grandchildren " - -| Name".
        /// </summary>
        private void FillChildGroups(VGGroup parentGroup, ref List<GroupItem> lstItems, ref int count)
        {
            List<VGGroup> lstChildGroup = runtime.Groups.GetDescendantGroupsFromGroup(parentGroup);
            lstChildGroup = lstChildGroup.OrderBy(g => g.Name).ToList();
            if (lstChildGroup.Count > 0)
            {
                count++;
                StringBuilder levelOffset = new StringBuilder();
                for (int i = 0; i < count; i++)
                {
                    levelOffset.Append(" -");
                }

                for (int i = 0; i < lstChildGroup.Count; i++)
                {
                    VGGroup childGroup = lstChildGroup.ToList()[i];
                    string modifiedname = string.Format("{0}| {1}", levelOffset.ToString(), childGroup.Name);

                    lstItems.Add(new GroupItem(childGroup.Id, childGroup.Name, modifiedname, childGroup));

                    // get the childgroup recursivelly
                    FillChildGroups(childGroup, ref lstItems, ref count);
                    if (i == lstChildGroup.Count - 1)
                    {
                        count--;
                    }
                }
            }
        }

        /// <summary>
        /// Fill the list of groups using a predicate to find the child groups ( to avoid query to DB)
        /// </summary>
        /// <param name="parentGroup"></param>
        /// <param name="lstAllGroups"></param>
        /// <param name="lstItems"></param>
        /// <param name="level"></param>
        private void FillChildGroups(GroupItem parentGroup, List<VGGroup> lstAllGroups, List<GroupItem> lstItems, string level)
        {
            // Finds parentGroup's direct children among the groups not yet placed.
            List<VGGroup> lstChildGroup = lstAllGroups.FindAll(x => x.VGGroupInformationBeforeSaving.VGGroupParent == parentGroup.Id);

            if (lstChildGroup.Count > 0)
            {
                // Removing the children before recursing keeps each group in the output once and
                // shortens later scans.
                lstChildGroup.ForEach(X =>
                {
                    lstAllGroups.Remove(X);
                });
                foreach (VGGroup childGroup in lstChildGroup)
                {
                    string modifiedname = string.Format("{0}| {1}", level, childGroup.Name);
                    GroupItem item = new GroupItem(childGroup.Id, childGroup.Name, modifiedname, childGroup);

                    lstItems.Add(item);

                    // get the childgroup recursivelly
                    FillChildGroups(item, lstAllGroups, lstItems, level + "-");
                }
            }
        }
    }
}
