/*
 * Hosts a .NET Framework application in a separate AppDomain so that its security actions can be
 * listed, checked, duplicated and edited without loading it into the console's domain. The
 * constructor builds the domain setup (base folder, configuration file, Bin probing, optional
 * shadow-copy cache), creates a VGNetFrameworkApplicationProcessor inside that domain and loads
 * the application. The action and language calls then go through the Processor property, passing
 * actions as byte arrays made by Serialize and read back with the console-side
 * SerializationHelper. Watchers on the application's .exe and .dll files set IsApplicationModified
 * at the first change. Unloading, from Dispose or from the console's own DomainUnload, clears the
 * watchers, the processor and the cache folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationLoader;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Scripting;
using Talmerex.VisualGuard.Tools.AppDomainAssemblyLoader;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.FileWatcher;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.VGApplicationLoader
{
    /// <summary>
    /// Loads a .NET Framework application in an application domain of its own, where a
    /// <see cref="VGNetFrameworkApplicationProcessor"/> lists, edits and checks its security
    /// actions; actions cross the domain boundary serialized.
    /// </summary>
    internal class VGNetFrameworkAssemblyLoader : VGIApplicationLoader, IDisposable
    {
        #region Member

        /// <summary>
        /// Object created in the application's domain by the constructor. It is set to null when
        /// the domain is unloaded, which makes Processor throw.
        /// </summary>
        private VGNetFrameworkApplicationProcessor _processor;
        private string appName;
        private bool isDisposed;

        private OtherAssemblies otherAssemblies;
        private VGApplicationFrameworkType frameworkType;

        /// <summary>
        /// Set by the first file change and never reset; it is read through IsApplicationModified.
        /// </summary>
        private bool _AssemblyIsModified;
        private VGFileWatcherOperations fileWatcherOperations = new VGFileWatcherOperations();

        /// <summary>
        /// Guards the modified flag and the unload sequence, which can be entered from the watcher
        /// event, the console's DomainUnload and Dispose.
        /// </summary>
        private object lockObj = new object();

        private string fileName;

        private VGApplicationType appType;

        private AppDomain applicationDomain;

        /// <summary>
        /// Shadow-copy folder under the temp path, or null when GetAppCachePath gave up. It is set
        /// to null once deletion has been attempted, so deletion happens at most once per path.
        /// </summary>
        private string cacheDir;
        private Guid appId;

        private SerializationHelper serializationHelper;

        /// <summary>
        /// Filled by the first GetSecurityActionList call and never refreshed.
        /// </summary>
        private IDictionary<string, string> _lstSecurityActions;

        #endregion

        #region Constructor

        public event EventHandler Disposed;

        internal VGNetFrameworkAssemblyLoader(string filename, string appName, Guid appId, VGApplicationType appType, VGApplicationFrameworkType frameworkType,
            Version minimumRuntimeSupported, bool cleanupBefore, bool noCache, OtherAssemblies otherAssemblies)
        {
            VGArgumentValidation.CheckForEmptyString(filename, "filename");
            VGArgumentValidation.CheckForEmptyString(appName, "appName");
            this.appId = appId;
            this.appType = appType;
            this.appName = appName;
            this.frameworkType = frameworkType;
            this.fileName = filename;
            // A null set becomes an empty one, so OtherFilesPath and GetValidAssemblyList need no
            // null checks.
            this.otherAssemblies = otherAssemblies ?? new OtherAssemblies(string.Empty, string.Empty);

            // The same runtime and designer names are also passed to the processor's constructor
            // below.
            AssemblyName consoleRuntime = typeof(VGSecurityAction).Assembly.GetName();
            AssemblyName[] designRuntimes = new AssemblyName[] { typeof(Talmerex.VisualGuard.Security.Action.Design.VGSecurityActionEditor).Assembly.GetName() };

            // Actions read back in the console bind to the console's own runtime and designer.
            AssemblyName[] consoleAssemblies = new AssemblyName[designRuntimes.Length + 1];
            consoleAssemblies[0] = consoleRuntime;
            designRuntimes.CopyTo(consoleAssemblies, 1);
            serializationHelper = new SerializationHelper(new VersioningDeserializationBinder(consoleRuntime.Version, consoleAssemblies));

            AppDomainSetup domainSetup = new AppDomainSetup();
            domainSetup.ApplicationName = appName;
            // Throws ArgumentException when filename is neither a folder nor a file, before any
            // domain is created.
            domainSetup.ApplicationBase = GetAppBaseDirectory(filename);
            string configurationFile = GetAppConfigurationFile(filename);
            // An empty result leaves the setup's default configuration file in place.
            if (!String.IsNullOrEmpty(configurationFile))
            {
                domainSetup.ConfigurationFile = configurationFile;
            }

            // A web site keeps its assemblies in its Bin folder.
            string binDirectory = Path.Combine(domainSetup.ApplicationBase, "Bin");
            // Bin probing is set only for a folder path that really has a Bin folder.
            // PrivateBinPath is relative to ApplicationBase.
            if (Directory.Exists(filename) && Directory.Exists(binDirectory))
            {
                domainSetup.PrivateBinPath = "Bin";
            }

            // The cache path is computed and kept in cacheDir even with noCache, so unloading
            // still deletes that folder.
            string cacheDirectory = GetAppCachePath(filename, cleanupBefore);
            cacheDir = cacheDirectory;
            // Shadow copies leave the application's files free to be rebuilt while it is loaded.
            if (cacheDir != null && !noCache)
            {
                domainSetup.CachePath = cacheDirectory;
                domainSetup.ShadowCopyFiles = "true";
                // Only files from the application's own folder are shadow-copied.
                domainSetup.ShadowCopyDirectories = domainSetup.ApplicationBase;
            }

            // Watchers are registered here but started only at the end, after the application has
            // loaded.
            fileWatcherOperations.AddFileWatcher(domainSetup.ApplicationBase, "*.exe");
            fileWatcherOperations.AddFileWatcher(domainSetup.ApplicationBase, "*.dll");

            applicationDomain = AppDomain.CreateDomain(appName, null, domainSetup);

            try
            {
                // Creates the processor in the new domain from this assembly's file. Its
                // constructor receives the designer and runtime names, an empty name list, the
                // application type as an int, the minimum runtime (the product default when null)
                // and the valid extra assemblies.
                VGNetFrameworkApplicationProcessor processor = (VGNetFrameworkApplicationProcessor)applicationDomain.CreateInstanceFromAndUnwrap(
                    typeof(VGNetFrameworkApplicationProcessor).Assembly.Location,
                    typeof(VGNetFrameworkApplicationProcessor).FullName,
                    false,
                    BindingFlags.CreateInstance,
                    null,
                    new object[] { designRuntimes, consoleRuntime, new AssemblyName[0], (int)appType, minimumRuntimeSupported ?? VGProductInformation.MinimumRuntimeVersion, this.otherAssemblies.GetValidAssemblyList() },
                    CultureInfo.CurrentCulture,
                    null);

                VGAppDomainProperties.AppId = appId;
                processor.Load(filename, appId);

                this._processor = processor;
            }
            catch (Exception exc)
            {
                // On any failure the domain and cache folder are released before rethrowing, so a
                // failed constructor leaves nothing loaded and no watcher running.
                VGTrace.TraceException(exc);
                UnloadResourcesIfAnyWhileUnloadingDomain();
                throw;
            }

            // Handlers are attached only after a successful load. When the console's own domain
            // unloads, the application's domain goes with it.
            AppDomain.CurrentDomain.DomainUnload += CurrentDomain_DomainUnload;
            fileWatcherOperations.OnApplicationChanged += FileWatcherOperations_OnApplicationChanged;
            fileWatcherOperations.StartFileWatcher();
        }

        void CurrentDomain_DomainUnload(object sender, EventArgs e)
        {
            UnloadResourcesIfAnyWhileUnloadingDomain();
        }

        void FileWatcherOperations_OnApplicationChanged(object sender, FileSystemEventArgs e)
        {
            // The unlocked check skips the lock once the flag is set; two racing events both set
            // the same value. The watchers are cleared at the first change.
            if (!_AssemblyIsModified)
            {
                lock (lockObj)
                {
                    _AssemblyIsModified = true;
                    fileWatcherOperations.ClearFileWatcher();
                }
            }
        }

        /// <summary>
        /// Checks that filename exists, then returns &lt;temp&gt;\&lt;console domain name&gt;
        /// &lt;major.minor&gt;\&lt;appId&gt;. With cleanupBefore, any existing folder there is
        /// deleted; each failed delete moves to the base path with 1, 2 and so on appended. For
        /// example, if the base path and base+"1" are locked, base+"2" is returned. Without
        /// cleanupBefore the path is returned whether it exists or not.
        /// </summary>
        private string GetAppCachePath(string filename, bool cleanupBefore)
        {
            if (!File.Exists(filename) && !Directory.Exists(filename))
            {
                throw VGTrace.TraceException(new ArgumentException(SR.ExceptionAssemblyPathMustBeFile));
            }

            // Version.ToString(2) gives major.minor, so each console version gets its own cache
            // root, with one folder per application id.
            string path = Path.Combine(Path.Combine(Path.GetTempPath(), AppDomain.CurrentDomain.FriendlyName + " " + VGProductInformation.Version.ToString(2)), appId.ToString());

            string originalPath = path;
            if (cleanupBefore)
            {
                // A folder still locked by another process is left alone and the next name is
                // tried; after twenty tries the application runs without shadow copies.
                int i = 0;
                while (true)
                {
                    try
                    {
                        if (Directory.Exists(path))
                        {
                            Directory.Delete(path, true);
                        }
                        break;
                    }
                    catch (Exception exc)
                    {
                        VGTrace.TraceException(exc);
                        ++i;
                        if (i < 20)
                        {
                            path = originalPath + i.ToString();
                            continue;
                        }
                        path = null;
                        break;
                    }
                }
            }

            return path;
        }

        /// <summary>The folder of the application: the site's folder itself, or the folder of its assembly.</summary>
        private string GetAppBaseDirectory(string filename)
        {
            if (Directory.Exists(filename))
            {
                return new DirectoryInfo(filename).FullName;
            }
            FileInfo fi = new FileInfo(filename);
            if (!fi.Exists)
            {
                throw VGTrace.TraceException(new ArgumentException(SR.ExceptionAssemblyPathMustBeFile));
            }
            return fi.Directory.FullName;
        }

        private string GetAppConfigurationFile(string filename)
        {
            if (Directory.Exists(filename))
            {
                string webConfig = Path.Combine(filename, "web.config");
                return File.Exists(webConfig) ? webConfig : String.Empty;
            }
            if (File.Exists(filename + ".config"))
            {
                // An application named like the console does not take the console's configuration.
                if (Path.GetFileName(filename) == Assembly.GetEntryAssembly().ManifestModule.Name)
                {
                    return "dummy.config.exe";
                }
                return filename + ".config";
            }
            return String.Empty;
        }

        #endregion

        public string ApplicationName
        {
            get { return appName; }
        }

        public string SecuredApplicationFilePath
        {
            get { return fileName; }
        }

        public string OtherFilesPath
        {
            get { return otherAssemblies.Paths; }
        }

        public VGApplicationType ApplicationType
        {
            get { return appType; }
        }

        public VGApplicationFrameworkType FrameworkType
        {
            get { return this.frameworkType; }
        }

        public bool IsApplicationModified
        {
            get { return _AssemblyIsModified; }
        }

        public bool IsDisposed
        {
            get { return isDisposed; }
        }

        /// <summary>
        /// Throws ObjectDisposedException, named after the application, once the domain has been
        /// unloaded by Dispose, DomainUnload or a failed constructor.
        /// </summary>
        private VGNetFrameworkApplicationProcessor Processor
        {
            get
            {
                if (_processor == null)
                {
                    throw new ObjectDisposedException(appName);
                }
                return _processor;
            }
        }

        /// <summary>The action with its permission (as last saved), serialized for the application's domain.</summary>
        private byte[] Serialize(VGGrantedAction action, VGPermission permission)
        {
            // Only the permission's pre-update state and built-in flag travel with the action,
            // wrapped in a VGGrantedPermission.
            VGIGrantedPermission permissionWithContext = new VGGrantedPermission(permission.BeforeUpdate, permission.IsBuiltIn);
            return serializationHelper.SerializeAction(new VGActionTransport(action, permissionWithContext));
        }

        /// <summary>Checks an action's arguments in the application's domain; null when they are valid.</summary>
        public string CheckAction(VGGrantedAction action, VGPermission permission)
        {
            return Processor.CheckAction(Serialize(action, permission));
        }

        public VGGrantedAction DuplicateAction(VGGrantedAction action, VGPermission permission)
        {
            // The copy is made in the application's domain and read back with the console's
            // binder, so it binds to the console's runtime types.
            return (VGGrantedAction)serializationHelper.DeserializeAction(Processor.DuplicateAction(Serialize(action, permission)));
        }

        /// <summary>
        /// Edits an action with its editor, run in the application's domain; null when the editor
        /// changed nothing (Cancel), so nothing is stored.
        /// </summary>
        public VGGrantedAction EditAction(VGGrantedAction action, VGPermission permission, VGLanguages language)
        {
            byte[] result = Processor.EditAction(Serialize(action, permission), VGScripting.ConvertLanguageToString(language));
            if (result == null)
            {
                return null;
            }
            object edited = serializationHelper.DeserializeAction(result);
            VGActionTransport transport = edited as VGActionTransport;
            // The editor may return a VGActionTransport wrapping the action or a bare action; in
            // both cases only the action is returned.
            return transport != null ? transport.Action : (VGGrantedAction)edited;
        }

        public VGLanguages GetApplicationLanguage()
        {
            return VGScripting.ConvertLanguageFromString(Processor.GetAssemblyLanguage());
        }

        /// <summary>The security actions the application can use (type name, display name), read once.</summary>
        public IDictionary<string, string> GetSecurityActionList()
        {
            // Once cached, the list is returned even after the domain is unloaded, without
            // touching Processor.
            if (_lstSecurityActions != null)
            {
                return _lstSecurityActions;
            }

            // Copied into a SortedList ordered by key with the current culture's comparer.
            _lstSecurityActions = new SortedList<string, string>(Processor.GetSecurityActionList(), StringComparer.CurrentCulture);
            return _lstSecurityActions;
        }

        /// <summary>
        /// The security actions of the VisualGuard runtime an application ships with (in its folder,
        /// or the Bin folder of a web site), read in a domain of their own; null when the
        /// application has no runtime beside it.
        /// </summary>
        public static IDictionary<string, string> GetSecurityActionListFromRuntime(string applicationPath, VGApplicationType applicationType)
        {
            if (string.IsNullOrEmpty(applicationPath))
            {
                return null;
            }
            string directory;
            // A site folder is searched in its Bin folder when it has one, otherwise in the folder
            // itself; a file is searched in its own folder.
            if (Directory.Exists(applicationPath))
            {
                directory = Directory.Exists(Path.Combine(applicationPath, "Bin")) ? Path.Combine(applicationPath, "Bin") : applicationPath;
            }
            else if (File.Exists(applicationPath))
            {
                directory = Path.GetDirectoryName(Path.GetFullPath(applicationPath));
            }
            else
            {
                return null;
            }

            // The runtime is looked for under the same file name as the console's own
            // VGSecurityAction assembly.
            string runtimePath = Path.Combine(directory, Path.GetFileName(typeof(VGSecurityAction).Assembly.Location));
            if (!File.Exists(runtimePath))
            {
                return null;
            }
            try
            {
                return RuntimeInformation.GetSecurityActionsFromFile(runtimePath);
            }
            catch (Exception exc)
            {
                // Any failure reading the runtime file counts as no runtime.
                VGTrace.TraceException(exc);
                return null;
            }
        }

        /// <summary>
        /// Can run more than once: after the first call applicationDomain is null, so only the
        /// watchers are cleared again.
        /// </summary>
        public void UnloadResourcesIfAnyWhileUnloadingDomain()
        {
            lock (lockObj)
            {
                fileWatcherOperations.ClearFileWatcher();

                if (applicationDomain != null)
                {
                    // A domain already finalizing for unload is not unloaded again. Errors from
                    // Unload and Delete are ignored so that cleanup carries on.
                    if (!applicationDomain.IsFinalizingForUnload())
                    {
                        try
                        {
                            AppDomain.Unload(applicationDomain);
                        }
                        catch
                        {
                        }
                    }

                    // Shadow copies stay locked until their domain is unloaded.
                    if (cacheDir != null)
                    {
                        try
                        {
                            Directory.Delete(cacheDir, true);
                        }
                        catch
                        {
                        }
                        // Cleared even when the delete fails, so the folder is not tried again.
                        cacheDir = null;
                    }
                    // Nulling the processor makes every later action call throw
                    // ObjectDisposedException.
                    applicationDomain = null;
                    _processor = null;
                }
            }
        }

        public void SetApplicatioNameInDomain(string appName)
        {
            // Ignored after Dispose or unload; the name is stored as the domain's
            // VGApplicationName data.
            if (!this.IsDisposed && applicationDomain != null)
            {
                applicationDomain.SetData("VGApplicationName", appName);
            }
        }

        #region IDisposable Members

        public void Dispose(bool disposing)
        {
            // Set before unloading, so SetApplicatioNameInDomain stops touching the domain.
            isDisposed = true;

            if (disposing)
            {
                UnloadResourcesIfAnyWhileUnloadingDomain();
            }

            // When disposing, the unload above has already deleted the folder and cleared
            // cacheDir. This step matters from the finalizer, which leaves the domain loaded and
            // removes only the folder.
            if (this.cacheDir != null)
            {
                try
                {
                    Directory.Delete(this.cacheDir, true);
                }
                catch
                {
                }
                cacheDir = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);

            // Disposed is raised after cleanup, with null event args, and never from the
            // finalizer.
            if (Disposed != null)
            {
                Disposed(this, null);
            }
        }

        ~VGNetFrameworkAssemblyLoader()
        {
            Dispose(false);
        }

        #endregion
    }
}
