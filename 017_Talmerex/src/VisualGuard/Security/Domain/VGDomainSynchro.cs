namespace Talmerex.VisualGuard.Security.Domain
{
    /// <summary>Whether an account's field is read from its directory, and from which domain.</summary>
    public enum VGDomainSynchro
    {
        None = 0,
        UseFirstDomain = 1
    }
}
