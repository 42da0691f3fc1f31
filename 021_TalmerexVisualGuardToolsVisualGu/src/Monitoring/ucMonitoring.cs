/*
 * A three-tab monitoring control that charts event-log activity for a repository, an application
 * or a user. The attendance and historical tabs draw stacked bars for a chosen date range. Each
 * refresh checks the dates, takes a runtime clone from the repository node, runs the load inside a
 * blocking waiting window, fetches the graph under a static lock and builds the chart series
 * through Invoke. The real-time tab draws line series fed by a System.Timers.Timer, which queries
 * back-to-back windows. The host must call the Set methods before any refresh, with SetRuntime
 * before SetControlType. Double-clicking a point opens its log entries, and one shared menu
 * exports the chart of the selected tab.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.CraftSystem.Security;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Monitoring.Graphs;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.GraphSeriesContainer;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint.VGGraphDataPointInformation;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring
{
    /// <summary>
    /// Control to represent monitoring charts
    /// </summary>
    public partial class ucMonitoring : UserControl
    {
        #region Private Members

        /// <summary>
        /// Chooses the scope of every query: Users adds the user's RepositoryId to each series,
        /// Application adds the ApplicationId, and any other value leaves series unscoped. Set
        /// through SetControlType.
        /// </summary>
        private MonitoringControlType _monitoringType;
        private VGApplication _application;
        private VGMembershipUser _user;
        private VGSecurityRuntime _runtime;
        /// <summary>
        /// Each of these three flags is true while its duration type may still have its dates reset
        /// to their defaults. Editing the historical start date clears the flag of the duration
        /// type selected at that moment.
        /// </summary>
        private bool flagDefault_Monthly = true;
        private bool flagDefault_Daily = true;
        private bool flagDefault_Hourly = true;
        /// <summary>
        /// Makes InitializeValues run its body only once per instance, however many times
        /// SetControlType is called.
        /// </summary>
        private bool _isUserControlInitialized = false;
        /// <summary>
        /// Source of the runtime clones used by every chart load, and the node that is selected
        /// again when no clone can be had. It must be set before any refresh.
        /// </summary>
        RepositoryNode _repositoryNode = null;
        /// <summary>
        /// Created lazily by StartTimer. Its Elapsed events run on a thread-pool thread, so
        /// timer_Elapsed works through Invoke.
        /// </summary>
        System.Timers.Timer timer;
        /// <summary>
        /// Cache of every event id the runtime knows. It is filled on first use by
        /// GetEventDescription or GetEventId and is reloaded while it stays empty.
        /// </summary>
        List<VGEventId> _lstAllEventIds = new List<VGEventId>();
        /// <summary>
        /// Titles of the attendance series already added to the chart. A later load with a known
        /// title only rebinds that series' data.
        /// </summary>
        List<string> lstSeriesAttendanceHours = new List<string>();
        List<string> lstHistoricalChartSeries = new List<string>();
        List<string> lstRealTimeChartItems = new List<string>();
        List<string> lstRealTimeSeries = new List<string>();
        /// <summary>
        /// Each of these three fields is the last hit test over a series, kept by MouseMove because
        /// the DoubleClick event carries no mouse position. It is null when the cursor is off every
        /// series.
        /// </summary>
        ChartHitInfo Attendance_hitInfo;
        ChartHitInfo historical_hitInfo;
        ChartHitInfo realTime_hitInfo;
        /// <summary>
        /// Cached clone used by every real-time tick. It is reached only through
        /// RuntimeCloneForRealTimeChart and is set back to null when a refresh fails.
        /// </summary>
        private VGSecurityRuntime _runtimeCloneForRealTimeChart = null;
        /// <summary>
        /// The three lock objects are static, so a load of a given kind waits for a load of the
        /// same kind in any other instance of this control.
        /// </summary>
        private static readonly object lock_LoadAttendanceData = new object();
        private static readonly object lock_LoadHistoricalData = new object();
        private static readonly object lock_LoadMonitoringData = new object();
        /// <summary>
        /// Set after the first non-null real-time result has styled the chart. It is never reset,
        /// so the axis setup happens once per instance.
        /// </summary>
        bool isInitializedRealTimeChart = false;
        #endregion

        #region Constructor
        /// <summary>
        /// Ctor
        /// </summary>
        public ucMonitoring()
        {
            InitializeComponent();
            toolTipController1.SetToolTipIconType(btnFilterHistorical, DevExpress.Utils.ToolTipIconType.Information);
            toolTipController1.SetToolTip(btnFilterHistorical, Resources.MonitoringResources.FilterTooltip);
            toolTipController1.SetToolTipIconType(btnFilterRealTime, DevExpress.Utils.ToolTipIconType.Information);
            toolTipController1.SetToolTip(btnFilterRealTime, Resources.MonitoringResources.FilterTooltip);
            toolTipController1.SetToolTipIconType(chkBackgroundMonitoring, DevExpress.Utils.ToolTipIconType.Information);
            toolTipController1.SetToolTip(chkBackgroundMonitoring, Resources.MonitoringResources.TrackActionInBackGroundTooltip);
            toolTipController1.SetToolTipIconType(toggleSwitch_RealTime, DevExpress.Utils.ToolTipIconType.Information);
            toolTipController1.SetToolTip(toggleSwitch_RealTime, Resources.MonitoringResources.StartStopChartToggleTooltip);
            // A NumericUpDown is drawn by its child text box and spin buttons, and the mouse
            // hovers over those children. The tooltip is therefore attached to each child rather
            // than to the control.
            foreach (Control numericctl in nm_VisibleRange.Controls)
            {
                toolTipController1.SetToolTipIconType(numericctl, DevExpress.Utils.ToolTipIconType.Information);
                toolTipController1.SetToolTip(numericctl, Resources.MonitoringResources.VisibleRangeTooltip);
            }
            foreach (Control numericctl in nmInterval_Secs.Controls)
            {
                toolTipController1.SetToolTipIconType(numericctl, DevExpress.Utils.ToolTipIconType.Information);
                toolTipController1.SetToolTip(numericctl, Resources.MonitoringResources.TimeIntervalTooltip);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the application.
        /// </summary>
        /// <value>The application.</value>
        public VGApplication Application
        {
            get
            {
                return _application;
            }
        }

        /// <summary>
        /// Gets the user.
        /// </summary>
        /// <value>The user.</value>
        public VGMembershipUser User
        {
            get
            {
                return _user;
            }
        }

        /// <summary>
        /// Maps the text of the selected duration item to a duration type by comparing it with the
        /// resource strings that InitializeValues put in the list. Any other text gives Day.
        /// </summary>
        VGGraphDurationTypes GraphDurationType
        {
            get
            {
                VGGraphDurationTypes durationType = VGGraphDurationTypes.Day;
                String selectedItem = string.Empty;
                // A background loader may read this property, so the combo box is then read on the
                // control's own thread through Invoke, which blocks until the lambda has set
                // durationType.
                if (cboHistoricalChartTypes.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        selectedItem = cboHistoricalChartTypes.SelectedItem.ToString();
                        if (selectedItem == Resources.MonitoringResources.ChartTypeHourly)
                            durationType = VGGraphDurationTypes.Hour;
                        else if (selectedItem == Resources.MonitoringResources.ChartTypeDaily)
                            durationType = VGGraphDurationTypes.Day;
                        else if (selectedItem == Resources.MonitoringResources.ChartTypeMonthly)
                            durationType = VGGraphDurationTypes.Month;
                    }));
                    return durationType;
                }
                selectedItem = cboHistoricalChartTypes.SelectedItem.ToString();
                if (selectedItem == Resources.MonitoringResources.ChartTypeHourly)
                    durationType = VGGraphDurationTypes.Hour;
                else if (selectedItem == Resources.MonitoringResources.ChartTypeDaily)
                    durationType = VGGraphDurationTypes.Day;
                else if (selectedItem == Resources.MonitoringResources.ChartTypeMonthly)
                    durationType = VGGraphDurationTypes.Month;
                return durationType;
            }
        }

        /// <summary>
        /// Gets the start time_ historical chart.
        /// </summary>
        /// <value>The start time_ historical chart.</value>
        DateTime StartTime_HistoricalChart
        {
            // Start of the historical range: the picked start date at 00:00:00. The time of day
            // shown in the picker is dropped.
            get
            {
                return new DateTime(historical_dtStartTime.Value.Year, historical_dtStartTime.Value.Month, historical_dtStartTime.Value.Day, 0, 0, 0);
            }
        }

        /// <summary>
        /// Gets the end time_ historical chart.
        /// </summary>
        /// <value>The end time_ historical chart.</value>
        DateTime EndTime_HistoricalChart
        {
            // End of the historical range: the picked end date at 23:59:59, so that day is
            // included. For example, an end pick made at 14:32 on some day becomes 23:59:59 of
            // that day.
            get
            {
                return new DateTime(historical_dtEndTime.Value.Year, historical_dtEndTime.Value.Month, historical_dtEndTime.Value.Day, 23, 59, 59);
            }
        }

        /// <summary>
        /// Gets the start time_ attendance hours.
        /// </summary>
        /// <value>The start time_ attendance hours.</value>
        DateTime StartTime_AttendanceHours
        {
            get
            {
                return new DateTime(attendanceHours_dtStartTime.Value.Year, attendanceHours_dtStartTime.Value.Month, attendanceHours_dtStartTime.Value.Day, 0, 0, 0);
            }
        }

        /// <summary>
        /// Gets the end time_ attendance hours.
        /// </summary>
        /// <value>The end time_ attendance hours.</value>
        DateTime EndTime_AttendanceHours
        {
            get
            {
                return new DateTime(attendanceHours_dtEndTime.Value.Year, attendanceHours_dtEndTime.Value.Month, attendanceHours_dtEndTime.Value.Day, 23, 59, 59);
            }
        }
        /// <summary>
        /// The polling interval in whole seconds, from 1 to 60, taken from the picker.
        /// </summary>
        int IntervalInSeconds
        {
            get
            {
                return Convert.ToInt32(nmInterval_Secs.Value);
            }
        }

        /// <summary>
        /// Holds the end of the last real-time window queried, which is where the next window
        /// begins. DateTime.MinValue means no window has been queried since the last start.
        /// </summary>
        DateTime LastRealStartTime
        {
            get;
            set;
        }




        #endregion

        #region Control Events

        /// <summary>
        /// Switching tabs reloads the newly shown tab. Selecting the real-time tab starts polling.
        /// </summary>
        private void tbControlMonitoring_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshMonitoring();
        }

        /// <summary>
        /// One-time setup of the pickers and legend lists, run from SetControlType.
        /// </summary>
        private void InitializeValues()
        {
            if (!_isUserControlInitialized)
            {
                // The designer loaded these items from resources. They are replaced with the same
                // resource strings that GraphDurationType compares against, so a selected item
                // always maps to a duration type.
                cboHistoricalChartTypes.Items.Clear();
                cboHistoricalChartTypes.Items.Add(Resources.MonitoringResources.ChartTypeHourly);
                cboHistoricalChartTypes.Items.Add(Resources.MonitoringResources.ChartTypeDaily);
                cboHistoricalChartTypes.Items.Add(Resources.MonitoringResources.ChartTypeMonthly);
                // Setting the selection raises SelectedIndexChanged, which applies the default
                // Daily range. The explicit call two lines below then applies it again.
                cboHistoricalChartTypes.SelectedItem = Resources.MonitoringResources.ChartTypeDaily;
                // An empty list makes the legend list come from the stored historical filter, or
                // from the two logon events if nothing is stored. That default path looks up event
                // ids through _runtime, so SetRuntime must come before SetControlType.
                FillHistoricalChartLegendsCombobox(new List<VGEventId>());
                SetDefaultStartTimeEndTime_HistoricalData();
                // The attendance range defaults to the five days before today through the end of
                // today.
                attendanceHours_dtStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0).AddDays(-5);
                attendanceHours_dtEndTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                // The real-time list always starts with the active-token and active-workflow
                // series, then adds any stored real-time filter events.
                FillRealTimeChartLegendsCombobox(new List<VGEventId>());
                _isUserControlInitialized = true;
            }
        }

        /// <summary>
        /// Reloads only the selected tab. The real-time tab is not loaded directly: StartTimer arms
        /// the timer, and each tick adds its data.
        /// </summary>
        private void RefreshMonitoring()
        {
            if (tbControlMonitoring.SelectedTab == tbRealTime)
            {
                StartTimer();
                return;
            }
            if (tbControlMonitoring.SelectedTab == tbHistoricalData)
                RefreshHistoricalChart();
            else if (tbControlMonitoring.SelectedTab == tbAttendanceHours)
            {
                RefreshAttendanceHoursChart();
            }
        }

        /// <summary>
        /// Refresh on this control reloads the selected tab's data through RefreshMonitoring. The
        /// base repaint is not called.
        /// </summary>
        public override void Refresh()
        {
            RefreshMonitoring();
        }

        // Mono refreshes every control of a window it enables again (after a dialog): the charts
        // are repainted then, not reloaded, or each reload's waiting window would start another.
        protected override void OnParentEnabledChanged(EventArgs e)
        {
            Invalidate(true);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the scope of every later query. For Users it removes the real-time tab, since the
        /// Contains check makes a second call do nothing. It then runs the one-time initialisation.
        /// </summary>
        public void SetControlType(MonitoringControlType monitoringType)
        {
            _monitoringType = monitoringType;
            switch (monitoringType)
            {
                case MonitoringControlType.Users:
                    if (tbControlMonitoring.TabPages.Contains(tbRealTime))
                        tbControlMonitoring.TabPages.Remove(tbRealTime);
                    break;
                case MonitoringControlType.Repository:
                    break;
                case MonitoringControlType.Application:
                    break;
                default:
                    break;
            }
            InitializeValues();
        }

        public void SetApplication(VGApplication application)
        {
            _application = application;
        }

        public void SetUser(VGMembershipUser user)
        {
            _user = user;
        }

        /// <summary>
        /// The runtime is used for event-id lookups, the log-entry forms and the filter dialogs.
        /// Chart data comes from clones of _repositoryNode instead.
        /// </summary>
        public void SetRuntime(VGSecurityRuntime runtime)
        {
            _runtime = runtime;
        }

        public void SetRepositoryNode(RepositoryNode repository)
        {
            _repositoryNode = repository;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the chart object for export.
        /// </summary>
        /// <returns></returns>
        private ChartControl GetChartObjectForExport()
        {
            ChartControl chartTmp = null;
            if (tbControlMonitoring.SelectedTab == tbHistoricalData)
                chartTmp = this.chart_Historical;
            else if (tbControlMonitoring.SelectedTab == tbRealTime)
                chartTmp = this.chart_RealTime;
            else
                chartTmp = this.chart_Attendance;
            return chartTmp;

        }

        /// <summary>
        /// This function shows the log entries occurred for selected chart datapoint, depending on its Monitoring type viz Attendance, Historical, Realtime etc.
        /// </summary>
        /// <param name="datapoint"></param>
        /// <param name="chartType"></param>
        /// <param name="eventDescription"></param>
        /// <param name="symbolicColor"></param>
        private void FillLogEntriesForDataPoint(VGIGraphDataPoint datapoint, MonitoringChartType chartType, string eventDescription, Color symbolicColor)
        {
            // The wait cursor lasts only while the form is built and shown. Show is modeless, so
            // the form stays open after this method returns.
            using (new WaitCursor())
            {
                frmMonitoringEventLogs frm = null;
                switch (chartType)
                {
                    case MonitoringChartType.Attendance:
                        frm = new frmMonitoringEventLogs(_runtime, datapoint, StartTime_AttendanceHours, EndTime_AttendanceHours, symbolicColor, eventDescription);
                        break;
                    case MonitoringChartType.Historical:
                        frm = new frmMonitoringEventLogs(_runtime, datapoint, StartTime_HistoricalChart, EndTime_HistoricalChart, symbolicColor, eventDescription);
                        break;
                    case MonitoringChartType.RealTime:
                        // A real-time point has no date range of its own, so DateTime.MinValue is
                        // passed for both bounds.
                        frm = new frmMonitoringEventLogs(_runtime, datapoint, DateTime.MinValue, DateTime.MinValue, symbolicColor, eventDescription);
                        break;
                    default:
                        break;
                }
                frm.Show();
            }
        }
        /// <summary>
        /// This function returns the description of the specified EventId
        /// </summary>
        /// <param name="eventId"></param>
        /// <returns></returns>
        private string GetEventDescription(int eventId)
        {
            // Loads the full event-id list on first use. If the runtime returns an empty list, it
            // is fetched again on each call.
            if (_lstAllEventIds.Count == 0)
                _lstAllEventIds = _runtime.EventLogs.GetAllEventIds();

            VGEventId eventIdObj = _lstAllEventIds.Find(x => x.EventId == eventId);
            return eventIdObj == null ? string.Empty : eventIdObj.Description;
        }

        /// <summary>
        /// Same lookup as GetEventDescription, but returns the whole VGEventId, or null when no
        /// entry has that id.
        /// </summary>
        private VGEventId GetEventId(int eventId)
        {
            if (_lstAllEventIds.Count == 0)
                _lstAllEventIds = _runtime.EventLogs.GetAllEventIds();

            VGEventId eventIdObj = _lstAllEventIds.Find(x => x.EventId == eventId);
            return eventIdObj == null ? null : eventIdObj;
        }

        /// <summary>
        /// Converts the datapoints of the graph, positioned from the given start ticks.
        /// </summary>
        private static List<VGGraphDataPointDetail<DateTime, long>> GetChartDatapointCollection(IEnumerable rawDataPoints, ref long startTicks, ref VGGraph vgGraph)
        {
            // Only sizes the list. Every item in rawDataPoints must be a
            // VGGraphDataPointDetail<TimeSpan, long>, or the foreach cast fails.
            List<VGGraphDataPointDetail<DateTime, long>> lstDataPoints = new List<VGGraphDataPointDetail<DateTime, long>>(vgGraph.DataPoints.Count());
            foreach (VGGraphDataPointDetail<TimeSpan, long> dataPoint in rawDataPoints)
            {
                lstDataPoints.Add(new VGGraphDataPointDetail<DateTime, long>(new DateTime(startTicks + dataPoint.X.Ticks), dataPoint.Y) { DataPointInformation = dataPoint.DataPointInformation });
            }
            return lstDataPoints;
        }
        #endregion

        #region Attendance Hours

        /// <summary>
        /// Any exception from the reload is shown in the exception dialog under the monitoring
        /// title.
        /// </summary>
        private void AttendanceHours_btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshAttendanceHoursChart();
            }
            catch (Exception exc)
            {
                UnhandledExceptionForm unhandledExceptionBox = new UnhandledExceptionForm(exc, true);
                unhandledExceptionBox.MessageText = exc.Message;
                unhandledExceptionBox.Text = Resources.MonitoringResources.MonitoringTitle;
                unhandledExceptionBox.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the shared export menu at the button's right edge, dropping down and to the right.
        /// </summary>
        private void btnExportAttendance_Click(object sender, EventArgs e)
        {
            contextMenuExport.Show(this.btnExportAttendance, new Point(this.btnExportAttendance.Width, this.btnExportAttendance.Location.Y), ToolStripDropDownDirection.BelowRight);
        }

        /// <summary>
        /// Keeps the hit info only while the cursor is over a series, so a double-click on empty
        /// chart space does nothing.
        /// </summary>
        private void chart_Attendance_MouseMove(object sender, MouseEventArgs e)
        {
            // Check whether the mouse cursor is over a series point.
            ChartHitInfo hitInfo = chart_Attendance.CalcHitInfo(e.Location, true);
            if (hitInfo.InSeries)
                Attendance_hitInfo = hitInfo;
            else
                Attendance_hitInfo = null;
        }

        /// <summary>
        /// Opens the log entries behind the bar under the cursor, shown in that series' colour.
        /// </summary>
        private void chart_Attendance_DoubleClick(object sender, EventArgs e)
        {
            if (Attendance_hitInfo != null)
            {
                //Retrieve and check a series point to which the cursor points. 
                var series = Attendance_hitInfo.SeriesPoint;
                if (series != null)
                {
                    // The tag of a bound series point is the data object it was built from: the
                    // dated point made by GetChartDatapointCollection.
                    VGGraphDataPointDetail<DateTime, long> datapoint = (VGGraphDataPointDetail<DateTime, long>)series.Tag;
                    VGAttendanceGraphDataPointInformation attendanceInformationtmp = (VGAttendanceGraphDataPointInformation)datapoint.DataPointInformation;
                    if (attendanceInformationtmp != null)
                    {
                        string eventDescription = GetEventDescription(attendanceInformationtmp.EventId);
                        FillLogEntriesForDataPoint(datapoint, MonitoringChartType.Attendance, eventDescription, Attendance_hitInfo.Series.View.Color);
                    }
                }
            }
        }


        /// <summary>
        /// Rejects a start date later than the end date with an error box, then loads the
        /// attendance chart inside a blocking waiting window.
        /// </summary>
        private void RefreshAttendanceHoursChart()
        {
            if (attendanceHours_dtStartTime.Value > attendanceHours_dtEndTime.Value)
            {
                MessageBox.Show(Resources.MonitoringResources.StartDateMustbeLessThanOrEqualEndDate, Resources.MonitoringResources.AttendanceHoursChart, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // If no clone can be made, the repository node is selected again and nothing is
            // loaded. The clone is disposed once the waiting window closes, so LoadAttendanceChart
            // must be done with it by then.
            using (VGSecurityRuntime runtimeTmp = _repositoryNode.GetRuntimeClone())
            {
                if (runtimeTmp == null)
                {
                    _repositoryNode.SelectNode();
                    return;
                }
                // ShowDialog keeps the user out of the console while LoadAttendanceChart, given as
                // the window's action, fetches and draws the data.
                using (CommonUIHelper.BlockedWaitingWindow wnd = new CommonUIHelper.BlockedWaitingWindow(Resources.MonitoringResources.GeneratingAttendanceChart, new Action(() => LoadAttendanceChart(runtimeTmp))))
                {
                    wnd.ShowDialog();
                }
            }
        }
        /// <summary>
        /// To load the Attendance hours chart on UI
        /// </summary>
        /// <param name="runtimeTmp"></param>
        private void LoadAttendanceChart(VGSecurityRuntime runtimeTmp)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            using (new WaitCursor())
            {
                try
                {
                    // A VGAdministrationException from the fetch or the drawing is caught below
                    // and dropped without a message, leaving the chart as it was. Any other
                    // exception opens the exception dialog.
                    VGMonitoringGraph monitoringGraph = null;
                    List<VGIGraphSeries> lstSeries = GetListVGEventIdGraphSeries_AttendanceHours();
                    // Only one attendance fetch runs at a time across all instances, because the
                    // lock object is static.
                    lock (lock_LoadAttendanceData)
                    {
                        monitoringGraph = runtimeTmp.Monitoring.GetAttendanceHoursGraph(StartTime_AttendanceHours, EndTime_AttendanceHours, lstSeries);
                    }
                    // With no graph returned, the chart keeps its previous series and data.
                    if (monitoringGraph == null)
                        return;
                    // All chart changes happen in this block through Invoke, so they run on the
                    // control's thread whichever thread runs this method.
                    this.Invoke(new MethodInvoker(delegate ()
                    {

                        // Points of every series are dated from midnight of the start date.
                        long startTicks = StartTime_AttendanceHours.Ticks;
                        foreach (VGIGraph graph in monitoringGraph.lstGraphs)
                        {
                            if (graph != null)
                            {
                                VGGraph vgGraph = (VGGraph)graph;
                                // A series is created only the first time its title is seen. Later
                                // loads just swap its data source, and a series whose title is
                                // missing from a new result keeps its earlier data.
                                if (!lstSeriesAttendanceHours.Contains(vgGraph.Title))
                                {
                                    Series series = new Series(vgGraph.Title, ViewType.StackedBar);
                                    chart_Attendance.Series.Add(series);
                                    List<VGGraphDataPointDetail<DateTime, long>> lstDataPointsLcl = GetChartDatapointCollection(vgGraph.DataPoints, ref startTicks, ref vgGraph);
                                    series.DataSource = lstDataPointsLcl;
                                    series.Name = vgGraph.Title;
                                    series.LegendText = vgGraph.Title;
                                    series.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
                                    series.CrosshairLabelVisibility = DevExpress.Utils.DefaultBoolean.True;
                                    series.ArgumentDataMember = "X";
                                    series.ValueDataMembers[0] = "Y";
                                    ChartFunctionsHelper.ApplyAnimationToChart(series);
                                    lstSeriesAttendanceHours.Add(vgGraph.Title);
                                }
                                else
                                {
                                    List<VGGraphDataPointDetail<DateTime, long>> lstDataPointsLcl = GetChartDatapointCollection(vgGraph.DataPoints, ref startTicks, ref vgGraph);
                                    chart_Attendance.Series[vgGraph.Title].DataSource = lstDataPointsLcl;
                                }
                            }
                        }
                        // The colours, general chart settings and hour measure unit come from the
                        // shared chart helper and are applied after all series are bound.
                        ChartFunctionsHelper.ApplyColorToChartSeries(chart_Attendance, monitoringGraph);
                        ChartFunctionsHelper.ConfigureChartParameters(chart_Attendance, (XYDiagram)(chart_Attendance.Diagram), monitoringGraph);
                        ChartFunctionsHelper.ConfigureChartMeausringUnit((XYDiagram)(chart_Attendance.Diagram), VGGraphDurationTypes.Hour);
                        var xyDiagram = (XYDiagram)(chart_Attendance.Diagram);
                        // The X axis is fixed to the 24 hours of the start day, for example 00:00
                        // of that day to 00:00 of the next. The side margins are zeroed so the
                        // bars reach the axis ends.
                        var minTime = this.StartTime_AttendanceHours.Date;
                        var maxTime = minTime.AddHours(24);
                        xyDiagram.AxisX.WholeRange.SideMarginsValue = 0;
                        xyDiagram.AxisX.VisualRange.SideMarginsValue = 0;
                        xyDiagram.AxisX.WholeRange.SetMinMaxValues(minTime, maxTime);
                        xyDiagram.AxisX.VisualRange.SetMinMaxValues(minTime, maxTime);
                        // The axis labels and crosshair header show only the time of day, in
                        // 24-hour form.
                        xyDiagram.AxisX.Label.TextPattern = "{A:HH:mm:ss}";
                        var crshairOptnsTmp = chart_Attendance.CrosshairOptions;
                        crshairOptnsTmp.GroupHeaderPattern = "{A:HH:mm:ss}";
                    }));
                }
                catch (VGAdministrationException)
                {
                }
                catch (Exception exc)
                {
                    UnhandledExceptionForm unhandledExceptionBox = new UnhandledExceptionForm(exc, true);
                    unhandledExceptionBox.MessageText = exc.Message;
                    unhandledExceptionBox.Text = Resources.MonitoringResources.MonitoringTitle;
                    unhandledExceptionBox.ShowDialog();
                }
            }
            sw.Stop();
            VGTrace.WriteInfo("Time taken for Attendance hours chart: " + sw.Elapsed);
        }

        /// <summary>
        /// This function creates the list of logon graph series which is useful to pass to VGGraph function
        /// </summary>
        /// <returns>List of graph series</returns>
        private List<VGIGraphSeries> GetListVGEventIdGraphSeries_AttendanceHours()
        {
            // Builds the two series queried for attendance: successful logons and failed logons.
            // Both are scoped to the user or application when the control type asks for it.
            List<VGIGraphSeries> lstGraphSeries = new List<VGIGraphSeries>();
            VGEventIdGraphSeries objAuthentication = new VGEventIdGraphSeries(GetEventId((int)VGPredefinedMessageId.LogonAttemptSucceed));
            VGEventIdGraphSeries objAutenticationFailure = new VGEventIdGraphSeries(GetEventId((int)VGPredefinedMessageId.LogonAttemptFailed));
            switch (_monitoringType)
            {
                case MonitoringControlType.Users:
                    objAuthentication.UserId = this.User.RepositoryId;
                    objAutenticationFailure.UserId = User.RepositoryId;
                    break;
                case MonitoringControlType.Application:
                    objAuthentication.AppId = this.Application.ApplicationId;
                    objAutenticationFailure.AppId = this.Application.ApplicationId;
                    break;
                default:
                    break;
            }
            lstGraphSeries.Add(objAuthentication);
            lstGraphSeries.Add(objAutenticationFailure);
            return lstGraphSeries;
        }
        #endregion

        #region Historical Data

        private void historical_btnRefreshChart_Click(object sender, EventArgs e)
        {
            RefreshHistoricalChart();
        }

        /// <summary>
        /// btns the filter historical_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnFilterHistorical_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                List<object> checkedItems = cboHistoricalChart_Legends.Properties.Items.GetCheckedValues();
                List<int> lstEventIdPreSelected = new List<int>();
                foreach (object eventIdStr in checkedItems)
                {
                    VGPredefinedMessageId eventId;
                    // Legend values are titles. A title counts as preselected only when it parses
                    // as a VGPredefinedMessageId name, so other titles are left out of the
                    // preselection.
                    if (Enum.TryParse<VGPredefinedMessageId>(eventIdStr.ToString(), out eventId))
                        lstEventIdPreSelected.Add(((int)eventId));
                }
                FilterChartLegends frm = new FilterChartLegends(_runtime, MonitoringChartType.Historical, lstEventIdPreSelected);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    List<VGEventId> lstSelectedEventIds = frm.lstSelectedVGEventIds;
                    // An OK with a null list leaves the legends unchanged. An OK with an empty
                    // list makes FillHistoricalChartLegendsCombobox fall back to the stored or
                    // default legends.
                    if (lstSelectedEventIds != null)
                        FillHistoricalChartLegendsCombobox(lstSelectedEventIds);
                }
                frm.Close();
            }
        }

        /// <summary>
        /// Marks the start date as chosen by the user for the current duration type.
        /// SetDefaultStartTimeEndTime_HistoricalData then stops resetting that type's dates.
        /// Changes to the end date do not clear the flag.
        /// </summary>
        private void historical_dtStartTime_ValueChanged(object sender, EventArgs e)
        {
            switch (GraphDurationType)
            {
                case VGGraphDurationTypes.Day:
                    flagDefault_Daily = false;
                    break;
                case VGGraphDurationTypes.Hour:
                    flagDefault_Hourly = false;
                    break;
                case VGGraphDurationTypes.Month:
                    flagDefault_Monthly = false;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Changing the duration type applies its default range, unless the user already edited the
        /// start date while that type was selected.
        /// </summary>
        private void historical_cboChartTypes_SelectedValueChanged(object sender, EventArgs e)
        {
            SetDefaultStartTimeEndTime_HistoricalData();
        }

        /// <summary>
        /// Opens the same shared export menu as the attendance button. The chart exported is still
        /// chosen by the selected tab.
        /// </summary>
        private void btnExportHistoricalChart_Click(object sender, EventArgs e)
        {
            contextMenuExport.Show(this.btnExportHistoricalChart, new Point(this.btnExportHistoricalChart.Width, this.btnExportHistoricalChart.Location.Y), ToolStripDropDownDirection.BelowRight);
        }

        /// <summary>
        /// The PDF, image and Excel items differ only in the format passed to the helper. Each
        /// shows a failed export in the exception dialog.
        /// </summary>
        private void mnu_ExportPDF_Click(object sender, EventArgs e)
        {
            try
            {
                ChartFunctionsHelper.ExportChart(GetChartObjectForExport(), ExportChartType.Pdf);
            }
            catch (Exception exc)
            {
                UnhandledExceptionForm unhandledExceptionBox = new UnhandledExceptionForm(exc, true);
                unhandledExceptionBox.MessageText = exc.Message;
                unhandledExceptionBox.Text = Resources.MonitoringResources.MonitoringTitle;
                unhandledExceptionBox.ShowDialog();
            }
        }

        private void mnu_ExportImg_Click(object sender, EventArgs e)
        {
            try
            {
                ChartFunctionsHelper.ExportChart(GetChartObjectForExport(), ExportChartType.Png);
            }
            catch (Exception exc)
            {
                UnhandledExceptionForm unhandledExceptionBox = new UnhandledExceptionForm(exc, true);
                unhandledExceptionBox.MessageText = exc.Message;
                unhandledExceptionBox.Text = Resources.MonitoringResources.MonitoringTitle;
                unhandledExceptionBox.ShowDialog();
            }
        }

        private void mnu_ExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                ChartFunctionsHelper.ExportChart(GetChartObjectForExport(), ExportChartType.Excel);
            }
            catch (Exception exc)
            {
                UnhandledExceptionForm unhandledExceptionBox = new UnhandledExceptionForm(exc, true);
                unhandledExceptionBox.MessageText = exc.Message;
                unhandledExceptionBox.Text = Resources.MonitoringResources.MonitoringTitle;
                unhandledExceptionBox.ShowDialog();
            }
        }

        private void chart_Historical_MouseMove(object sender, MouseEventArgs e)
        {
            // Check whether the mouse cursor is over a series point.
            ChartHitInfo hitInfo = chart_Historical.CalcHitInfo(e.Location, true);
            if (hitInfo.InSeries)
                historical_hitInfo = hitInfo;
            else
                historical_hitInfo = null;
        }

        /// <summary>
        /// Opens the log entries behind the historical bar under the cursor, bounded by the
        /// historical date range.
        /// </summary>
        private void chart_Historical_DoubleClick(object sender, EventArgs e)
        {
            if (historical_hitInfo != null)
            {
                //Retrieve and check a series point to which the cursor points. 
                var series = historical_hitInfo.SeriesPoint;
                if (series != null)
                {
                    VGGraphDataPointDetail<DateTime, long> datapoint = (VGGraphDataPointDetail<DateTime, long>)series.Tag;
                    // Historical points are bound straight from the graph's points, so their
                    // information is expected to be historical information.
                    VGHistoricalGraphDataPointInformation historicalInformationtmp = (VGHistoricalGraphDataPointInformation)datapoint.DataPointInformation;
                    if (historicalInformationtmp != null)
                    {
                        string eventDescription = GetEventDescription(historicalInformationtmp.EventId);
                        FillLogEntriesForDataPoint(datapoint, MonitoringChartType.Historical, eventDescription, historical_hitInfo.Series.View.Color);
                    }
                }
            }
        }

        /// <summary>
        /// This function fills the legends of historical chart with checkbox
        /// </summary>
        private void FillHistoricalChartLegendsCombobox(List<VGEventId> lstEventIds)
        {
            List<VGUIMonitoringLegendItem> lstLegendItems = new List<VGUIMonitoringLegendItem>();
            if (lstEventIds.Count == 0)
            {
                List<VGEventId> lstStoredEventIds = VGApplicationStorage.GetValue<List<VGEventId>>("HistoricalChart_FilteredEvents", new List<VGEventId>());
                if (lstStoredEventIds.Count > 0)
                {
                    foreach (VGEventId eventIdObj in lstStoredEventIds)
                    {
                        lstLegendItems.Add(VGUIMonitoringLegendItem.CreateItem(new VGEventIdGraphSeries(eventIdObj)));
                    }
                }
                else
                    lstLegendItems = FillHistoricalChartLegends_Default();
            }
            else
            {
                foreach (VGEventId eventIdObj in lstEventIds)
                {
                    lstLegendItems.Add(VGUIMonitoringLegendItem.CreateItem(new VGEventIdGraphSeries(eventIdObj)));
                }
            }
            cboHistoricalChart_Legends.Properties.DataSource = lstLegendItems;
            // The display and value members are both the legend title. Checked values are
            // therefore titles, and two legends with the same title are checked and queried
            // together.
            cboHistoricalChart_Legends.Properties.DisplayMember = "LegendTitle";
            cboHistoricalChart_Legends.Properties.ValueMember = "LegendTitle";
            cboHistoricalChart_Legends.CheckAll();
        }

        /// <summary>
        /// Fills the historical chart legends_ default.
        /// </summary>
        /// <returns></returns>
        private List<VGUIMonitoringLegendItem> FillHistoricalChartLegends_Default()
        {
            // The default historical legends: successful logon and failed logon.
            List<VGUIMonitoringLegendItem> lstLegendItems = new List<VGUIMonitoringLegendItem>();
            VGEventId eventIdObjUserOnline = GetEventId((int)VGPredefinedMessageId.LogonAttemptSucceed);
            VGEventId eventIdObjUserOffline = GetEventId((int)VGPredefinedMessageId.LogonAttemptFailed);
            lstLegendItems.Add(VGUIMonitoringLegendItem.CreateItem(new VGEventIdGraphSeries(eventIdObjUserOnline)));
            lstLegendItems.Add(VGUIMonitoringLegendItem.CreateItem(new VGEventIdGraphSeries(eventIdObjUserOffline)));
            return lstLegendItems;
        }

        /// <summary>
        /// Sets the default start time end time_ historical data.
        /// </summary>
        private void SetDefaultStartTimeEndTime_HistoricalData()
        {
            try
            {
                // The handler is detached so these assignments are not taken as user edits that
                // would clear the flag. The finally block attaches it again even if the switch
                // throws.
                historical_dtStartTime.ValueChanged -= new EventHandler(historical_dtStartTime_ValueChanged);
                switch (GraphDurationType)
                {
                    case VGGraphDurationTypes.Day:
                        if (flagDefault_Daily)
                        {
                            // For example, today at 00:00:00 moved back one month, through
                            // 23:59:59 today.
                            historical_dtStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0).AddMonths(-1);
                            historical_dtEndTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                            flagDefault_Daily = true;
                        }
                        break;
                    case VGGraphDurationTypes.Hour:
                        if (flagDefault_Hourly)
                        {
                            historical_dtStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0).AddDays(-2);
                            historical_dtEndTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                            flagDefault_Hourly = true;
                        }
                        break;
                    case VGGraphDurationTypes.Month:
                        if (flagDefault_Monthly)
                        {
                            historical_dtStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0).AddMonths(-3);
                            historical_dtEndTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                            flagDefault_Monthly = true;
                        }
                        break;
                    // GraphDurationType yields only Day, Hour or Month, so this branch is reached
                    // only if that mapping changes.
                    default:
                        throw new VGInvalidActionException("Not supported yet");
                }
            }
            finally
            {
                historical_dtStartTime.ValueChanged += new EventHandler(historical_dtStartTime_ValueChanged);
            }
        }

        /// <summary>
        /// Checks the dates and the legend selection, takes a runtime clone, then loads the chart
        /// inside a blocking waiting window. An error box stops the load when the start is after
        /// the end, and a warning stops it when no legend is checked.
        /// </summary>
        private void RefreshHistoricalChart()
        {
            if (historical_dtStartTime.Value > historical_dtEndTime.Value)
            {
                MessageBox.Show(Resources.MonitoringResources.StartDateMustbeLessThanOrEqualEndDate, Resources.MonitoringResources.HistoricalChart, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (VGSecurityRuntime runtimeTmp = _repositoryNode.GetRuntimeClone())
            {
                if (runtimeTmp == null)
                {
                    _repositoryNode.SelectNode();
                    return;
                }
                // The series are read from the legend list here, on the control's thread, before
                // the loader runs.
                List<VGIGraphSeries> lstSeries = GetListVGEventIdGraphSeries_HistoricalData();
                if (lstSeries.Count == 0)
                {
                    MessageBox.Show(Resources.MonitoringResources.NoLegendsSpecifiedDescription, Resources.MonitoringResources.NoLegendsSpecifiedCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The clone is disposed when this using block ends, after the waiting window has
                // closed.
                using (CommonUIHelper.BlockedWaitingWindow wnd = new CommonUIHelper.BlockedWaitingWindow(Resources.MonitoringResources.GeneratingHistoricalChart, new Action(() => LoadHistoricalChart(runtimeTmp, lstSeries))))
                {
                    wnd.ShowDialog();
                }
            }
        }

        /// <summary>
        /// To load the historical chart on ui
        /// </summary>
        /// <param name="runtimeTmp"></param>
        private void LoadHistoricalChart(VGSecurityRuntime runtimeTmp, List<VGIGraphSeries> lstSeries)
        {
            try
            {
                // All series are removed first, so every load draws only what the new result
                // holds.
                this.Invoke(new MethodInvoker(() => chart_Historical.Series.Clear()));
                VGMonitoringGraph monitoringGraph = null;
                using (new WaitCursor())
                {
                    lock (lock_LoadHistoricalData)
                    {
                        monitoringGraph = runtimeTmp.Monitoring.GetHistoricalGraph(this.StartTime_HistoricalChart, this.EndTime_HistoricalChart, this.GraphDurationType, lstSeries);
                    }
                }
                if (monitoringGraph != null)
                {
                    // Series are created and bound through Invoke, on the control's thread.
                    this.Invoke(new MethodInvoker(delegate ()
                   {
                       foreach (VGIGraph graph in monitoringGraph.lstGraphs)
                       {
                           if (graph != null)
                           {
                               VGGraph vgGraph = (VGGraph)graph;
                               // Copies the points into a typed list for binding. Each point must
                               // be a VGGraphDataPoint<DateTime, long>, or the cast fails.
                               var dataPointsTmp = new List<VGGraphDataPoint<DateTime, long>>();
                               foreach (var itemTmp in vgGraph.DataPoints)
                               {
                                   dataPointsTmp.Add((VGGraphDataPoint<DateTime, long>)itemTmp);
                               }
                               // Right after the Clear this finds a series only when two graphs
                               // share a title, and the later graph's data then replaces the
                               // earlier one's.
                               Series series = chart_Historical.Series[vgGraph.Title];
                               if (series == null)
                               {
                                   series = new Series(vgGraph.Title, ViewType.StackedBar);
                                   chart_Historical.Series.Add(series);
                                   series.DataSource = dataPointsTmp;
                                   series.LegendText = vgGraph.Title;
                                   series.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
                                   series.CrosshairLabelVisibility = DevExpress.Utils.DefaultBoolean.True;
                                   series.ArgumentDataMember = "X";
                                   series.ValueDataMembers[0] = "Y";
                                   ChartFunctionsHelper.ApplyAnimationToChart(series);
                               }
                               else
                                   series.DataSource = dataPointsTmp;
                           }
                       }
                       ChartFunctionsHelper.ApplyColorToChartSeries(chart_Historical, monitoringGraph);
                       ChartFunctionsHelper.ConfigureChartParameters(chart_Historical, (XYDiagram)(chart_Historical.Diagram), monitoringGraph);
                       ChartFunctionsHelper.ConfigureChartMeausringUnit((XYDiagram)(chart_Historical.Diagram), this.GraphDurationType);
                       var crshairOptnsTmp = chart_Historical.CrosshairOptions;
                       // Only the hourly view shows the date and time in the crosshair header. The
                       // other types leave the header pattern empty.
                       if (this.GraphDurationType == VGGraphDurationTypes.Hour)
                           crshairOptnsTmp.GroupHeaderPattern = "{A:yyyy/MM/dd hh:mm:tt}";
                       else
                           crshairOptnsTmp.GroupHeaderPattern = string.Empty;
                   }));
                }
            }
            catch (Exception exc)
            {
                UnhandledExceptionForm unhandledExceptionBox = new UnhandledExceptionForm(exc, true);
                unhandledExceptionBox.MessageText = exc.Message;
                unhandledExceptionBox.Text = Resources.MonitoringResources.MonitoringTitle;
                unhandledExceptionBox.ShowDialog();
            }
        }

        /// <summary>
        /// To get the list of VGEventIdGraphSeries to pass to VGMonitoring GraphMethods
        /// </summary>
        /// <returns></returns>
        private List<VGIGraphSeries> GetListVGEventIdGraphSeries_HistoricalData()
        {
            List<VGIGraphSeries> lstGraphSeries = new List<VGIGraphSeries>();
            List<object> checkedItems = cboHistoricalChart_Legends.Properties.Items.GetCheckedValues();
            // Keeps the legend items whose title is among the checked values, which are titles
            // because of ValueMember.
            List<VGUIMonitoringLegendItem> lstCheckedLegends = ((List<VGUIMonitoringLegendItem>)(cboHistoricalChart_Legends.Properties.DataSource)).FindAll(x => checkedItems.Contains(x.LegendTitle));
            foreach (VGUIMonitoringLegendItem item in lstCheckedLegends)
            {
                if (item.LegendObject is VGEventIdGraphSeries)
                {
                    VGEventIdGraphSeries objEventId = (VGEventIdGraphSeries)item.LegendObject;
                    // The legend's own series object is changed in place, so the same object, with
                    // the same scope, is used again on every refresh.
                    switch (_monitoringType)
                    {
                        case MonitoringControlType.Users:
                            objEventId.UserId = User.RepositoryId;
                            break;
                        case MonitoringControlType.Application:
                            objEventId.AppId = Application.ApplicationId;
                            break;
                        default:
                            break;
                    }
                    lstGraphSeries.Add(objEventId);
                }
            }
            return lstGraphSeries;
        }

        #endregion

        #region RealTime Chart

        /// <summary>
        /// Returns the cached real-time clone, asking the repository node for a new one when there
        /// is none or its Principal is null. The result can still be null.
        /// </summary>
        VGSecurityRuntime RuntimeCloneForRealTimeChart
        {
            get
            {
                if (_runtimeCloneForRealTimeChart == null || _runtimeCloneForRealTimeChart.Principal == null)
                    _runtimeCloneForRealTimeChart = _repositoryNode.GetRuntimeClone();
                return _runtimeCloneForRealTimeChart;
            }
        }
        /// <summary>
        /// Empties the real-time chart. The next tick recreates a series for each legend still
        /// checked.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            chart_RealTime.Series.Clear();
        }

        /// <summary>
        /// Finds the first SimpleButton in the legend popup's form and hooks buttonOk_Click to it.
        /// Removing the handler before adding it keeps it attached once, however often the popup
        /// opens.
        /// </summary>
        private void cboRealTimeLegends_Popup(object sender, EventArgs e)
        {
            var popCtrl = sender as DevExpress.Utils.Win.IPopupControl;
            var popWnd = popCtrl.PopupWindow;
            var popContainerCtrl = popWnd as DevExpress.XtraEditors.Popup.PopupContainerForm;
            var formCtrl = (popContainerCtrl as Control);
            var okBtn = formCtrl.Controls.OfType<DevExpress.XtraEditors.SimpleButton>().FirstOrDefault();
            okBtn.Click -= new EventHandler(this.buttonOk_Click);
            okBtn.Click += new EventHandler(this.buttonOk_Click);
        }

        /// <summary>
        /// btns the filter real time_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnFilterRealTime_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                List<object> checkedItems = cboRealTimeLegends.Properties.Items.GetCheckedValues();
                List<int> lstEventIdPreSelected = new List<int>();
                // Each checked value is cast to String, as ValueMember makes the values legend
                // titles.
                foreach (String eventIdStr in checkedItems)
                {
                    VGPredefinedMessageId eventId;
                    if (Enum.TryParse<VGPredefinedMessageId>(eventIdStr.ToString(), out eventId))
                        lstEventIdPreSelected.Add(((int)eventId));
                }
                FilterChartLegends frm = new FilterChartLegends(_runtime, MonitoringChartType.RealTime, lstEventIdPreSelected);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    List<VGEventId> lstSelectedEventIds = frm.lstSelectedVGEventIds;
                    if (lstSelectedEventIds != null)
                        FillRealTimeChartLegendsCombobox(lstSelectedEventIds);
                }
                frm.Close();
            }
        }

        /// <summary>
        /// Any interval change stops and restarts the timer. Because StartTimer starts a stopped
        /// timer, this turns polling on even when it was off, and a new window sequence begins.
        /// </summary>
        private void nmUpdown_Secs_ValueChanged(object sender, EventArgs e)
        {
            StopTimer();
            StartTimer();
        }

        /// <summary>
        /// Leaving the tab stops polling unless background monitoring is checked, in which case
        /// ticks go on updating the hidden chart.
        /// </summary>
        private void tbRealTime_Leave(object sender, EventArgs e)
        {
            if (!chkBackgroundMonitoring.Checked)
                StopTimer();
        }

        /// <summary>
        /// Runs only for user toggles, since StartTimer and StopTimer detach this handler before
        /// they flip the switch themselves.
        /// </summary>
        private void toggleSwitch_RealTime_Toggled(object sender, EventArgs e)
        {
            if (toggleSwitch_RealTime.IsOn == false)
            {
                StopTimer();
            }
            else
                StartTimer();
        }
        /// <summary>
        /// To call the GetRealTimeGraph function of VGMonitoringAdmin class
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            DateTime dtStart;
            // Ticks are handled one at a time. The lock object is a string literal, which the
            // runtime interns, so every instance of this control shares it.
            lock ("RealTime_Timer")
            {
                // DateTime.MinValue marks "no window yet". StartTimer sets it, so after every
                // start or restart the first window ends at the current second: every window has
                // passed when it is queried, and no entry written later in it is missed.
                if (LastRealStartTime == DateTime.MinValue)
                {
                    DateTime dtNowTime = DateTime.Now;
                    dtStart = new DateTime(dtNowTime.Year, dtNowTime.Month, dtNowTime.Day, dtNowTime.Hour, dtNowTime.Minute, dtNowTime.Second).AddSeconds(-Convert.ToInt32(nmInterval_Secs.Value));
                }
                else
                    dtStart = LastRealStartTime;
                // The next window starts exactly where this one ends, not at the moment the timer
                // fires, so consecutive queries neither overlap nor leave gaps. For example, with
                // an interval of 5 and a first tick at 10:15:07.4, this queries 10:15:02–10:15:07
                // and the next tick queries 10:15:07–10:15:12, however late that tick arrives.
                LastRealStartTime = dtStart.AddSeconds(Convert.ToInt32(nmInterval_Secs.Value));

                // If there are no legends selected, there is no need to call the API
                if (GetListVGEventIdGraphSeries_RealTime().Count == 0)
                    return;
                RefreshRealTimeChart(dtStart, LastRealStartTime);
            }
        }
        /// <summary>
        /// Opens the log entries behind the real-time point under the cursor. Only points whose
        /// information carries a positive event id open the form.
        /// </summary>
        private void chart_RealTime_DoubleClick(object sender, EventArgs e)
        {
            if (realTime_hitInfo != null)
            {
                //Retrieve and check a series point to which the cursor points. 
                var series = realTime_hitInfo.SeriesPoint;
                if (series != null)
                {
                    VGGraphDataPointDetail<DateTime, long?> datapointRealTime = (VGGraphDataPointDetail<DateTime, long?>)series.Tag;
                    // Real-time points hold a nullable Y so gap markers can exist. A null Y
                    // becomes 0 for the log form.
                    VGGraphDataPointDetail<DateTime, long> datapoint = new VGGraphDataPointDetail<DateTime, long>(datapointRealTime.X, datapointRealTime.Y == null ? 0 : datapointRealTime.Y.Value);
                    VGRealTimeGraphDataPointInformation realTimeInformationtmp = (VGRealTimeGraphDataPointInformation)datapointRealTime.DataPointInformation;
                    // Gap points added by AddEmptyRealTimeChartSeriesDataPoints carry no
                    // information, so double-clicking them does nothing.
                    if (realTimeInformationtmp != null && realTimeInformationtmp.EventId > 0)
                    {
                        datapoint.DataPointInformation = realTimeInformationtmp;
                        string eventDescription = GetEventDescription(realTimeInformationtmp.EventId);
                        FillLogEntriesForDataPoint(datapoint, MonitoringChartType.RealTime, eventDescription, realTime_hitInfo.Series.View.Color);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the hit info only while the cursor is over a series, for use by the real-time
        /// double-click.
        /// </summary>
        private void chart_RealTime_MouseMove(object sender, MouseEventArgs e)
        {
            // Check whether the mouse cursor is over a series point.
            ChartHitInfo hitInfo = chart_RealTime.CalcHitInfo(e.Location, true);
            if (hitInfo.InSeries)
                realTime_hitInfo = hitInfo;
            else
                realTime_hitInfo = null;
        }
        #endregion

        #region RealTime Methods

        /// <summary>
        /// This function fills the RealTime chart legends with checkbox
        /// </summary>
        private void FillRealTimeChartLegendsCombobox(List<VGEventId> lstEventIds)
        {
            // The data source is cleared first so the editor drops its old items before the new
            // list is bound.
            cboRealTimeLegends.Properties.DataSource = null;
            List<VGUIMonitoringLegendItem> lstLegendItems = new List<VGUIMonitoringLegendItem>();
            // The active-token and active-workflow series always come first. Event ids from the
            // filter, or from storage when the list passed in is empty, follow them.
            lstLegendItems.Add(VGUIMonitoringLegendItem.CreateItem(new VGActiveTokenGraphSeries()));
            lstLegendItems.Add(VGUIMonitoringLegendItem.CreateItem(new VGActiveWorkflowInstanceSeries()));
            if (lstEventIds.Count == 0)
            {
                List<VGEventId> lstStoredEventIds = VGApplicationStorage.GetValue<List<VGEventId>>("RealTimeChart_FilteredEvents", new List<VGEventId>());
                if (lstStoredEventIds.Count > 0)
                {
                    foreach (VGEventId eventIdObj in lstStoredEventIds)
                    {
                        lstLegendItems.Add(VGUIMonitoringLegendItem.CreateItem(new VGEventIdGraphSeries(eventIdObj)));
                    }
                }
                else
                    lstLegendItems = FillReaTimeChartLegends_Default();
            }
            else
            {
                foreach (VGEventId eventIdObj in lstEventIds)
                {
                    lstLegendItems.Add(VGUIMonitoringLegendItem.CreateItem(new VGEventIdGraphSeries(eventIdObj)));
                }
            }
            // As with the historical list, checked values are legend titles.
            cboRealTimeLegends.Properties.DataSource = lstLegendItems;
            cboRealTimeLegends.Properties.DisplayMember = "LegendTitle";
            cboRealTimeLegends.Properties.ValueMember = "LegendTitle";
            cboRealTimeLegends.CheckAll();
        }

        /// <summary>
        /// Fills the rea time chart legends_ default.
        /// </summary>
        /// <returns></returns>
        private List<VGUIMonitoringLegendItem> FillReaTimeChartLegends_Default()
        {
            // The fallback real-time legends: active tokens and active workflow instances only.
            return new List<VGUIMonitoringLegendItem>
            {
                VGUIMonitoringLegendItem.CreateItem(new VGActiveTokenGraphSeries()),
                VGUIMonitoringLegendItem.CreateItem(new VGActiveWorkflowInstanceSeries())
            };
        }

        /// <summary>
        /// Starts the timer.
        /// </summary>
        private void StartTimer()
        {
            if (timer == null)
            {
                timer = new System.Timers.Timer();
                timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            }
            // Resetting the sentinel makes the first window after a start end at the current
            // second rather than continuing the old sequence.
            LastRealStartTime = DateTime.MinValue;
            // The interval is in milliseconds. For example, 5 seconds gives 5000.
            timer.Interval = Convert.ToInt32(nmInterval_Secs.Value * 1000);
            if (!timer.Enabled)
            {
                // Invoke runs this on the control's thread, which lets StartTimer be called from a
                // timer tick as well as from the UI.
                this.Invoke(new MethodInvoker(() =>
                            {
                                if (!toggleSwitch_RealTime.IsOn)
                                {
                                    // The Toggled handler is detached while the switch is flipped,
                                    // so flipping it does not call StartTimer or StopTimer again.
                                    toggleSwitch_RealTime.Toggled -= new System.EventHandler(this.toggleSwitch_RealTime_Toggled);
                                    toggleSwitch_RealTime.Toggle();
                                    toggleSwitch_RealTime.Toggled += new System.EventHandler(this.toggleSwitch_RealTime_Toggled);
                                }
                            }));
                // Each series that already has points gets a valueless point, so the chart shows
                // the pause rather than joining the last old point to the first new one.
                AddEmptyRealTimeChartSeriesDataPoints();
                timer.Start();
            }
        }

        private void nm_VisibleRange_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stop timer manually
        /// </summary>
        internal void StopTimer()
        {
            if (timer != null && timer.Enabled)
            {
                timer.Stop();
                this.Invoke(new MethodInvoker(() =>
                            {
                                if (toggleSwitch_RealTime.IsOn)
                                {
                                    toggleSwitch_RealTime.Toggled -= new System.EventHandler(this.toggleSwitch_RealTime_Toggled);
                                    toggleSwitch_RealTime.Toggle();
                                    toggleSwitch_RealTime.Toggled += new System.EventHandler(this.toggleSwitch_RealTime_Toggled);
                                }
                            }));

            }
        }

        /// <summary>
        /// To refresh the real time chart with new data
        /// </summary>
        /// <param name="starttime"></param>
        /// <param name="endtime"></param>
        private void RefreshRealTimeChart(DateTime starttime, DateTime endtime)
        {
            try
            {
                // The whole body, including the query, runs on the control's thread through
                // Invoke. The timer thread waits until the chart is updated, and an exception
                // thrown here reaches the catch below.
                this.Invoke(new MethodInvoker(() =>
                {
                    List<VGIGraphSeries> lstSeries = GetListVGEventIdGraphSeries_RealTime();
                    // Both bounds are cut to whole seconds. For example, 10:15:07.4 becomes
                    // 10:15:07.
                    starttime = starttime.AddTicks(-starttime.Ticks % TimeSpan.TicksPerSecond);
                    endtime = endtime.AddTicks(-endtime.Ticks % TimeSpan.TicksPerSecond);
                    VGMonitoringGraph monitoringGraph = null;
                    lock (lock_LoadMonitoringData)
                    {
                        // When no clone with a principal can be had, the repository node is
                        // selected again and this tick draws nothing. The timer keeps running.
                        if (RuntimeCloneForRealTimeChart == null || RuntimeCloneForRealTimeChart.Principal == null)
                        {
                            _repositoryNode.SelectNode();
                            return;
                        }
                        Stopwatch sw = new Stopwatch();
                        sw.Start();
                        monitoringGraph = RuntimeCloneForRealTimeChart.Monitoring.GetRealTimeGraph(starttime, endtime, lstSeries);
                        sw.Stop();
                        // When a query takes longer than the interval, the interval is raised to
                        // the whole seconds it took. For example, 6.2 seconds against 5 becomes 7.
                        // Setting the value raises ValueChanged, which restarts the timer and its
                        // window sequence. A value above the picker's maximum of 60 throws, and
                        // the catch below then handles it.
                        if (sw.Elapsed.TotalSeconds > Convert.ToDouble(nmInterval_Secs.Value))
                        {
                            nmInterval_Secs.Value = Convert.ToDecimal(Math.Ceiling(sw.Elapsed.TotalSeconds));
                        }
                    }
                    if (monitoringGraph == null)
                        return;
                    // A result that arrives after StopTimer is dropped, so no point is added after
                    // the pause marker.
                    if (timer.Enabled == false)//alignment issue avoid
                        return;
                    // The first result sets the titles, axes and crosshair. That setup also clears
                    // the chart, so it must run before any series is added here.
                    if (!isInitializedRealTimeChart)
                    {
                        InitializeRealTimeChart(monitoringGraph);
                        isInitializedRealTimeChart = true;
                    }
                    int startWindow = 0;
                    foreach (VGIGraph graph in monitoringGraph.lstGraphs)
                    {
                        if (graph != null)
                        {
                            VGGraph vgGraph = (VGGraph)graph;
                            // A graph whose title has no series yet gets a new line series with
                            // circle markers, bound to an empty BindingList so later points can be
                            // appended.
                            Series series = chart_RealTime.Series[vgGraph.Title];
                            if (series == null)
                            {
                                Series gdpTmp = new Series(vgGraph.Title, ViewType.Line);
                                gdpTmp.Name = vgGraph.Title;
                                gdpTmp.LegendText = vgGraph.Title;
                                gdpTmp.DataSource = new BindingList<VGGraphDataPointDetail<DateTime, long?>>();
                                gdpTmp.ArgumentDataMember = "X";
                                gdpTmp.ValueDataMembers[0] = "Y";
                                ((LineSeriesView)gdpTmp.View).MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
                                ((LineSeriesView)gdpTmp.View).LineMarkerOptions.Kind = MarkerKind.Circle;
                                ((LineSeriesView)gdpTmp.View).LineStyle.DashStyle = DashStyle.Solid;
                                ((LineSeriesView)gdpTmp.View).LineStyle.Thickness = 3;
                                chart_RealTime.Series.Add(gdpTmp);
                                // The series is looked up again by title, so the branch below
                                // handles new and existing series the same way.
                                series = chart_RealTime.Series[vgGraph.Title];
                                if (!lstRealTimeChartItems.Contains(gdpTmp.Name))
                                    lstRealTimeChartItems.Add(gdpTmp.Name);
                            }
                            if (series != null)
                            {
                                // Only the first point of each graph is used, giving one point per
                                // series per tick. That point must be a
                                // VGGraphDataPointDetail<DateTime, long>.
                                var dataPointCurrentTmp = (VGGraphDataPointDetail<DateTime, long>)vgGraph.DataPoints[0];
                                VGGraphDataPointDetail<DateTime, long?> gdpCurrentTmp = new VGGraphDataPointDetail<DateTime, long?>(dataPointCurrentTmp.X, dataPointCurrentTmp.Y);
                                gdpCurrentTmp.DataPointInformation = dataPointCurrentTmp.DataPointInformation;
                                var datapointsFilteredTmp = ((BindingList<VGGraphDataPointDetail<DateTime, long?>>)(series.DataSource));
                                datapointsFilteredTmp.Add(gdpCurrentTmp);
                                // Points at or before the cutoff are removed: the window end minus
                                // the visible range in minutes. For example, with a range of 1 and
                                // an end of 10:15:12, points up to 10:14:12 go.
                                var datapointsFilteredTmpEnd = endtime.AddMinutes(-1 * Convert.ToInt32(nm_VisibleRange.Value));
                                if (datapointsFilteredTmp.Count > 0)
                                {
                                    // Trimming starts at the oldest point and stops at the first
                                    // point newer than the cutoff, which relies on the points
                                    // being in time order. The index is decremented after each
                                    // removal so the next point is not skipped.
                                    for (int index = 0; index < datapointsFilteredTmp.Count; index++)
                                    {
                                        if (datapointsFilteredTmp[index].X <= datapointsFilteredTmpEnd)
                                            datapointsFilteredTmp.RemoveAt(index--);
                                        else
                                            break;
                                    }
                                    chart_RealTime.Series[vgGraph.Title].DataSource = datapointsFilteredTmp;
                                }
                                startWindow++;
                            }
                        }
                    }
                    // Colours are applied again on every tick, so series created during this tick
                    // are coloured as well.
                    ChartFunctionsHelper.ApplyColorToChartSeries(chart_RealTime, monitoringGraph);
                }));
            }
            catch (Exception exc)
            {
                // Polling stops after a failure, and the cached clone is dropped so the next start
                // asks the repository node for a fresh one.
                if (timer != null)
                    timer.Enabled = false;
                _runtimeCloneForRealTimeChart = null;
                UnhandledExceptionForm unhandledExceptionBox = new UnhandledExceptionForm(exc, true);
                unhandledExceptionBox.MessageText = exc.Message;
                unhandledExceptionBox.Text = Resources.MonitoringResources.MonitoringTitle;
                unhandledExceptionBox.ShowDialog();
            }
        }

        /// <summary>
        /// Appends to every non-empty series a point one second after its last point with no value,
        /// marking the pause in the data. Every series' data source must be a BindingList of
        /// nullable points.
        /// </summary>
        void AddEmptyRealTimeChartSeriesDataPoints()
        {
            if (chart_RealTime != null)
            {
                var seriesCollection = chart_RealTime.Series;
                int seriesCount = seriesCollection.Count;
                for (int index = 0; index < seriesCount; index++)
                {
                    var datapointsFiltered = ((BindingList<VGGraphDataPointDetail<DateTime, long?>>)(seriesCollection[index].DataSource));
                    if (datapointsFiltered != null && datapointsFiltered.Count > 0)
                    {
                        // For example, if the last point is at 10:15:12, the gap point is placed
                        // at 10:15:13 with a null Y.
                        VGGraphDataPointDetail<DateTime, long?> gdpEmpty = new VGGraphDataPointDetail<DateTime, long?>(datapointsFiltered[datapointsFiltered.Count - 1].X.AddSeconds(1), null);
                        datapointsFiltered.Add(gdpEmpty);
                    }
                }
            }
        }

        void ClearRealTimeChartSeriesDataPoints()
        {
            if (chart_RealTime != null)
            {
                var seriesCollection = chart_RealTime.Series;
                int seriesCount = seriesCollection.Count;
                for (int index = 0; index < seriesCount; index++)
                {
                    var datapointsFiltered = ((BindingList<VGGraphDataPoint<DateTime, long>>)(seriesCollection[index].DataSource));
                    datapointsFiltered?.Clear();
                }
            }
        }

        /// <summary>
        /// To set the minimum design properties of RealTime Chart
        /// </summary>
        /// <param name="realTimeMonitoringInformation"></param>
        private void InitializeRealTimeChart(VGMonitoringGraph realTimeMonitoringInformation)
        {
            if (realTimeMonitoringInformation == null)
                return;
            ChartFunctionsHelper.ApplyTitleToChart(this.chart_RealTime, realTimeMonitoringInformation.Title);
            this.chart_RealTime.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.RightOutside;
            XYDiagram diagramTmp = (XYDiagram)this.chart_RealTime.Diagram;
            if (diagramTmp != null)
            {
                // The X axis uses whole seconds, matching the second-aligned window bounds.
                diagramTmp.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Second;
                diagramTmp.AxisX.DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Second;
                diagramTmp.AxisX.Label.TextPattern = "{A:hh:mm:ss tt}";
                // The grid spacing is read from the visible-range picker only here, at first
                // setup. After that, the picker is read only by the trimming in
                // RefreshRealTimeChart.
                diagramTmp.AxisX.DateTimeScaleOptions.GridSpacing = Convert.ToDouble(nm_VisibleRange.Value);
                diagramTmp.AxisX.GridLines.Visible = true;
                diagramTmp.AxisY.GridLines.Visible = true;
                diagramTmp.AxisX.LabelVisibilityMode = AxisLabelVisibilityMode.AutoGeneratedAndCustom;
                diagramTmp.AxisX.Label.Visible = true;
                diagramTmp.AxisY.Label.Visible = true;
                diagramTmp.AxisX.Label.ResolveOverlappingOptions.AllowRotate = true;
                diagramTmp.AxisX.Label.ResolveOverlappingOptions.AllowStagger = true;
                diagramTmp.AxisX.Label.ResolveOverlappingOptions.AllowHide = true;
                diagramTmp.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                diagramTmp.AxisX.Title.Alignment = StringAlignment.Center;
                diagramTmp.AxisX.Title.Text = realTimeMonitoringInformation.XAxisTitle;
                diagramTmp.AxisX.Title.TextColor = System.Drawing.Color.Gray;
                diagramTmp.AxisX.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
                diagramTmp.AxisX.Title.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);

                diagramTmp.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                diagramTmp.AxisY.Title.Alignment = StringAlignment.Center;
                diagramTmp.AxisY.Title.Text = realTimeMonitoringInformation.YAxisTitle;
                diagramTmp.AxisY.Title.TextColor = System.Drawing.Color.Gray;
                diagramTmp.AxisY.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
                diagramTmp.AxisY.Title.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);

                // Both axes scale themselves to the data, and the Y axis always shows zero.
                diagramTmp.AxisY.VisualRange.Auto = true;
                diagramTmp.AxisY.WholeRange.Auto = true;
                diagramTmp.AxisY.WholeRange.SideMarginsValue = 1;
                diagramTmp.AxisY.WholeRange.AlwaysShowZeroLevel = true;
                diagramTmp.AxisX.VisualRange.Auto = true;
                diagramTmp.AxisX.WholeRange.Auto = true;
                // Removes every series, including the one the designer created, so only the series
                // added by RefreshRealTimeChart remain.
                chart_RealTime.Series.Clear();

                var crshairOptnsTmp = chart_RealTime.CrosshairOptions;
                // The crosshair header shows a 12-hour time with AM or PM, like the axis labels.
                crshairOptnsTmp.GroupHeaderPattern = "{A:hh:mm:ss tt}";
                crshairOptnsTmp.ShowValueLabels = true;
            }
        }

        /// <summary>
        /// To get the list of VGEventIdGraphSeries to pass to VGMonitoring GraphMethods
        /// </summary>
        /// <returns></returns>
        private List<VGIGraphSeries> GetListVGEventIdGraphSeries_RealTime()
        {
            List<VGIGraphSeries> lstGraphSeries = new List<VGIGraphSeries>();
            List<object> checkedItems = cboRealTimeLegends.Properties.Items.GetCheckedValues();
            // Legends are matched by title, as in the historical list.
            List<VGUIMonitoringLegendItem> lstCheckedLegends = ((List<VGUIMonitoringLegendItem>)(cboRealTimeLegends.Properties.DataSource)).FindAll(x => checkedItems.Contains(x.LegendTitle));
            foreach (VGUIMonitoringLegendItem item in lstCheckedLegends)
            {
                if (item.LegendObject is VGEventIdGraphSeries)
                {
                    VGEventIdGraphSeries objEventId = (VGEventIdGraphSeries)item.LegendObject;
                    switch (_monitoringType)
                    {
                        case MonitoringControlType.Application:
                            objEventId.AppId = Application.ApplicationId;
                            break;
                        case MonitoringControlType.Users:
                            objEventId.UserId = User.RepositoryId;
                            break;
                        default:
                            break;
                    }
                    lstGraphSeries.Add(objEventId);
                }
                else if (item.LegendObject is VGActiveTokenGraphSeries)
                {
                    // Active-token series take the same application or user scope as event-id
                    // series.
                    VGActiveTokenGraphSeries objEventId = (VGActiveTokenGraphSeries)item.LegendObject;
                    switch (_monitoringType)
                    {
                        case MonitoringControlType.Application:
                            objEventId.AppId = Application.ApplicationId;
                            break;
                        case MonitoringControlType.Users:
                            objEventId.UserId = User.RepositoryId;
                            break;
                        default:
                            break;
                    }
                    lstGraphSeries.Add(objEventId);
                }
                else if (item.LegendObject is VGActiveWorkflowInstanceSeries)
                {
                    // Workflow-instance series get no application or user scope whatever the
                    // control type is.
                    VGActiveWorkflowInstanceSeries objEventId = (VGActiveWorkflowInstanceSeries)item.LegendObject;
                    lstGraphSeries.Add(objEventId);
                }
            }

            return lstGraphSeries;
        }

        #endregion

        private void simpleButton1_Click(object sender, EventArgs e)
        {

        }
        #region log entry master data generation for testing purpose
        /// <summary>
        /// Writes generated log entries for a fixed range of days through GenerateLogData.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            GenerateLogData(new DateTime(2018, 07, 01), new DateTime(2018, 07, 12));
        }

        /// <summary>
        /// For each day from start through end, inclusive, writes 12000 successful-logon entries
        /// and then 5000 failed-logon entries through _runtime, each at a random time on that day.
        /// For example, a three-day range writes 51000 entries.
        /// </summary>
        private void GenerateLogData(DateTime start, DateTime end)
        {
            Random rand = new Random();
            // The loop runs while end is not before start, so the end day is included.
            while (end >= start)
            {
                DateTime diret = start;
                for (int index = 1; index <= 12000; index++)
                {
                    // Random.Next excludes its upper bound, so hours fall from 10 to 16 and
                    // minutes from 1 to 58, with seconds always 0.
                    int hour = rand.Next(10, 17);
                    int minutes = rand.Next(1, 59);
                    DateTime dtTmp = new DateTime(diret.Year, diret.Month, diret.Day, hour, minutes, 0);
                    VGEventLogData logTmp = new VGEventLogData(VGPredefinedMessageId.CannotCreateToken);
                    VGLogEntry logEntry = new VGLogEntry(_runtime.Principal.RepositoryId, _runtime.Principal.RepositoryId, _runtime.ApplicationId.ToString(), Environment.MachineName, dtTmp,
                                                        (int)VGPredefinedMessageId.LogonAttemptSucceed, "Successfull logon attempt: EXAMPLEDOM\\testuser", "Successfull logon attempt: EXAMPLEDOM\\testuser",
                                                        TraceEventType.Information, new System.Collections.Specialized.StringDictionary(), logTmp);
                    // Each entry names the runtime's principal as both user ids, and the
                    // application id and machine name of this process.
                    _runtime.WriteLog(logEntry);
                }
                for (int index = 1; index <= 5000; index++)
                {
                    int hour = rand.Next(10, 17);
                    int minutes = rand.Next(1, 59);
                    DateTime dtTmp = new DateTime(diret.Year, diret.Month, diret.Day, hour, minutes, 0);
                    VGEventLogData logTmp = new VGEventLogData(VGPredefinedMessageId.LogonAttemptSucceed);
                    VGLogEntry logEntry = new VGLogEntry(_runtime.Principal.RepositoryId, _runtime.Principal.RepositoryId, _runtime.ApplicationId.ToString(), Environment.MachineName, dtTmp,
                                                        (int)VGPredefinedMessageId.LogonAttemptFailed, "Invalid logon attempt: EXAMPLEDOM\\testuser", "Invalid logon attempt: EXAMPLEDOM\\testuser",
                                                        TraceEventType.Information, new System.Collections.Specialized.StringDictionary(), logTmp);
                    _runtime.WriteLog(logEntry);
                }
                // Moves to the next day. start is a local copy, so the caller's value is
                // unchanged.
                start = start.AddDays(1);
            }
        }
        #endregion
    }
}
