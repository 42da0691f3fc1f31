namespace Talmerex.VisualGuard.Security.Authentication
{
    /// <summary>What an account presents to log on.</summary>
    public interface VGICredential
    {
        VGAuthenticationMode AuthenticationMode { get; }
        string UserName { get; }
    }
}
