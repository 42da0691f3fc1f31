using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talmerex.VisualGuard.Security.IdentityModule;

namespace Talmerex.VisualGuard.Security.Module
{
    /// <summary>The runtime modules of the repository, loaded from their assemblies (VGSecurityRuntime.RuntimeModules).</summary>
    public class VGRuntimeModuleManager
    {
        private readonly VGSecurityRuntime runtime;
        private readonly Dictionary<string, VGModuleBase> loaded = new Dictionary<string, VGModuleBase>(StringComparer.OrdinalIgnoreCase);

        internal VGRuntimeModuleManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        /// <summary>
        /// The runtime module of that name, loaded from its assembly with the settings the repository
        /// keeps for it (null when no runtime module of that name is declared, or when its assembly
        /// holds no module).
        /// </summary>
        public VGModuleBase GetRuntimeModule(string name)
        {
            VGModuleBase module;
            if (loaded.TryGetValue(name ?? string.Empty, out module))
            {
                return module;
            }
            VGModule declared = runtime.Storage.Modules.FirstOrDefault(m => m.ModuleType == VGModuleType.Runtime && string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));
            if (declared == null)
            {
                return null;
            }
            Type type = FindRuntimeModuleType(declared.AssemblyPath);
            if (type == null)
            {
                return null;
            }
            module = (VGModuleBase)Activator.CreateInstance(type);
            module.Name = declared.Name;
            VGIModuleConfigurationManager configurable = module as VGIModuleConfigurationManager;
            if (configurable != null && declared.VGModuleConfigurationObject != null)
            {
                configurable.SetModuleConfigurationObject(declared.VGModuleConfigurationObject);
            }
            loaded[declared.Name] = module;
            return module;
        }

        /// <summary>The first module type of the assembly that is not an identity module (null when there is none).</summary>
        private static Type FindRuntimeModuleType(string assemblyPath)
        {
            Assembly assembly = Assembly.LoadFrom(assemblyPath);
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                types = exception.Types.Where(t => t != null).ToArray();
            }
            return types.FirstOrDefault(t => typeof(VGModuleBase).IsAssignableFrom(t) && !typeof(VGIdentityModule).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null);
        }
    }
}
