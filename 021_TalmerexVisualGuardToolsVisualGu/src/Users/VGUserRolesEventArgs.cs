/*
 * Event data that names one role and the application name that goes with it, for role grant and
 * revoke notifications.
 */
using System;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    class VGUserRolesEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are stored as passed, and both properties stay settable afterwards.
        /// </summary>
        public VGUserRolesEventArgs(VGRole objVGRole, string strApplicationName)
        {
            this.objVGRole = objVGRole;
            this.strApplicationName = strApplicationName;
        }
        public VGRole objVGRole { get; set; }
        public string strApplicationName { get; set; }
    }
}
