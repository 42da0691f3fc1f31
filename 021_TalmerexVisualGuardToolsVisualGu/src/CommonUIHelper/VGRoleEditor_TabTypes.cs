/*
 * Holds the same seven role editor tab values, in the same order, as RoleEditor_TabTypes.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper
{
    internal enum VGRoleEditor_TabTypes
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
