using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.FilterPermissions
{
    /// <summary>
    /// Applies no filtering; returns the source list itself, not a copy.
    /// </summary>
    class FilterByDisplayAll:BasePermissionFilterCriteria
    {
        /// <summary>
        /// Method to generate the filtered collection of permission.
        /// </summary>
        /// <returns>Returns a collection of VGPermissionAudit.</returns>
        public override List<VGPermissionAudit> GetFilteredPermissions()
        {
            return lstPermissions;
        }
    }
}
