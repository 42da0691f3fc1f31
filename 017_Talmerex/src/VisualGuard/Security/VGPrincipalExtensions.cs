namespace Talmerex.VisualGuard.Security
{
    /// <summary>Permission look-ups on any principal.</summary>
    public static class VGPrincipalExtensions
    {
        /// <summary>Gives the granted permission with this name (full path, '\' or '/'), and whether it is granted.</summary>
        public static bool TryGetPermission(this VGIPrincipal principal, string permissionName, out VGIPermission permission)
        {
            permission = principal == null ? null : principal.GetPermission(permissionName);
            return permission != null;
        }
    }
}
