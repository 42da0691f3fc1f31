/*
 * Caches runtime integration checkers keyed by application type, framework type and file path.
 * GetVGRuntimerIntegrationChecker returns a cached match or asks CreateRuntimeIntegrationChecker
 * for a new one. It reads the new checker back from a shared field and adds it to the cache.
 * Dispose only swaps in an empty list, so the manager stays usable afterwards.
 */
using System;
using System.Collections.Generic;

using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.AssemblySystem;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.VGRuntimeIntegrationChecker
{
    internal sealed class VGRuntimeIntegrationCheckerManager : IDisposable
    {
        /// <summary>
        /// This holds the last checker created; the getter reads this field rather than the create
        /// method's return value.
        /// </summary>
        private VGIRuntimeIntegrationChecker _assemblyIntegrationChecker;

        private List<VGIRuntimeIntegrationChecker> _lstAssemblyRuntimeIntegrationCheckers = new List<VGIRuntimeIntegrationChecker>();

        internal VGRuntimeIntegrationCheckerManager()
        {
        }

        public void Dispose()
        {
            // Cached checkers are dropped without anything being called on them.
            _lstAssemblyRuntimeIntegrationCheckers = new List<VGIRuntimeIntegrationChecker>();
        }

        internal VGIRuntimeIntegrationChecker GetVGRuntimerIntegrationChecker(string filePath, VGApplicationType appType, VGApplicationFrameworkType frameworkType)
        {
            lock (_lstAssemblyRuntimeIntegrationCheckers)
            {
                foreach (VGIRuntimeIntegrationChecker checker in _lstAssemblyRuntimeIntegrationCheckers)
                {
                    // The path comparison is ordinal and case-sensitive, so "C:\a.dll" and
                    // "c:\A.dll" get separate checkers.
                    if (checker.ApplicationType == appType && checker.FrameworkType == frameworkType && filePath == checker.FilePath)
                    {
                        if (checker != null)
                        {
                            return checker;
                        }
                    }
                }

                // For an unsupported framework type this throws before anything is added to the
                // cache.
                CreateRuntimeIntegrationChecker(filePath, appType, frameworkType);

                if (_assemblyIntegrationChecker != null)
                {
                    _lstAssemblyRuntimeIntegrationCheckers.Add(_assemblyIntegrationChecker);
                }

                return _assemblyIntegrationChecker;
            }
        }

        /// <summary>
        /// Besides returning the new checker, this writes it to _assemblyIntegrationChecker, which
        /// the caller relies on.
        /// </summary>
        private VGIRuntimeIntegrationChecker CreateRuntimeIntegrationChecker(string filePath, VGApplicationType appType, VGApplicationFrameworkType frameworkType)
        {
            switch (frameworkType)
            {
                case VGApplicationFrameworkType.DotNETFramework:
                    _assemblyIntegrationChecker = new VGNetFrameworkRuntimeIntegrationChecker(filePath, appType, frameworkType);
                    break;
                case VGApplicationFrameworkType.DotNETCore:
                    _assemblyIntegrationChecker = new VGNetCoreRuntimeIntegrationChecker(filePath, appType, frameworkType);
                    break;
                default:
                    throw new VGInvalidOperationException("VGRuntimeIntegrationChecker is Not supported for type: " + frameworkType.ToString());
            }

            return _assemblyIntegrationChecker;
        }
    }
}
