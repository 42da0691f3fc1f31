namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>Progress of a long operation, read by a window while the operation runs on another thread.</summary>
    public interface VGIProgressReporter
    {
        VGProgressStep Primary { get; }
        VGProgressStep Secondary { get; }
    }
}
