/*
 * Pairs a VGRole with a RoleStatus in two settable properties; the two-argument constructor fills
 * both, and the parameterless one leaves them at their defaults.
 */
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    internal class RoleEntity
    {
        //Global role object
        public VGRole objVGRole { get; set; }

        //Object to determine role status
        public RoleStatus objRoleStatus { get; set; }

        public RoleEntity(RoleStatus roleStatus, VGRole vgRole)
        {
            objRoleStatus = roleStatus;
            objVGRole = vgRole;
        }

        public RoleEntity()
        {

        }
    }
}
