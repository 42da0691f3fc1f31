/*
 * Keeps the module list of the file repository storage and saves the storage right after each add,
 * update or delete. Adding a module, and updating an identity module's assembly, load the assembly
 * by reflection and look for concrete VGIdentityModule types; FindModuleType maps a bad file or
 * several matches to the status each caller wants. Listings pass each stored module through
 * Describe, which fills the fields that are not serialized (mapped profile attributes,
 * configuration support) from the runtime's profile and identity module managers. Names are
 * compared case-insensitively throughout, so the name acts as the module's key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Security.Module.ModuleOptions;

namespace Talmerex.VisualGuard.Security.Module
{
    /// <summary>The extension modules declared in the repository (VGSecurityRuntime.Modules).</summary>
    public class VGModuleManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGModuleManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        /// <summary>
        /// Describe sets its fields on the stored objects and returns them, so the list holds the
        /// repository's own instances rather than copies.
        /// </summary>
        public List<VGModule> GetAllModules() => Storage.Modules.Select(Describe).ToList();

        public List<VGModule> GetModulesByType(VGModuleType type) => Storage.Modules.Where(m => m.ModuleType == type).Select(Describe).ToList();

        /// <summary>
        /// Returns the stored instance without Describe, so its runtime-only fields keep whatever
        /// an earlier listing set. The match ignores case: "ldapmodule" finds a module declared as
        /// "LdapModule".
        /// </summary>
        public VGModule GetModule(string name) => Storage.Modules.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// Declares the module of the assembly: an identity module when it holds a
        /// <see cref="VGIdentityModule"/>. The assembly must exist; a name already declared is refused.
        /// </summary>
        public VGModule AddNewModule(string assemblyPath, bool isInternalModule)
        {
            // Checked before any loading, so a missing path yields NoFileExist rather than a load
            // error.
            if (string.IsNullOrEmpty(assemblyPath) || !File.Exists(assemblyPath))
            {
                throw new VGModuleException(VGModuleErrorStatus.NoFileExist, "the module's assembly is not found: " + assemblyPath);
            }
            // A null result means the assembly holds no identity module, and the module is then
            // declared as a runtime module.
            Type moduleType = FindModuleType(assemblyPath, VGModuleErrorStatus.ModuleNotFound, VGModuleErrorStatus.MultipleVGModuleFound);
            // Example: an assembly Audit.dll with no identity module is named "Audit"; one holding
            // a type LdapModule is named "LdapModule", the type's name without its namespace.
            string name = moduleType == null ? Path.GetFileNameWithoutExtension(assemblyPath) : moduleType.Name;
            if (GetModule(name) != null)
            {
                throw new VGModuleException(VGModuleErrorStatus.ModuleNameAlreadyExist, "a module named '" + name + "' is already declared");
            }
            // The full path is stored, so a relative path keeps naming the same file if the
            // current directory later changes.
            VGModule module = new VGModule
            {
                Name = name,
                AssemblyPath = Path.GetFullPath(assemblyPath),
                ModuleType = moduleType == null ? VGModuleType.Runtime : VGModuleType.Identity,
                IsInternalModule = isInternalModule
            };
            Storage.Modules.Add(module);
            Storage.Save();
            return Describe(module);
        }

        public void Update(VGModule module)
        {
            // Only the name of the argument is used to find the entry, and only its configuration
            // object is copied over; a missing module raises ArgumentException, not
            // VGModuleException.
            VGModule stored = GetModule(module.Name);
            if (stored == null)
            {
                throw new ArgumentException("the module '" + module.Name + "' is not declared", "module");
            }
            // The caller's object itself is stored; Clone is not called here.
            stored.VGModuleConfigurationObject = module.VGModuleConfigurationObject;
            Storage.Save();
        }

        /// <summary>Points the module at a new version of its assembly, which must hold the same module.</summary>
        public void Update(VGModule module, string assemblyPath)
        {
            if (string.IsNullOrEmpty(assemblyPath) || !File.Exists(assemblyPath))
            {
                throw new VGModuleException(VGModuleErrorStatus.NoFileExist, "the module's assembly is not found: " + assemblyPath);
            }
            VGModule stored = GetModule(module.Name);
            if (stored == null)
            {
                throw new VGModuleException(VGModuleErrorStatus.ModuleNotFound, "the module '" + module.Name + "' is not declared");
            }
            // Only identity modules are checked against the new file; for any other module type,
            // any existing file is accepted without being loaded.
            if (stored.ModuleType == VGModuleType.Identity)
            {
                Type moduleType = FindModuleType(assemblyPath, VGModuleErrorStatus.NoVGModuleExistInsideZipOrDll, VGModuleErrorStatus.MultipleVGModule);
                if (moduleType == null)
                {
                    throw new VGModuleException(VGModuleErrorStatus.NoVGModuleExistInsideZipOrDll, "the assembly holds no identity module");
                }
                // Case-insensitive, so a type named ldapmodule may replace the module declared as
                // LdapModule.
                if (!string.Equals(moduleType.Name, stored.Name, StringComparison.OrdinalIgnoreCase))
                {
                    throw new VGModuleException(VGModuleErrorStatus.ModuleNameDiffer, "the assembly holds the module '" + moduleType.Name + "', not '" + stored.Name + "'");
                }
            }
            // Only the path changes; name, type and settings stay as declared.
            stored.AssemblyPath = Path.GetFullPath(assemblyPath);
            Storage.Save();
        }

        /// <summary>
        /// The identity module type of the assembly (null when none); a file that is not an
        /// assembly, or more than one module, is refused with the status given for it (the
        /// statuses the console's add and update each handle).
        /// </summary>
        private static Type FindModuleType(string assemblyPath, VGModuleErrorStatus notAssemblyStatus, VGModuleErrorStatus multipleStatus)
        {
            Type[] found;
            try
            {
                found = FindIdentityModuleTypes(assemblyPath);
            }
            catch (BadImageFormatException exception)
            {
                // Only BadImageFormatException is mapped to a status; any other load failure
                // propagates as it is.
                throw new VGModuleException(notAssemblyStatus, "the file is not an assembly", exception);
            }
            // Two or more matching types are refused; none gives null through FirstOrDefault.
            if (found.Length > 1)
            {
                throw new VGModuleException(multipleStatus, "the assembly holds several identity modules");
            }
            return found.FirstOrDefault();
        }

        public void Delete(VGModule module)
        {
            // Removes every entry of that name whatever its case; a name not declared raises no
            // error and the storage is still saved.
            Storage.Modules.RemoveAll(m => string.Equals(m.Name, module.Name, StringComparison.OrdinalIgnoreCase));
            Storage.Save();
        }

        /// <summary>The operations the module offers (those of its identity module).</summary>
        public List<VGModuleAction> GetAllActions(VGModule module)
        {
            VGIdentityModule identity = module.ModuleType == VGModuleType.Identity ? runtime.IdentityModules.GetIdentityModule(module.Name) : null;
            // Any module that is not an identity module, or whose identity module is not found,
            // gets an empty list.
            return identity == null ? new List<VGModuleAction>() : identity.GetActions(null);
        }

        /// <summary>The features a module may implement, and which ones its identity module does.</summary>
        public List<VGModuleFeature> GetFeaturesInformation(string moduleName)
        {
            VGModule module = GetModule(moduleName);
            VGIdentityModule identity = module != null && module.ModuleType == VGModuleType.Identity ? runtime.IdentityModules.GetIdentityModule(moduleName) : null;
            // Always two features; for an unknown name both are reported as not supported.
            return new List<VGModuleFeature>
            {
                new VGModuleFeature { GroupName = "Authentication", FeatureName = "Validate users", InterfaceName = typeof(VGIdentityModule).Name, IsSupported = identity != null, Description = "Checks the credentials of the module's accounts" },
                new VGModuleFeature { GroupName = "Configuration", FeatureName = "Settings", InterfaceName = typeof(VGIModuleConfigurationManager).Name, IsSupported = identity is VGIModuleConfigurationManager, Description = "Lets the console edit the module's settings" }
            };
        }

        /// <summary>
        /// Takes the first match without refusing several, and load errors are not mapped to module
        /// statuses.
        /// </summary>
        internal static Type FindIdentityModuleType(string assemblyPath) => FindIdentityModuleTypes(assemblyPath).FirstOrDefault();

        private static Type[] FindIdentityModuleTypes(string assemblyPath)
        {
            Assembly assembly = Assembly.LoadFrom(assemblyPath);
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                // When some types fail to load, the ones that did load are still searched; the
                // null entries the exception holds for the failed ones are dropped.
                types = exception.Types.Where(t => t != null).ToArray();
            }
            // GetConstructor(Type.EmptyTypes) finds only a public parameterless constructor, so a
            // module type without one is skipped.
            return types.Where(t => typeof(VGIdentityModule).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null).ToArray();
        }

        private VGModule Describe(VGModule module)
        {
            // Reset first, so a module whose identity module fails to load reads false instead of
            // a value left by an earlier Describe.
            module.IsModuleConfigurationSupported = false;
            module.ModuleMappedProfileAttributes = runtime.Profile.GetAllModuleProfileMappedAttributes(module.Name);
            if (module.ModuleType == VGModuleType.Identity)
            {
                try
                {
                    // A failure is traced as a warning and swallowed, so one broken module
                    // assembly does not break the whole listing.
                    module.IsModuleConfigurationSupported = runtime.IdentityModules.GetIdentityModule(module.Name) is VGIModuleConfigurationManager;
                }
                catch (Exception exception)
                {
                    Common.VGTrace.TraceExceptionIf(Common.VGTrace.TraceWarning, exception);
                }
            }
            return module;
        }
    }
}
