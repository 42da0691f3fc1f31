/*
 * Wraps a VGAuthorizationStatus and exposes three of its bits as flags; Success (0) makes all
 * three false.
 */
namespace Talmerex.VisualGuard.Security
{
    /// <summary>Result of <see cref="VGSecurityManager.LoadSecurity(string, VGAuthenticationMode, bool)"/>.</summary>
    public class VGAuthorizationState
    {
        public VGAuthorizationState(VGAuthorizationStatus status)
        {
            Status = status;
        }

        public VGAuthorizationStatus Status { get; }
        public bool IsFailed => (Status & VGAuthorizationStatus.Failure) == VGAuthorizationStatus.Failure;
        public bool IsCanceled => (Status & VGAuthorizationStatus.ProcessCanceled) == VGAuthorizationStatus.ProcessCanceled;
        /// <summary>
        /// NoRoleAvailable (5) sets this and IsFailed; RoleRefused (3) sets IsFailed and
        /// IsCanceled.
        /// </summary>
        public bool IsUserNotAuthorized => (Status & VGAuthorizationStatus.NoRolesFound) == VGAuthorizationStatus.NoRolesFound;
        public override string ToString() => Status.ToString();
    }
}
