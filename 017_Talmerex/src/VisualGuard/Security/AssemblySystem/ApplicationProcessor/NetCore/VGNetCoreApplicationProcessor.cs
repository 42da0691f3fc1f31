using System;
using System.Collections.Generic;
using System.Reflection;
using Talmerex.VisualGuard.Security.Action;

namespace Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.NetCore
{
    /// <summary>
    /// A .NET (Core) application loaded, in the application domain the processor is created in, with
    /// its other assemblies, so that its security actions and types can be listed for the action designer.
    /// </summary>
    public sealed class VGNetCoreApplicationProcessor : MarshalByRefObject
    {
        /// <summary>Key of the domain data that holds the path of the application's file.</summary>
        public const string ApplicationFilePathKey = "VGApplicationFilePath";

        private readonly List<Assembly> assemblies = new List<Assembly>();
        private Assembly runtime;
        private VGNetCoreApplicationProcessorProvider provider;

        /// <summary>The application domain the application is loaded in.</summary>
        public AppDomain Domain { get; private set; }

        public void Initialize()
        {
            Domain = AppDomain.CurrentDomain;
        }

        /// <summary>Loads the application, the runtime it references and its other assemblies.</summary>
        public void Load(string applicationFilePath, AssemblyName runtimeName, string[] otherAssemblyPaths)
        {
            assemblies.Clear();
            assemblies.Add(Assembly.LoadFrom(applicationFilePath));
            runtime = Assembly.Load(runtimeName);
            foreach (string path in otherAssemblyPaths ?? new string[0])
            {
                assemblies.Add(Assembly.LoadFrom(path));
            }
        }

        /// <summary>
        /// The security actions (classes of the referenced runtime's VGSecurityAction) of the runtime
        /// and of the loaded assemblies: assembly-qualified name and display name. VGSecurityAction itself
        /// is not offered: its set-properties editor makes a VGSetPropertiesAction, offered once.
        /// </summary>
        public IDictionary<string, string> GetSecurityActionList()
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            Type actionType = (runtime ?? typeof(VGSecurityAction).Assembly).GetType(typeof(VGSecurityAction).FullName);
            List<Assembly> sources = new List<Assembly>(assemblies);
            if (runtime != null)
            {
                sources.Insert(0, runtime);
            }
            foreach (Assembly assembly in sources)
            {
                Type[] types;
                try
                {
                    types = assembly.GetExportedTypes();
                }
                catch (ReflectionTypeLoadException exception)
                {
                    types = Array.FindAll(exception.Types, t => t != null);
                }
                foreach (Type type in types)
                {
                    if (type.IsAbstract || actionType == null || type == actionType || !actionType.IsAssignableFrom(type) || list.ContainsKey(type.AssemblyQualifiedName))
                    {
                        continue;
                    }
                    string displayName = type.Name;
                    foreach (object attribute in type.GetCustomAttributes(true))
                    {
                        if (attribute.GetType().FullName == typeof(VGActionDisplayNameAttribute).FullName)
                        {
                            displayName = (string)attribute.GetType().GetProperty("DisplayName").GetValue(attribute, null);
                            break;
                        }
                    }
                    list.Add(type.AssemblyQualifiedName, displayName);
                }
            }
            return list;
        }

        public VGIApplicationProcessorProvider GetProvider()
        {
            if (provider == null)
            {
                provider = new VGNetCoreApplicationProcessorProvider(this);
            }
            return provider;
        }

        internal IEnumerable<Assembly> Assemblies => assemblies;
    }
}
