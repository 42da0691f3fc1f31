namespace Talmerex.VisualGuard.Security.Domain
{
    /// <summary>How the console authenticates to a Microsoft Entra directory.</summary>
    public enum VGEntraIDAuthenticationType
    {
        ClientCredentials = 0,
        ROPC = 1
    }
}
