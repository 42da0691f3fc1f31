/*
 * Tells which editor or assignment screen hosts the user search control.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    internal enum ucType
    {
        UsersEditor,
        RoleEditor,
        GroupEditor,
        AssignUsersToGroup,
        GrantRoleToUsers,
        AssignImpersonatedUser
    }
}
