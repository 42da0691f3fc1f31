/*
 * Role state for a user, with None as the default value 0.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    internal enum RoleStatus
    {
        None,
        Granted,
        Revoked
    }
}
