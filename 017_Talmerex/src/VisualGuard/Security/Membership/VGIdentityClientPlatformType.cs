namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>Kind of client an application registers with an identity server.</summary>
    public enum VGIdentityClientPlatformType
    {
        None = 0,
        Unknown = None,
        Web,
        JavaScript,
        Desktop,
        Service,
        ClientCredentials,
        InteractiveAuthentication
    }
}
