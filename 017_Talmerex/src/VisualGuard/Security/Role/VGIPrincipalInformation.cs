using Talmerex.VisualGuard.Security.Identity;

namespace Talmerex.VisualGuard.Security.Role
{
    /// <summary>The identity of an account as its identity module gives it.</summary>
    public interface VGIPrincipalInformation
    {
        string IdentityModuleName { get; }

        VGIdentityInformation Claims { get; }

        /// <summary>The roles of the account (membership manager roles apart).</summary>
        VGRoleId[] Roles { get; set; }

        /// <summary>The membership manager roles of the account.</summary>
        VGRoleId[] SpecialRoles { get; set; }
    }
}
