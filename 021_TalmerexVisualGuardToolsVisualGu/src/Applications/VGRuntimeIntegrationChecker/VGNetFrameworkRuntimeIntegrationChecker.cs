namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.VGRuntimeIntegrationChecker
{
    using System;
    using System.IO;

    using Talmerex.VisualGuard.Security;
    using Talmerex.VisualGuard.Security.App;
    using Talmerex.VisualGuard.Security.AssemblySystem;
    using Talmerex.VisualGuard.Security.Common;
    using Talmerex.VisualGuard.Security.Scripting;
    using Talmerex.VisualGuard.Tools.AppDomainAssemblyLoader;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;

    /// <summary>
    /// This is provide runtime integration checking for .NET Framework.
    /// </summary>
    internal sealed class VGNetFrameworkRuntimeIntegrationChecker : VGIRuntimeIntegrationChecker, IDisposable
    {
        string _filePath;
        VGApplicationFrameworkType _frameworkType;
        VGApplicationType _applicationType;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="filepath">this is filePath</param>
        /// <param name="appType">this is Application type</param>
        /// <param name="frameworkType">this is Application FrameworkType</param>
        internal VGNetFrameworkRuntimeIntegrationChecker(string filePath, VGApplicationType appType, VGApplicationFrameworkType frameworkType)
        {
            _filePath = filePath;
            _applicationType = appType;
            _frameworkType = frameworkType;
        }
        /// <summary>
        /// This is Application FrameworkType
        /// </summary>
        public VGApplicationFrameworkType FrameworkType
        {
            get { return _frameworkType; }
        }

        /// <summary>
        /// This is Application Type
        /// </summary>
        public VGApplicationType ApplicationType
        {
            get { return _applicationType; }
        }

        /// <summary>
        /// This is filePath
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
        }

        #region VGIRuntimeIntegrationChecker Members
        /// <summary>
        /// This function is checking for Runtime Integration Check for .NET Framework. 
        /// </summary>
        /// <param name="filepath">this is filepath for check integration</param>
        /// <param name="appType">this is apptype for check integration</param>
        /// <param name="frameworkType">this is frameworktype for check integration</param>
        /// <param name="minimumRuntimeSupported">this is minimumum runtime supported version for check integration.</param>
        /// <param name="throwOnError">decide whether to throw exception or not on error condition</param>
        /// <returns>True/False: True is success and False is failure.</returns>
        public bool CheckRuntimeIntegration(string filepath, VGApplicationType appType, VGApplicationFrameworkType frameworkType, System.Version minimumRuntimeSupported, bool throwOnError)
        {

            // Since VG does NOT require binary integration steps anymore, there is nothing special to check except the version of the consoles used
            //
            string runtimePath;
            // Path errors become false unless throwOnError is set, when they are rethrown as they
            // were.
            try
            {
                runtimePath = GetRuntimePath(filepath, appType);
            }
            catch (ArgumentException)
            {
                if (throwOnError)
                {
                    throw;
                }

                return false;
            }

            if (!File.Exists(runtimePath))
            {
                // 
                // Visual Guard is not in place, no further checking need to e done

                if (throwOnError)
                {
                    throw VGTrace.TraceException(new ArgumentException(SR.UnableToFindValidVisualGuardRuntime));
                }

                return false;
            }

            // Check that the core assembly (the one holding VGSecurityRuntime) is in the same folder
            string pathDestFile = Path.Combine(Path.GetDirectoryName(filepath), Path.GetFileName(typeof(VGSecurityRuntime).Assembly.Location));

            if (!File.Exists(pathDestFile))
            {
                if (throwOnError)
                {
                    throw VGTrace.TraceException(new ArgumentException(Applications.ResourcesFiles.ApplicationResources.UnableToFindVisualGuardNetFrameworkLib));
                }
                return false;
            }

            System.Version runtimeVersion;
            try
            {
                // The runtime's file version is read straight from disk, with no separate domain.
                runtimeVersion = RuntimeInformation.GetAssemblyFileVersionFromFile(runtimePath);
            }
            catch (Exception e)
            {
                if (throwOnError)
                {
                    // The original error is traced before it is replaced by the generic message.
                    VGTrace.TraceException(e);
                    throw VGTrace.TraceException(new ArgumentException(SR.UnableToFindValidVisualGuardRuntime));
                }

                return false;
            }

            // Two limits apply: the runtime must be at least minimumRuntimeSupported, and it must
            // not need a console newer than this one.
            if (minimumRuntimeSupported > runtimeVersion)
            {
                if (throwOnError)
                {
                    throw VGTrace.TraceException(new ArgumentException(SR.UnsupportedVersionOfRuntime(minimumRuntimeSupported)));
                }

                return false;
            }

            // Is Visual Guard Runtime new enough ?
            try
            {
                // The same variable now holds the lowest console version the runtime accepts
                // instead of its own version.
                runtimeVersion = RuntimeInformation.GetMinimunConsoleVersionFromFile(runtimePath);
            }
            catch (Exception e)
            {
                if (throwOnError)
                {
                    VGTrace.TraceException(e);
                    throw VGTrace.TraceException(new ArgumentException(SR.UnableToFindValidVisualGuardRuntime));
                }

                return false;
            }

            if (runtimeVersion > VGProductInformation.FileVersion)
            {
                if (throwOnError)
                {
                    throw VGTrace.TraceException(new ArgumentException(SR.UnsupportedVersionOfConsole(runtimeVersion)));
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// This function is getting Assembly Language form path file.
        /// </summary>
        /// <param name="filepath">this is filepath for getting language</param>
        /// <param name="appType">this is apptype for getting language</param>
        /// <param name="frameworkType">this is frameworktype for getting language</param>
        /// <returns>VGLanguages: it's object of VGLanguages</returns>
        public VGLanguages GetAssemblyLanguage(string filepath, VGApplicationType appType, VGApplicationFrameworkType frameworkType)
        {
            // For ASP .NET apps, loo into the dedicated directoty
            if (appType == VGApplicationType.VGWebApp)
            {
                // Web application paths are folders; the first .cs or .vb file found at the top
                // level decides, and other files are ignored.
                if (Directory.Exists(filepath))
                {
                    foreach (string file in Directory.GetFiles(filepath))
                    {
                        if (file.EndsWith(".cs")) { return VGLanguages.VGCSharp; }
                        if (file.EndsWith(".vb")) { return VGLanguages.VGVBNet; }
                    }
                }
            }
            else
            {
                if (File.Exists(filepath))
                {
                    // Other .NET app, read the language from the assembly file
                    try
                    {
                        // Any read failure is swallowed and the C# default applies.
                        return VGScripting.ConvertLanguageFromString(RuntimeInformation.GetAssemblyLanguageFromFile(filepath));

                    }
                    catch { }
                }
            }
            return VGLanguages.VGCSharp;
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// This is IDisposable interface.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// This function is getting RuntimePath for checking Runtime Integration.
        /// </summary>
        /// <param name="filename">this is filePath for getting Runtime Path.</param>
        /// <param name="appType">this is Application Type for getting Runtime Path.</param>
        /// <returns>String: it's VG Runtime path</returns>
        private string GetRuntimePath(string filename, VGApplicationType appType)
        {
            // For web applications the path must be a site folder holding web.config and a Bin
            // folder, and the runtime is expected in Bin.
            if (appType == VGApplicationType.VGWebApp)
            {
                if (!Directory.Exists(filename))
                {
                    throw VGTrace.TraceException(new ArgumentException(SR.ExceptionAssemblyPathMustBeDirectory));
                }

                if (!File.Exists(Path.Combine(filename, "web.config")))
                {
                    throw VGTrace.TraceException(new ArgumentException(SR.ASPNET20DirectoryWithoutWebConfig(filename)));
                }

                String assembliesDir = Path.Combine(filename, "Bin");

                if (!Directory.Exists(assembliesDir))
                {
                    throw VGTrace.TraceException(new ArgumentException(SR.ASPNET20DirectoryWithoutBin(filename)));
                }

                // Example: a site folder with Bin gives the path of the product assembly's file
                // name inside its Bin folder.
                return Path.Combine(assembliesDir, Path.GetFileName(typeof(VGProductInformation).Assembly.GetName().CodeBase));
            }
            else
            {
                // Other applications need an existing file; the runtime is looked for next to it.
                if (!File.Exists(filename))
                {
                    if (Directory.Exists(filename))
                    {
                        throw VGTrace.TraceException(new ArgumentException(SR.ExceptionAssemblyPathIsDirectory));
                    }
                    else
                    {
                        throw VGTrace.TraceException(new ArgumentException(SR.ExceptionAssemblyPathMustBeFile));
                    }
                }
                return Path.Combine(Path.GetDirectoryName(filename),
                    Path.GetFileName(typeof(VGProductInformation).Assembly.GetName().CodeBase));
            }
        }
        #endregion
    }
}
