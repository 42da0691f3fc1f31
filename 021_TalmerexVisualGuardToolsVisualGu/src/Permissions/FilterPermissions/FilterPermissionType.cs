/*
 * Ways to filter permissions: all, or by application, grantee or inheritance.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.FilterPermissions
{
    internal enum FilterPermissionType
    {
        All,
        ByApplication,
        ByGrantedTo,
        ByInherited
    }
}
