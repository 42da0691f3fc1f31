using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Module;

namespace Talmerex.VisualGuard.Security.IdentityModule
{
    /// <summary>The identity modules of the repository, loaded from their assemblies (VGSecurityRuntime.IdentityModules).</summary>
    public class VGIdentityModuleManager
    {
        private readonly VGSecurityRuntime runtime;
        private readonly Dictionary<string, VGIdentityModule> loaded = new Dictionary<string, VGIdentityModule>(StringComparer.OrdinalIgnoreCase);

        internal VGIdentityModuleManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        /// <summary>The names of the declared identity modules.</summary>
        public List<string> GetAllCustomIdentityModule()
        {
            return runtime.Storage.Modules.Where(m => m.ModuleType == VGModuleType.Identity).Select(m => m.Name).ToList();
        }

        /// <summary>The identity module of that name, loaded from its assembly (null when none is declared).</summary>
        public VGIdentityModule GetIdentityModule(string name)
        {
            VGIdentityModule module;
            if (loaded.TryGetValue(name ?? string.Empty, out module))
            {
                return module;
            }
            Talmerex.VisualGuard.Security.Module.VGModule declared = runtime.Storage.Modules.FirstOrDefault(m => m.ModuleType == VGModuleType.Identity && string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));
            if (declared == null)
            {
                return null;
            }
            Type type = VGModuleManager.FindIdentityModuleType(declared.AssemblyPath);
            if (type == null)
            {
                throw new InvalidOperationException("the assembly of the module '" + name + "' holds no identity module");
            }
            module = (VGIdentityModule)Activator.CreateInstance(type);
            module.Name = declared.Name;
            loaded[declared.Name] = module;
            return module;
        }

        /// <summary>The operations the account's identity module offers on it.</summary>
        public List<VGModuleAction> GetActions(VGMembershipUser user)
        {
            VGIdentityModule module = user == null || string.IsNullOrEmpty(user.ModuleName) ? null : GetIdentityModule(user.ModuleName);
            return module == null ? new List<VGModuleAction>() : module.GetActions(user);
        }

        /// <summary>The image the account's module gives it, or null.</summary>
        public System.Drawing.Icon GetUserImage(object principal, string moduleName, bool isAdmin)
        {
            VGIdentityModule module = GetIdentityModule(moduleName);
            return module == null ? null : module.GetImage(principal, isAdmin);
        }
    }
}
