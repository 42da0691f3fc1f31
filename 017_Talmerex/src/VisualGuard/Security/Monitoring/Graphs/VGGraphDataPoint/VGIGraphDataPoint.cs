using Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint.VGGraphDataPointInformation;

namespace Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint
{
    /// <summary>A point of a monitoring graph; its information tells which log events it counts.</summary>
    public interface VGIGraphDataPoint
    {
        VGIGraphDataPointInformation DataPointInformation { get; }
    }
}
