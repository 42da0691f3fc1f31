/*
 * Mode a role selection form opens in: granting or revoking roles.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    public enum SelectRoleFormType
    {
        GrantRole,
        RevokeRole
    }
}
