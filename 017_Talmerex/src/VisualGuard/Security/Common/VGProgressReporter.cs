namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>The usual progress reporter: a main and a secondary step.</summary>
    public class VGProgressReporter : VGIProgressReporter
    {
        public VGProgressStep Primary { get; } = new VGProgressStep();
        public VGProgressStep Secondary { get; } = new VGProgressStep();
    }
}
