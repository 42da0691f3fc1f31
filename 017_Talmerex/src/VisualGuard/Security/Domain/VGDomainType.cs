namespace Talmerex.VisualGuard.Security.Domain
{
    /// <summary>Kind of directory a domain is.</summary>
    public enum VGDomainType
    {
        ActiveDirectory = 0,
        LocalComputer = 1,
        EntraID = 2,
        MicrosoftEntra = EntraID
    }
}
