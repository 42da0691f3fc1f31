/*
 * Holds one entry of the search-criteria combo box. A fixed criterion has IsStatic true and Id set
 * to the enum's int value. A profile attribute has its attribute id as Id and the attribute object
 * in ItemValue.
 */
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using System.Security.Policy;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups
{
    public class GroupSearchCriteriaItem
    {
        #region Public Property
        public object Id { get; set; }

        public string DisplayName { get; set; }

        public bool IsStatic { get; set; }

        public SearchGroupsCriterias SearchGroupCriteria { get; set; }

        public object ItemValue { get; set; }
        #endregion
    }
}
