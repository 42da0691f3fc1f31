/*
 * Hosts a VGRuntimeInformationProvider inside a separate application domain built from the target
 * assembly's setup, and unloads that domain on Dispose. The constructor creates the domain and
 * unwraps the provider. If any step throws, the exception is not rethrown, the domain is unloaded
 * and RuntimeInformationProvider stays null, so callers must check it before use. The
 * constructor's failure path and Dispose both take lockobj around unloading.
 */
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor;
using System;
using System.Globalization;
using System.Reflection;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.AppDomainManager
{
    /// <summary>
    /// This class helps to creating new application domain and run  guard runtime methods for user defined valiarty of VG framework 
    /// </summary>
    [Serializable]
    internal sealed class VGAppDomainProvider : IDisposable
    {

        /// <summary>
        /// The hosting domain; it is null after a failed construction and after Dispose.
        /// </summary>
        AppDomain domain;

        /// <summary>
        /// Object unwrapped from the new domain; it is null if construction failed or after
        /// Dispose.
        /// </summary>
        private VGRuntimeInformationProvider _runtimeInfoProvider;
        /// <summary>
        /// Returns runtime information provider created in the new application domain.
        /// </summary>
        internal VGRuntimeInformationProvider RuntimeInformationProvider
        {
            get { return _runtimeInfoProvider; }
        }

        private object lockobj = new object();

        public VGAppDomainProvider(string assemblyFilePath, VGApplicationFrameworkType framework)
        {
            try
            {
                var domaininfo = VGAppDomainCommonFunctions.GetAppDomainSetup(assemblyFilePath, framework);

                // The friendly name is the same for every instance; each domain is told apart by
                // the ApplicationName in its setup.
                domain = AppDomain.CreateDomain("VGRuntimeTestVersion", null, domaininfo);

                // Loads the provider's own assembly file into the new domain and creates the type
                // through its parameterless constructor, which the empty argument array and null
                // binder select.
                _runtimeInfoProvider = (VGRuntimeInformationProvider)domain.CreateInstanceFromAndUnwrap(typeof(VGRuntimeInformationProvider).Assembly.Location,
                    typeof(VGRuntimeInformationProvider).FullName,
                    false,
                    BindingFlags.CreateInstance,
                    null,
                    new object[] { },
                    CultureInfo.CurrentCulture,
                    null);
            }
            catch (Exception ex)
            {
                lock (lockobj)
                {
                    if (this.domain != null)
                        AppDomain.Unload(this.domain);
                    this.domain = null;
                }
            }

        }
        #region IDisposable Members
        public void Dispose()
        {
            try
            {
                lock (lockobj)
                {
                    // A domain that is already finalizing for unload is skipped. Unload errors are
                    // ignored, and both fields are cleared either way, so a second Dispose does
                    // nothing.
                    if (this.domain != null && !this.domain.IsFinalizingForUnload())
                    {
                        try
                        {
                            AppDomain.Unload(this.domain);
                            this._runtimeInfoProvider = null;
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                    this.domain = null;
                    this._runtimeInfoProvider = null;
                }
            }
            catch (Exception ex)
            {
                // If anything outside the inner try throws, the references are still dropped so
                // the object ends in the disposed state.
                this.domain = null;
                this._runtimeInfoProvider = null;
            }
        }

        #endregion
    }
}
