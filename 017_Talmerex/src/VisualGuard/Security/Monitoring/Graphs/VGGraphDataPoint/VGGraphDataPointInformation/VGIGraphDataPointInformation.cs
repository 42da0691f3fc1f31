using System;

namespace Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint.VGGraphDataPointInformation
{
    /// <summary>
    /// Which log events a point counts: the event id (0 for series that are not log events), the user
    /// or application the series is narrowed to, the period of the point and, for attendance, the hour
    /// of the day.
    /// </summary>
    public interface VGIGraphDataPointInformation
    {
        int EventId { get; }
        Guid? UserId { get; }
        Guid? AppId { get; }
        DateTime StartTime { get; }
        DateTime EndTime { get; }
        int? HourOfDay { get; }
    }
}
