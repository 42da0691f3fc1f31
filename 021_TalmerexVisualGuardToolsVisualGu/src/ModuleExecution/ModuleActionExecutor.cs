using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Module;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.ModuleExecution
{
    /// <summary>
    /// Runs an operation an identity module offers, from the module editor (no account) or from the
    /// account editor (on that account); the module that offered the operation carries it out.
    /// </summary>
    internal class ModuleActionExecutor
    {
        private readonly VGSecurityRuntime runtime;
        private readonly VGMembershipUser user;

        public ModuleActionExecutor(VGSecurityRuntime runtime, VGMembershipUser user)
        {
            this.runtime = runtime;
            this.user = user;
        }

        public void Execute(VGModuleAction action)
        {
            runtime.IdentityModules.ExecuteAction(action, user);
        }
    }
}
