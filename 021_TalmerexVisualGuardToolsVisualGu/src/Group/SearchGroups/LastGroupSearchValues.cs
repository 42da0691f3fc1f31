/*
 * Remembers the user's last group search so a redrawn search control can be filled in again. It
 * keeps the chosen criterion, the typed name, the selected parent group ids, and profile-attribute
 * searches keyed by attribute id.
 */
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.CommonProfileAttribute;
using System;
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups
{
    internal class LastGroupSearchValues
    {
        #region private Data members
        /// <summary>
        /// Backing store for LstSearchedProfileAttributes. It is internal, so callers can reach the
        /// dictionary either through this field or through the property.
        /// </summary>
        internal Dictionary<Guid, LastSearchedGroupProfileAttribute> _lstSearchedProfileAttributes = new Dictionary<Guid, LastSearchedGroupProfileAttribute>();
        #endregion
        #region internal properties

        internal SearchGroupsCriterias SearchCriteria { get; set; }

        internal string GroupName { get; set; }
        internal Guid SearchByChildGroup_Id { get; set; }
        internal Guid SearchByChildGroupAndDescendants_Id { get; set; }

        internal Dictionary<Guid, LastSearchedGroupProfileAttribute> LstSearchedProfileAttributes
        {
            get
            {
                return _lstSearchedProfileAttributes;
            }
            set
            {
                _lstSearchedProfileAttributes = value;
            }
        }
        #endregion

        #region public method
        /// <summary>
        /// Resets to the root-groups criterion with an empty name and Guid.Empty ids. The attribute
        /// dictionary is replaced with a new one rather than cleared, so any reference still held
        /// to the old dictionary keeps its entries.
        /// </summary>
        public void ClearValues()
        {
            GroupName = string.Empty;
            SearchCriteria = SearchGroupsCriterias.AllRootGroups;
            SearchByChildGroup_Id = Guid.Empty;
            SearchByChildGroupAndDescendants_Id = Guid.Empty;
            LstSearchedProfileAttributes = new Dictionary<Guid, LastSearchedGroupProfileAttribute>();
        }
        #endregion  
    }


    /// <summary>
    /// One remembered profile-attribute search. It keeps the attribute id and its data type with a
    /// single Value and a FromValue/ToValue pair.
    /// </summary>
    internal class LastSearchedGroupProfileAttribute
    {
        internal LastSearchedGroupProfileAttribute(string searchBy, VGCommonProfileDataType datatype, object value, object fromvalue,
           object tovalue, Guid attributeid)
        {
            SearchBy = searchBy;
            DataType = datatype;
            Value = value;
            FromValue = fromvalue;
            ToValue = tovalue;
            AttributeId = attributeid;
        }

        /// <summary>
        /// Leaves every property at its default: null references and Guid.Empty.
        /// </summary>
        internal LastSearchedGroupProfileAttribute()
        {

        }

        internal string SearchBy { get; set; }

        internal VGCommonProfileDataType DataType { get; set; }

        internal object Value { get; set; }

        internal object FromValue { get; set; }

        internal object ToValue { get; set; }

        internal Guid AttributeId { get; set; }
    }
}
