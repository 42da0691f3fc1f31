/*
 * Pairs a role name with a RoleAction value.
 */
namespace Talmerex.VisualGuard.Security.CRM
{
    /// <summary>
    /// System Roles
    /// </summary>
    internal sealed class SystemRoles
    {
        /// <summary>
        /// Defaults to an empty name and RoleAction.None, so a new instance has a non-null name.
        /// </summary>
        internal SystemRoles()
        {
            this.RoleName = string.Empty;
            this.RoleAction = RoleAction.None;
        }

        internal string RoleName { get; set; }
        internal RoleAction RoleAction { get; set; }
    }
}
