using System.Collections.Generic;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Security.Module;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules
{
    /// <summary>
    /// Gives the console the modules declared in a repository.
    /// </summary>
    public class ConsoleModuleHelper
    {
        private readonly VGSecurityRuntime runtime;

        public ConsoleModuleHelper(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        /// <summary>
        /// The identity modules declared in the repository, loaded through the runtime. With
        /// skipUnloadable, a module the runtime cannot load is left out; otherwise the error is
        /// passed on.
        /// </summary>
        public IEnumerable<VGIdentityModule> LoadIdentityModules(bool skipUnloadable)
        {
            List<VGIdentityModule> modules = new List<VGIdentityModule>();
            foreach (VGModule module in runtime.Modules.GetModulesByType(VGModuleType.Identity))
            {
                VGIdentityModule identityModule;
                try
                {
                    identityModule = runtime.IdentityModules.GetIdentityModule(module.Name);
                }
                catch
                {
                    if (!skipUnloadable)
                    {
                        throw;
                    }
                    continue;
                }
                if (identityModule != null)
                {
                    modules.Add(identityModule);
                }
            }
            return modules;
        }
    }
}
