using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.XtraCharts;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The monitoring of a repository charts the log-ons of its log: the attendance chart has one
    /// bar series for the good and one for the failed log-ons, each counting the log-ons of each
    /// hour of the day over the chosen days.
    /// </summary>
    [Collection("Console windows")]
    public class MonitoringFigureTests
    {
        [Fact]
        public void AttendanceChartCountsTheLogOnsOfEachHourOverTheDays()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                File.Delete(Path.Combine(scene.Folder, "NorthwindRepository", "log.jsonl"));
                VGSecurityRuntime sample = LogSearchTests.SampleRuntime(scene);
                DateTime today = DateTime.Today;
                Write(sample, VGPredefinedMessageId.LogonAttemptSucceed, today.AddDays(-2).AddHours(9).AddMinutes(15));
                Write(sample, VGPredefinedMessageId.LogonAttemptSucceed, today.AddDays(-1).AddHours(9).AddMinutes(40));
                Write(sample, VGPredefinedMessageId.LogonAttemptSucceed, today.AddDays(-1).AddHours(14).AddMinutes(5));
                Write(sample, VGPredefinedMessageId.LogonAttemptFailed, today.AddDays(-1).AddHours(9).AddMinutes(50));
                Write(sample, VGPredefinedMessageId.LogonAttemptSucceed, today.AddDays(-9).AddHours(9));

                ucMonitoring monitoring = new ucMonitoring();
                monitoring.SetRuntime(sample);
                monitoring.SetControlType(MonitoringControlType.Repository);
                IntPtr handle = monitoring.Handle;
                typeof(ucMonitoring).GetMethod("LoadAttendanceChart", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(monitoring, new object[] { sample });

                ChartControl chart = LogSearchTests.Field<ChartControl>(monitoring, "chart_Attendance");
                Assert.Equal(new long[] { 2, 1 }, Hours(chart, "Successful logon attempt", 9, 14));
                Assert.Equal(new long[] { 1, 0 }, Hours(chart, "Failed logon attempt", 9, 14));
                Assert.Equal(3, Hours(chart, "Successful logon attempt", Enumerable.Range(0, 24).ToArray()).Sum());
            }
        }

        private static void Write(VGSecurityRuntime runtime, VGPredefinedMessageId id, DateTime time)
        {
            VGLogEntry entry = new VGLogEntry((int)id, id.ToString(), id.ToString()) { TimeStamp = time };
            entry.SetUserName("jsmith");
            runtime.WriteLog(entry);
        }

        private static long[] Hours(ChartControl chart, string series, params int[] hours)
        {
            List<VGGraphDataPointDetail<DateTime, long>> points = (List<VGGraphDataPointDetail<DateTime, long>>)chart.Series.Cast<Series>().Single(s => s.Name == series).DataSource;
            return hours.Select(h => points.Single(p => p.X.Hour == h).Y).ToArray();
        }
    }
}
