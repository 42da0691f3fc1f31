using System;
using System.Collections.Generic;
using System.Reflection;

namespace Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor
{
    /// <summary>
    /// Reads, in the application domain it is created in, the runtime an application references, its
    /// versions and the language the application is written in.
    /// </summary>
    [Serializable]
    public class VGRuntimeInformationProvider : MarshalByRefObject
    {
        public AssemblyName GetAssemblyReference(string assemblyPath)
        {
            try
            {
                return Assembly.LoadFrom(assemblyPath).GetName();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>The file version of the assembly, else its version.</summary>
        public Version GetFileVersion(AssemblyName assemblyName)
        {
            Assembly assembly = Assembly.Load(assemblyName);
            AssemblyFileVersionAttribute attribute = (AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyFileVersionAttribute));
            return attribute == null ? assembly.GetName().Version : new Version(attribute.Version);
        }

        /// <summary>The oldest console the runtime works with (VGProductInformation.MinimumConsoleVersion of that runtime).</summary>
        public Version GetMinimumConsoleVersion(AssemblyName runtimeName)
        {
            return (Version)Assembly.Load(runtimeName).GetType(typeof(VGProductInformation).FullName, true).GetProperty("MinimumConsoleVersion").GetValue(null, null);
        }

        /// <summary>"VB.Net" when the application references Microsoft.VisualBasic, else "C#".</summary>
        public string GetAssemblyLanguage(AssemblyName assemblyName)
        {
            foreach (AssemblyName reference in Assembly.Load(assemblyName).GetReferencedAssemblies())
            {
                if (reference.Name == "Microsoft.VisualBasic")
                {
                    return Scripting.VGScripting.VBNet;
                }
            }
            return Scripting.VGScripting.CSharp;
        }

        /// <summary>
        /// The reference of the application to the console's runtime or to one of the other runtimes
        /// (the application itself when it is that runtime), or null when it references none.
        /// </summary>
        public AssemblyName GetVGRuntimeAssemblyReferenceFromApplication(string applicationPath, AssemblyName consoleRuntime, List<AssemblyName> otherRuntimes)
        {
            Assembly application;
            try
            {
                application = Assembly.LoadFrom(applicationPath);
            }
            catch
            {
                return null;
            }
            List<string> names = new List<string> { consoleRuntime.Name };
            if (otherRuntimes != null)
            {
                otherRuntimes.ForEach(r => names.Add(r.Name));
            }
            if (names.Contains(application.GetName().Name))
            {
                return application.GetName();
            }
            foreach (AssemblyName reference in application.GetReferencedAssemblies())
            {
                if (names.Contains(reference.Name))
                {
                    return reference;
                }
            }
            return null;
        }
    }
}
