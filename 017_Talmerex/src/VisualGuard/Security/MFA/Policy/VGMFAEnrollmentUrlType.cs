namespace Talmerex.VisualGuard.Security.MFA.Policy
{
    /// <summary>Where users enrol their second factor.</summary>
    public enum VGMFAEnrollmentUrlType
    {
        identityserver = 0,
        custom = 1
    }
}
