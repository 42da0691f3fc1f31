namespace Talmerex.VisualGuard.Security.Repository
{
    /// <summary>How a runtime reaches its repository: directly (files, database) or through a server.</summary>
    public enum VGConnectionType
    {
        Direct = 0,
        Local = Direct,
        VGServer = 1,
        VGIdentityServer = 2
    }
}
