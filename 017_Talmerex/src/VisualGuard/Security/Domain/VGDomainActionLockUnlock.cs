namespace Talmerex.VisualGuard.Security.Domain
{
    /// <summary>Whether the account's directory is changed when an account is changed in the repository, and in which domain.</summary>
    public enum VGDomainActionLockUnlock
    {
        None = 0,
        UseFirstDomain = 1
    }
}
