/*
 * Holds the last choice made in each permission filter; filters write it when a selection changes
 * and read it to restore the selection after a redraw.
 */
using System;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.FilterPermissions
{
    [Serializable]
    class LastSavedPermissionFilterValues
    {
        
        internal FilterPermissionType FilterType { get; set; }

        internal string ApplicationName { get; set; }

        internal VGPermissionAuditGrantedToType GrantedTo { get; set; }

        internal bool Inherited { get; set; }
    }
}
