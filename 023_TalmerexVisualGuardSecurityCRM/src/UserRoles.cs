/*
 * Associates a user identifier with a list of SystemRoles entries.
 */
using System;
using System.Collections.Generic;
namespace Talmerex.VisualGuard.Security.CRM
{
    /// <summary>
    /// User Roles
    /// </summary>
    [Serializable]
    internal sealed class UserRoles
    {
        internal UserRoles()
        {
            this.UserId = string.Empty;
            // Created empty here so callers can add roles without a null check.
            this.Roles = new List<SystemRoles>();
        }

        internal string UserId { get; set; }
        internal List<SystemRoles> Roles { get; set; }
    }
}
