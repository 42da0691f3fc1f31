namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring
{
    partial class ucMonitoring
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMonitoring));
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tbControlMonitoring = new System.Windows.Forms.TabControl();
            this.tbAttendanceHours = new System.Windows.Forms.TabPage();
            this.chart_Attendance = new DevExpress.XtraCharts.ChartControl();
            this.grpcontrolPerformance = new DevExpress.XtraEditors.GroupControl();
            this.btnExportAttendance = new DevExpress.XtraEditors.DropDownButton();
            this.btnAttendanceRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.attendanceHours_dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.attendanceHours_dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.tbHistoricalData = new System.Windows.Forms.TabPage();
            this.chart_Historical = new DevExpress.XtraCharts.ChartControl();
            this.grpcontrolSupervision = new DevExpress.XtraEditors.GroupControl();
            this.btnExportHistoricalChart = new DevExpress.XtraEditors.DropDownButton();
            this.btnHistoryRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnFilterHistorical = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cboHistoricalChart_Legends = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.cboHistoricalChartTypes = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.historical_dtStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.historical_dtEndTime = new System.Windows.Forms.DateTimePicker();
            this.tbRealTime = new System.Windows.Forms.TabPage();
            this.chart_RealTime = new DevExpress.XtraCharts.ChartControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chkBackgroundMonitoring = new System.Windows.Forms.CheckBox();
            this.btnFilterRealTime = new System.Windows.Forms.Button();
            this.nm_VisibleRange = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cboRealTimeLegends = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.nmInterval_Secs = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.toggleSwitch_RealTime = new DevExpress.XtraEditors.ToggleSwitch();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.contextMenuExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnu_ExportPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_ExportImg = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu_ExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tbControlMonitoring.SuspendLayout();
            this.tbAttendanceHours.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_Attendance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcontrolPerformance)).BeginInit();
            this.grpcontrolPerformance.SuspendLayout();
            this.tbHistoricalData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_Historical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcontrolSupervision)).BeginInit();
            this.grpcontrolSupervision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboHistoricalChart_Legends.Properties)).BeginInit();
            this.tbRealTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart_RealTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nm_VisibleRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRealTimeLegends.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmInterval_Secs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_RealTime.Properties)).BeginInit();
            this.contextMenuExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "attendance16.png");
            this.imageList1.Images.SetKeyName(1, "historical-chart16.png");
            this.imageList1.Images.SetKeyName(2, "realtime-chart16.png");
            this.imageList1.Images.SetKeyName(3, "Filter.png");
            this.imageList1.Images.SetKeyName(4, "Refresh - 16x16.png");
            this.imageList1.Images.SetKeyName(5, "Search-16x16.png");
            // 
            // tbControlMonitoring
            // 
            this.tbControlMonitoring.Controls.Add(this.tbAttendanceHours);
            this.tbControlMonitoring.Controls.Add(this.tbHistoricalData);
            this.tbControlMonitoring.Controls.Add(this.tbRealTime);
            resources.ApplyResources(this.tbControlMonitoring, "tbControlMonitoring");
            this.tbControlMonitoring.ImageList = this.imageList1;
            this.tbControlMonitoring.Name = "tbControlMonitoring";
            this.tbControlMonitoring.SelectedIndex = 0;
            this.tbControlMonitoring.SelectedIndexChanged += new System.EventHandler(this.tbControlMonitoring_SelectedIndexChanged);
            // 
            // tbAttendanceHours
            // 
            this.tbAttendanceHours.Controls.Add(this.chart_Attendance);
            this.tbAttendanceHours.Controls.Add(this.grpcontrolPerformance);
            resources.ApplyResources(this.tbAttendanceHours, "tbAttendanceHours");
            this.tbAttendanceHours.Name = "tbAttendanceHours";
            this.tbAttendanceHours.UseVisualStyleBackColor = true;
            // 
            // chart_Attendance
            // 
            this.chart_Attendance.AnimationStartMode = DevExpress.XtraCharts.ChartAnimationMode.OnDataChanged;
            this.chart_Attendance.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chart_Attendance.DataBindings = null;
            resources.ApplyResources(this.chart_Attendance, "chart_Attendance");
            this.chart_Attendance.Legend.Name = "Default Legend";
            this.chart_Attendance.Name = "chart_Attendance";
            this.chart_Attendance.RuntimeHitTesting = true;
            this.chart_Attendance.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chart_Attendance.DoubleClick += new System.EventHandler(this.chart_Attendance_DoubleClick);
            this.chart_Attendance.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_Attendance_MouseMove);
            // 
            // grpcontrolPerformance
            // 
            this.grpcontrolPerformance.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpcontrolPerformance.Appearance.BackColor")));
            this.grpcontrolPerformance.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grpcontrolPerformance.Appearance.BackColor2")));
            this.grpcontrolPerformance.Appearance.Options.UseBackColor = true;
            this.grpcontrolPerformance.Controls.Add(this.btnExportAttendance);
            this.grpcontrolPerformance.Controls.Add(this.btnAttendanceRefresh);
            this.grpcontrolPerformance.Controls.Add(this.attendanceHours_dtStartTime);
            this.grpcontrolPerformance.Controls.Add(this.label5);
            this.grpcontrolPerformance.Controls.Add(this.label6);
            this.grpcontrolPerformance.Controls.Add(this.attendanceHours_dtEndTime);
            resources.ApplyResources(this.grpcontrolPerformance, "grpcontrolPerformance");
            this.grpcontrolPerformance.Name = "grpcontrolPerformance";
            this.grpcontrolPerformance.ShowCaption = false;
            // 
            // btnExportAttendance
            // 
            this.btnExportAttendance.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnExportAttendance.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportAttendance.ImageOptions.Image")));
            resources.ApplyResources(this.btnExportAttendance, "btnExportAttendance");
            this.btnExportAttendance.Name = "btnExportAttendance";
            this.btnExportAttendance.Click += new System.EventHandler(this.btnExportAttendance_Click);
            // 
            // btnAttendanceRefresh
            // 
            this.btnAttendanceRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAttendanceRefresh.ImageOptions.Image")));
            this.btnAttendanceRefresh.ImageOptions.ImageList = this.imageList1;
            resources.ApplyResources(this.btnAttendanceRefresh, "btnAttendanceRefresh");
            this.btnAttendanceRefresh.Name = "btnAttendanceRefresh";
            this.btnAttendanceRefresh.Click += new System.EventHandler(this.AttendanceHours_btnRefresh_Click);
            // 
            // attendanceHours_dtStartTime
            // 
            resources.ApplyResources(this.attendanceHours_dtStartTime, "attendanceHours_dtStartTime");
            this.attendanceHours_dtStartTime.Name = "attendanceHours_dtStartTime";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // attendanceHours_dtEndTime
            // 
            resources.ApplyResources(this.attendanceHours_dtEndTime, "attendanceHours_dtEndTime");
            this.attendanceHours_dtEndTime.Name = "attendanceHours_dtEndTime";
            // 
            // tbHistoricalData
            // 
            this.tbHistoricalData.Controls.Add(this.chart_Historical);
            this.tbHistoricalData.Controls.Add(this.grpcontrolSupervision);
            resources.ApplyResources(this.tbHistoricalData, "tbHistoricalData");
            this.tbHistoricalData.Name = "tbHistoricalData";
            this.tbHistoricalData.UseVisualStyleBackColor = true;
            // 
            // chart_Historical
            // 
            this.chart_Historical.AnimationStartMode = DevExpress.XtraCharts.ChartAnimationMode.OnDataChanged;
            this.chart_Historical.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chart_Historical.DataBindings = null;
            resources.ApplyResources(this.chart_Historical, "chart_Historical");
            this.chart_Historical.Legend.Name = "Default Legend";
            this.chart_Historical.Name = "chart_Historical";
            this.chart_Historical.RuntimeHitTesting = true;
            this.chart_Historical.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chart_Historical.DoubleClick += new System.EventHandler(this.chart_Historical_DoubleClick);
            this.chart_Historical.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_Historical_MouseMove);
            // 
            // grpcontrolSupervision
            // 
            this.grpcontrolSupervision.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpcontrolSupervision.Appearance.BackColor")));
            this.grpcontrolSupervision.Appearance.Options.UseBackColor = true;
            this.grpcontrolSupervision.Controls.Add(this.btnExportHistoricalChart);
            this.grpcontrolSupervision.Controls.Add(this.btnHistoryRefresh);
            this.grpcontrolSupervision.Controls.Add(this.btnFilterHistorical);
            this.grpcontrolSupervision.Controls.Add(this.label4);
            this.grpcontrolSupervision.Controls.Add(this.cboHistoricalChart_Legends);
            this.grpcontrolSupervision.Controls.Add(this.cboHistoricalChartTypes);
            this.grpcontrolSupervision.Controls.Add(this.label2);
            this.grpcontrolSupervision.Controls.Add(this.historical_dtStartTime);
            this.grpcontrolSupervision.Controls.Add(this.lblStartDate);
            this.grpcontrolSupervision.Controls.Add(this.label1);
            this.grpcontrolSupervision.Controls.Add(this.historical_dtEndTime);
            resources.ApplyResources(this.grpcontrolSupervision, "grpcontrolSupervision");
            this.grpcontrolSupervision.Name = "grpcontrolSupervision";
            this.grpcontrolSupervision.ShowCaption = false;
            // 
            // btnExportHistoricalChart
            // 
            this.btnExportHistoricalChart.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Hide;
            this.btnExportHistoricalChart.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportHistoricalChart.ImageOptions.Image")));
            resources.ApplyResources(this.btnExportHistoricalChart, "btnExportHistoricalChart");
            this.btnExportHistoricalChart.Name = "btnExportHistoricalChart";
            this.btnExportHistoricalChart.Click += new System.EventHandler(this.btnExportHistoricalChart_Click);
            // 
            // btnHistoryRefresh
            // 
            this.btnHistoryRefresh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnHistoryRefresh.ImageOptions.Image")));
            this.btnHistoryRefresh.ImageOptions.ImageList = this.imageList1;
            resources.ApplyResources(this.btnHistoryRefresh, "btnHistoryRefresh");
            this.btnHistoryRefresh.Name = "btnHistoryRefresh";
            this.btnHistoryRefresh.Click += new System.EventHandler(this.historical_btnRefreshChart_Click);
            // 
            // btnFilterHistorical
            // 
            resources.ApplyResources(this.btnFilterHistorical, "btnFilterHistorical");
            this.btnFilterHistorical.ImageList = this.imageList1;
            this.btnFilterHistorical.Name = "btnFilterHistorical";
            this.btnFilterHistorical.UseVisualStyleBackColor = true;
            this.btnFilterHistorical.Click += new System.EventHandler(this.btnFilterHistorical_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cboHistoricalChart_Legends
            // 
            resources.ApplyResources(this.cboHistoricalChart_Legends, "cboHistoricalChart_Legends");
            this.cboHistoricalChart_Legends.Name = "cboHistoricalChart_Legends";
            this.cboHistoricalChart_Legends.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboHistoricalChart_Legends.Properties.Buttons"))))});
            // 
            // cboHistoricalChartTypes
            // 
            this.cboHistoricalChartTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHistoricalChartTypes.FormattingEnabled = true;
            this.cboHistoricalChartTypes.Items.AddRange(new object[] {
            resources.GetString("cboHistoricalChartTypes.Items"),
            resources.GetString("cboHistoricalChartTypes.Items1"),
            resources.GetString("cboHistoricalChartTypes.Items2")});
            resources.ApplyResources(this.cboHistoricalChartTypes, "cboHistoricalChartTypes");
            this.cboHistoricalChartTypes.Name = "cboHistoricalChartTypes";
            this.cboHistoricalChartTypes.SelectedIndexChanged += new System.EventHandler(this.historical_cboChartTypes_SelectedValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // historical_dtStartTime
            // 
            resources.ApplyResources(this.historical_dtStartTime, "historical_dtStartTime");
            this.historical_dtStartTime.Name = "historical_dtStartTime";
            this.historical_dtStartTime.ValueChanged += new System.EventHandler(this.historical_dtStartTime_ValueChanged);
            // 
            // lblStartDate
            // 
            resources.ApplyResources(this.lblStartDate, "lblStartDate");
            this.lblStartDate.Name = "lblStartDate";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // historical_dtEndTime
            // 
            resources.ApplyResources(this.historical_dtEndTime, "historical_dtEndTime");
            this.historical_dtEndTime.Name = "historical_dtEndTime";
            // 
            // tbRealTime
            // 
            this.tbRealTime.Controls.Add(this.chart_RealTime);
            this.tbRealTime.Controls.Add(this.groupControl1);
            resources.ApplyResources(this.tbRealTime, "tbRealTime");
            this.tbRealTime.Name = "tbRealTime";
            this.tbRealTime.UseVisualStyleBackColor = true;
            this.tbRealTime.Leave += new System.EventHandler(this.tbRealTime_Leave);
            // 
            // chart_RealTime
            // 
            this.chart_RealTime.AnimationStartMode = DevExpress.XtraCharts.ChartAnimationMode.OnDataChanged;
            this.chart_RealTime.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chart_RealTime.DataBindings = null;
            xyDiagram1.AxisX.Label.Staggered = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            this.chart_RealTime.Diagram = xyDiagram1;
            resources.ApplyResources(this.chart_RealTime, "chart_RealTime");
            this.chart_RealTime.Legend.Name = "Default Legend";
            this.chart_RealTime.Name = "chart_RealTime";
            this.chart_RealTime.RuntimeHitTesting = true;
            lineSeriesView1.LineStyle.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
            lineSeriesView1.LineStyle.Thickness = 1;
            series1.View = lineSeriesView1;
            this.chart_RealTime.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            lineSeriesView2.LineStyle.Thickness = 1;
            this.chart_RealTime.SeriesTemplate.View = lineSeriesView2;
            this.chart_RealTime.DoubleClick += new System.EventHandler(this.chart_RealTime_DoubleClick);
            this.chart_RealTime.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_RealTime_MouseMove);
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl1.Appearance.BackColor")));
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.groupControl1.Controls.Add(this.chkBackgroundMonitoring);
            this.groupControl1.Controls.Add(this.btnFilterRealTime);
            this.groupControl1.Controls.Add(this.nm_VisibleRange);
            this.groupControl1.Controls.Add(this.label8);
            this.groupControl1.Controls.Add(this.label7);
            this.groupControl1.Controls.Add(this.cboRealTimeLegends);
            this.groupControl1.Controls.Add(this.nmInterval_Secs);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.toggleSwitch_RealTime);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            // 
            // chkBackgroundMonitoring
            // 
            resources.ApplyResources(this.chkBackgroundMonitoring, "chkBackgroundMonitoring");
            this.chkBackgroundMonitoring.Name = "chkBackgroundMonitoring";
            this.chkBackgroundMonitoring.UseVisualStyleBackColor = true;
            // 
            // btnFilterRealTime
            // 
            resources.ApplyResources(this.btnFilterRealTime, "btnFilterRealTime");
            this.btnFilterRealTime.ImageList = this.imageList1;
            this.btnFilterRealTime.Name = "btnFilterRealTime";
            this.btnFilterRealTime.UseVisualStyleBackColor = true;
            this.btnFilterRealTime.Click += new System.EventHandler(this.btnFilterRealTime_Click);
            // 
            // nm_VisibleRange
            // 
            resources.ApplyResources(this.nm_VisibleRange, "nm_VisibleRange");
            this.nm_VisibleRange.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nm_VisibleRange.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nm_VisibleRange.Name = "nm_VisibleRange";
            this.nm_VisibleRange.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nm_VisibleRange.ValueChanged += new System.EventHandler(this.nm_VisibleRange_ValueChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cboRealTimeLegends
            // 
            resources.ApplyResources(this.cboRealTimeLegends, "cboRealTimeLegends");
            this.cboRealTimeLegends.Name = "cboRealTimeLegends";
            this.cboRealTimeLegends.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboRealTimeLegends.Properties.Buttons"))))});
            this.cboRealTimeLegends.Popup += new System.EventHandler(this.cboRealTimeLegends_Popup);
            // 
            // nmInterval_Secs
            // 
            this.nmInterval_Secs.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.nmInterval_Secs, "nmInterval_Secs");
            this.nmInterval_Secs.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nmInterval_Secs.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmInterval_Secs.Name = "nmInterval_Secs";
            this.nmInterval_Secs.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmInterval_Secs.ValueChanged += new System.EventHandler(this.nmUpdown_Secs_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // toggleSwitch_RealTime
            // 
            resources.ApplyResources(this.toggleSwitch_RealTime, "toggleSwitch_RealTime");
            this.toggleSwitch_RealTime.Name = "toggleSwitch_RealTime";
            this.toggleSwitch_RealTime.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitch_RealTime.Properties.Appearance.BackColor")));
            this.toggleSwitch_RealTime.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("toggleSwitch_RealTime.Properties.Appearance.Font")));
            this.toggleSwitch_RealTime.Properties.Appearance.Options.UseBackColor = true;
            this.toggleSwitch_RealTime.Properties.Appearance.Options.UseFont = true;
            this.toggleSwitch_RealTime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.toggleSwitch_RealTime.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("toggleSwitch_RealTime.Properties.GlyphAlignment")));
            this.toggleSwitch_RealTime.Properties.LookAndFeel.SkinMaskColor = System.Drawing.Color.DarkSeaGreen;
            this.toggleSwitch_RealTime.Properties.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Silver;
            this.toggleSwitch_RealTime.Properties.LookAndFeel.SkinName = "Office 2010 Black";
            this.toggleSwitch_RealTime.Properties.Name = "toggleSwitch_RealTime";
            this.toggleSwitch_RealTime.Properties.OffText = resources.GetString("toggleSwitch_RealTime.Properties.OffText");
            this.toggleSwitch_RealTime.Properties.OnText = resources.GetString("toggleSwitch_RealTime.Properties.OnText");
            this.toggleSwitch_RealTime.ToolTipController = this.toolTipController1;
            this.toggleSwitch_RealTime.Toggled += new System.EventHandler(this.toggleSwitch_RealTime_Toggled);
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 10000;
            this.toolTipController1.ShowBeak = true;
            this.toolTipController1.ToolTipStyle = DevExpress.Utils.ToolTipStyle.Windows7;
            // 
            // contextMenuExport
            // 
            this.contextMenuExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnu_ExportPDF,
            this.mnu_ExportImg,
            this.mnu_ExportExcel});
            this.contextMenuExport.Name = "contextMenuStrip1";
            this.contextMenuExport.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            resources.ApplyResources(this.contextMenuExport, "contextMenuExport");
            // 
            // mnu_ExportPDF
            // 
            this.mnu_ExportPDF.Name = "mnu_ExportPDF";
            resources.ApplyResources(this.mnu_ExportPDF, "mnu_ExportPDF");
            this.mnu_ExportPDF.Click += new System.EventHandler(this.mnu_ExportPDF_Click);
            // 
            // mnu_ExportImg
            // 
            this.mnu_ExportImg.Name = "mnu_ExportImg";
            resources.ApplyResources(this.mnu_ExportImg, "mnu_ExportImg");
            this.mnu_ExportImg.Click += new System.EventHandler(this.mnu_ExportImg_Click);
            // 
            // mnu_ExportExcel
            // 
            this.mnu_ExportExcel.Name = "mnu_ExportExcel";
            resources.ApplyResources(this.mnu_ExportExcel, "mnu_ExportExcel");
            this.mnu_ExportExcel.Click += new System.EventHandler(this.mnu_ExportExcel_Click);
            // 
            // ucMonitoring
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbControlMonitoring);
            this.Name = "ucMonitoring";
            this.tbControlMonitoring.ResumeLayout(false);
            this.tbAttendanceHours.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart_Attendance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcontrolPerformance)).EndInit();
            this.grpcontrolPerformance.ResumeLayout(false);
            this.grpcontrolPerformance.PerformLayout();
            this.tbHistoricalData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart_Historical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcontrolSupervision)).EndInit();
            this.grpcontrolSupervision.ResumeLayout(false);
            this.grpcontrolSupervision.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboHistoricalChart_Legends.Properties)).EndInit();
            this.tbRealTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_RealTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nm_VisibleRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRealTimeLegends.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmInterval_Secs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_RealTime.Properties)).EndInit();
            this.contextMenuExport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TabControl tbControlMonitoring;
        private System.Windows.Forms.TabPage tbAttendanceHours;
        private DevExpress.XtraCharts.ChartControl chart_Attendance;
        private DevExpress.XtraEditors.GroupControl grpcontrolPerformance;
        private System.Windows.Forms.DateTimePicker attendanceHours_dtStartTime;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker attendanceHours_dtEndTime;
        private System.Windows.Forms.TabPage tbHistoricalData;
        private DevExpress.XtraCharts.ChartControl chart_Historical;
        private DevExpress.XtraEditors.GroupControl grpcontrolSupervision;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cboHistoricalChart_Legends;
        private System.Windows.Forms.ComboBox cboHistoricalChartTypes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker historical_dtStartTime;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker historical_dtEndTime;
        private System.Windows.Forms.TabPage tbRealTime;
        private DevExpress.XtraCharts.ChartControl chart_RealTime;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cboRealTimeLegends;
        private System.Windows.Forms.NumericUpDown nmInterval_Secs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nm_VisibleRange;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnFilterHistorical;
        private System.Windows.Forms.Button btnFilterRealTime;
        private DevExpress.XtraEditors.SimpleButton btnAttendanceRefresh;
        private DevExpress.XtraEditors.SimpleButton btnHistoryRefresh;
        private System.Windows.Forms.CheckBox chkBackgroundMonitoring;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_RealTime;
        private DevExpress.XtraEditors.DropDownButton btnExportHistoricalChart;
        private System.Windows.Forms.ContextMenuStrip contextMenuExport;
        private System.Windows.Forms.ToolStripMenuItem mnu_ExportPDF;
        private System.Windows.Forms.ToolStripMenuItem mnu_ExportImg;
        private System.Windows.Forms.ToolStripMenuItem mnu_ExportExcel;
        private DevExpress.XtraEditors.DropDownButton btnExportAttendance;
    }
}
