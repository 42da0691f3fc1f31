namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.VGRuntimeIntegrationChecker
{
    using System;
    using System.IO;
    using System.Reflection;

    using Talmerex.VisualGuard.Security;
    using Talmerex.VisualGuard.Security.App;
    using Talmerex.VisualGuard.Security.AssemblySystem;
    using Talmerex.VisualGuard.Security.Common;
    using Talmerex.VisualGuard.Security.Scripting;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.AppDomainManager;

    /// <summary>
    /// This is provide runtime integration checking for .NET Core.
    /// </summary>
    internal sealed class VGNetCoreRuntimeIntegrationChecker : VGIRuntimeIntegrationChecker, IDisposable
    {
        /// <summary>
        /// The constructor stores these values, but the check methods act only on their own
        /// arguments.
        /// </summary>
        string _filePath;
        VGApplicationFrameworkType _frameworkType;
        VGApplicationType _applicationType;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="filepath">this is filePath</param>
        /// <param name="appType">this is Application type</param>
        /// <param name="frameworkType">this is Application FrameworkType</param>
        internal VGNetCoreRuntimeIntegrationChecker(string filepath, VGApplicationType appType, VGApplicationFrameworkType frameworkType)
        {
            _filePath = filepath;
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
        /// This function is checking for Runtime Integration Check for .NET Core. 
        /// </summary>
        /// <param name="filepath">this is filepath for check integration</param>
        /// <param name="appType">this is apptype for check integration</param>
        /// <param name="frameworkType">this is frameworktype for check integration</param>
        /// <param name="minimumRuntimeSupported">this is minimumum runtime supported version for check integration.</param>
        /// <param name="throwOnError">decide whether to throw exception or not on error condition</param>
        /// <returns>True/False: True is success and False is failure.</returns>
        public bool CheckRuntimeIntegration(string filepath, VGApplicationType appType, VGApplicationFrameworkType frameworkType, System.Version minimumRuntimeSupported, bool throwOnError)
        {
            string runtimePath;
            try
            {
                // Only path errors are turned into a false result here; other exceptions propagate
                // whatever throwOnError says.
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

            // The runtime assembly is expected beside the application, named like the file that
            // defines VGProductInformation.
            if (!File.Exists(runtimePath))
            {
                // 
                // Runtime is not in place, no further checking need to be done

                if (throwOnError)
                {
                    throw VGTrace.TraceException(new ArgumentException(SR.UnableToFindValidVisualGuardRuntime));
                }

                return false;
            }

            // Check that the core assembly is in the same folder
            string pathDestFile = Path.Combine(Path.GetDirectoryName(filepath), "Talmerex.VisualGuard.Security.Core.dll");

            if (!File.Exists(pathDestFile))
            {
                if (throwOnError)
                {
                    throw VGTrace.TraceException(new ArgumentException(Applications.ResourcesFiles.ApplicationResources.UnableToFindVisualGuardNetCoreLib));
                }
                return false;
            }

            System.Version runtimeVersion, runtimeFileVersion;

            // The runtime is inspected through a provider for .NET Core instead of loading it into
            // the console's own domain.
            using (VGAppDomainProvider provider = new VGAppDomainProvider(runtimePath, VGApplicationFrameworkType.VGFrameworkNetCore))
            {
                // Load the assembly into the test domain, to force the loading of the assembly
                AssemblyName assemblyName = provider.RuntimeInformationProvider.GetAssemblyReference(runtimePath);

                try
                {
                    // The returned version is kept for comparison with minimumRuntimeSupported.
                    runtimeFileVersion = provider.RuntimeInformationProvider.GetFileVersion(assemblyName);
                }
                catch (System.Exception e)
                {
                    if (throwOnError)
                    {
                        throw VGTrace.TraceException(new ArgumentException(SR.UnableToFindValidVisualGuardRuntime));
                    }
                    return false;
                }

                // Is Visual Guard Runtime new enough ?
                try
                {
                    // This reads the lowest console version the runtime accepts, not the runtime's
                    // own version.
                    runtimeVersion = provider.RuntimeInformationProvider.GetMinimumConsoleVersion(assemblyName);
                }
                catch (System.Exception e)
                {
                    if (throwOnError)
                    {
                        throw VGTrace.TraceException(new ArgumentException(SR.UnableToFindValidVisualGuardRuntime));
                    }
                    return false;
                }

            }

            // The check fails when the runtime needs a newer console than this one; equal versions
            // pass.
            if (runtimeVersion > VGProductInformation.FileVersion)
            {
                if (throwOnError)
                {
                    throw VGTrace.TraceException(new ArgumentException(SR.UnsupportedVersionOfConsole(runtimeVersion)));
                }
                return false;
            }

            if (minimumRuntimeSupported != null && runtimeFileVersion < minimumRuntimeSupported)
            {
                if (throwOnError)
                {
                    throw VGTrace.TraceException(new ArgumentException(SR.UnsupportedVersionOfRuntime(minimumRuntimeSupported)));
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
            // When dealing with a file .NET Core, it makes more sense just to interract with the exe/dll and see what it contains
            if (File.Exists(filepath))
            {
                // Any failure while reading the assembly falls back to C#.
                try
                {
                    using (VGAppDomainProvider provider = new VGAppDomainProvider(filepath, VGApplicationFrameworkType.VGFrameworkNetCore))
                    {
                        AssemblyName assemblyName = provider.RuntimeInformationProvider.GetAssemblyReference(filepath);
                        return (VGScripting.ConvertLanguageFromString(provider.RuntimeInformationProvider.GetAssemblyLanguage(assemblyName)));
                    }
                }
                catch (System.Exception e)
                {
                    // Ignore, just trying
                }
            }

            // C# is the default when the file is missing or its language cannot be read.
            return VGLanguages.VGCSharp;
        }

        #endregion

        /// <summary>
        /// This function is getting RuntimePath for checking Runtime Integration.
        /// </summary>
        /// <param name="filename">this is filePath for getting Runtime Path.</param>
        /// <param name="appType">this is Application Type for getting Runtime Path.</param>
        /// <returns>String: it's VG Runtime path</returns>
        private string GetRuntimePath(string filename, VGApplicationType appType)
        {
            // A path that names a directory gets its own error message, separate from one that
            // does not exist.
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
            // Only the file name of the product assembly's CodeBase is kept, joined to the
            // application's folder.
            return Path.Combine(Path.GetDirectoryName(filename),
                Path.GetFileName(typeof(VGProductInformation).Assembly.GetName().CodeBase));
        }

        #region IDisposable Members

        /// <summary>
        /// This is IDisposable interface.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
