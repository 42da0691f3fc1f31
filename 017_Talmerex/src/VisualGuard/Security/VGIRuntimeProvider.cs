namespace Talmerex.VisualGuard.Security
{
    /// <summary>Supplies the runtime that VGSecurityManager works with; null lets the next provider answer.</summary>
    public interface VGIRuntimeProvider
    {
        VGSecurityRuntime GetSecurityRuntime();
    }
}
