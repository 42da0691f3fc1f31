namespace Talmerex.VisualGuard.Security.MFA.Policy
{
    /// <summary>Whether a second-factor session is shared by the repository's applications or kept per application.</summary>
    public enum VGMFAScopeInformation
    {
        Repository,
        Application
    }
}
