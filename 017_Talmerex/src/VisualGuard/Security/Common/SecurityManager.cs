namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>The trace categories of the security runtime.</summary>
    public static class SecurityManager
    {
        /// <summary>The category the runtime's trace entries are written under (see <see cref="VGTrace"/>).</summary>
        public const string Trace = "VGTrace";
    }
}
