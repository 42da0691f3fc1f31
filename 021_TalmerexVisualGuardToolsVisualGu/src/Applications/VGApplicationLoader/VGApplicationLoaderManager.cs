/*
 * Caches application loaders so that application nodes with the same application type, secured
 * file path and other-files path share one loader. GetAssemblyLoader returns a cached or new
 * loader and records the node as a reference. Loaders report their own disposal so they leave the
 * cache. When a node is disposed, TryToDispose drops its reference and disposes the loader once no
 * remaining node matches it. Dispose unsubscribes all nodes, disposes every live loader and nulls
 * the lists, ending the manager's use.
 */
using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.AssemblySystem;
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationLoader;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.App;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.VGApplicationLoader
{
    internal sealed class VGApplicationLoaderManager : IDisposable
    {
        /// <summary>
        /// This is the last loader built by CreateAssemblyLoader; it is cleared only in Dispose.
        /// </summary>
        private VGIApplicationLoader _assemblyLoader;

        /// <summary>
        /// This cache also serves as the lock object in GetAssemblyLoader.
        /// </summary>
        private List<VGIApplicationLoader> _lstAssemblyLoaders = new List<VGIApplicationLoader>();
        /// <summary>
        /// These are the nodes that obtained a loader, each subscribed once to its own Disposed
        /// event.
        /// </summary>
        private List<ApplicationNode> _referencedBy = new List<ApplicationNode>();

        internal VGIApplicationLoader GetAssemblyLoader(ApplicationNode applicationNode)
        {
            lock (_lstAssemblyLoaders)
            {
                foreach (VGIApplicationLoader loader in _lstAssemblyLoaders)
                {
                    // Paths are matched case-insensitively, so "C:\App\a.exe" finds a loader built
                    // for "c:\app\A.EXE", but a disposed loader is skipped and a new one is
                    // created.
                    if (loader.ApplicationType == applicationNode.ApplicationType && string.Compare(loader.SecuredApplicationFilePath, applicationNode.SecuredAssemblyPath.Path, StringComparison.InvariantCultureIgnoreCase) == 0 && string.Compare(loader.OtherFilesPath, applicationNode.OtherAssemblies.Paths, StringComparison.InvariantCultureIgnoreCase) == 0 && !loader.IsDisposed)
                    {
                        AddReference(applicationNode);
                        return loader;
                    }
                }

                // For an unsupported framework type this throws, and nothing is cached or
                // referenced.
                VGIApplicationLoader tmpAssemblyLoader = CreateAssemblyLoader(applicationNode);

                if (tmpAssemblyLoader != null)
                {
                    _lstAssemblyLoaders.Add(tmpAssemblyLoader);
                    // The subscription lets a loader disposed outside this manager remove itself
                    // from the cache.
                    tmpAssemblyLoader.Disposed += new EventHandler(NewLoader_Disposed);

                    AddReference(applicationNode);
                }

                return tmpAssemblyLoader;
            }
        }

        /// <summary>
        /// The default loader is never added to the cache, so neither TryToDispose nor Dispose here
        /// touches it.
        /// </summary>
        internal VGIApplicationLoader GetDefaultAssemblyloader()
        {
            return VGDefaultApplicationLoader.Instance;
        }

        internal bool IsDefaultAssemblyLoader(VGIApplicationLoader assemblyLoader)
        {
            if (assemblyLoader.ApplicationName == VGDefaultApplicationLoader.DEFAULT_ASSEMBLYLOADER_NAME)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The .NET Framework and .NET Core loaders receive the same arguments taken from the node;
        /// any other framework type throws VGInvalidOperationException.
        /// </summary>
        private VGIApplicationLoader CreateAssemblyLoader(ApplicationNode applicationNode)
        {
            VGApplicationFrameworkType frameworkType = applicationNode.FrameworkType;
            switch (frameworkType)
            {
                case VGApplicationFrameworkType.DotNETFramework:
                    _assemblyLoader = new VGNetFrameworkAssemblyLoader(applicationNode.SecuredAssemblyPath.Path, applicationNode.DisplayName, applicationNode.Id, applicationNode.ApplicationType, applicationNode.FrameworkType, applicationNode.Repository.MinimumSupportedRuntimeVersion, false, false, applicationNode.OtherAssemblies);
                    break;
                case VGApplicationFrameworkType.DotNETCore:
                    _assemblyLoader = new VGNetCoreApplicationLoader(applicationNode.SecuredAssemblyPath.Path, applicationNode.DisplayName, applicationNode.Id, applicationNode.ApplicationType, applicationNode.FrameworkType, applicationNode.Repository.MinimumSupportedRuntimeVersion, false, false, applicationNode.OtherAssemblies);
                    break;
                default:
                    throw new VGInvalidOperationException("AssemblyLoader is Not supported for type: " + applicationNode.FrameworkType.ToString());
            }

            return _assemblyLoader;
        }

        private void NewLoader_Disposed(object sender, EventArgs e)
        {
            VGIApplicationLoader loaderDisposed = (VGIApplicationLoader)sender;
            if (_lstAssemblyLoaders.Contains(loaderDisposed))
            {
                _lstAssemblyLoaders.Remove(loaderDisposed);
            }
        }

        /// <summary>
        /// A node already listed is neither added nor subscribed again, so repeated lookups do not
        /// stack Disposed handlers.
        /// </summary>
        private void AddReference(ApplicationNode app)
        {
            VGArgumentValidation.CheckForNullReference(app, "app");
            if (!_referencedBy.Contains(app))
            {
                _referencedBy.Add(app);
                app.Disposed += App_Disposed;
            }
        }

        private void App_Disposed(object sender, EventArgs e)
        {
            TryToDispose((ApplicationNode)sender);
        }

        /// <summary>
        /// The lookup compares the path with ordinal == and ignores OtherFilesPath, returning the
        /// first cached loader with that path and type. When it returns early, the node stays
        /// listed and subscribed.
        /// </summary>
        internal void TryToDispose(ApplicationNode app)
        {
            // Find assembly loader
            VGIApplicationLoader assemblyLoader = _lstAssemblyLoaders.Find(x => x.SecuredApplicationFilePath == app.SecuredAssemblyPath.Path && x.ApplicationType == app.ApplicationType);

            // The node never got a loader, or its loader has already left the cache after being
            // disposed.
            if (assemblyLoader == null)
            {
                return;
            }

            // The default assembly loader is never disposed here
            if (assemblyLoader.ApplicationName == VGDefaultApplicationLoader.DEFAULT_ASSEMBLYLOADER_NAME)
            {
                return;
            }

            // Trying to dispose a disposed assembly loader
            if (assemblyLoader.IsDisposed)
            {
                return;
            }

            app.Disposed -= new System.EventHandler(App_Disposed);

            if (_referencedBy.Contains(app))
            {
                _referencedBy.Remove(app);
            }

            // When another node still matches the loader, the loader is kept. For example, with
            // nodes A and B sharing it, disposing A keeps it; disposing B then disposes it.
            if (_referencedBy.Exists(x => x.ApplicationType == assemblyLoader.ApplicationType && string.Compare(assemblyLoader.SecuredApplicationFilePath, x.SecuredAssemblyPath.Path, StringComparison.InvariantCultureIgnoreCase) == 0 && string.Compare(assemblyLoader.OtherFilesPath, x.OtherAssemblies.Paths, StringComparison.InvariantCultureIgnoreCase) == 0))
            {
                return;
            }

            // Disposing raises NewLoader_Disposed, which removes the loader from the cache.
            assemblyLoader.Dispose();
        }

        public void Dispose()
        {
            // The nodes still referenced are unsubscribed: one disposed after this call would
            // otherwise reach TryToDispose on the lists set to null below.
            foreach (ApplicationNode app in _referencedBy)
            {
                app.Disposed -= App_Disposed;
            }

            foreach (VGIApplicationLoader assemblyLoader in _lstAssemblyLoaders.ToArray())
            {
                if (!assemblyLoader.IsDisposed)
                {
                    // Only a node whose Name equals the loader's ApplicationName is removed here;
                    // the others stay listed until the list is set to null.
                    ApplicationNode ReferenceApp = _referencedBy.Find(x => x.Name == assemblyLoader.ApplicationName);

                    if (ReferenceApp != null)
                    {
                        if (_referencedBy.Contains(ReferenceApp))
                        {
                            _referencedBy.Remove(ReferenceApp);
                        }
                    }

                    // Disposing raises NewLoader_Disposed, which removes the loader from the list;
                    // this foreach iterates over a copy of it.
                    assemblyLoader.Dispose();
                }
            }

            // After this, GetAssemblyLoader locks on a null list and throws ArgumentNullException,
            // so the manager cannot be reused.
            _assemblyLoader = null;
            _lstAssemblyLoaders = null;
            _referencedBy = null;
        }
    }
}
