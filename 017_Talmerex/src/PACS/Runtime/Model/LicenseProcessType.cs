namespace Talmerex.PACS.Runtime.Model
{
    /// <summary>Which licensing process a key request follows.</summary>
    public enum LicenseProcessType
    {
        Unspecified,
        Express,
        IdentityServer
    }
}
