namespace Talmerex.VisualGuard.Security.Monitoring.Graphs
{
    /// <summary>What a graph of a monitoring chart counts; its title is the legend text.</summary>
    public interface VGIGraphSeries
    {
        string Title { get; }
    }
}
