namespace Talmerex.VisualGuard.Security.Monitoring.Graphs
{
    /// <summary>One graph of a monitoring chart.</summary>
    public interface VGIGraph
    {
        string Title { get; }
    }
}
