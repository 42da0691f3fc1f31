namespace Talmerex.VisualGuard.Security.Domain.ActiveDirectory
{
    /// <summary>An account of a directory, of the local computer or of a domain.</summary>
    public interface VGIActiveDirectoryAccount
    {
        string Name { get; }

        string SidValue { get; }

        VGDomainType DomainType { get; }
    }
}
