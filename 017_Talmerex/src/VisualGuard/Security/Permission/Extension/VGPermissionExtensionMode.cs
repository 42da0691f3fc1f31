namespace Talmerex.VisualGuard.Security.Permission.Extension
{
    /// <summary>What an extension of a permission does.</summary>
    public enum VGPermissionExtensionMode
    {
        /// <summary>Grants the PowerServer rights its matrix lists.</summary>
        PowerServer = 0,

        /// <summary>Forbids PowerBuilder access through the permission (no PowerServer rights can be given).</summary>
        ProhibitPowerBuilder = 1
    }
}
