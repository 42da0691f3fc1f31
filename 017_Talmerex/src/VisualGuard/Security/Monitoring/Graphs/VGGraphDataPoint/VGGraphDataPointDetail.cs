namespace Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint
{
    /// <summary>A point of a monitoring graph given with the information of the events it counts.</summary>
    public class VGGraphDataPointDetail<TX, TY> : VGGraphDataPoint<TX, TY>
    {
        public VGGraphDataPointDetail(TX x, TY y) : base(x, y)
        {
        }
    }
}
