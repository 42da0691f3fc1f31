/*
 * Operation a role selection is made for: granting or revoking it.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    public enum SelectRoleForOperationType
    {
        GrantRole,
        RevokeRole
    }
}
