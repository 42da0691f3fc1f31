/*
 * Lists the states for showing a role node: normal, blocked for users or groups, already granted
 * despite a block, or restricted by permissions.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper
{
    internal enum RoleNodeUIBehavior
    {
        Normal,
        Users_CantBeGrantedIsTrue,
        Users_CantBeGrantedButAlreadyGranted_Users,
        Groups_CantBeGrantedIsTrue,
        Groups_CantBeGrantedButAlreadyGranted_Users,
        CantBeGrantedDueToPermissionRestriction,
        CantBeRevokedDueToPermissionRestriction
    }
}
