using Talmerex.VisualGuard.Security.Monitoring.Graphs;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring
{
    /// <summary>
    /// One entry of the legend lists of the monitoring charts: the series it stands for and the
    /// title shown (and matched against the checked values of the list).
    /// </summary>
    public class VGUIMonitoringLegendItem
    {
        public string LegendTitle { get; set; }

        public VGIGraphSeries LegendObject { get; set; }

        public static VGUIMonitoringLegendItem CreateItem(VGIGraphSeries series)
        {
            return new VGUIMonitoringLegendItem { LegendTitle = series.Title, LegendObject = series };
        }
    }
}
