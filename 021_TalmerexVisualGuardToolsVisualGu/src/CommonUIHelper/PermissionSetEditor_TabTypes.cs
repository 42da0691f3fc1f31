/*
 * Enumerates the four tabs of a permission set editor.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper
{
    internal enum PermissionSetEditor_TabTypes
    {
        Properties,
        Permissions,
        GrantedPS,
        GrantedPermissions
    }
}
