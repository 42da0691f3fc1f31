/*
 * Builds one shared .NET Framework loader on first use and keeps it for the process. It targets a
 * DLL in the entry executable's folder, named after the assembly that defines
 * VGActionEditorAttribute. The loader gets the reserved default name, an empty Guid and the PLA
 * type.
 */
using System;
using Talmerex.VisualGuard.Security.AssemblySystem;
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationLoader;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.Action.Design;
using System.IO;
using System.Reflection;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.VGApplicationLoader
{
    internal static class VGDefaultApplicationLoader
    {
        /// <summary>
        /// IsDefault, IsDefaultAssemblyLoader and TryToDispose recognise the default loader by this
        /// name.
        /// </summary>
        internal static readonly string DEFAULT_ASSEMBLYLOADER_NAME = "DefaultAssemblyLoader";

        internal static VGIApplicationLoader Instance
        {
            get
            {
                if (_defaultAssemblyLoader == null)
                {
                    string executableFilePath = Assembly.GetEntryAssembly().Location;

                    // If that assembly's simple name is "X", the loader's file becomes "X.dll"
                    // beside the running executable.
                    string sAssembly = typeof(VGActionEditorAttribute).Assembly.GetName().Name;

                    _defaultAssemblyLoader = new VGNetFrameworkAssemblyLoader(
                    Path.Combine(
                        Path.GetDirectoryName(executableFilePath), 
                        sAssembly + ".dll"), 
                        DEFAULT_ASSEMBLYLOADER_NAME, 
                        Guid.Empty, 
                        VGApplicationType.PLA, 
                        VGApplicationFrameworkType.DotNETFramework, 
                        typeof(VGNetFrameworkAssemblyLoader).Assembly.GetName().Version, 
                        false, 
                        true, 
                        new OtherAssemblies(string.Empty,
                        string.Empty));
                }

                return _defaultAssemblyLoader;
            }
        }

        /// <summary>
        /// This stays null until Instance is first read and is never reset here.
        /// </summary>
        private static VGIApplicationLoader _defaultAssemblyLoader = null;
    }
}
