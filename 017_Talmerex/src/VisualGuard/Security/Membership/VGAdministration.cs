using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// What the logged-on user may administer (VGSecurityRuntime.Administration): everything for a
    /// member of the Administrator role of the repository's administration application, nothing else.
    /// </summary>
    public class VGAdministration
    {
        private readonly VGSecurityRuntime runtime;

        internal VGAdministration(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        /// <summary>True when the principal holds the administration application's Administrator role.</summary>
        public bool IsAdministrator
        {
            get
            {
                VGIPrincipal principal = runtime.Principal;
                if (principal == null)
                {
                    return false;
                }
                return principal.Roles.Any(r => r.Name == VGFileRepositoryStorage.AdministratorRoleName && r.IsMembershipManagerRole);
            }
        }

        public bool CanReadAllUsers => IsAdministrator;
        public bool CanUpdateRepository => IsAdministrator;
        public bool CanUpdatePasswordPolicy => IsAdministrator;
        public bool CanUpdateMFAPolicy => IsAdministrator;
        public bool CanReadGroup => IsAdministrator;
        public bool CanReadEventLog => IsAdministrator;
        public bool CanReadAdfsServer => IsAdministrator;
        public bool CanImportDeployement => IsAdministrator;
        public bool CanGenerateDocumentation => IsAdministrator;
    }
}
