/*
 * Answers web-portal rights from the administration object it is given: reading the portal is
 * allowed exactly when that administration reports an administrator.
 */
namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>Rights on the web portals (Administration.WebPortal).</summary>
    public class VGAdministrationWebPortal
    {
        private readonly VGAdministration administration;

        internal VGAdministrationWebPortal(VGAdministration administration)
        {
            this.administration = administration;
        }

        public bool CanReadWebPortal() => administration.IsAdministrator;
    }
}
