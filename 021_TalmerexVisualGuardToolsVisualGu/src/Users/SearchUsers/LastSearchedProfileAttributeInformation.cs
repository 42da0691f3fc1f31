/*
 * Holds the last search entered for one profile attribute so that its search control can be
 * refilled later. An exact search sets Value, a range search sets FromValue and ToValue, and
 * SearchBy records which of the two forms was used.
 */
using System;
using Talmerex.VisualGuard.Security.UserProfile;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    class LastSearchedProfileAttributeInformation
    {
        internal String SearchBy { get; set; }
        internal VGProfileDataType DataType { get; set; }
        internal Object Value { get; set; }
        internal Object FromValue { get; set; }
        internal Object ToValue { get; set; }
        /// <summary>
        /// Set to the id of the attribute, the same id that keys this record in the shared
        /// dictionary of last searches.
        /// </summary>
        internal Guid AttributeId { get; set; }
        
        internal LastSearchedProfileAttributeInformation() { }

        internal LastSearchedProfileAttributeInformation(String searchBy, VGProfileDataType datatype, Object value, Object fromvalue, Object tovalue, Guid attributeid)
        {
            this.SearchBy = searchBy;
            this.DataType = datatype;
            this.Value = value;
            this.FromValue = fromvalue;
            this.ToValue = tovalue;
            this.AttributeId = attributeid;
        }
    }
}
