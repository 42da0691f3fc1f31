/*
 * Holds a chart's titles and its graphs. The list starts empty, and VGMonitoringManager adds one
 * VGGraph for each series in the order the caller gave them, so the legend follows that order.
 */
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.Monitoring.Graphs
{
    /// <summary>A monitoring chart: its titles and one graph a series.</summary>
    public class VGMonitoringGraph
    {
        public VGMonitoringGraph(string title, string xAxisTitle, string yAxisTitle)
        {
            Title = title;
            XAxisTitle = xAxisTitle;
            YAxisTitle = yAxisTitle;
            lstGraphs = new List<VGIGraph>();
        }

        public string Title { get; }
        public string XAxisTitle { get; }
        public string YAxisTitle { get; }
        public List<VGIGraph> lstGraphs { get; }
    }
}
