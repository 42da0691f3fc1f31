/*
 * Immutable filter behind the single point of the real-time chart, holding the whole requested
 * interval and no hour of day. Matches accepts records at both bounds, as Records does when the
 * chart is counted.
 */
using System;

namespace Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint.VGGraphDataPointInformation
{
    /// <summary>The events a point of the real-time chart counts.</summary>
    public class VGRealTimeGraphDataPointInformation : VGIGraphDataPointInformation
    {
        public VGRealTimeGraphDataPointInformation(int eventId, Guid? userId, Guid? appId, DateTime startTime, DateTime endTime, int? hourOfDay)
        {
            EventId = eventId;
            UserId = userId;
            AppId = appId;
            StartTime = startTime;
            EndTime = endTime;
            HourOfDay = hourOfDay;
        }

        public int EventId { get; }
        public Guid? UserId { get; }
        public Guid? AppId { get; }
        public DateTime StartTime { get; }
        public DateTime EndTime { get; }
        public int? HourOfDay { get; }
    }
}
