/*
 * Lists the keys by which event log entries can be grouped for display.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    public enum EventLogsGroupByType
    {
        None,
        Custom,
        Date,
        UserName,
        EventId,
        MachineName,
        Severity,
    }
}
