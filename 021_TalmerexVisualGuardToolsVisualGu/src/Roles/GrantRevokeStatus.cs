/*
 * Grant state of a role, where the default value 0 is Granted and not None.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    internal enum GrantRevokeStatus
    {
        Granted,
        Revoked,
        None
    }
}
