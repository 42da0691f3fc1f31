namespace Talmerex.VisualGuard.Security
{
    /// <summary>Where a runtime provider applies; its value is the provider's priority.</summary>
    public enum VGExecutionContextType
    {
        Any = 0,
        Web = 500,
        Application = 1000
    }
}
