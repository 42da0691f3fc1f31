/*
 * Scope a monitoring control covers: the repository, users or one application.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring
{
    public enum MonitoringControlType
    {
        Repository,
        Users,
        Application
    }
}
