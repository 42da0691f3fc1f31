using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// A permission moved in the role's permission selection, with what is to be done with it
    /// when the selection is applied (granted, revoked, or nothing after a move and its undo).
    /// </summary>
    internal class PermissionEntity
    {
        internal PermissionEntity(VGPermission permission, GrantRevokeStatus status)
        {
            objVgPermission = permission;
            permissionStatus = status;
        }

        internal VGPermission objVgPermission { get; set; }

        internal GrantRevokeStatus permissionStatus { get; set; }
    }
}
