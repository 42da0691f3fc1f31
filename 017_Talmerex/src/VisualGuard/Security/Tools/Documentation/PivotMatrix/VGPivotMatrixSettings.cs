/*
 * Holds the choices for a generated permission matrix as settable flags and a list of
 * applications; nothing in this class reads them. A new instance has permissions, roles, groups,
 * both sheet kinds and users-as-rows on, and every other flag off.
 */
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Tools.Documentation.PivotMatrix
{
    /// <summary>What a generated permission matrix shows.</summary>
    public class VGPivotMatrixSettings
    {
        /// <summary>
        /// The property is get-only, so callers fill this list in place instead of assigning a new
        /// one; it starts empty.
        /// </summary>
        public List<VGApplication> Applications { get; } = new List<VGApplication>();
        public bool ShowPermissions { get; set; } = true;
        public bool ShowRoles { get; set; } = true;
        public bool ShowGroups { get; set; } = true;
        public bool ShowGlobalSheet { get; set; } = true;
        public bool ShowApplicationSpecificSheet { get; set; } = true;
        /// <summary>
        /// Off by default, like every flag below except ShowUsersAsRows.
        /// </summary>
        public bool ShowOnlyWhenRelationExists { get; set; }
        public bool ShowEntityCountPerMatrixItem { get; set; }
        public bool ShowUsersAsRows { get; set; } = true;
        public bool ShowGroupsAsRows { get; set; }
        public bool ShowRolesAsRows { get; set; }
        public bool ShowPSAsRows { get; set; }
        public bool ShowUsersGroupsDependencySheet { get; set; }
        public bool ShowUsersGroupsDependencyInEachApplicationSheet { get; set; }
    }
}
