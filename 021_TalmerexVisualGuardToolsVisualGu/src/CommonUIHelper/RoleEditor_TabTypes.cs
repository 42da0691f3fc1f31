/*
 * Enumerates the seven tabs of a role editor, from Properties to GrantedPermissions.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper
{
    internal enum RoleEditor_TabTypes 
    {
        Properties,
        Users,
        Groups,
        ProfileValues,
        Permissions,
        GrantedPS,
        GrantedPermissions
    }
}
