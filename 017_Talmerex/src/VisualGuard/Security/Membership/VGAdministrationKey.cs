/*
 * Exposes flags of the runtime's licence as read-only answers. Each property reads the licence
 * anew on every access, so a licence swapped on the runtime shows at once.
 */
namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The features the repository's licence allows (Administration.Key).</summary>
    public class VGAdministrationKey
    {
        private readonly VGSecurityRuntime runtime;

        internal VGAdministrationKey(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        public bool AllowsWindowsAccountsCredential => runtime.Licence.AllowsWindowsAccounts;
        public bool AllowFederatedSystem => runtime.Licence.AllowAdfsSystem;
        public bool AllowCustomAuthentication => runtime.Licence.AllowVGModuleIdentity;
    }
}
