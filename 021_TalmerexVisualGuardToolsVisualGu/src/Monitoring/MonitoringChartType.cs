/*
 * Kinds of monitoring chart: attendance, historical or real time data.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring
{
    public enum MonitoringChartType
    {
        Attendance,
        Historical,
        RealTime
    }
}
