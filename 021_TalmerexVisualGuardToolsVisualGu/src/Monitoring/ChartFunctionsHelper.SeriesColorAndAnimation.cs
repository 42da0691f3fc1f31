using DevExpress.XtraCharts;
using Talmerex.VisualGuard.Security.Monitoring.Graphs;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.GraphSeriesContainer;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring
{
    partial class ChartFunctionsHelper
    {
        /// <summary>
        /// Colours the series of a chart: a series of an event id takes the colour of that event
        /// (ApplyColorToSeries); any other takes the colour bag's colours in the order of the
        /// chart's series, so each series keeps its colour from one refresh to the next.
        /// </summary>
        internal static void ApplyColorToChartSeries(ChartControl chart, VGMonitoringGraph graphData)
        {
            for (int index = 0; index < chart.Series.Count; index++)
            {
                Series series = chart.Series[index];
                VGGraph vgGraph = null;
                foreach (VGIGraph graph in graphData.lstGraphs)
                {
                    VGGraph candidate = graph as VGGraph;
                    if (candidate != null && candidate.Title == series.Name)
                    {
                        vgGraph = candidate;
                        break;
                    }
                }

                if (vgGraph != null && vgGraph.GraphSeriesType is VGEventIdGraphSeries)
                {
                    ApplyColorToSeries(series, vgGraph);
                }
                else
                {
                    series.View.Color = ColorBag[index % ColorBag.Count].FillColor;
                }
            }
        }

        /// <summary>
        /// Animates the drawing of a new series: bars grow up from the axis, lines and areas
        /// unwind along it.
        /// </summary>
        internal static void ApplyAnimationToChart(Series series)
        {
            XYDiagram2DSeriesViewBase view = series.View as XYDiagram2DSeriesViewBase;
            if (view == null)
            {
                return;
            }
            if (view is BarSeriesView)
            {
                view.SeriesAnimation = new BarGrowUpAnimation();
            }
            else
            {
                view.SeriesAnimation = new XYSeriesUnwindAnimation();
            }
        }
    }
}
