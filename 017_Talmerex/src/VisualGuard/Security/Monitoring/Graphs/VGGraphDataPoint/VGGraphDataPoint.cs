using Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint.VGGraphDataPointInformation;

namespace Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint
{
    /// <summary>A point of a monitoring graph (X: the time or period, Y: the count).</summary>
    public class VGGraphDataPoint<TX, TY> : VGIGraphDataPoint
    {
        public VGGraphDataPoint(TX x, TY y)
        {
            X = x;
            Y = y;
        }

        public TX X { get; set; }
        public TY Y { get; set; }
        public VGIGraphDataPointInformation DataPointInformation { get; set; }

        public override string ToString() => X + ": " + Y;
    }
}
