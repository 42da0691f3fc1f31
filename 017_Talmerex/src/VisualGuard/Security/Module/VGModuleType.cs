namespace Talmerex.VisualGuard.Security.Module
{
    /// <summary>What an extension module of the repository does.</summary>
    public enum VGModuleType
    {
        Identity,
        Binding,
        Runtime
    }
}
