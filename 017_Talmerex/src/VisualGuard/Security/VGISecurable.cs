namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// Marks a class whose instances receive the actions of the granted permissions when
    /// <see cref="VGSecurityManager.SetSecurity(object)"/> is called on them.
    /// </summary>
    public interface VGISecurable
    {
    }
}
