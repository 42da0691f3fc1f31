/*
 * Holds one permission set with its pending grant or revoke status; the set is fixed at
 * construction, while the selection form rewrites the status as the set moves between trees.
 */
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    internal class PermissionSetEntity
    {
        // these datamember will be loaded by Parent class
        internal VGPermissionSet objVgPermSet { get; private set; }
        internal GrantRevokeStatus permissionSetStatus { get; set; }

        public PermissionSetEntity(VGPermissionSet vgPermSet ,GrantRevokeStatus status)
        {
            objVgPermSet = vgPermSet;
            permissionSetStatus = status;
        }
    }
}
