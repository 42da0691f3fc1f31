/*
 * Member kinds a permission matrix can list, with None as the default value 0.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionMatrix
{
    internal enum VGPermissionMatrixMemberType
    {
        None,
        Users, 
        Groups,
        Roles,
        PermissionSets,
        Permissions
    }
}
