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
        public string[] GetAllCustomIdentityModule()
        {
            return runtime.Storage.Modules.Where(m => m.ModuleType == VGModuleType.Identity).Select(m => m.Name).ToArray();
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

        /// <summary>
        /// Has the module that offered the operation carry it out: the account's module, or, with no
        /// account, the identity module whose operations (GetActions(null)) include one of that name.
        /// </summary>
        public void ExecuteAction(VGModuleAction action, VGMembershipUser user)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            VGIdentityModule module = null;
            if (user != null)
            {
                module = string.IsNullOrEmpty(user.ModuleName) ? null : GetIdentityModule(user.ModuleName);
            }
            else
            {
                foreach (string name in GetAllCustomIdentityModule())
                {
                    VGIdentityModule candidate = GetIdentityModule(name);
                    if (candidate != null && candidate.GetActions(null).Any(a => a.OperationName == action.OperationName))
                    {
                        module = candidate;
                        break;
                    }
                }
            }
            if (module == null)
            {
                throw new InvalidOperationException("no identity module offers the operation '" + action.OperationName + "'");
            }
            module.ExecuteAction(action, user);
        }

        /// <summary>The image the account's module gives it, or null.</summary>
        public System.Drawing.Icon GetUserImage(object principal, string moduleName, bool isAdmin)
        {
            VGIdentityModule module = GetIdentityModule(moduleName);
            return module == null ? null : module.GetImage(principal, isAdmin);
        }
    }
}
