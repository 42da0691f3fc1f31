/*
 * Each chart method reads the whole log once through the storage and keeps the records between
 * startTime and endTime, both inclusive, then counts the matching records for each series at each
 * point. Only VGEventIdGraphSeries can count anything; any other series, the active-token one
 * included, gets points with a count of zero. Every point carries an information object describing
 * its filter, which the internal Matches uses to pick out the records behind that point. Record
 * timestamps in UTC are converted to local time before any comparison, while the start and end
 * arguments are compared as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Monitoring.Graphs;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.GraphSeriesContainer;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint.VGGraphDataPointInformation;

namespace Talmerex.VisualGuard.Security.Monitoring
{
    /// <summary>
    /// The monitoring charts (VGSecurityRuntime.Monitoring), counted from the repository's log: the
    /// attendance hours (events by hour of the day), the history (events by hour, day or month) and
    /// the real-time chart (events of the last interval). The file repository keeps no token and runs
    /// no workflow, so those series count nothing.
    /// </summary>
    public class VGMonitoringManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGMonitoringManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        /// <summary>One graph a series, with 24 points (X: the hour as an offset from midnight).</summary>
        public VGMonitoringGraph GetAttendanceHoursGraph(DateTime startTime, DateTime endTime, List<VGIGraphSeries> series)
        {
            // Every point then rescans this list, so the work grows with records times points
            // times series.
            List<VGLogRecord> records = Records(startTime, endTime);
            VGMonitoringGraph result = new VGMonitoringGraph("Attendance hours", "Hour of the day", "Events");
            foreach (VGIGraphSeries item in series)
            {
                VGGraph graph = new VGGraph(item);
                // Always 24 points, including hours that have no records.
                for (int hour = 0; hour < 24; hour++)
                {
                    VGAttendanceGraphDataPointInformation information = new VGAttendanceGraphDataPointInformation(EventId(item), UserId(item), AppId(item), startTime, endTime, hour);
                    // Example: a record stamped 14:30 UTC, on a machine two hours ahead of UTC, is
                    // counted at hour 16.
                    long count = records.Count(r => ToLocal(r.TimeStamp).Hour == hour && Matches(item, r));
                    graph.DataPoints.Add(new VGGraphDataPointDetail<TimeSpan, long>(TimeSpan.FromHours(hour), count) { DataPointInformation = information });
                }
                result.lstGraphs.Add(graph);
            }
            return result;
        }

        /// <summary>One graph a series, one point an hour, day or month of the period (X: its start).</summary>
        public VGMonitoringGraph GetHistoricalGraph(DateTime startTime, DateTime endTime, VGGraphDurationTypes durationType, List<VGIGraphSeries> series)
        {
            List<VGLogRecord> records = Records(startTime, endTime);
            VGMonitoringGraph result = new VGMonitoringGraph("History", durationType.ToString(), "Events");
            foreach (VGIGraphSeries item in series)
            {
                VGGraph graph = new VGGraph(item);
                // The first point is aligned down (10:40 with Hour gives 10:00; with Month, the
                // first of that month), and the loop runs while a point starts at or before
                // endTime. The first and last points can therefore be partial, since Records
                // already dropped everything outside the period.
                for (DateTime start = PeriodStart(startTime, durationType); start <= endTime; start = Next(start, durationType))
                {
                    DateTime end = Next(start, durationType);
                    VGHistoricalGraphDataPointInformation information = new VGHistoricalGraphDataPointInformation(EventId(item), UserId(item), AppId(item), start, end, null);
                    // The end is exclusive, so a record exactly on a boundary is counted only in
                    // the later point.
                    long count = records.Count(r => ToLocal(r.TimeStamp) >= start && ToLocal(r.TimeStamp) < end && Matches(item, r));
                    graph.DataPoints.Add(new VGGraphDataPointDetail<DateTime, long>(start, count) { DataPointInformation = information });
                }
                result.lstGraphs.Add(graph);
            }
            return result;
        }

        /// <summary>One graph a series with one point: what the series counts between the two times (X: the end).</summary>
        public VGMonitoringGraph GetRealTimeGraph(DateTime startTime, DateTime endTime, List<VGIGraphSeries> series)
        {
            List<VGLogRecord> records = Records(startTime, endTime);
            VGMonitoringGraph result = new VGMonitoringGraph("Real time", "Time", "Events");
            foreach (VGIGraphSeries item in series)
            {
                VGGraph graph = new VGGraph(item);
                VGRealTimeGraphDataPointInformation information = new VGRealTimeGraphDataPointInformation(EventId(item), UserId(item), AppId(item), startTime, endTime, null);
                // No further time filter is applied, since the single point covers the whole
                // interval that Records already applied.
                long count = records.Count(r => Matches(item, r));
                graph.DataPoints.Add(new VGGraphDataPointDetail<DateTime, long>(endTime, count) { DataPointInformation = information });
                result.lstGraphs.Add(graph);
            }
            return result;
        }

        /// <summary>Whether a log record is one of the events a point counts.</summary>
        internal static bool Matches(VGIGraphDataPointInformation information, VGLogRecord record)
        {
            DateTime time = ToLocal(record.TimeStamp);
            // An event id of 0 never matches, so the points of series that are not event series
            // select nothing, in line with their zero counts. Only historical points exclude their
            // end time.
            return information.EventId != 0 && record.EventId == information.EventId
                && (!information.UserId.HasValue || record.UserId == information.UserId.Value)
                && (!information.AppId.HasValue || record.ApplicationId == information.AppId.Value)
                && time >= information.StartTime && (information is VGHistoricalGraphDataPointInformation ? time < information.EndTime : time <= information.EndTime)
                && (!information.HourOfDay.HasValue || time.Hour == information.HourOfDay.Value);
        }

        private List<VGLogRecord> Records(DateTime startTime, DateTime endTime)
        {
            // The window is applied in local time, with both ends inclusive.
            return runtime.Storage.ReadLog().Where(r => ToLocal(r.TimeStamp) >= startTime && ToLocal(r.TimeStamp) <= endTime).ToList();
        }

        private static bool Matches(VGIGraphSeries series, VGLogRecord record)
        {
            VGEventIdGraphSeries events = series as VGEventIdGraphSeries;
            // A null UserId means every account. Otherwise the text is parsed, and text that is
            // not a Guid becomes Guid.Empty and matches only records carrying that value.
            return events != null && record.EventId == events.EventId
                && (events.UserId == null || record.UserId == UserId(series))
                && (!events.AppId.HasValue || record.ApplicationId == events.AppId.Value);
        }

        /// <summary>
        /// Gives 0 for any series that is not an event series, and Matches on an information object
        /// rejects that value.
        /// </summary>
        private static int EventId(VGIGraphSeries series) => (series as VGEventIdGraphSeries)?.EventId ?? 0;

        /// <summary>The series' account, Guid.Empty when its id is not one; null for every account.</summary>
        private static Guid? UserId(VGIGraphSeries series)
        {
            // The ids of an active-token series are still copied into its points, even though that
            // series counts nothing.
            string text = (series as VGEventIdGraphSeries)?.UserId ?? (series as VGActiveTokenGraphSeries)?.UserId;
            Guid id;
            return text == null ? (Guid?)null : Guid.TryParse(text, out id) ? id : Guid.Empty;
        }

        private static Guid? AppId(VGIGraphSeries series) => (series as VGEventIdGraphSeries)?.AppId ?? (series as VGActiveTokenGraphSeries)?.AppId;

        /// <summary>
        /// Local and Unspecified values are returned unchanged.
        /// </summary>
        private static DateTime ToLocal(DateTime value) => value.Kind == DateTimeKind.Utc ? value.ToLocalTime() : value;

        private static DateTime PeriodStart(DateTime value, VGGraphDurationTypes durationType)
        {
            switch (durationType)
            {
                case VGGraphDurationTypes.Hour:
                    // Values built this way are of Unspecified kind.
                    return new DateTime(value.Year, value.Month, value.Day, value.Hour, 0, 0);
                case VGGraphDurationTypes.Month:
                    return new DateTime(value.Year, value.Month, 1);
                default:
                    // Covers Day and its alias DaysOfMonth.
                    return value.Date;
            }
        }

        private static DateTime Next(DateTime value, VGGraphDurationTypes durationType)
        {
            switch (durationType)
            {
                case VGGraphDurationTypes.Hour:
                    return value.AddHours(1);
                case VGGraphDurationTypes.Month:
                    // Points start on the first of the month, so AddMonths always lands on the
                    // first of the next month.
                    return value.AddMonths(1);
                default:
                    return value.AddDays(1);
            }
        }
    }
}
