/*
 * Checks the monitoring control's charts against log entries written at chosen times. Tests that
 * need exact counts delete log.jsonl first, build a ucMonitoring on the sample runtime, force its
 * window handle, then call its private loaders and timer handler by reflection and read the chart
 * series' data sources. Write stamps an entry with a predefined event id, that id's name and a
 * user name; Hours reads one count per requested hour from a named series. The live chart test
 * swaps in its own timer and runtime fields before the handler runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraCharts;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The monitoring of a repository charts the log-ons of its log: the attendance chart has one
    /// bar series for the good and one for the failed log-ons, each counting the log-ons of each
    /// hour of the day over the chosen days; a point's window counts its entries, and Choose
    /// events lists the events by id and name for the live chart.
    /// </summary>
    [Collection("Console windows")]
    public class MonitoringFigureTests
    {
        [Fact]
        public void AttendanceChartCountsTheLogOnsOfEachHourOverTheDays()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                // Deleting the log drops the scene's existing entries, so every count below comes
                // from the five entries written here.
                File.Delete(Path.Combine(scene.Folder, "NorthwindRepository", "log.jsonl"));
                VGSecurityRuntime sample = LogSearchTests.SampleRuntime(scene);
                DateTime today = DateTime.Today;
                Write(sample, VGPredefinedMessageId.LogonAttemptSucceed, today.AddDays(-2).AddHours(9).AddMinutes(15));
                Write(sample, VGPredefinedMessageId.LogonAttemptSucceed, today.AddDays(-1).AddHours(9).AddMinutes(40));
                Write(sample, VGPredefinedMessageId.LogonAttemptSucceed, today.AddDays(-1).AddHours(14).AddMinutes(5));
                Write(sample, VGPredefinedMessageId.LogonAttemptFailed, today.AddDays(-1).AddHours(9).AddMinutes(50));
                // This success is nine days old and is expected to fall outside the chart's days.
                Write(sample, VGPredefinedMessageId.LogonAttemptSucceed, today.AddDays(-9).AddHours(9));

                ucMonitoring monitoring = new ucMonitoring();
                monitoring.SetRuntime(sample);
                monitoring.SetControlType(MonitoringControlType.Repository);
                // Reading Handle creates the control's window handle before the chart is loaded.
                IntPtr handle = monitoring.Handle;
                typeof(ucMonitoring).GetMethod("LoadAttendanceChart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(monitoring, new object[] { sample });

                ChartControl chart = LogSearchTests.Field<ChartControl>(monitoring, "chart_Attendance");
                // Worked numbers: hour 9 holds the 9:15 and 9:40 successes from two different
                // days, so 2; hour 14 holds the 14:05 one, so 1; the failure at 9:50 gives failed
                // counts 1 and 0.
                Assert.Equal(new long[] { 2, 1 }, Hours(chart, "Successful logon attempt", 9, 14));
                Assert.Equal(new long[] { 1, 0 }, Hours(chart, "Failed logon attempt", 9, 14));
                // Four successes were written but all 24 hours sum to 3, so the nine-day-old entry
                // is left out.
                Assert.Equal(3, Hours(chart, "Successful logon attempt", Enumerable.Range(0, 24).ToArray()).Sum());
            }
        }

        /// <summary>
        /// Disabling and enabling the host window must not reload the monitoring: a reload would
        /// open a BlockedWaitingWindow, which the timer counts.
        /// </summary>
        [Fact]
        public void WindowEnabledAgainRepaintsTheMonitoringWithoutReloadingIt()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            using (Form host = new Form())
            using (Timer timer = new Timer { Interval = 50 })
            {
                ucMonitoring monitoring = new ucMonitoring();
                monitoring.SetRuntime(LogSearchTests.SampleRuntime(scene));
                monitoring.SetControlType(MonitoringControlType.Users);
                host.Controls.Add(monitoring);
                host.Show();
                int reloads = 0;
                timer.Tick += (sender, e) =>
                {
                    if (Application.OpenForms.OfType<Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.BlockedWaitingWindow>().Any())
                    {
                        reloads++;
                        host.Controls.Remove(monitoring);
                    }
                };
                timer.Start();
                host.Enabled = false;
                host.Enabled = true;
                // About half a second of pumped messages gives any reload started by the enable
                // time to open its waiting window.
                for (int i = 0; i < 10; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.Equal(0, reloads);
            }
        }

        [Fact]
        public void ChartPointWindowCountsTheEntriesOfThePoint()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                File.Delete(Path.Combine(scene.Folder, "NorthwindRepository", "log.jsonl"));
                VGSecurityRuntime sample = LogSearchTests.SampleRuntime(scene);
                Write(sample, VGPredefinedMessageId.LogonAttemptSucceed, DateTime.Today.AddDays(-2).AddHours(9));
                Write(sample, VGPredefinedMessageId.LogonAttemptSucceed, DateTime.Today.AddDays(-1).AddHours(9));
                ucMonitoring monitoring = new ucMonitoring();
                monitoring.SetRuntime(sample);
                monitoring.SetControlType(MonitoringControlType.Repository);
                IntPtr handle = monitoring.Handle;
                typeof(ucMonitoring).GetMethod("LoadAttendanceChart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(monitoring, new object[] { sample });
                ChartControl chart = LogSearchTests.Field<ChartControl>(monitoring, "chart_Attendance");
                // The point for hour 9 carries both entries, one from each of the two days.
                var point = ((List<VGGraphDataPointDetail<DateTime, long>>)chart.Series.Cast<Series>().Single(s => s.Name == "Successful logon attempt").DataSource).Single(p => p.X.Hour == 9);
                // The chart's private start and end times are passed on so the window counts over
                // the same range the chart did.
                PropertyInfo start = typeof(ucMonitoring).GetProperty("StartTime_AttendanceHours", BindingFlags.Instance | BindingFlags.NonPublic);
                PropertyInfo end = typeof(ucMonitoring).GetProperty("EndTime_AttendanceHours", BindingFlags.Instance | BindingFlags.NonPublic);

                using (frmMonitoringEventLogs window = new frmMonitoringEventLogs(sample, point, (DateTime)start.GetValue(monitoring), (DateTime)end.GetValue(monitoring), Color.Empty, "Successful logon attempt"))
                {
                    // Both 9 o'clock entries, two days apart, must be counted in the point's
                    // window.
                    Assert.Equal("Total records: 2", LogSearchTests.Field<ToolStripLabel>(window, "lblTotalRecords").Text);
                }
            }
        }

        [Fact]
        public void ChooseEventsListsTheEventsAndGivesTheLiveChartTheCheckedLogOns()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                VGSecurityRuntime sample = LogSearchTests.SampleRuntime(scene);
                // FilterChartLegends is internal; it is created through nonpublic binding with the
                // runtime, the real-time chart type and an empty list of already chosen ids.
                Type dialogType = typeof(ucMonitoring).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring.FilterChartLegends");
                using (Form dialog = (Form)Activator.CreateInstance(dialogType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new object[] { sample, MonitoringChartType.RealTime, new List<int>() }, null))
                {
                    GridView view = LogSearchTests.Field<GridView>(dialog, "grdviewEvents");
                    Assert.Equal(new[] { "Event id", "Event", "VG event" }, view.Columns.VisibleColumns.Select(c => c.GetCaption()));
                    // Selects the row of the succeeded log-on; Single fails if the grid lists that
                    // id twice or not at all.
                    view.SelectRow(Enumerable.Range(0, view.RowCount).Single(h => ((VGEventId)view.GetRow(h)).EventId == (int)VGPredefinedMessageId.LogonAttemptSucceed));

                    // OK is expected to fill lstSelectedVGEventIds with the selected row's event
                    // only.
                    dialogType.GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });

                    List<VGEventId> chosen = (List<VGEventId>)dialogType.GetProperty("lstSelectedVGEventIds").GetValue(dialog);
                    Assert.Equal(new[] { (int)VGPredefinedMessageId.LogonAttemptSucceed }, chosen.Select(e => e.EventId));
                }
            }
        }

        [Fact]
        public void LiveChartCountsALogOnWrittenAfterTheLastRefresh()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            using (System.Timers.Timer running = new System.Timers.Timer(3600000) { Enabled = true })
            {
                VGSecurityRuntime sample = LogSearchTests.SampleRuntime(scene);
                sample.Authenticate("jsmith", "pwd");
                ucMonitoring monitoring = new ucMonitoring();
                monitoring.SetRuntime(sample);
                monitoring.SetControlType(MonitoringControlType.Repository);
                IntPtr handle = monitoring.Handle;
                typeof(ucMonitoring).GetField("timer", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(monitoring, running);
                // The live chart reads through this field, set to the sample runtime so the entry
                // written below is seen.
                typeof(ucMonitoring).GetField("_runtimeCloneForRealTimeChart", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(monitoring, sample);
                // Sets up one legend, event id 10001 named Log-on, whose series is read at the
                // end.
                typeof(ucMonitoring).GetMethod("FillRealTimeChartLegendsCombobox", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(monitoring, new object[] { new List<VGEventId> { new VGEventId(10001, "Log-on", false) } });
                MethodInfo tick = typeof(ucMonitoring).GetMethod("timer_Elapsed", BindingFlags.Instance | BindingFlags.NonPublic);
                // Waits to the start of the next second; the first tick refreshes, the entry is
                // written after it, and the tick a second later must count it.
                System.Threading.Thread.Sleep(1000 - DateTime.Now.Millisecond);
                tick.Invoke(monitoring, new object[] { null, null });
                Write(sample, VGPredefinedMessageId.LogonAttemptSucceed, DateTime.Now);
                System.Threading.Thread.Sleep(1000);
                tick.Invoke(monitoring, new object[] { null, null });

                var points = (System.ComponentModel.BindingList<VGGraphDataPointDetail<DateTime, long?>>)LogSearchTests.Field<ChartControl>(monitoring, "chart_RealTime").Series.Cast<Series>().Single(s => s.Name == "Log-on").DataSource;
                // The last point of the Log-on series, added by the second tick, must count
                // exactly the one entry.
                Assert.Equal(1, points.Last().Y);
            }
        }

        /// <summary>
        /// Writes an entry whose title and message are the id's name, at the given time and under
        /// one user name; no user id is set.
        /// </summary>
        private static void Write(VGSecurityRuntime runtime, VGPredefinedMessageId id, DateTime time)
        {
            VGLogEntry entry = new VGLogEntry((int)id, id.ToString(), id.ToString()) { TimeStamp = time };
            entry.SetUserName("jsmith");
            runtime.WriteLog(entry);
        }

        private static long[] Hours(ChartControl chart, string series, params int[] hours)
        {
            // Single in each lookup needs exactly one point per hour, so a series missing or
            // repeating an hour fails the test instead of giving a wrong count.
            List<VGGraphDataPointDetail<DateTime, long>> points = (List<VGGraphDataPointDetail<DateTime, long>>)chart.Series.Cast<Series>().Single(s => s.Name == series).DataSource;
            return hours.Select(h => points.Single(p => p.X.Hour == h).Y).ToArray();
        }
    }
}
