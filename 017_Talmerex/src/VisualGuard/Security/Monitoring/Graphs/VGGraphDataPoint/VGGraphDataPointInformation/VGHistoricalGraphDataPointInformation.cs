/*
 * Immutable filter behind one historical point, built with that point's own hour, day or month
 * bounds and no hour of day. It is the only information type that Matches treats as end-exclusive,
 * so neighbouring points never share a record.
 */
using System;

namespace Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint.VGGraphDataPointInformation
{
    /// <summary>The events a point of the historical chart counts.</summary>
    public class VGHistoricalGraphDataPointInformation : VGIGraphDataPointInformation
    {
        public VGHistoricalGraphDataPointInformation(int eventId, Guid? userId, Guid? appId, DateTime startTime, DateTime endTime, int? hourOfDay)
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
