/*
 * Editor or dialog that hosts a permission view, with one value per host.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    internal enum ViewPermissionControlType
    {
        EditUserDialog,
        GroupEditor,
        RoleEditor,
        PermissionSetEditor,
        SharedRoleEditor
    }
}
