using Talmerex.VisualGuard.Security.Identity;

namespace Talmerex.VisualGuard.Security.Role
{
    /// <summary>The identity of an account as its identity module gives it.</summary>
    public interface VGIPrincipalInformation
    {
        string IdentityModuleName { get; }

        VGIdentityInformation Claims { get; }
    }
}
