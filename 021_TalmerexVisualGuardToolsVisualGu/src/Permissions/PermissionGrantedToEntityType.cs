/*
 * Kind of entity a permission is granted to: a role or a permission set.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    public enum PermissionGrantedToEntityType
    {
        Role,
        PermissionSet
    }
}
