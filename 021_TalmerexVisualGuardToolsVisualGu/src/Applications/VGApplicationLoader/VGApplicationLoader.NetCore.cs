/*
 * Loads one secured application file into its own child AppDomain and exposes its security actions
 * for checking, copying and editing. The constructor sets the domain's base directory to the
 * file's folder. It adds the application's config file when one exists and, unless caching is off,
 * a shadow-copy cache under the temp folder. It creates a processor inside the domain and checks,
 * through short-lived providers, that the application references the runtime, that the core and
 * runtime libraries sit beside it, and that versions agree. Only then does it load the
 * application. Watchers on the folder's exe and dll files set a one-way modified flag. Teardown
 * unloads the domain and deletes the cache under the same lock the watcher handler uses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Permissions;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationLoader;
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.NetCore;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Scripting;
using Talmerex.VisualGuard.Tools.AppDomainAssemblyLoader;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.AppDomainManager;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.ResourcesFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.FileWatcher;
using Debug = System.Diagnostics.Debug;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.VGApplicationLoader
{
    /// <summary>
    /// One instance owns one child domain and its cache directory, from construction until
    /// UnloadResourcesIfAnyWhileUnloadingDomain or Dispose releases them.
    /// </summary>
    internal class VGNetCoreApplicationLoader : VGIApplicationLoader, IDisposable

    {
        #region Member

        /// <summary>
        /// Processor living inside coreDomain. It is set only after Initialize succeeds and is
        /// cleared to null on teardown, so the action methods need the loader to still be loaded.
        /// </summary>
        private VGNetCoreApplicationProcessor _processor;
        private string appName;
        private bool isDisposed;

        /// <summary>
        /// Supplies the extra assembly list passed to Load and the paths exposed by OtherFilesPath.
        /// </summary>
        private OtherAssemblies otherAssemblies;
        private VGApplicationFrameworkType frameworkType;

        //===============================================================
        //      FILE WATCHER
        //===============================================================
        private bool _AssemblyIsModified;
        /// <summary>
        /// Watches the application base directory for exe and dll changes. Its change event sets
        /// _AssemblyIsModified.
        /// </summary>
        private VGFileWatcherOperations fileWatcherOperations = new VGFileWatcherOperations();

        /// <summary>
        /// Serializes setting the modified flag, clearing the watchers and tearing down the domain,
        /// since watcher events and unload can arrive on different threads.
        /// </summary>
        private object lockObj = new object();

        //===============================================================
        private string fileName;

        private VGApplicationType appType;

        /// <summary>
        /// Child domain created in the constructor. It becomes null after teardown, so a later
        /// teardown skips the unload and the cache deletion.
        /// </summary>
        private AppDomain coreDomain;

        /// <summary>
        /// Shadow-copy cache directory. It is null when cleanup failed on every candidate path, and
        /// it is reset to null once deleted.
        /// </summary>
        private string cacheDir;
        private Guid appId;

        private bool loadAllAssemblies;

        /// <summary>
        /// Runtime assembly name that the application itself references. The constructor requires
        /// it to be non-null, and its Version must equal the core library's version.
        /// </summary>
        private AssemblyName _assemblyApplicationVGRuntime;
        /// <summary>
        /// Name of the runtime assembly this console is built against. It is used as the lookup
        /// hint for the application's reference and in the console version check.
        /// </summary>
        private AssemblyName _assemblyConsoleVGRuntime;
        /// <summary>
        /// Created empty in the constructor and passed to the runtime reference lookup.
        /// </summary>
        private List<AssemblyName> _lstAssemblyOtherVGRuntime;
        private List<AssemblyName> _lstAssemblyDesignVGRuntime;

        private SerializationHelper serializationHelper;

        /// <summary>
        /// Sorted cache filled by the first GetSecurityActionList call and reused afterwards.
        /// </summary>
        private IDictionary<string, string> _lstSecurityActions;

        #endregion

        #region Constructor

        //==========================
        //EVENTS
        //=========================
        public event EventHandler Disposed;
        //==========

        internal VGNetCoreApplicationLoader(string filename, string appName, Guid appId, VGApplicationType appType, VGApplicationFrameworkType frameworkType,
            Version minimumRuntimeSupported, bool cleanupBefore, bool noCache, OtherAssemblies otherAssemblies)
        {
            // Both strings are checked before any field is set or any domain is created, so a bad
            // argument leaves nothing to clean up.
            VGArgumentValidation.CheckForEmptyString(filename, "filename");
            VGArgumentValidation.CheckForEmptyString(appName, "appName");
            this.appId = appId;
            this.appType = appType;
            this.appName = appName;
            this.frameworkType = frameworkType;
            this.fileName = filename;
            this.otherAssemblies = otherAssemblies;

            //=========================================================
            _assemblyConsoleVGRuntime = typeof(VGSecurityAction).Assembly.GetName();
            _lstAssemblyOtherVGRuntime = new List<AssemblyName>();
            _lstAssemblyDesignVGRuntime = new List<AssemblyName>();
            _lstAssemblyDesignVGRuntime.Add(typeof(Talmerex.VisualGuard.Security.Action.Design.VGSecurityActionEditor).Assembly.GetName());


            // Settings for the child domain are gathered here before the domain is created,
            // because they cannot be changed afterwards.
            AppDomainSetup domainSetup = new AppDomainSetup();
            domainSetup.ApplicationName = appName;

            domainSetup.TargetFrameworkName = "netcoreapp2.1";

            // Throws ArgumentException when filename is a directory or does not exist, so every
            // later step can rely on an existing file.
            domainSetup.ApplicationBase = GetAppBaseDirectory(filename);
            // An empty result means no config file is assigned to the domain.
            string configurationFile = GetAppConfigurationFile(filename);
            if (!String.IsNullOrEmpty(configurationFile))
            {
                domainSetup.ConfigurationFile = configurationFile;
            }

            // With cleanupBefore the path may get a numeric suffix, or be null after repeated
            // delete failures.
            string cacheDirectory = GetAppCachePath(filename, cleanupBefore);
            cacheDir = cacheDirectory;
            // Shadow copying is enabled only when a cache path exists and noCache is false.
            // Assemblies from the base directory are then copied into the cache and loaded from
            // there, which leaves the originals free to be replaced while loaded.
            if (cacheDir != null && !noCache)
            {
                domainSetup.CachePath = cacheDirectory;
                domainSetup.ShadowCopyFiles = "true";
                domainSetup.ShadowCopyDirectories = domainSetup.ApplicationBase;
            }

            //We set filewatcher after doing SetupDomain because
            //it is modifying filewatchers
            fileWatcherOperations.AddFileWatcher(domainSetup.ApplicationBase, "*.exe");
            // Watchers are registered now but started only at the very end, after loading
            // succeeded.
            fileWatcherOperations.AddFileWatcher(domainSetup.ApplicationBase, "*.dll");
            
            // The domain is created with no evidence and the setup assembled above.
            coreDomain = AppDomain.CreateDomain("coreDomainTest", null, domainSetup);

            try
            {
                // The processor type is instantiated inside the child domain, and the unwrapped
                // handle is cast back to the same type for use from here.
                VGNetCoreApplicationProcessor processor = ((VGNetCoreApplicationProcessor)coreDomain.CreateInstance(typeof(VGNetCoreApplicationProcessor).Assembly.GetName().Name, typeof(VGNetCoreApplicationProcessor).FullName).Unwrap());

               

                // Initialize runs before the processor's Domain is used on the next lines.
                processor.Initialize();

                // The id is recorded in this domain's static properties as well as in the loader.
                VGAppDomainProperties.AppId = appId;

                // Stores the application path in the child domain under the processor's key, where
                // code running there can read it.
                processor.Domain.SetData(VGNetCoreApplicationProcessor.ApplicationFilePathKey, filename);

                // The field is assigned only after Initialize succeeded. Any failure below is
                // still handled by the catch, which unloads the domain.
                this._processor = processor;

                //=========================================================
                _assemblyApplicationVGRuntime = GetApplicationVGRuntimeReferencFromIsolatedAppDomain();
                // Null means the application does not reference the runtime at all, so loading
                // stops here.
                if (_assemblyApplicationVGRuntime == null)
                {
                    throw new NotSupportedException(ResourcesFiles.ApplicationResources.VisualGuardRuntimeNotIntegrated);
                }

                //=========================================================
                var path = Path.Combine(domainSetup.ApplicationBase, "Talmerex.VisualGuard.Security.Core.dll");

                // The core library must sit in the application's own folder.
                if (!File.Exists(path))
                {
                    throw new NotSupportedException(ResourcesFiles.ApplicationResources.UnableToFindVisualGuardNetCoreLib);
                }

                //=========================================================
                var pathVgrunWithoutFlavor = Path.Combine(domainSetup.ApplicationBase, "Talmerex.VisualGuard.Security.dll");

                // The runtime library without flavor must also sit beside the application;
                // ValidateVGRuntime reads versions from it next.
                if (!File.Exists(pathVgrunWithoutFlavor))
                {
                    throw new NotSupportedException("Unable to find Talmerex.VisualGuard.Security.dll");
                }

                //=========================================================

                ValidateVGRuntime(pathVgrunWithoutFlavor);

                //=========================================================
                var visualGuardAssemblyName = GetApplicationVGNetCoreRuntimeReferencFromIsolatedAppDomain(filename, path);
                
                if (visualGuardAssemblyName.Version != _assemblyApplicationVGRuntime.Version)
                {
                    throw new NotSupportedException(ResourcesFiles.ApplicationResources.UnableToFindValidVisualGuardNetCoreLib);
                }

                //=========================================================
                string[] validAssemblyArray = otherAssemblies.GetValidAssemblyList();
               
                // Only the assemblies that otherAssemblies reports as valid are passed along with
                // the application file.
                _processor.Load(fileName, _assemblyApplicationVGRuntime, validAssemblyArray);
            }
            catch (Exception exc)
            {
                // On any failure the exception is traced, the domain and cache are torn down, and
                // the original exception is rethrown. The handlers below are then never attached
                // and the watchers never started.
                VGTrace.TraceException(exc);
                UnloadResourcesIfAnyWhileUnloadingDomain();
                throw;
            }

            // Subscribed only after a successful load, so unloading the hosting domain also tears
            // down the child domain and cache.
            AppDomain.CurrentDomain.DomainUnload += CurrentDomain_DomainUnload;
            fileWatcherOperations.OnApplicationChanged += FileWatcherOperations_OnApplicationChanged;
            // Watching starts last, so setup itself cannot trigger the modified flag.
            fileWatcherOperations.StartFileWatcher();
        }

        /// <summary>
        /// Runs when the hosting domain unloads and releases the child domain and cache.
        /// </summary>
        void CurrentDomain_DomainUnload(object sender, EventArgs e)
        {
            UnloadResourcesIfAnyWhileUnloadingDomain();

        }


        #region VGFileWatcherOperations

        /// <summary>
        /// Only the first change matters. The unlocked flag check skips later events cheaply.
        /// Inside the lock the flag is set and all watchers are cleared, so no further events
        /// arrive. The flag is never reset.
        /// </summary>
        void FileWatcherOperations_OnApplicationChanged(object sender, FileSystemEventArgs e)
        {
            if (!_AssemblyIsModified)
            {
                lock (lockObj)
                {
                    _AssemblyIsModified = true;
                    //On arrete le file watcher dès que la première modification est détectée
                    fileWatcherOperations.ClearFileWatcher();
                }
            }
        }

        #endregion

        /// <summary>
        /// Reads two sets of versions through separate providers. One provider, created with the
        /// application's framework type, gives the minimum console version required by the
        /// application's runtime and that runtime's file version. One created with the default
        /// framework gives the console runtime's file version. Both providers are disposed before
        /// comparing.
        /// </summary>
        private void ValidateVGRuntime(string vgRuntimeAssemblyLocation)
        {
            //=====================================================    
            // VG runtime Assembly
            Version minimumConsoleRequired = null;
            Version runtimeVersion = null;

            using (VGAppDomainProvider standardProvider = new VGAppDomainProvider(vgRuntimeAssemblyLocation, frameworkType))
            {
                minimumConsoleRequired = standardProvider.RuntimeInformationProvider.GetMinimumConsoleVersion(_assemblyApplicationVGRuntime);
                runtimeVersion = standardProvider.RuntimeInformationProvider.GetFileVersion(_assemblyApplicationVGRuntime);
            }

            // VG console Runtime Assembly
            Version consoleVersion = null;
            using (VGAppDomainProvider defaultProvider = new VGAppDomainProvider(vgRuntimeAssemblyLocation, VGApplicationFrameworkType.Default))
            {
                consoleVersion = defaultProvider.RuntimeInformationProvider.GetFileVersion(_assemblyConsoleVGRuntime);
            }

            //=====================================================
            if (VGProductInformation.MinimumRuntimeVersion > runtimeVersion)
            {
                throw new NotSupportedException(SR.UnsupportedVersionOfRuntime(VGProductInformation.MinimumRuntimeVersion));
            }

            // Rejects a console older than the application's runtime demands. For example, a
            // required 4.1 against a console at 4.0 throws.
            if (minimumConsoleRequired > consoleVersion)
            {
                throw new NotSupportedException(SR.UnsupportedVersionOfConsole(minimumConsoleRequired));
            }
        }

        //=====================================================================
        //
        private AssemblyName GetApplicationVGRuntimeReferencFromIsolatedAppDomain()
        {
            // Stays null when the application has no matching runtime reference.
            AssemblyName assemblyApplicationVGRuntime = null;

            // The provider is built on the application file in isolated framework mode. It
            // resolves which runtime assembly the application references, using the console's
            // runtime name and the extra list as hints, and is disposed after the lookup.
            using (VGAppDomainProvider provider = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.AppDomainManager.VGAppDomainProvider(fileName, VGApplicationFrameworkType.IsolatedDotNetFramework))
            {
               
                assemblyApplicationVGRuntime = provider.RuntimeInformationProvider.GetVGRuntimeAssemblyReferenceFromApplication(fileName, _assemblyConsoleVGRuntime, _lstAssemblyOtherVGRuntime);
            }

            return assemblyApplicationVGRuntime;

        }

        /// <summary>
        /// Reads the assembly name, including version, of the core library file. filePath only
        /// serves to construct the provider.
        /// </summary>
        private  AssemblyName GetApplicationVGNetCoreRuntimeReferencFromIsolatedAppDomain(string filePath, string netCoreAssemblyFilePath)
        {
            AssemblyName assemblyApplicationVGNetCoreRuntime = null;

            using (VGAppDomainProvider provider = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.AppDomainManager.VGAppDomainProvider(filePath, VGApplicationFrameworkType.IsolatedDotNetFramework))
            {
                // For the moment we should have the same version during runtime and no-core argument..but in the futur?
                assemblyApplicationVGNetCoreRuntime = provider.RuntimeInformationProvider.GetAssemblyReference(netCoreAssemblyFilePath);
            }

            return assemblyApplicationVGNetCoreRuntime;
        }

        //=====================================================================

        private string GetAppCachePath(string filename, bool cleanupBefore)
        {
            // Applies the same file-or-directory validation as GetAppBaseDirectory, so either call
            // alone rejects a bad path.
            FileInfo fi = new FileInfo(filename);
            if (!fi.Exists)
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

            // Builds the temp path from the current domain's friendly name, a space, the two-part
            // product version, and then the application id. For example, a domain named
            // Console.exe at version 4.2 gives a folder "Console.exe 4.2" holding one subfolder
            // per application id.
            string path = Path.GetTempPath() + Path.DirectorySeparatorChar + AppDomain.CurrentDomain.FriendlyName + " " + VGProductInformation.Version.ToString(2) + Path.DirectorySeparatorChar + appId.ToString();

            // originalPath keeps the unsuffixed base so each retry appends a fresh number rather
            // than accumulating digits.
            string originalPath = path;
            //We cleanup the directory if it exists.
            if (cleanupBefore)
            {
                // Counts failed delete attempts. Without cleanupBefore the path is returned as is,
                // even if it already exists.
                int i = 0;
                // On each delete failure the next candidate is originalPath plus the attempt
                // number, from 1 to 19. A candidate that does not exist ends the loop at once, so
                // usually one retry is enough.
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
                            // For example, if the base folder is locked, the next candidate is
                            // originalPath + "1". If no such folder exists, the loop ends and
                            // returns that path.
                            path = originalPath + i.ToString();
                            continue;
                        }
                        else
                        {
                            // After 20 failures null is returned, which makes the constructor skip
                            // shadow copying entirely.
                            path = null;
                            break;
                        }
                    }
                }
            }

            return path;
        }

        /// <summary>
        /// Fails with the same exceptions as GetAppCachePath when the path is not an existing file.
        /// </summary>
        private string GetAppBaseDirectory(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            if (!fi.Exists)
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

            // Returns the full path of the folder containing the file, used as the domain's base
            // and the watched folder.
            return fi.Directory.FullName;
        }

        /// <summary>
        /// Returns an empty string unless a ".config" file exists next to the application. When the
        /// application's file name equals this process's entry module name, a fixed name is
        /// returned instead of the real config path.
        /// </summary>
        private string GetAppConfigurationFile(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            string configurationFile = String.Empty;
            {
                //Shadow Copy only configuration in thie folder.
                if (File.Exists(fileName + ".config"))
                {
                    if (fi.Name == Assembly.GetEntryAssembly().ManifestModule.Name)
                    {
                        configurationFile = "dummy.config.exe";
                    }
                    else
                    {
                        configurationFile = fileName + ".config";
                    }
                }
            }

            return configurationFile;
        }

        //=====================================================================

        #endregion

        /// <summary>
        /// Defines the name of the VisualGuard loaded application.
        /// </summary>
        public string ApplicationName
        {
            get { return appName; }
        }

        /// <summary>
        /// Gets the path of the secured application.
        /// </summary>
        public string SecuredApplicationFilePath
        {
            get { return fileName; }
        }

        /// <summary>
        /// Paths of the extra assemblies, taken from otherAssemblies.
        /// </summary>
        public string OtherFilesPath
        {
            get { return otherAssemblies.Paths; }
        }

        /// <summary>
        /// Gets the type of application (Web, Desktop, ...).
        /// </summary>
        public VGApplicationType ApplicationType
        {
            get { return appType; }
        }

        public VGApplicationFrameworkType FrameworkType
        {
            get { return this.frameworkType; }
        }

        /// <summary>
        /// Indique que l'application à chargée a été modifiée
        /// </summary>
        public bool IsApplicationModified
        {
            // True once any watched exe or dll changed after loading. It stays true until the
            // loader is replaced.
            get { return _AssemblyIsModified; }

        }

        public bool IsDisposed
        {
            get { return isDisposed; }
        }

        /// <summary>
        /// Checks an action's arguments are valid
        /// </summary>
        /// <param name="action">The action to check (generally built by the user).</param>
        /// <param name="permission">The aimed permission.</param>
        public string CheckAction(VGGrantedAction action, VGPermission permission)
        {
            // Rebuilds the permission as a granted permission from its BeforeUpdate and IsBuiltIn
            // values and wraps it with the action and the processor's provider. The action then
            // validates its own arguments, and the string it returns is passed back unchanged.
            VGIGrantedPermission permissionWithContext = new VGGrantedPermission(permission.BeforeUpdate, permission.IsBuiltIn);
            VGActionTransport securityActionAuthorizeParameter = new VGActionTransport(action, permissionWithContext, _processor.GetProvider());

            return securityActionAuthorizeParameter.Action.CheckArguments(securityActionAuthorizeParameter.Permission, _processor.GetProvider());
        }


        /// <summary>
        /// Uses the same wrapping as CheckAction, then asks the action to produce a copy for the
        /// wrapped permission.
        /// </summary>
        public VGGrantedAction DuplicateAction(VGGrantedAction action, VGPermission permission)
        {
            VGIGrantedPermission permissionWithContext = new VGGrantedPermission(permission.BeforeUpdate, permission.IsBuiltIn);
            VGActionTransport securityActionAuthorizeParameter = new VGActionTransport(action, permissionWithContext, _processor.GetProvider());

            return securityActionAuthorizeParameter.Action.Duplicate(securityActionAuthorizeParameter.Permission);
        }


        /// <summary>
        /// Edits an action by launching the corresponding editor.
        /// An editor is a Visual Guard security class which purpose is to edit the action.
        /// </summary>
        /// <param name="action">The action to edit.</param>
        /// <param name="permission">The permission.</param>
        /// <param name="language">The language to convert expressions to.</param>
        /// <returns>The edited action</returns>
        public VGGrantedAction EditAction(VGGrantedAction action, VGPermission permission, VGLanguages language)
        {
            VGIGrantedPermission permissionWithContext = new VGGrantedPermission(permission.BeforeUpdate, permission.IsBuiltIn);
            VGActionTransport securityActionAuthorizeParameter = new VGActionTransport(action, permissionWithContext, _processor.GetProvider());
            // The editor receives the language as the scripting string form rather than the enum.
            string languageString = VGScripting.ConvertLanguageToString(language);

            // The runtime action type is read by property name through reflection, so the action
            // object must expose a public RuntimeActionType property holding a Type.
            Type runtimeType = (Type)(action.GetType().GetProperty(@"RuntimeActionType").GetValue(action, null));

            // The application type is passed to the editor as its integer value.
            return GetActionEditor(runtimeType).EditAction(securityActionAuthorizeParameter, languageString, (int)this.ApplicationType);
        }


        /// <summary>
        /// Finds the editor type named by the action type's editor attribute and instantiates it.
        /// Any failure, including a missing attribute, an unresolved type name or a failing
        /// constructor, is rethrown as UnableToLoadEditorException with the original as inner
        /// exception.
        /// </summary>
        private Talmerex.VisualGuard.Security.Action.Design.VGSecurityActionEditor GetActionEditor(Type type)
        {
            Talmerex.VisualGuard.Security.Action.Design.VGSecurityActionEditor editor = null;
            try
            {
                object[] attributes = type.GetCustomAttributes(true);
                Type actionEditorType = null;
                foreach (object attribute in attributes)
                {
                    // Attributes are matched by full type name rather than by Type identity, so an
                    // attribute loaded from another copy of its assembly still matches. Only the
                    // first match is used.
                    if (attribute.GetType().FullName == "Talmerex.VisualGuard.Security.Action.VGActionEditorAttribute")
                    {
                        PropertyInfo property = attribute.GetType().GetProperty("TypeName");
                        // throwOnError is false, so an unresolved name yields null and reaches the
                        // InvalidOperationException below.
                        actionEditorType = GetTypeFromName(type, (string)property.GetValue(attribute, null), false);
                        break;
                    }
                }
                if (actionEditorType == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            ApplicationResources.UndefinedEditorExceptionText,
                            "Talmerex.VisualGuard.Security.Action.VGActionEditorAttribute",
                            type));
                }

                // Requires the editor type to have a public parameterless constructor and to
                // derive from VGSecurityActionEditor, otherwise the cast fails and is wrapped.
                editor = (Talmerex.VisualGuard.Security.Action.Design.VGSecurityActionEditor)Activator.CreateInstance(actionEditorType);
            }
            catch (Exception exception)
            {
                // if it fails, we throw an exception
                throw new UnableToLoadEditorException(
                    string.Format(
                        ApplicationResources.UnableToLoadEditorExceptionText,
                        type.ToString(),
                        exception.Message),
                    exception);
            }

            return editor;
        }

        /// <summary>
        /// Returns null for a null or empty name. A name without a comma is looked up first in the
        /// component type's own assembly. If that fails, Type.GetType is tried. For example,
        /// "Ns.MyEditor" is searched in the action's assembly, while "Ns.MyEditor, Ns.Design" goes
        /// straight to Type.GetType.
        /// </summary>
        private Type GetTypeFromName(Type componentType, string typeName, bool throwOnError)
        {

            if (typeName == null || typeName.Length == 0)
            {
                return null;
            }

            Type type = null;
            // attempt to lookup the type relative to the componentType namespace
            if (typeName.IndexOf(',') == -1)
            {
                try
                {
                    // Lookup errors here are swallowed because the Type.GetType fallback still
                    // follows.
                    type = componentType.Module.Assembly.GetType(typeName);
                }
                catch (Exception)
                {
                }
            }

            // if that doesn't work, try the assembly-qualified type name
            if (type == null)
            {
                try
                {
                    type = Type.GetType(typeName, throwOnError);
                }
                catch (Exception)
                {
                    // Errors are rethrown only when the caller asked for them; otherwise null is
                    // returned.
                    if (throwOnError)
                    {
                        throw;
                    }
                }
            }

            return type;

        }

        /// <summary>
        /// Reads the language name from the processor's provider and converts it to the enum.
        /// </summary>
        public VGLanguages GetApplicationLanguage()
        {
            string language = _processor.GetProvider().GetLanguageType();

            return VGScripting.ConvertLanguageFromString(language);
        }


        //VSTUD-451

        /// <summary>
        /// Retrieves every action define to the specified application.
        /// </summary>
        /// <returns>A list of action name and their display name.</returns>
        public IDictionary<string, string> GetSecurityActionList()
        {
            // The first call fetches the list from the processor; every later call returns the
            // same cached instance, even after the application changed or was unloaded.
            if (_lstSecurityActions != null)
            {
                return _lstSecurityActions;
            }

            IDictionary<string, string> dictionary = _processor.GetSecurityActionList();

            // Copying into a SortedList orders entries by key using the current culture's
            // comparison.
            _lstSecurityActions = new SortedList<string, string>(dictionary, StringComparer.CurrentCulture);

            return _lstSecurityActions;
        }

        /// <summary>
        /// Unload the resources used by VisualGuard in the specified application.
        /// This method is generally called by the host applicaiton (Window Explorer, ...) when app domains are updated.
        /// </summary>
        public void UnloadResourcesIfAnyWhileUnloadingDomain()
        {
            // Shares lockObj with the watcher handler. Watchers are cleared on every call, but the
            // unload, cache deletion and field reset run only while coreDomain is set, so repeated
            // calls are harmless.
            lock (lockObj)
            {
                fileWatcherOperations.ClearFileWatcher();

                if (coreDomain != null)
                {
                    // A domain already finalizing for unload is not unloaded again. Unload
                    // failures are ignored so the cache cleanup below still runs.
                    if (!coreDomain.IsFinalizingForUnload())
                    {

                        try
                        {
                            AppDomain.Unload(coreDomain);

                        }
                        catch
                        {
                        }
                    }

                    // Deletion failures are ignored, and cacheDir is cleared either way, so the
                    // deletion is not retried.
                    if (cacheDir != null)
                    {
                        try
                        {
                            Directory.Delete(cacheDir, true);
                        }
                        catch
                        {
                        }
                        cacheDir = null;
                    }
                    coreDomain = null;
                    // Clearing the processor here means action methods cannot be used after
                    // teardown.
                    _processor = null;
                    //==================================================================
                }
            } // end lock lockObj
        }

        /// <summary>
        /// Change the name of the VisualGuard application.
        /// </summary>
        /// <param name="appName">The new name of the application.</param>
        public void SetApplicatioNameInDomain(string appName)
        {
            // The name is stored in the child domain under "VGApplicationName" only while the
            // loader is not disposed and the domain is still loaded; otherwise nothing happens.
            if (!this.IsDisposed && coreDomain != null)
            {
                coreDomain.SetData("VGApplicationName", appName);
            }
        }

        //VSTUD-451 / FCAPPGEST-786
        private void GetSecurityActionFromAssembly(Assembly ass, Dictionary<string, string> list, Type securityActionType, Type actionDisplayNameAttributeType)
        {
            Type[] types;
            try
            {
                // An assembly whose exported types cannot be read contributes nothing instead of
                // failing the whole scan.
                types = ass.GetExportedTypes();
            }
            catch (Exception)
            {
                types = new Type[0];
            }

            foreach (Type type in types)
            {
                // Abstract types, the base action type itself, types that are not security actions, and types whose
                // assembly-qualified name is already listed are skipped. The first assembly to
                // supply a type therefore keeps it.
                if (type.IsAbstract || type == securityActionType || !securityActionType.IsAssignableFrom(type) || list.ContainsKey(type.AssemblyQualifiedName))
                {
                    continue;
                }

                // The display name defaults to the simple type name. An attribute of exactly the
                // display-name type replaces it with that attribute's Name property, and derived
                // attribute types do not match.
                string actionDisplayName = type.Name;

                foreach (object attribute in type.GetCustomAttributes(true))
                {
                    Type attributeType = attribute.GetType();
                    if (attributeType == actionDisplayNameAttributeType)
                    {
                        actionDisplayName = (string)attributeType.GetProperty("Name").GetValue(attribute, null);
                        break;
                    }
                }

                // Entries are keyed by assembly-qualified name, so equal simple names from
                // different assemblies stay separate.
                list.Add(type.AssemblyQualifiedName, actionDisplayName);
            }
        }


        #region IDisposable Members

        /// <summary>
        /// Marks the loader disposed first, so SetApplicatioNameInDomain stops at once. Domain
        /// teardown runs only when called from Dispose. From the finalizer only the cache directory
        /// deletion below is attempted.
        /// </summary>
        public void Dispose(bool disposing)
        {
            isDisposed = true;


            if (disposing)
            {
                // We do not call cleanup if we are in a finalizer
                UnloadResourcesIfAnyWhileUnloadingDomain();
            }

            // After a disposing call, teardown has usually cleared cacheDir already, so this block
            // mostly matters on the finalizer path.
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
        /// <summary>
        /// Tears everything down, then suppresses finalization and raises Disposed with null event
        /// arguments after cleanup has finished.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);

            if (Disposed != null)
            {
                Disposed(this, null);
            }
        }

        /// <summary>
        /// Runs only when Dispose was never called. It passes false, so the child domain is left
        /// alone and only the cache is removed.
        /// </summary>
        ~VGNetCoreApplicationLoader()
        {
            Dispose(false);
        }

        #endregion
    }


}
