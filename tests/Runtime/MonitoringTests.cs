/*
 * Checks the day-by-day historical graph. Three entries with custom event id 150 are logged over
 * two days, and one entry with id 151 on the first day. A reopened runtime then builds a graph for
 * the event-150 series. That graph carries the event's custom name as its title and holds the
 * daily counts 2 and 1. Asking for the entries behind the first point returns the two first-day
 * timestamps in ascending order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Monitoring.Graphs;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.GraphSeriesContainer;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint;
using Xunit;

namespace Program.Tests.Runtime
{
    public class MonitoringTests
    {
        [Fact]
        public void HistoricalGraphCountsTheEventsOfEachDayAndAPointListsThem()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                DateTime day = new DateTime(2026, 3, 2);
                f.Runtime.EventLogs.AddCustomVGEventId(150, "Order shipped");
                foreach (DateTime time in new[] { day.AddHours(9), day.AddHours(15), day.AddDays(1).AddHours(10) })
                {
                    f.Runtime.WriteLog(new VGLogEntry(150, "Shipped", "order") { TimeStamp = time });
                }
                // This entry falls on the first day but uses another event id, so it must not add
                // to that day's count of 2.
                f.Runtime.WriteLog(new VGLogEntry(151, "Other", "other") { TimeStamp = day.AddHours(11) });
                VGEventId shipped = f.Runtime.EventLogs.GetAllEventIds().Single(e => e.EventId == 150);

                // The end is two days later minus one tick, so the range covers exactly March 2
                // and March 3 and gives two daily points.
                VGMonitoringGraph monitoring = f.Reopen().Monitoring.GetHistoricalGraph(day, day.AddDays(2).AddTicks(-1), VGGraphDurationTypes.Day, new List<VGIGraphSeries> { new VGEventIdGraphSeries(shipped) });

                VGGraph graph = (VGGraph)monitoring.lstGraphs.Single();
                Assert.Equal("Order shipped", graph.Title);
                Assert.Equal(new long[] { 2, 1 }, graph.DataPoints.Cast<VGGraphDataPoint<DateTime, long>>().Select(p => p.Y).ToArray());
                int total;
                List<VGEventLog> events = f.Runtime.EventLogs.GetEventLogsEntriesForDataPoint(graph.DataPoints[0], day, day.AddDays(2), 0, 10, VGEventLogSortByColumnType.TimeStamp, VGSortOrderType.Ascending, out total);
                Assert.Equal(new[] { day.AddHours(9), day.AddHours(15) }, events.Select(e => e.TimeStamp).ToArray());
            }
        }
    }
}
