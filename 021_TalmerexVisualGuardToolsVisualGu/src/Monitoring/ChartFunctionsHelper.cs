/*
 * Sets up DevExpress chart controls that show monitoring graphs, and exports them to files.
 * ConfigureChartParameters sets the diagram's axes, gridlines and ranges, then applies titles
 * through ApplyTitleToChart and ApplyTitleToAxis. ConfigureChartMeausringUnit picks the X axis
 * date-time unit from the graph's duration type. ConfigureChartSeriesParameters rebuilds the
 * chart's series as one stacked bar per non-null graph, binds each to its data points and colors
 * it through ApplyColorToSeries. Static state is shared by every call: one Random used for series
 * colors and a color list that is filled on its first read. ExportChart asks for a target file and
 * writes it as xlsx, pdf or png.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.Drawing;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Monitoring.Graphs;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.GraphSeriesContainer;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint;
using ChartTitle = DevExpress.XtraCharts.ChartTitle;
using Random = System.Random;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring
{
    partial class ChartFunctionsHelper
    {
        #region Attribute
        /// <summary>
        /// Random object used to generate random color
        /// </summary>
        private static Random randonGen = new Random();

        /// <summary>
        /// Contains the colors of the series
        /// </summary>
        private static List<ChartColorBag> _colorBag = new List<ChartColorBag>();

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the bag of colors that can be assigned to the Chart series/Bars
        /// </summary>
        internal static List<ChartColorBag> ColorBag
        {
            get
            {
                // The list is filled lazily on the first read that finds it empty. It holds 28
                // fill/border pairs in four groups of seven hues, one entry per hue per group.
                if (_colorBag.Count == 0)
                {
                    // First time Colore bag is being used so add colors that can be assigned to the Chart series/Bars
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(79, 129, 189), Color.FromArgb(62, 102, 151)));//Blue
                    // Within this first group, each border is a darker shade of its fill.
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(192, 80, 77), Color.FromArgb(141, 57, 55)));//Red
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(155, 187, 89), Color.FromArgb(113, 137, 63)));//DarkYellow
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(75, 172, 198), Color.FromArgb(78, 141, 158)));//Teel blue
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(128, 100, 162), Color.FromArgb(97, 76, 122)));//Purple
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(247, 150, 70), Color.FromArgb(193, 130, 79)));//Orange
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(127, 127, 127), Color.FromArgb(106, 106, 106)));//Grey

                    // This group holds lighter fills of the same seven hues, again with darker
                    // borders.
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(149, 179, 215), Color.FromArgb(79, 114, 157)));//Light Blue
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(217, 150, 148), Color.FromArgb(142, 58, 56)));//Dim Red
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(195, 214, 155), Color.FromArgb(113, 137, 63)));//Light Yellow
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(147, 205, 221), Color.FromArgb(57, 129, 148)));//Light Teel blue
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(179, 162, 199), Color.FromArgb(97, 76, 122)));//Light Purple
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(250, 192, 144), Color.FromArgb(193, 130, 79)));//Light Orange
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(166, 166, 166), Color.FromArgb(140, 140, 140)));//Light GRey

                    // These are very pale fills, with borders darker than the fill.
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(220, 230, 242), Color.FromArgb(151, 181, 216)));//Blue
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(242, 220, 219), Color.FromArgb(217, 151, 149)));//Red
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(235, 241, 222), Color.FromArgb(196, 215, 157)));//DarkYellow
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(219, 238, 244), Color.FromArgb(158, 185, 218)));//Teel blue
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(230, 224, 236), Color.FromArgb(190, 175, 207)));//Purple
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(253, 234, 218), Color.FromArgb(250, 198, 154)));//Orange
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(217, 217, 217), Color.FromArgb(166, 166, 166)));//Grey

                    // In this last group the relation is inverted: the fills are dark and each
                    // border is lighter than its fill, for example fill 37,64,97 with border
                    // 156,184,218.
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(37, 64, 97), Color.FromArgb(156, 184, 218)));//Blue
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(99, 37, 35), Color.FromArgb(214, 147, 145)));//Red
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(79, 98, 40), Color.FromArgb(137, 156, 98)));//DarkYellow
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(33, 89, 104), Color.FromArgb(160, 211, 225)));//Teel blue
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(64, 49, 82), Color.FromArgb(181, 165, 201)));//Purple
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(152, 72, 7), Color.FromArgb(251, 201, 160)));//Orange
                    _colorBag.Add(new ChartColorBag(Color.FromArgb(64, 64, 64), Color.FromArgb(175, 175, 175)));//Grey

                }

                // The same list instance is returned on every read, so entries a caller adds or
                // removes persist for all later readers. A list that a caller empties is refilled
                // with the 28 defaults on the next read.
                return _colorBag;

            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// To configure chart parameters
        /// </summary>
        /// <param name="chart">Chart to be configured</param>
        /// <param name="chartDiagram">XYDiagram type for chart</param>
        /// <param name="graphData">Grahp object</param>
        internal static void ConfigureChartParameters(ChartControl chart, XYDiagram chartDiagram, VGMonitoringGraph graphData)
        {
            // With this mode the chart animates again each time its bound data changes, not only
            // when it first loads.
            chart.AnimationStartMode = ChartAnimationMode.OnDataChanged;
            chart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.RightOutside;
            // Scrolling and zooming are enabled on the X axis only; the Y axis keeps its automatic
            // range.
            chartDiagram.EnableAxisXScrolling = true;
            chartDiagram.EnableAxisXZooming = true;

            chartDiagram.AxisX.GridLines.Visible = true;
            chartDiagram.AxisY.GridLines.Visible = true;

            // Labels on the X axis that would overlap may be rotated, staggered, or hidden, in
            // that set of options, so that dense date ranges stay readable.
            chartDiagram.AxisX.Label.ResolveOverlappingOptions.AllowRotate = true;
            chartDiagram.AxisX.Label.ResolveOverlappingOptions.AllowStagger = true;
            chartDiagram.AxisX.Label.ResolveOverlappingOptions.AllowHide = true;

            // The Y ranges are automatic, with a side margin of 1 unit. Zero is always included,
            // so bars are drawn from a zero baseline even when every value is large.
            chartDiagram.AxisY.VisualRange.Auto = true;
            chartDiagram.AxisY.WholeRange.Auto = true;
            chartDiagram.AxisY.WholeRange.SideMarginsValue = 1;
            chartDiagram.AxisY.WholeRange.AlwaysShowZeroLevel = true;

            // The X ranges are also automatic, so a new data set resets what is visible along the
            // date axis.
            chartDiagram.AxisX.VisualRange.Auto = true;
            chartDiagram.AxisX.WholeRange.Auto = true;

            // ApplyTitleToChart clears the existing titles before it adds the new one, so calling
            // this method again replaces the title instead of stacking a second one.
            ApplyTitleToChart(chart, graphData.Title);
            ApplyTitleToAxis(chartDiagram.AxisX, graphData.XAxisTitle);
            ApplyTitleToAxis(chartDiagram.AxisY, graphData.YAxisTitle);



        }

        /// <summary>
        /// To configure chart measuring unit
        /// </summary>
        /// <param name="ChartDiagram">XYDiagram type for chart</param>
        /// <param name="graphType">graph type, as Hour, day or month</param>
        internal static void ConfigureChartMeausringUnit(XYDiagram ChartDiagram, VGGraphDurationTypes graphType)
        {
            // Manual scale mode makes the chart use the measure unit set below rather than
            // choosing one from the data.
            ChartDiagram.AxisX.DateTimeScaleOptions.ScaleMode = ScaleMode.Manual;

            // Duration types other than these three leave the unit, alignment and label pattern as
            // they are; only the manual scale mode is applied.
            if (graphType == VGGraphDurationTypes.HoursOfDay)
            {
                // The settings change only when the unit differs. Repeated calls with the same
                // duration type therefore leave the label pattern untouched.
                if (ChartDiagram.AxisX.DateTimeScaleOptions.MeasureUnit != DateTimeMeasureUnit.Hour)
                {
                    ChartDiagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Hour;
                    ChartDiagram.AxisX.DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Hour;
                    // Hourly charts label each tick with both the date and a 24-hour time, since a
                    // range can span several days.
                    ChartDiagram.AxisX.Label.TextPattern = "{A:dd/MM/yyyy HH:mm}";
                }
            }
            else if (graphType == VGGraphDurationTypes.DaysOfMonth)
            {
                if (ChartDiagram.AxisX.DateTimeScaleOptions.MeasureUnit != DateTimeMeasureUnit.Day)
                {
                    ChartDiagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Day;
                    ChartDiagram.AxisX.DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Day;
                    // An empty pattern clears the hourly pattern that may have been set by an
                    // earlier call, so the default label format is used again.
                    ChartDiagram.AxisX.Label.TextPattern = String.Empty;
                }
            }
            else if (graphType == VGGraphDurationTypes.MonthsOfYear)
            {
                if (ChartDiagram.AxisX.DateTimeScaleOptions.MeasureUnit != DateTimeMeasureUnit.Month)
                {
                    ChartDiagram.AxisX.DateTimeScaleOptions.MeasureUnit = DateTimeMeasureUnit.Month;
                    ChartDiagram.AxisX.DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Month;

                    ChartDiagram.AxisX.Label.TextPattern = String.Empty;
                }
            }
        }

        /// <summary>
        /// To configure chart series parameters
        /// </summary>
        /// <param name="chart">Chart whose series has to be configured</param>
        /// <param name="graphData">graph object</param>
        /// <param name="ChartDiagram">XYDiagram type for chart</param>
        internal static void ConfigureChartSeriesParameters(ChartControl chart, VGMonitoringGraph graphData, XYDiagram ChartDiagram)
        {
            //To Configure Chart Series
            chart.Series.Clear();

            // The crosshair group header shows the argument date of the points under the cursor.
            chart.CrosshairOptions.GroupHeaderPattern = "{A:yyyy MM dd hh:mm}";
            // Because the series collection was cleared above, cnt always equals the index of the
            // series just added. It advances only for non-null graphs: for graphs [g0, null, g2],
            // g0 becomes Series[0] and g2 becomes Series[1].
            int cnt = 0;
            foreach (VGIGraph graph in graphData.lstGraphs)
            {
                if (graph != null)
                {
                    // The cast throws InvalidCastException if the list holds a VGIGraph that is
                    // not a VGGraph.
                    VGGraph curGraph = ((VGGraph)graph);
                    chart.Series.Add(new DevExpress.XtraCharts.Series(curGraph.Title, ViewType.StackedBar));
                    // The data points are copied into a new List, which is then bound to the
                    // series as its data source.
                    List<VGIGraphDataPoint> dataPoints = new List<VGIGraphDataPoint>(curGraph.DataPoints);
                    chart.Series[cnt].DataSource = dataPoints;
                    // The graph title serves both as the series name and as its legend entry.
                    chart.Series[cnt].Name = curGraph.Title;
                    chart.Series[cnt].LegendText = curGraph.Title;
                    chart.Series[cnt].LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
                    chart.Series[cnt].CrosshairLabelVisibility = DevExpress.Utils.DefaultBoolean.True;
                    // Data binding reads the argument from each point's X member and the bar
                    // height from its Y member, so data points must expose members with those
                    // names.
                    chart.Series[cnt].ArgumentDataMember = "X";
                    chart.Series[cnt].ValueDataMembers[0] = "Y";

                    // A color is applied only after the series has been added and bound.
                    // ApplyColorToSeries reads the series view's current color to decide whether
                    // to assign a random one.
                    ApplyColorToSeries(chart.Series[cnt], curGraph);
                    ApplyAnimationToChart(chart.Series[cnt]);
                    cnt++;
                }
            }
        }

        /// <summary>
        /// To apply color to Series in a chart
        /// </summary>
        /// <param name="series">Series in a chart</param>
        /// <param name="vgGraph">VGGraph type object</param>
        internal static void ApplyColorToSeries(Series series, VGGraph vgGraph)
        {
            // Only event-id series receive a color here; series of any other type keep whatever
            // color their view already has.
            if (vgGraph.GraphSeriesType is VGEventIdGraphSeries)
            {
                VGEventIdGraphSeries curSerie = (VGEventIdGraphSeries)(vgGraph.GraphSeriesType);

                //Predefined Messages for authorization.
                if (((int)VGPredefinedMessageId.CannotLoadSecurityProfileData) == curSerie.EventId)
                {
                    // Two predefined message ids always get fixed colors, so those events look the
                    // same on every chart.
                    series.View.Color = Color.FromArgb(138, 184, 51);
                }
                else if (((int)VGPredefinedMessageId.CannotCreateToken) == curSerie.EventId)
                {
                    series.View.Color = Color.FromArgb(213, 88, 22);
                }
                else if (series.View.Color.IsEmpty)
                {
                    // A random color is assigned only when the view has none yet. Next's upper
                    // bound is exclusive, so red ranges over 0 to 255, green over 100 to 255 and
                    // blue over 50 to 255. This keeps green and blue away from the darkest values.
                    Color color = Color.FromArgb(randonGen.Next(0, 256), randonGen.Next(100, 256), randonGen.Next(50, 256));
                    series.View.Color = color;
                }
            }
        }

        /// <summary>
        /// To apply axis title
        /// </summary>
        /// <param name="axis">Axis on whihc title has to be applied</param>
        /// <param name="title">Title which has to be applied</param>
        internal static void ApplyTitleToAxis(Axis axis, string title)
        {
            // The title is made visible explicitly, then given a centered, gray, antialiased
            // Tahoma 12 style, the same style as the chart title.
            axis.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            axis.Title.Alignment = StringAlignment.Center;
            axis.Title.Text = title;
            axis.Title.TextColor = Color.Gray;
            axis.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            axis.Title.Font = new Font("Tahoma", 12f, FontStyle.Regular);
        }

        /// <summary>
        /// To apply title to chart
        /// </summary>
        /// <param name="chart">Chart on which title has to be applied</param>
        /// <param name="title">Title of the chart</param>
        internal static void ApplyTitleToChart(ChartControl chart, string title)
        {
            // The title is docked at the top and aligned to the near edge, so it sits above the
            // plot at the left.
            ChartTitle chtTitle = new ChartTitle();
            chtTitle.Text = title;
            chtTitle.Alignment = StringAlignment.Near;
            chtTitle.Dock = ChartTitleDockStyle.Top;
            chtTitle.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            chtTitle.Font = new Font("Tahoma", 12f, FontStyle.Regular);
            chtTitle.TextColor = Color.Gray;
            // The titles are cleared first, so the chart carries exactly one title after each
            // call.
            chart.Titles.Clear();
            chart.Titles.AddRange(new ChartTitle[] { chtTitle });
        }

        /// <summary>
        /// To export chart
        /// </summary>
        /// <param name="chart">chart which has to be exported</param>
        /// <param name="exportType">format type in which it has to be exported</param>
        internal static void ExportChart(ChartControl chart, ExportChartType exportType)
        {
            try
            {
                System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                // FilterIndex 1 selects the format-specific filter, which each case below lists
                // first. RestoreDirectory resets the process current directory after the dialog
                // closes; Caller.WorkingDirectory reads that directory.
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;
                // Export types other than these three fall through without showing a dialog or
                // writing anything.
                switch (exportType)
                {
                    case ExportChartType.Excel:
                        saveFileDialog1.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                        // When the user cancels the dialog, nothing is written.
                        if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            chart.ExportToXlsx(saveFileDialog1.FileName);
                        }
                        break;

                    case ExportChartType.Pdf:
                        saveFileDialog1.Filter = "Pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
                        if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // The stretch print mode is set on the chart itself and stays in
                            // effect after the PDF export.
                            chart.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Stretch;
                            chart.ExportToPdf(saveFileDialog1.FileName);
                        }
                        break;

                    case ExportChartType.Png:
                        saveFileDialog1.Filter = "png files (*.png)|*.png|All files (*.*)|*.*";
                        if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            chart.ExportToImage(saveFileDialog1.FileName, DXImageFormat.Png);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure from the dialog or the export is passed to the caller; this method
                // shows no message itself.
                throw ex;
            }
        }



        #endregion

    }
}
