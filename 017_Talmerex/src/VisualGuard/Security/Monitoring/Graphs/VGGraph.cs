using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint;

namespace Talmerex.VisualGuard.Security.Monitoring.Graphs
{
    /// <summary>The points counted for one series over the period of a monitoring chart.</summary>
    public class VGGraph : VGIGraph
    {
        public VGGraph(VGIGraphSeries series)
        {
            GraphSeriesType = series;
            DataPoints = new List<VGIGraphDataPoint>();
        }

        public string Title => GraphSeriesType.Title;

        public VGIGraphSeries GraphSeriesType { get; }

        public List<VGIGraphDataPoint> DataPoints { get; }
    }
}
