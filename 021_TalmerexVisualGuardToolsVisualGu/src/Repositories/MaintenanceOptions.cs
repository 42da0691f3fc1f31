namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    /// <summary>
    /// The Maintenance tool launching options
    /// </summary>
    internal enum MaintenanceOptions
    {
        /// <summary>
        /// Full, Partial and Users select how much the maintenance tool processes.
        /// </summary>
        Full,
        Partial,
        Users
    }
}
