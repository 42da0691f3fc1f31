/*
 * Static helpers for the group search screen. FillGroupSearchCriteria fills the criteria combo box
 * with fixed criteria and searchable profile attributes. CreateSearchBy turns the chosen criterion
 * into a BaseSearchGroupBy subclass wired to the panel, the runtime and the shared last-search
 * object. ApplySorting sorts and pages a list already in memory, which
 * SearchChildGroupsAndDescendants uses after fetching every descendant. For profile attributes,
 * the combo item's ItemValue holds the attribute that CreateSearchBy needs as dataValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.ResourceFiles;
using Talmerex.VisualGuard.Security.CommonProfileAttribute;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups

{
    class SearchGroupFactory
    {
        #region internal method

        internal static void FillGroupSearchCriteria(ComboBox cboSearchCriteria, VGSecurityRuntime runtime)
        {
            List<GroupSearchCriteriaItem> lstSearchGroupsCriteria = new List<GroupSearchCriteriaItem>();
        GroupSearchCriteriaItem item = null;

            // Enum values come in declaration order. ProfileAttribute is skipped here because it
            // gets one entry per searchable attribute below.
            Array lstItems = Enum.GetValues(typeof(SearchGroupsCriterias));
            foreach (SearchGroupsCriterias groupSearchItem in lstItems)
            {
                if (groupSearchItem != SearchGroupsCriterias.ProfileAttribute)
                {
                    item = new GroupSearchCriteriaItem();
                    item.IsStatic = true;
                    item.Id = ((int)groupSearchItem);
                    item.DisplayName = GetDescription(groupSearchItem);
                    item.SearchGroupCriteria = groupSearchItem;
                    lstSearchGroupsCriteria.Add(item);
                }
            }

            // Profile attributes are offered only when the runtime's repository data type name
            // differs from "VGFileRepositoryData". The check compares the type name as a string.
            if (((object)runtime.RepositoryData).GetType().Name != "VGFileRepositoryData")
            {
                // Keeps only attributes with AllowSearch, bucketed by GroupName. The 0 and
                // Int32.MaxValue arguments ask for the whole list at once.
                var lstSearchAttributeForGroup = runtime.Groups.GetAllProfileAttributes(0,Int32.MaxValue).FindAll(x => x.AllowSearch)
                    .GroupBy(x => x.GroupName).ToList();

                foreach (var attributeGroup in lstSearchAttributeForGroup)
                {
                    // Within one bucket, attributes appear in ViewOrder.
                    List<VGGroupProfileAttribute> lstAttributes = attributeGroup.ToList<VGGroupProfileAttribute>().OrderBy(x => x.ViewOrder).ToList();
                    foreach (VGGroupProfileAttribute attribute in lstAttributes)
                    {
                        item = new GroupSearchCriteriaItem();
                        item.IsStatic = false;
                        item.Id = attribute.Id;
                        String itemDescription = string.Empty;
                        // An attribute with no group name gets the plain "Attribute : name" label.
                        // Otherwise the resource format combines group and attribute names, and
                        // GetDescription returns that text unchanged.
                        if (string.IsNullOrEmpty(attributeGroup.Key))
                        {
                            itemDescription = string.Format("{0} : {1}", SearchUserResource.Attribute, attribute.DisplayName);
                        }
                        else
                        {
                            itemDescription = GetDescription(SearchGroupsCriterias.ProfileAttribute,
                        string.Format(SearchUserResource.SearchByProfileAttribute, attributeGroup.Key.ToString(), attribute.DisplayName));
                        }
                        item.DisplayName = itemDescription;
                        item.SearchGroupCriteria = SearchGroupsCriterias.ProfileAttribute;
                        item.ItemValue = attribute;
                        lstSearchGroupsCriteria.Add(item);
                    }
                }
            }
            cboSearchCriteria.DataSource = lstSearchGroupsCriteria;
            cboSearchCriteria.DisplayMember = "DisplayName";
            // Id is a boxed int for fixed criteria but the attribute id for attribute entries, so
            // the combo's selected value differs in type between the two kinds.
            cboSearchCriteria.ValueMember = "Id";
        }

        /// <summary>
        /// dataValue is cast to VGGroupProfileAttribute only in the ProfileAttribute case and
        /// ignored otherwise. AllRootGroups and any unlisted value produce SearchRootGroups.
        /// </summary>
        internal static BaseSearchGroupBy CreateSearchBy(SearchGroupsCriterias criteria, FlowLayoutPanel pnl, VGSecurityRuntime runtime,
            LastGroupSearchValues lastSearchValues, object dataValue)
        {
            BaseSearchGroupBy searchBy = null;
            switch (criteria)
            {
                case SearchGroupsCriterias.AllGroups:
                    searchBy = new SearchAllGroups();
                    break;

                case SearchGroupsCriterias.GroupName:
                    searchBy = new SearchGroupsByName();
                    break;

                case SearchGroupsCriterias.ChildGroups:
                    searchBy = new SearchChildGroups();
                    break;

                case SearchGroupsCriterias.ChildGroupsAndDescendants:
                    searchBy = new SearchChildGroupsAndDescendants();
                    break;

                case SearchGroupsCriterias.ProfileAttribute:
                    searchBy = new SearchGroupsByProfileAttribute((VGGroupProfileAttribute)dataValue);
                    break;

                case SearchGroupsCriterias.AllRootGroups:
                default:
                    searchBy = new SearchRootGroups();
                    break;
            }
            // The panel is optional here, but Draw and SearchGroups both use pnlParent.
            if (pnl != null)
            {
                searchBy.SetParentPanel(pnl);
            }
            // The same last-search object is updated and handed to the searcher, so the criterion
            // and the values the searcher later writes stay in one shared place.
            lastSearchValues.SearchCriteria = criteria;
            searchBy.SetLastSearchedValuesObject(lastSearchValues);
            searchBy.SetRuntime(runtime);
            return searchBy;
        }
        #endregion

        #region private method
        /// <summary>
        /// The second argument is used only for ProfileAttribute. Unlisted values fall back to the
        /// all-groups text.
        /// </summary>
        private static string GetDescription(SearchGroupsCriterias searchCriteria, string itemDescriptionForProfileAttribute="")
        {
            string description = string.Empty;
            switch (searchCriteria)
            {
                case SearchGroupsCriterias.AllGroups:
                    description = GroupResources.SearchByGroupAll;
                    break;

                case SearchGroupsCriterias.GroupName:
                    description = GroupResources.SearchByGroupName;
                    break;

                case SearchGroupsCriterias.ChildGroups:
                    description = GroupResources.SearchChildGroups;
                    break;

                case SearchGroupsCriterias.ChildGroupsAndDescendants:
                    description = GroupResources.SearchChildGroupsAndDescendants;
                    break;

                case SearchGroupsCriterias.AllRootGroups:
                    description = GroupResources.SearchByRootGroups;
                    break;

                case SearchGroupsCriterias.ProfileAttribute:
                    description = itemDescriptionForProfileAttribute;
                    break;

                default:
                    description = GroupResources.SearchByGroupAll;
                    break;
            }
            return description;
        }

        /// <summary>
        /// Any sortBy other than GroupName sorts by LastModification. PageIndex is zero-based: 45
        /// groups with PageSize 20 and PageIndex 2 skip 40 and return the last 5.
        /// </summary>
        internal static List<VGGroup> ApplySorting(List<VGGroup> lstGroups, int PageSize, int PageIndex, 
            VGSortOrderType sortOrder, VGGroupSortByColumnType sortBy)
        {
            List<VGGroup> sortedGroupList = new List<VGGroup>();
            switch (sortBy)
            {
                case VGGroupSortByColumnType.GroupName:
                    if (sortOrder == VGSortOrderType.Ascending)
                    {
                        sortedGroupList = lstGroups.OrderBy(x => x.Name).ToList();
                    }
                    else
                    {
                        sortedGroupList = lstGroups.OrderByDescending(x => x.Name).ToList();
                    }
                    break;

                case VGGroupSortByColumnType.LastModification:
                default:

                    if (sortOrder == VGSortOrderType.Ascending)
                    {
                        sortedGroupList = lstGroups.OrderBy(x => x.LastModification).ToList();
                    }
                    else
                    {
                        sortedGroupList = lstGroups.OrderByDescending(x => x.LastModification).ToList();
                    }
                    break;
            }

            sortedGroupList = sortedGroupList.Skip(PageIndex * PageSize).Take(PageSize).ToList();
            return sortedGroupList;
        }
        #endregion
    }
}
