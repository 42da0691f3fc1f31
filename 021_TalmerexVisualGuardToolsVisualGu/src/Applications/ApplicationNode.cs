/*
 * Wraps one application of a security repository as a console tree node. Its properties read from
 * the repository record and write straight back through the runtime. Context menu commands are
 * parsed back into ApplicationActionCommands and dispatched by FolderMenuAction. Nodes are made
 * only through the static Create methods, which keep one node per repository item in a shared
 * registry and set the rights that gate menus and property editing. Beneath each node sit
 * permission-set, role and permission folders, filled on the first Refresh. The secured assembly
 * is loaded on a background thread or behind a waiting dialog, and configuration generation merges
 * the encrypted connection data into a settings file, keeping .old backups to roll back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.Common;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.PropertyGrid;
using Talmerex.VisualGuard.Tools.AppDomainAssemblyLoader;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.IdentityClient;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.PBComponentMappings;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.ResourcesFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.MFAPolicy;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.File;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.WebPortal;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.AssemblySystem;
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationLoader;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.EntLib.Configuration;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Security.Scripting;
using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;
using Talmerex.VisualGuard.Security.SQLServer.Repository.Configuration;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.VGApplicationLoader;
using Talmerex.VisualGuard.Security.Tools.Documentation;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    /// <summary>
    /// Represents an Application node that is contained within a repository.
    /// </summary>
    public class ApplicationNode : Talmerex.VisualGuard.Common.UI.Nodes.SRNode, Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.IRepositoryContainedNode, Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders.IContainerFolder
    {


        /// <summary>
        /// Occurs when the secured assembly is loaded.
        /// </summary>
        public event NodeChangedEventHandler AssemblyLoaded;

        /// <summary>
        /// Occurs when the secured assembly is unloaded.
        /// </summary>
        public event NodeChangedEventHandler AssemblyUnLoaded;

        #region Private Variables
        /// <summary>
        /// Built lazily by the SecuredAssemblyPath getter. It is set to null wherever the path or
        /// the application type changes, so the next read rebuilds it from the stored values.
        /// </summary>
        private SecuredAssembly securedAssembly;
        /// <summary>
        /// Registry shared by all repositories. It maps the integer key of a RepositoryItemId to
        /// its node, so Create returns the node already shown for an item instead of making a
        /// second one. Entries are removed when a node is removed or disposed, and Find also drops
        /// any entry whose node is already disposed.
        /// </summary>
        private static Dictionary<int, ApplicationNode> applicationNodes = new Dictionary<int, ApplicationNode>();
        /// <summary>
        /// Context verbs created in the constructor. Their Enabled state is set there and again by
        /// InitializeAuthorizationVariables, which runs each time the menu is built.
        /// </summary>
        private NodeDesignerVerb manageProfileAttributesVerb = null;
        private NodeDesignerVerb configureIdentityClientForAppVerb = null;
        private NodeDesignerVerb editMFAAppPolicy = null;



        #endregion
        /// <summary>
        /// Each member's ToString() is the command string of a menu item, and FolderMenuAction
        /// parses that string back ignoring case. Renaming a member therefore changes the command
        /// on both sides at once.
        /// </summary>
        internal enum ApplicationActionCommands
        {
            RefreshAction,
            ReloadAssemblyAction,
            GenerateConfigAction,
            CheckApplicationAction,
            DeployApplicationAction,
            DisplayLogAction,
            RefreshPermissionSets,
            RefreshPermissions,
            RefreshRoles,
            AddPermissionSetAction,
            AddPermissionAction,
            AddRoleAction,
            AddFolderAction,
            ChangeAssemblyPathAction,
            CreateNewVersionAction,
            ManageProfileAttributes,
            ConfigureIdentityClientForApp,
            ReloadComponentsForPBApp,
            MapComponentsForPBApp,
            EditMFAAppPolicy
        }
        /// <summary>
        /// Prefixes passed to node creation and to new-name generation for each kind of child node.
        /// The two-argument Create also passes RolePrefix as the application node's own internal
        /// prefix.
        /// </summary>
        internal const string PermissionSetPrefix = "2";
        internal const string PermissionPrefix = "3";
        internal const string RolePrefix = "4";
        internal const string MonitoringAppPrefix = "0";

        #region Private Member Variables

        /// <summary>
        /// Raised by ReloadData while it swaps in a new record, so DeleteApplicaiton does nothing
        /// during that time.
        /// </summary>
        private bool doNotSave = false;
        /// <summary>
        /// Rights cached by InitializeAuthorizationVariables. CanCreatePermission and
        /// CanCreateFolder also return false for built-in applications, whatever is stored here.
        /// </summary>
        private bool canCreateRole = false;
        private bool canCreatePermissionSet = false;
        private bool canCreatePermission = false;
        private bool canEditApplication = false;
        private bool canCreateFolder = false;

        /// <summary>
        /// Set under lock at the start of Dispose(true). From then on no assembly events are raised
        /// and a failed load is not reported. UnloadAssembly also aborts a running loader thread
        /// instead of waiting for it.
        /// </summary>
        private bool disposing = false;

        /// <summary>
        /// One-shot flag. GetAssemblyLoader sets it for synchronous loads, and OnAssemblyLoaded
        /// consumes it by skipping the AssemblyLoaded event once.
        /// </summary>
        private bool doNotRaiseAssemblyLoadedEvent = false;

        /// <summary>
        /// Key assigned by Create. The registry cleanup handlers use it to remove this node's
        /// entry.
        /// </summary>
        private RepositoryItemId internalId;
        /// <summary>
        /// Worker thread running CreateAssemblyLoader, which sets this field back to null when its
        /// work ends. A non-null value means a load was started and may still be running.
        /// </summary>
        private Thread threadAssemblyLoader;
        /// <summary>
        /// Error from the last CreateAssemblyLoader run, or null when that run succeeded.
        /// GetAssemblyLoader reads it after loading to show it to the user.
        /// </summary>
        private Exception assemblyLoaderException;

        /// <summary>
        /// Log entries owned by this node. One reports an invalid secured path and is replaced on
        /// each load attempt. The other reminds the user to regenerate the configuration and is
        /// removed once a file is written.
        /// </summary>
        LogNode invalidSecuredAssemblyNode = null;
        GenerateConfigLogNode generateConfigNode = null;
        MembershipRoleNode membershipRole = null;
        /// <summary>
        /// Cache of OtherAssemblies. It is cleared when the secured path changes, because its root
        /// folder is derived from that path.
        /// </summary>
        OtherAssemblies referencePaths = null;
        /// <summary>
        /// Cache of the security action list. It is cleared whenever the assembly is loaded,
        /// unloaded or reloaded, so GetSecurityActionList asks the loader again.
        /// </summary>
        IDictionary<string, string> actionList = null; 

        /// <summary>
        /// Role wrappers built on first read by their properties. They are reset when the roles
        /// change or when ReloadData runs.
        /// </summary>
        AnonymousRole anonymousRole = null;
        DefaultRole defaultRole = null;
        AnonymousSystemRole anonymousSystemRole = null;

        /// <summary>
        /// Current loader of the secured assembly. It may be the repository's default loader, a
        /// loader for this application, or null while none is loaded.
        /// </summary>
        VGIApplicationLoader assemblyLoader = null;

        /// <summary>
        /// Runtime that every property write goes through. It is set in the constructor and again
        /// by Create.
        /// </summary>
        private VGSecurityRuntime _runtime;
        /// <summary>
        /// PowerBuilder data cached by PBTargetStructure and PBComponentMappings. Both stay null
        /// for other application types.
        /// </summary>
        private VGPBTargetStructure _PBTargetStructure;
        private VGPBPSDBItemsToComponentsMappings _componentsMappings;
        #endregion

        #region Internal Properties
        /// <summary>
        /// Repository record behind the node. Most setters change it and then pass it to
        /// Runtime.Application.UpdateApplication, while ReloadData and some dialogs replace it with
        /// a freshly read copy.
        /// </summary>
        internal VGApplication objVGApplication { get; set; }

        /// <summary>
        /// Gets or sets the name of the application.
        /// </summary>
        /// <value>
        /// The name of the application.
        /// </value>
        [SRProperty("NamePropertyName", Description = "ApplicationNamePropertyDescription", SortPrefix = 0)]

        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                // Assigning the current name does nothing. Otherwise the name is stored in the
                // repository first and the tree node is renamed afterwards, so a failing update
                // leaves the node name as it was.
                if (this.Name == value) return;

                objVGApplication.Name = value;
                Runtime.Application.UpdateApplication(objVGApplication);

                Rename(value, true, false);
            }
        }


        /// <summary>
        /// Gets or sets the description of the application.
        /// </summary>
        /// <value>
        /// The description of the application.
        /// </value>
        [SRProperty("AppDescriptionPropertyName", Description = "AppDescriptionPropertyDescription", SortPrefix = 10, IsVisibleInDoc = false)]

        public override string Description
        {
            get
            {
                return base.Description;
            }
            set
            {
                if (this.Description == value) return;
                // Long descriptions are cut. A text of 1,022 characters or more keeps only its
                // first 1,020, so 1,021 characters pass unchanged while 1,022 become 1,020. The
                // cut text is used for both the node and the record.
                if (value.Length >= 1022)
                {
                    value = value.Substring(0, 1020);
                }
                base.Description = value;
                objVGApplication.Comment = value;
                Runtime.Application.UpdateApplication(objVGApplication);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is read only.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </value>
        [VGEditorBrowsable(VGEditorBrowsableState.Never)]

        public override bool IsReadOnly
        {
            get
            {
                // The node is read-only when the base flag is set, when its parent is not a
                // repository node, or when the user lacks the right to update the application.
                return base.IsReadOnly || this.Repository == null || CanEditApplication == false;
            }
            set
            {
                base.IsReadOnly = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is built in.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is built in; otherwise, <c>false</c>.
        /// </value>
        public override bool IsBuiltIn
        {
            get
            {
                return objVGApplication.Application.IsBuiltIn;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can create permission].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [can create permission]; otherwise, <c>false</c>.
        /// </value>
        [VGEditorBrowsable(VGEditorBrowsableState.Never)]

        public bool CanCreatePermission
        {
            get
            {
                // Built-in applications never accept new permissions, whatever right was granted.
                return this.canCreatePermission && !IsBuiltIn;
            }
            set
            {
                this.canCreatePermission = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can create permission set].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [can create permission set]; otherwise, <c>false</c>.
        /// </value>
        [VGEditorBrowsable(VGEditorBrowsableState.Never)]

        public bool CanCreatePermissionSet
        {
            get
            {
                return this.canCreatePermissionSet;
            }
            set
            {
                this.canCreatePermissionSet = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [can create role].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [can create role]; otherwise, <c>false</c>.
        /// </value>
        [VGEditorBrowsable(VGEditorBrowsableState.Never)]
        public bool CanCreateRole
        {
            get
            {
                return this.canCreateRole;
            }
            set
            {
                this.canCreateRole = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance can edit this application.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance can edit this application; otherwise, <c>false</c>.
        /// </value>
        [VGEditorBrowsable(VGEditorBrowsableState.Never)]

        public bool CanEditApplication
        {
            get
            {
                return this.canEditApplication;
            }
            set
            {
                this.canEditApplication = value;
            }
        }

        /// <summary>
        /// Date (local time) of last modification.
        /// Used for Grid display.
        /// </summary>
        [SRProperty("LastModificationPropertyName", Description = "LastModificationPropertyDescription", SortPrefix = 95)]
        public DateTime LastModification
        {
            get
            {
                // Returns DateTime.MaxValue once the node is disposed instead of reading the
                // record. Otherwise the repository converts the stored timestamp to local time.
                return IsDisposed ? DateTime.MaxValue : Repository.ConvertTimeStampToLocalTime(objVGApplication.LastModification);
            }
        }

        internal VGSecurityRuntime Runtime
        {
            get
            {
                return _runtime;
            }
            set
            {
                _runtime = value;
            }
        }

        #endregion
        #region Public Properties
        /// <summary>
        /// Returns the default path where the web.config or *.exe.config of the assembly is located.
        /// </summary>
        [Browsable(false)]
        public string DefaultConfigurationPath
        {
            get
            {
                // Without a secured path the user is warned and an empty string is returned.
                // GenerateConfig and GeneratePBConfigFile treat that empty result as a reason to
                // stop.
                if (String.IsNullOrEmpty(this.SecuredAssemblyPath.Path))
                {
                    MessageBox.Show(ApplicationResources.PleaseSelectAssemblyPath, ApplicationResources.AssemblyPathCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return string.Empty;
                }

                // For ASP.NET the path names a site folder, so its Bin subfolder is used.
                // Otherwise the path names a file and its folder is returned, so a path ending in
                // App.exe gives the folder that holds App.exe.
                if (this.ApplicationType == VGApplicationType.AspNet)
                {
                    return Path.Combine(this.SecuredAssemblyPath.Path, "Bin");
                }

                return Path.GetDirectoryName(this.SecuredAssemblyPath.Path);
            }
        }

        /// <summary>
        /// Gets all actions declared in this application. Try to load the assembly if it's not already.
        /// </summary>
        [Browsable(false)]
        public ActionNode[] Actions
        {
            get
            {
                // Scans every permission of the repository and keeps the actions of those owned by
                // this application. The cost therefore grows with the whole repository, not only
                // with this application.
                List<ActionNode> actions = new List<ActionNode>();
                PermissionNode[] allPermissions = PermissionNode.GetAllPermissions(this.Repository).ToArray();

                foreach (PermissionNode permission in allPermissions)
                {
                    if (permission.Application == this)
                    {
                        actions.AddRange(permission.Actions);
                    }
                }
                return actions.ToArray();
            }
        }
        internal bool MembershipPermissionEnabled
        {
            get
            {
               return this.MembershipAccessLevel == VGMembershipAccessLevel.MembershipReadAndDenyNewPermissions || this.MembershipAccessLevel == VGMembershipAccessLevel.DelegateAdministration;
            }
        }
        #endregion

        #region Internal Properties

        internal Talmerex.VisualGuard.Security.Membership.VGApplication Application
        {
            get
            {
                return objVGApplication;
            }
        }

        internal bool CanDefineADFSForApplication { get; set; }
        internal bool CanDeployApplication { get; set; }
        internal bool CanCreateNewVersion
        {
            get;
            set;
        }
        internal bool CanReadEventLog { get; set; }
        internal bool CanReadAllPermission { get; set; }

        internal bool CanCreateMappingsForPBComponents { get; set; }

        internal bool CanEditMFAAppLevelPolicy { get; set; }

        internal RoleFolderNode RoleFolder
        {
            get;
            private set;
        }

        internal PermissionSetFolderNode PermissionSetFolder
        {
            get;
            private set;
        }

        internal PermissionFolderNode PermissionFolder
        {
            get;
            private set;
        }

        internal MonitoringNode MonitoringNode { get; private set; }

        internal Guid PreviousVersionId
        {
            get
            {
                // Both ids return Guid.Empty once the node is disposed. Otherwise they come from
                // the stored record, where CopyOf names the application this version was created
                // from, as CreateNewApplicationVersion relies on.
                return IsDisposed ? Guid.Empty : this.Application.Application.CopyOf;
            }
        }

        internal Guid OriginalId
        {
            get
            {
                return IsDisposed ? Guid.Empty : this.Application.Application.OriginalId;
            }
        }
        internal MembershipRoleNode MembershipRole
        {
            get
            {
                return this.membershipRole;
            }
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the repository.
        /// </summary>
        /// <value>The repository.</value>
        [Browsable(false)]

        public RepositoryNode Repository
        {
            get
            {
                // Null when the parent is not a repository node or the node is detached. Many
                // members use it without a check, so they assume the node sits directly under a
                // repository.
                return this.Parent as RepositoryNode;
            }
        }

        /// <summary>
        /// Gets the Roles of this application.
        /// </summary>
        /// <value>The Roles.</value>
        [Browsable(false)]

        public List<RoleNode> Roles
        {
            get
            {
                List<RoleNode> roles = new List<RoleNode>();
                // Only direct RoleNode children of the role folder are returned, in folder order.
                foreach (Node node in this.RoleFolder.Nodes)
                {
                    if (node is RoleNode)
                    {
                        roles.Add((RoleNode)node);
                    }
                }
                return roles;
            }
        }

        /// <summary>
        /// Gets the permission sets of this application.
        /// </summary>
        /// <value>The permission sets.</value>
        [Browsable(false)]

        public List<PermissionSetNode> PermissionSets
        {
            get
            {
                return this.PermissionSetFolder.GetAllPermissionSets();
            }
        }

        /// <summary>
        /// Gets or sets the language supported by this application.
        /// </summary>
        /// <value>The language.</value>
        [SRPropertyAttribute("ApplicationLanguagePropertyName", Description = "ApplicationLanguagePropertyDescription", SortPrefix = 20, IsVisibleInDoc = false)]
        [TypeConverter(typeof(EnumDescConverter))]

        public VGLanguages Language
        {
            get
            {
                return this.objVGApplication.Application.Language;
            }
            set
            {
                // Written through to the repository on every assignment, even when the value is
                // unchanged.
                this.objVGApplication.Language = value;
                Runtime.Application.UpdateApplication(objVGApplication);
            }
        }

        /// <summary>
        /// Gets or sets the path of the secured assembly.
        /// </summary>
        /// <value>The path.</value>
        [Editor(typeof(SecuredAssemblyPropertyEditor), typeof(UITypeEditor))]
        [SRPropertyAttribute("SecuredAssemblyPathPropertyName", Description = "SecuredAssemblyPathPropertyDescription", SortPrefix = 30)]
        [TypeConverter(typeof(SecureAssemblyConverter))]
        public SecuredAssembly SecuredAssemblyPath
        {
            get
            {
                // Built lazily. The console's own built-in application points at the running
                // console assembly, with forward slashes turned into backslashes. Any other
                // application uses its stored path.
                if (this.securedAssembly == null)
                {
                    if (this.IsBuiltIn && this.Id == CommonUIHelperFunctions.VisualGuardConsoleAppId)
                    {
                        this.securedAssembly = new SecuredAssembly(
      System.Reflection.Assembly.GetExecutingAssembly().Location.Replace('/', '\\'),
      this.objVGApplication.Application.ApplicationType
      );
                    }
                    else
                    {
                        string strPath = string.Empty;
                        if (string.IsNullOrEmpty(strPath))
                        {
                            strPath = this.Application.Application.SecuredAssemblyPath;
                        }
                        // A relative stored path is resolved against the console executable's
                        // folder, so Bin\App.exe becomes the Bin\App.exe under that folder. An
                        // empty path stays empty.
                        if (!string.IsNullOrEmpty(strPath) && !Path.IsPathRooted(strPath))
                        {
                            strPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), strPath);
                        }
                        this.securedAssembly = new SecuredAssembly(
                            strPath, this.ApplicationType
                        );
                    }
                }

                return this.securedAssembly;
            }
            set
            {
                // Read-only nodes ignore the assignment silently, and a null value throws.
                if (this.IsReadOnly)
                    return;

                if (value == null)
                {
                    throw new ArgumentNullException(SR.SecuredApplicationPathPropertyName);
                }

                // for backward compatibility reason in old releases this.SecuredAssemblyPath.ApplicationType can cause unhandled exception
                // so we need to keep this condition since changing the type force the reload of secure assembly
                if (this.SecuredAssemblyPath.ApplicationType == this.ApplicationType && String.Compare(this.SecuredAssemblyPath.Path, value.Path, true) == 0)
                {
                    // the path has no changed, we will not reload the assembly
                    return;
                }

                // ASP.NET applications need an existing folder that holds a bin subfolder and a
                // web.config file. Other types need an existing file, and a folder gets its own
                // error. Each failure throws ArgumentException before anything is changed.
                if (this.ApplicationType == VGApplicationType.AspNet)
                {
                    if (!Directory.Exists(value.Path))
                    {
                        throw VGTrace.TraceException(new ArgumentException(SR.ExceptionAssemblyPathMustBeDirectory));
                    }
                    if (!Directory.Exists(Path.Combine(value.Path, "bin")))
                    {
                        throw VGTrace.TraceException(new ArgumentException(SR.ASPNET20DirectoryWithoutBin(value.Path)));
                    }
                    if (!File.Exists(Path.Combine(value.Path, "web.config")))
                    {
                        throw VGTrace.TraceException(new ArgumentException(SR.ASPNET20DirectoryWithoutWebConfig(value.Path)));
                    }
                }
                else
                {
                    if (!File.Exists(value.Path))
                    {
                        if (Directory.Exists(value.Path))
                        {
                            throw VGTrace.TraceException(new ArgumentException(SR.ExceptionAssemblyPathIsDirectory));
                        }
                        else
                        {
                            throw VGTrace.TraceException(new ArgumentException(SR.ExceptionAssemblyPathMustBeFile));
                        }
                    }
                }

                // From here the path is accepted. The old invalid-path log entry is dropped, and
                // the other-assemblies cache is cleared because its root folder follows the
                // secured path.
                if (invalidSecuredAssemblyNode != null)
                {
                    invalidSecuredAssemblyNode.Remove();
                    this.invalidSecuredAssemblyNode = null;
                }

                this.referencePaths = null;          
                this.objVGApplication.SecuredAssemblyPath = value.Path;

                // The cache is cleared after the record is changed, so the next read of
                // SecuredAssemblyPath builds a new object from the stored path.
                this.securedAssembly = null;
                Runtime.Application.UpdateApplication(objVGApplication);

                // The path is also kept in local application storage, under a key made of the
                // application id followed by .SecuredAssemblyPath.
                VGApplicationStorage.SetValue(this.Id.ToString() + ".SecuredAssemblyPath", value.Path);

                // The old loader is released before any reload. PowerBuilder and NotVerifiable
                // applications are not reloaded. Every other type starts a silent, forced,
                // asynchronous load.
                UnloadAssembly(false);

                RefreshProperties(true);
                RefreshUI();

                if (ApplicationType != VGApplicationType.NotVerifiable
                    && ApplicationType != VGApplicationType.PowerBuilder)
                {
                    GetAssemblyLoader(true, true, true);
                }
            }
        }


        [Editor(typeof(OtherAssembliesPropertyEditor), typeof(UITypeEditor))]
        [SRPropertyAttribute("OtherAssembliesPropertyName", Description = "OtherAssembliesPropertyDescription", SortPrefix = 35)]
        public OtherAssemblies OtherAssemblies
        {
            get
            {
                // Built lazily from a root folder and a ';'-separated list of assemblies.
                if (this.referencePaths == null)
                {
                    string rootPath;
                    // ASP.NET uses the site folder itself. Other types use the assembly's folder,
                    // and fall back on the path itself when GetDirectoryName throws on a malformed
                    // path.
                    if (this.ApplicationType == VGApplicationType.AspNet)
                    {
                        rootPath = this.SecuredAssemblyPath.Path;
                    }
                    else
                    {
                        try
                        {
                            rootPath = Path.GetDirectoryName(this.SecuredAssemblyPath.Path);
                        }
                        catch
                        {
                            rootPath = this.SecuredAssemblyPath.Path;
                        }
                    }

                    // A list saved in local storage takes precedence. Only when it is absent or
                    // empty is the repository list joined with ';', so [a.dll, b.dll] gives
                    // a.dll;b.dll and an empty list gives an empty string.
                    string realOtherAssemblies = VGApplicationStorage.GetStringValue(this.Id.ToString() + ".OtherAssemblies");
                    if (realOtherAssemblies == null || realOtherAssemblies.Length == 0)
                    {
                        List<string> lst = this.objVGApplication.OtherAssembly;
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < lst.Count; i++)
                        {
                            sb.Append(lst[i]);
                            if (i != lst.Count - 1)
                            {
                                sb.Append(";");
                            }
                        }
                        realOtherAssemblies = sb.ToString();
                    }

                    this.referencePaths = new OtherAssemblies(rootPath, realOtherAssemblies);

                }
                return this.referencePaths;
            }

            set
            {
                if (this.IsReadOnly)
                    return;

                // The comparison ignores case, so changing only the case of a path stores nothing.
                // Otherwise the value goes to local storage and to the record, split on ';' with
                // empty parts dropped, so a.dll;;b.dll stores two entries.
                if (string.Compare(this.OtherAssemblies.Paths, value.Paths, StringComparison.InvariantCultureIgnoreCase) == 0)
                    return;
                VGApplicationStorage.SetValue(this.Id.ToString() + ".OtherAssemblies", value);
                this.referencePaths = value;
                List<string> listOtherAssemblies = new List<string>();
                string[] otherAssemblies = value.Paths.Split(new char[] {';'}, StringSplitOptions.RemoveEmptyEntries);
                foreach (string otherAssembly in otherAssemblies)
                {
                    listOtherAssemblies.Add(otherAssembly);
                }
                this.objVGApplication.OtherAssembly = listOtherAssemblies;
                Runtime.Application.UpdateApplication(objVGApplication);

                // The loader is released, and a silent, forced, asynchronous load is started
                // unless the application is NotVerifiable.
                UnloadAssembly(false);

                RefreshUI();

                if (this.ApplicationType != VGApplicationType.NotVerifiable)
                {
                    GetAssemblyLoader(true, true, true);
                }
            }
        }

        /// <summary>
        /// Gets or sets the type of the application. 
        /// </summary>
        /// <value>The type of the application.</value>
        [SRPropertyAttribute("ApplicationTypePropertyName", Description = "ApplicationTypePropertyDescription", SortPrefix = 40)]
        [TypeConverter(typeof(ApplicationTypeConverter))]
        public VGApplicationType ApplicationType
        {
            get
            {
                return this.objVGApplication.ApplicationType;
            }
            set
            {
                // Assigning the current type does nothing. The cached secured assembly is cleared
                // first, because it carries the type together with the path.
                if (value == this.objVGApplication.ApplicationType)
                    return;

                securedAssembly = null;
                objVGApplication.ApplicationType = value;
                // As in the Add Application wizard, the .NET Core types run on .NET Core and the
                // other types it offers on the .NET Framework; the types it does not offer keep theirs.
                objVGApplication.FrameworkType = value switch
                {
                    VGApplicationType.NetCoreConsoleApp or VGApplicationType.AspNetCoreWebApp => VGApplicationFrameworkType.NetCore,
                    VGApplicationType.WinForms or VGApplicationType.Neutral or VGApplicationType.AspDotnet20 or VGApplicationType.AspDotnet11
                        or VGApplicationType.AspDotnet20WAP or VGApplicationType.AutomationPowerBuilder => VGApplicationFrameworkType.NetFramework,
                    _ => objVGApplication.FrameworkType,
                };
                // After storing, the assembly is unloaded and then reloaded for any type except
                // NotVerifiable. The property descriptors are refreshed last, because
                // SetPropertyDescriptor chooses read-only and visible states from the type.
                Runtime.Application.UpdateApplication(objVGApplication);

                UnloadAssembly(false);

                RefreshUI();

                if (ApplicationType != VGApplicationType.NotVerifiable)
                {
                    GetAssemblyLoader(true, true, true);
                }

                RefreshProperties();
            }
        }

        /// <summary>
        /// Gets or sets the Version.
        /// </summary>
        /// <value>The Version.</value>
        [SRPropertyAttribute("ApplicationVersionPropertyName", Description = "ApplicationVersionPropertyDescription", SortPrefix = 45)]
        [TypeConverter(typeof(VersionTypeConverter))]
        public Version Version
        {
            get
            {
                return this.objVGApplication.Version;
            }
            set
            {
                // The version can only rise: an equal value is ignored and a lower one throws. For
                // example, from 2.0, setting 1.5 throws while 3.0 proceeds to the duplicate check.
                if (value == this.Version)
                    return;

                if (value < this.Version)
                {
                    throw new ArgumentException(SR.ExceptionApplicationVersionLesserThanCurrentVersion, "Version");
                }

                // The lineage key is this application's own id when it has no OriginalId, and the
                // stored OriginalId otherwise. The new version is rejected if another node with
                // that OriginalId already carries it.
                Guid originalId = this.Application.Application.OriginalId;
                originalId = originalId == Guid.Empty ? objVGApplication.ApplicationId : objVGApplication.Application.OriginalId;

                foreach (ApplicationNode tempApp in this.Repository.ApplicationNodes)
                {
                    if (tempApp != this && tempApp.OriginalId == originalId && tempApp.Version == value)
                    {
                        throw new ArgumentException(SR.ApplicationWithSameVersionExists, "Version");
                    }
                }

                this.objVGApplication.Version = value;
                Runtime.Application.UpdateApplication(objVGApplication);
            }
        }

        /// <summary>
        /// Gets or sets the web portal of the application.
        /// </summary>
        [Editor(typeof(SupportedWebPortalEditor), typeof(UITypeEditor))]
        [SRPropertyAttribute("WebPortal", Description = "WebPortalPropertyDescription")]
        public VGWebPortalUI WebPortal
        {
            get
            {
                // A new UI object is built on every read. It lists all web portals of the
                // repository together with the current portal id.
                List<VGWebPortal> webportals = this.Repository.Runtime.WebPortals.GetAllWebPortals();
                VGWebPortalUI webPortalUI = new VGWebPortalUI { Id = objVGApplication.WebPortalId, WebPortals = webportals };
                return webPortalUI;
            }
            set
            {
                // A null value or the current id does nothing. Guid.Empty leaves webPortal null,
                // which removes the portal; any other id is looked up first.
                if (value != null && value.Id != objVGApplication.WebPortalId)
                {
                    VGWebPortal webPortal = null;
                    try
                    {
                        if (value.Id != Guid.Empty)
                        {
                            webPortal = Runtime.WebPortals.GetWebPortal(value.Id);
                        }
                        Runtime.Application.SetWebPortal(objVGApplication, webPortal);
                        // The record is read again after SetWebPortal, so later property reads see
                        // what was stored. The user is then told to regenerate the configuration,
                        // and a reminder is logged.
                        this.objVGApplication = Runtime.Application.GetApplication(this.Id);
                        this.RefreshProperties();
                        this.ShowMessage(SR.MustRegenerateConfigFile(DisplayName));
                        MustRegenerateConfig();
                    }
                    catch (Exception exception)
                    {
                        // Failures are shown in an exception dialog instead of reaching the
                        // property grid.
                        UnhandledExceptionForm frmException = new UnhandledExceptionForm(exception, false);
                        frmException.ShowDialog();
                    }
                }
            }
        }


        /// <summary>
        /// Gets or sets the role that is the default VG Role.
        /// </summary>
        /// <value>The Anonymous Role.</value>
        [Editor(typeof(DefaultRolePropertyEditor), typeof(UITypeEditor))]
        [SRPropertyAttribute("DefaultRolePropertyName", Description = "DefaultRolePropertyDescription", SortPrefix = 60, Category = "ApplicationSecurityCategoryName")]
        public DefaultRole DefaultRole
        {
            get
            {
                // Built on first read. When a default role is stored, the matching RoleNode is
                // looked up in the repository. If it is found, this node listens for its rename,
                // removal and disposal so the wrapper stays current.
                if (this.defaultRole == null)
                {
                    if (this.objVGApplication.Application.DefaultRole == null)
                    {
                        this.defaultRole = new DefaultRole(this, null);
                    }
                    else
                    {
                        RoleNode tempRole = RoleNode.Find(this.Repository, this.objVGApplication.DefaultRole.RoleId);

                        this.defaultRole = new DefaultRole(this, tempRole);
                        if (this.defaultRole.Role != null)
                        {
                            this.defaultRole.Role.Renamed += new NodeChangedEventHandler(OnDefaultRoleRenamed);
                            this.defaultRole.Role.Removed += new NodeChangedEventHandler(OnDefaultRoleRemoved);
                            this.defaultRole.Role.Disposed += new EventHandler(OnRoleDisposed);
                        }
                    }
                }

                return this.defaultRole;

            }
            set
            {
                // Reading DefaultRole first makes sure the old wrapper exists, so its role can be
                // compared and later unwired. Choosing the same role again does nothing.
                DefaultRole oldDefaultRole = this.DefaultRole;
                if (oldDefaultRole.Role == value.Role)
                {
                    return;
                }

                if (value.Role == null)
                {
                    Runtime.Application.SetDefaultRole(this.objVGApplication, null);
                }
                else
                {
                    Runtime.Application.SetDefaultRole(this.objVGApplication, value.Role.objVGRole);
                }

                // After storing, the wrapper is replaced, the old role's handlers are removed and
                // the new role's handlers are added. Only one role is listened to at a time.
                this.defaultRole = new DefaultRole(this, value.Role);

                if (oldDefaultRole.Role != null)
                {
                    UnWireRole(oldDefaultRole.Role);
                }

                if (value.Role != null)
                {
                    value.Role.Renamed += new NodeChangedEventHandler(OnDefaultRoleRenamed);
                    value.Role.Removed += new NodeChangedEventHandler(OnDefaultRoleRemoved);
                    value.Role.Disposed += new EventHandler(OnRoleDisposed);
                }
            }
        }

        /// <summary>
        /// Gets or sets the role that is the anonymous role.
        /// </summary>
        /// <value>The Anonymous Role.</value>
        [Editor(typeof(AnonymousRolePropertyEditor), typeof(UITypeEditor))]
        [SRPropertyAttribute("AnonymousRolePropertyName", Description = "AnonymousRolePropertyDescription", SortPrefix = 50, Category = "ApplicationSecurityCategoryName")]
        public AnonymousRole AnonymousRole
        {
            get
            {
                // Built on first read. A failure to fetch the stored role is swallowed and gives a
                // wrapper with no role.
                if (this.anonymousRole == null)
                {
                    if (this.objVGApplication.AnonymousRole == null)
                    {
                        this.anonymousRole = new AnonymousRole(Runtime, this.objVGApplication, null);

                    }
                    else
                    {
                        try
                        {
                            VGRole tempRole = this.Runtime.Roles.GetRole(this.objVGApplication.AnonymousRole.RoleId, this.objVGApplication.RepositoryId);

                            this.anonymousRole = new AnonymousRole(Runtime, this.objVGApplication, tempRole);
                        }
                        catch
                        {
                            this.anonymousRole = new AnonymousRole(Runtime, this.objVGApplication, null);
                        }
                    }

                }

                return this.anonymousRole;

            }
            set
            {
                AnonymousRole oldAnomymousRole = this.AnonymousRole;
                // Roles are compared by their VGRole object, and choosing the same one does
                // nothing.
                if (oldAnomymousRole.objVGRole == value.objVGRole)
                {
                    return;
                }

                // True only when the application gains or loses an anonymous role. Replacing role
                // A by role B leaves it false, while going from A to none or from none to A sets
                // it and asks for regeneration.
                bool textHaveChanged = value.objVGRole == null || oldAnomymousRole.objVGRole == null;

                if (value.objVGRole != null)
                {
                    this.Runtime.Application.SetAnonymousRole(this.objVGApplication, value.objVGRole);
                    this.anonymousRole = new AnonymousRole(Runtime, this.objVGApplication, value.objVGRole);
                }
                else
                {
                    this.Runtime.Application.SetAnonymousRole(this.objVGApplication, null);
                    this.anonymousRole = new AnonymousRole(Runtime, this.objVGApplication, null);

                    // Set AnonymousSystemRole to null because AnonymousSystemRole is accessible only when AnonyomousRole Exists.
                    this.anonymousSystemRole = new AnonymousSystemRole(null);
                }

                if (textHaveChanged)
                {
                    this.RefreshProperties();
                    this.ShowMessage(SR.MustRegenerateConfigFile(DisplayName));
                    this.MustRegenerateConfig();
                }
            }
        }

        /// <summary>
        /// Gets or sets the role that is the anonymousSystem role.
        /// </summary>
        /// <value>The Anonymous SystemRole.</value>
        [Editor(typeof(AnonymousSystemRolePropertyEditor), typeof(UITypeEditor))]
        [SRPropertyAttribute("AnonymousSystemRolePropertyName", Description = "AnonymousSystemRoleDescription", SortPrefix = 50, Category = "ApplicationSecurityCategoryName")]
        public AnonymousSystemRole AnonymousSystemRole
        {
            get
            {
                // Built on first read. With no stored role the wrapper holds null; otherwise the
                // runtime supplies the role.
                if (this.anonymousSystemRole == null)
                {
                    if (this.objVGApplication.AnonymousSystemRole == null)
                    {
                        this.anonymousSystemRole = new AnonymousSystemRole(null);
                    }
                    else
                    {
                        VGRole tempRole = Runtime.Roles.GetAnonymousSystemRole(objVGApplication);
                        this.anonymousSystemRole = new AnonymousSystemRole(tempRole);
                    }
                }

                return this.anonymousSystemRole;
            }
            set
            {
                // Compared by reference with the current wrapper. A null value stores no role and
                // keeps an empty wrapper, so the getter never returns null afterwards.
                if (value == this.AnonymousSystemRole)
                {
                    return;
                }

                if (value != null)
                {
                    Runtime.Application.SetAnonymousSystemRole(this.objVGApplication, value.objVGRole);
                    this.anonymousSystemRole = value;
                }
                else
                {
                    this.anonymousSystemRole = new AnonymousSystemRole(null);
                    Runtime.Application.SetAnonymousSystemRole(this.objVGApplication, null);
                }
            }
        }

        /// <summary>
        /// Gets or sets the access level of membership: technical stuff.
        /// </summary>
        /// <value>The  membership access level.</value>
        [SRPropertyAttribute("MembershipAccessLevelPropertyName", Description = "MembershipAccessLevelPropertyDescritpion", SortPrefix = 70, Category = "ApplicationSecurityCategoryName")]
        public VGMembershipAccessLevel MembershipAccessLevel
        {
            get
            {
                // A null record yields NothingReadNothingDelegate instead of throwing.
                if (this.objVGApplication == null)
                {
                    return VGMembershipAccessLevel.NothingReadNothingDelegate;
                }

                return Application.MemberShipAccessLevel;
            }
            set
            {
                // Only a different level is written to the repository.
                if (value == objVGApplication.MemberShipAccessLevel)
                {
                    return;
                }
                this.objVGApplication.MemberShipAccessLevel = value;
                Runtime.Application.UpdateApplication(objVGApplication);
            }
        }

        /// <summary>
        /// Gets or sets the mode of acquisition for roles.
        /// </summary>
        /// <value>The role acquisition mode.</value>
        [SRPropertyAttribute("RoleSelectionModePropertyName", Description = "RoleSelectionModeDescription", SortPrefix = 50, Category = "ContextualSettingsCategoryName")]
        public VGRoleSelectionMode RoleSelectionMode
        {
            get
            {
                return this.objVGApplication.RoleSelectionMode;
            }
            set
            {
                // The role and group selection modes are written through on every assignment, even
                // when unchanged.
                this.objVGApplication.RoleSelectionMode = value;
                Runtime.Application.UpdateApplication(objVGApplication);
            }
        }

        /// <summary>
        /// Gets or sets the mode of external group acquisition.
        /// </summary>
        /// <value>The group acquisition.</value>
        [SRPropertyAttribute("GroupSelectionModePropertyName", Description = "GroupSelectionModeDescription", SortPrefix = 100, Category = "ContextualSettingsCategoryName")]
        public VGGroupSelectionMode GroupSelectionMode
        {
            get
            {
                return this.objVGApplication.GroupSelectionMode;
            }
            set
            {
                this.objVGApplication.GroupSelectionMode = value;
                Runtime.Application.UpdateApplication(objVGApplication);
            }
        }

        /// <summary>
        /// Gets or sets the mode of external group acquisition.
        /// </summary>
        /// <value>The group acquisition.</value>
        [SRPropertyAttribute("GroupSelectionDisplayModePropertyName", Description = "GroupSelectionDisplayModePropertyDesc", SortPrefix = 101, Category = "ContextualSettingsCategoryName")]
        public VGGroupSelectionDisplayMode GroupSelectionDisplayMode
        {
            get
            {
                return this.objVGApplication.GroupSelectionDisplayMode;
            }
            set
            {
                this.objVGApplication.GroupSelectionDisplayMode = value;
                Runtime.Application.UpdateApplication(objVGApplication);
            }
        }

        /// <summary>
        /// Gets or sets the frameworks used by application - .Net or CrossPlatform
        /// </summary>
        /// <value>The frameworks used.</value>
        [SRPropertyAttribute("AppFrameworkTypePropertyName", Description = "AppFrameworkTypePropertyDesc", SortPrefix = 41)]
        [TypeConverter(typeof(EnumDescConverter))]
        public VGApplicationFrameworkType FrameworkType
        {
            get
            {
                // Read-only here. The ApplicationType setter is the only place in this class that
                // changes it.
                return this.objVGApplication.FrameworkType;
            }
        }
        #endregion

        #region Constructors/destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationNode"/> class.
        /// </summary>
        /// <param name="_VGApp">The _VGApp.</param>        
        private ApplicationNode(Talmerex.VisualGuard.Security.Membership.VGApplication _VGApp) : this(null, null, _VGApp, null)
        {
        }

        /// <summary>
        /// True until the first Refresh has loaded roles, permission sets and permissions. Later
        /// calls to Refresh only refresh the properties.
        /// </summary>
        internal bool IsFirstTimeLoading = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationNode"/> class.
        /// </summary>
        /// <param name="repository">The repository.</param>
        /// <param name="runtime">The security runtime.</param>
        /// <param name="_VGApp">The _VGApp.</param>
        /// <param name="internalPrefix">The internal prefix.</param>       
        private ApplicationNode(RepositoryNode repository, VGSecurityRuntime runtime, Talmerex.VisualGuard.Security.Membership.VGApplication _VGApp, string internalPrefix) : base(internalPrefix)
        {
            // Runtime is set before ReloadData and the permission checks below, which both need
            // it.
            this.Runtime = runtime;
            this.AutoExpand = false;
            this.AskCodeConfirmationBeforeDelete = true;
            // ReloadData fills name, description and id from the record. securedAssembly is still
            // null at this point, so nothing is unloaded.
            this.ReloadData(_VGApp, false);

            // Starts disabled. InitializeAuthorizationVariables enables it when the user may
            // manage attributes outside a sample repository.
            manageProfileAttributesVerb = new NodeDesignerVerb(this, ApplicationActionCommands.ManageProfileAttributes.ToString(), ApplicationResources.ManageAppProfileAttributes);
            manageProfileAttributesVerb.Enabled = false;

            // The monitoring node is added first, and only when monitoring is allowed. The three
            // folders follow, in the order permission sets, roles, permissions.
            if (this.Runtime.Administration.CanAccessMonitoringFeature())
            {
                MonitoringNode = new MonitoringNode(this, repository);
                this.AddNode(MonitoringNode, false);
            }
            RoleFolder = new RoleFolderNode(repository, _VGApp);
            PermissionSetFolder = new PermissionSetFolderNode(repository, _VGApp);
            PermissionFolder = new PermissionFolderNode(repository, _VGApp);

            this.AddNode(PermissionSetFolder, false);
            this.AddNode(RoleFolder, false);
            this.AddNode(PermissionFolder, false);


            base.AddVerb(manageProfileAttributesVerb);
            configureIdentityClientForAppVerb = new NodeDesignerVerb(this, ApplicationActionCommands.ConfigureIdentityClientForApp.ToString(), ApplicationResources.ConfigureIdentityClientForApp);           
            bool canViewIdentityClientPlatforms = false;
            
            configureIdentityClientForAppVerb.Enabled = false;
            this.AddVerb(configureIdentityClientForAppVerb);

            canViewIdentityClientPlatforms = true;
            // The identity client verb is enabled only for repositories that are not file
            // repositories, and only when the user may read all identity app clients.
            if (!(repository is Repositories.File.FileRepositoryNode) && _runtime.Administration.CanReadAllVGIdentityAppClients() && canViewIdentityClientPlatforms)
            {
                configureIdentityClientForAppVerb.Enabled = true;
            }

            // Enabled here, but InitializeAuthorizationVariables, which Create calls right after
            // construction, sets it to the user's MFA policy right.
            editMFAAppPolicy = new NodeDesignerVerb(this, ApplicationActionCommands.EditMFAAppPolicy.ToString(), ApplicationResources.EditMFAAppPolicy);
            editMFAAppPolicy.Enabled = true;
            this.AddVerb(editMFAAppPolicy);
        }

        /// <summary>
        /// Called when [add menu items].
        /// </summary>
        /// <param name="allowsToRename">if set to <c>true</c> [allows to rename].</param>
        /// <param name="enablesGotoDefinition">if set to <c>true</c> [enables goto definition].</param>
        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            // Rights are read again each time the menu is built, so menu states follow changes
            // made since the last build. The console application itself can never get a new
            // version.
            InitializeAuthorizationVariables(Repository.Runtime);

            //if refreshing operation of ConnectedADFS or VSTSIdentity server App node context menu than repository check will be invoked and lead o issues.
            if (this.Id == CommonUIHelperFunctions.VisualGuardConsoleAppId)
            {
                this.CanCreateNewVersion = false;
            }
            else if (this.Repository != null)
            {
                this.CanCreateNewVersion = Repository.CanAddApplication;
            }

            // The rename flag passed in is replaced by the node's own read-only state.
            allowsToRename = !this.IsReadOnly;

            if (IsDisposed)
                return;

            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);

            bool readOnly = IsReadOnly;
            bool canReadApplication = _runtime.Administration.CanReadApplication(objVGApplication);

            // NotVerifiable applications are treated as read-only here. This disables reloading
            // and action checking even for users who may edit.
            if (this.ApplicationType == VGApplicationType.NotVerifiable)
            {
                readOnly = true;
            }

            MenuItems.Add(new NodeMenuItem(SR.RefreshMenuText, ApplicationActionCommands.RefreshAction.ToString(), this, Keys.F5, SR.RefreshStatusBarText, InsertionPoint.New, true, NamedImage.CreateImage(new Bitmap(ImageResource.Refresh), "Refresh")));

            // PowerBuilder applications get component reloading and mapping instead of assembly
            // reloading. For other types, the reload item is enabled only when a live loader
            // exists.
            if (this.ApplicationType == VGApplicationType.PowerBuilder)
            {
                MenuItems.Add(new NodeMenuItem(ApplicationResources.ReloadPBComponents, ApplicationActionCommands.ReloadComponentsForPBApp.ToString(), this, Keys.None, ApplicationResources.ReloadPBComponentsStatusBarText, InsertionPoint.New, !readOnly, NamedImage.CreateImage(ImageResource.Check_security_actions, "CheckSecurityAction")));
                MenuItems.Add(new NodeMenuItem(ApplicationResources.MapPBComponents, ApplicationActionCommands.MapComponentsForPBApp.ToString(), this, Keys.None, ApplicationResources.MapPBComponentsStatusBarText, InsertionPoint.New, CanCreateMappingsForPBComponents, NamedImage.CreateImage(ImageResource.Mapping___16x16, "MapPBComponents")));
            }
            else
            {
                MenuItems.Add(new NodeMenuItem(SR.ReloadAssemblyActionMenuText, ApplicationActionCommands.ReloadAssemblyAction.ToString(), this, Keys.None, SR.ReloadAssemblyActionStatusBarText, InsertionPoint.New, assemblyLoader != null && assemblyLoader.IsDisposed == false && !readOnly, NamedImage.CreateImage(ImageResource.Check_security_actions, "CheckSecurityAction")));
            }
            MenuItems.Add(new NodeMenuItem(SR.CheckActionsMenuText, ApplicationActionCommands.CheckApplicationAction.ToString(), this, Keys.None, SR.CheckActionsStatusBarText, InsertionPoint.New, !readOnly));
            MenuItems.Add(new NodeMenuItem(SR.GenerateSettingsMenuText, ApplicationActionCommands.GenerateConfigAction.ToString(), this, Keys.None, SR.GenerateSettingsStatusBarText, InsertionPoint.New, canReadApplication, NamedImage.CreateImage(new Bitmap(ImageResource.generateFileConfig1), "GenerateConfigfile")));
            MenuItems.Add(new NodeMenuItem(SR.DisplayLogMenuText, ApplicationActionCommands.DisplayLogAction.ToString(), this, Keys.None, SR.DisplayLogStatusBarText, InsertionPoint.New, this.CanReadEventLog, NamedImage.CreateImage(ImageResource.EventViewer_16x16, "Eventviewer")));
            MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.New));
            MenuItems.Add(new NodeMenuItem(SR.CreateNewVersionMenuText, ApplicationActionCommands.CreateNewVersionAction.ToString(), this, Keys.None, SR.CreateNewVersionStatusBarText, InsertionPoint.New, this.CanCreateNewVersion));
            MenuItems.Add(new NodeMenuItem(SR.DeployApplicationMenuText, ApplicationActionCommands.DeployApplicationAction.ToString(), this, Keys.None, SR.DeployApplicationStatusBarText, InsertionPoint.New, CanDeployApplication, NamedImage.CreateImage(new Bitmap(ImageResource.Deploy_Application), "DeployApplication")));
            MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.New));
            MenuItems.Add(new NodeMenuItem(SR.AddPermissionMenuText, ApplicationActionCommands.AddPermissionAction.ToString(), this, Keys.Control | Keys.P, SR.AddPermissionStatusBarText, InsertionPoint.New, CanCreatePermission, NamedImage.CreateImage(typeof(PermissionNode), NamedImage.SubIcons.Add)));
            MenuItems.Add(new NodeMenuItem(SR.AddPermissionSetMenuText, ApplicationActionCommands.AddPermissionSetAction.ToString(), this, Keys.Control | Keys.S, SR.AddPermissionSetStatusBarText, InsertionPoint.New, CanCreatePermissionSet, NamedImage.CreateImage(typeof(PermissionSetNode), NamedImage.SubIcons.Add)));
            MenuItems.Add(new NodeMenuItem(SR.AddRoleMenuText, ApplicationActionCommands.AddRoleAction.ToString(), this, Keys.Control | Keys.R, SR.AddRoleStatusBarText, InsertionPoint.New, CanCreateRole, NamedImage.CreateImage(typeof(RoleNode), NamedImage.SubIcons.Add)));
            MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.New));
            MenuItems.Add(new NodeMenuItem(ApplicationResources.EditMFAAppPolicy, ApplicationActionCommands.EditMFAAppPolicy.ToString(), this,
                                                       Keys.None, ApplicationResources.ApplicationMFAPolicyStatusbarText, InsertionPoint.New, 
                                                       this.CanEditMFAAppLevelPolicy,
                                                       NamedImage.CreateImage(new Bitmap(ImageResource.Password_Policy_png), "MFAAppPasswordpolicy")));
        }

        /// <summary>
        /// Occurs when a menu item is chosen.
        /// </summary>
        /// <param name="command">The command chosed.</param>
        public override void MenuAction(string command)
        {
            if (IsDisposed)
                return;

            // Commands of the node itself go through FolderMenuAction with this node as the
            // folder. Strings that are not ApplicationActionCommands names reach the base handler
            // there.
            this.FolderMenuAction(command, this);
        }

        /// <summary>
        /// Nothing is saved here: every change is stored when the property is set.
        /// </summary>
        public override void Save()
        {
        }

        /// <summary>
        /// Gets the editor.
        /// </summary>
        /// <returns></returns>
        public override VGEditor GetEditor()
        {
            if (IsDisposed)
                return null;

            return new ApplicationEditor(this);
        }

        /// <summary>
        /// Removes this node.
        /// </summary>
        /// <param name="notifyParent">if set to <c>true</c> [notify parent].</param>
        /// <param name="saveData">if set to <c>true</c> [save data].</param>
        protected override void RemoveNode(bool notifyParent, bool saveData)
        {
            // Nothing happens once the node or its repository is gone. With saveData the whole
            // repository is refreshed first, which can dispose this node, hence the second check.
            if (this.Repository == null || this.Repository.IsDisposed || IsDisposed)
                return;

            if (saveData)
            {
                this.Repository.RefreshAll();
            }

            if (IsDisposed)
            {
                return;
            }

            // A saving removal deletes the application from the repository through
            // RemoveFromMenuAction. Otherwise only the tree nodes are removed.
            if (saveData)
            {
                this.RemoveFromMenuAction();
            }
            else
            {
                RemoveNodeCore(notifyParent);
            }
        }

        /// <summary>
        /// Removes from menu action.
        /// </summary>
        public override void RemoveFromMenuAction()
        {
            RemoveWholeApplicationNode();
        }

        /// <summary>
        /// Determines whether this node can receive this drag and drop.
        /// </summary>
        /// <param name="dragItem">The drag item.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        public override bool CanReceiveDragDrop(DraggedItem dragItem, DragEventArgs e)
        {
            // no drop on application node
            e.Effect = DragDropEffects.None;
            // The effect is set to None and false is returned, so nothing can be dropped on the
            // node itself.
            return false;
        }

        /// <summary>
        /// Processes the drag drop action.
        /// </summary>
        /// <param name="dragItem">The drag item.</param>
        /// <param name="effect">The effect.</param>
        public override void DragDropAction(DraggedItem dragItem, DragDropEffects effect)
        {
            if (effect == DragDropEffects.None)
            {
                return;
            }
            // Only permission and folder nodes are moved; any other dragged node is ignored.
            if (dragItem.Node is Permissions.PermissionNode || dragItem.Node is Folders.FolderNode)
            {
                dragItem.Node.MoveTo(this);
            }
        }

        /// <summary>
        /// Creates the deletion confirmation form.
        /// </summary>
        /// <returns></returns>
        protected override DeleteNodeConfirmationForm CreateDeletionConfirmationForm()
        {
            DeleteNodeConfirmationForm confirmationForm = base.CreateDeletionConfirmationForm();
            confirmationForm.Text = SR.ConfirmAppDeletionCaption;
            return confirmationForm;
        }

        #endregion

        #region Public Override Methods

        /// <summary>
        /// Gets a value indicating whether this instance should be refreshed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance must be refreshed; otherwise, <c>false</c>.
        /// </value>
        public override bool MustBeRefreshed
        {
            get
            {
                // Follows the repository, and is false when there is none.
                Node parent = this.Repository;
                return parent != null && parent.MustBeRefreshed;
            }
        }

        /// <summary>
        /// Loads the application content the first time, then refreshes the properties.
        /// </summary>
        public override void Refresh()
        {
            // The first call loads the full content. IsFirstTimeLoading is cleared only after
            // RefreshApplication returns, so a failure there leaves it set for the next call.
            if (IsFirstTimeLoading)
            {
                RefreshApplication();
                IsFirstTimeLoading = false;
            }

            RefreshProperties();
        }

        /// <summary>
        /// Releases unmanaged and optionally managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The disposing flag is set before UnloadAssembly runs. A running loader thread is
                // then aborted rather than awaited, and no load or unload events are raised.
                lock (this)
                {
                    this.disposing = true;

                    UnloadAssembly(false);

                    if (invalidSecuredAssemblyNode != null)
                    {
                        invalidSecuredAssemblyNode.RemoveNode(false);
                        this.invalidSecuredAssemblyNode = null;
                    }
                    if (generateConfigNode != null)
                    {
                        generateConfigNode.RemoveNode(false);
                        this.generateConfigNode = null;
                    }

                    // The default role's handlers are removed so that role no longer references
                    // this node.
                    if (defaultRole != null)
                    {
                        if (defaultRole.Role != null)
                        {
                            UnWireRole(defaultRole.Role);
                        }
                        defaultRole = null;
                    }

                    this.membershipRole = null;
                    this.RoleFolder = null;
                    this.PermissionFolder = null;
                    this.PermissionSetFolder = null;
                    this.securedAssembly = null;
                    this.threadAssemblyLoader = null;
                    this.assemblyLoader = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the property descriptor.
        /// </summary>
        /// <param name="prop">The prop.</param>
        protected override void SetPropertyDescriptor(SRPropertyDescriptor prop)
        {
            // Base settings are applied first. The branches below then adjust them per property,
            // from the application type and identity.
            base.SetPropertyDescriptor(prop);
            if (prop.Name == "SecuredAssemblyPath")
            {
                if (ApplicationType == VGApplicationType.AspNet)
                {
                    prop.SetDisplayName(SR.SecuredApplicationPathPropertyName);
                    prop.SetDescription(SR.SecuredApplicationPathPropertyDescription);
                }
            }
            else if (prop.Name == "WebPortal")
            {

                // The web portal is shown only for AspNet, CustomApplication and RichClient types,
                // and never for the console application.
                if (ApplicationType == VGApplicationType.AspNet || ApplicationType == VGApplicationType.CustomApplication || ApplicationType == VGApplicationType.RichClient)
                {
                    prop.SetDisplayName(SR.WebPortalPropertyDisplayName);
                    prop.SetDescription(SR.WebPortalPropertyDescription);
                    prop.SetBrowsable(this.Application.ApplicationId != CommonUIHelperFunctions.VisualGuardConsoleAppId);
                }
                else
                {
                    prop.SetBrowsable(false);
                }
            }
            else if (prop.Name == "AnonymousSystemRole")
            {
                // The AnonymousSystemRole Property for the console app should be readonly, 
                // not available to change
                if (this.Application.Id == CommonUIHelperFunctions.VisualGuardConsoleAppId)
                {
                    prop.SetReadOnly(true);
                }
                else if (this.Repository.IsConnectedAsMasterAdmin)
                {
                    // For a master administrator the property stays read-only while no anonymous
                    // role exists. Other users keep the base setting.
                    prop.SetReadOnly(this.Application.AnonymousRole == null);
                }

                // Sort prefix 51 places it just after the properties that use 50, such as
                // AnonymousRole.
                prop.SortPrefix = 51;
                prop.SetDescription(SR.AnonymousSystemRoleDescription);
                prop.SetDisplayName(SR.AnonymousSystemRoleDisplayName);
            }
            else if (prop.Name == "OtherAssemblies")
            {
                // PowerBuilder applications cannot edit other assemblies or language. Their type
                // stays editable only when the language is CSharp or VBNet.
                if (ApplicationType == VGApplicationType.PowerBuilder)
                {
                    prop.SetReadOnly(true);
                }
            }
            else if (prop.Name == "Language")
            {
                if (ApplicationType == VGApplicationType.PowerBuilder)
                {
                    prop.SetReadOnly(true);
                }
            }
            else if (prop.Name == "ApplicationType")
            {
                if (ApplicationType == VGApplicationType.PowerBuilder)
                {
                    if (this.Language == VGLanguages.CSharp || this.Language == VGLanguages.VBNet)
                    {
                        prop.SetReadOnly(false);
                    }
                    else
                    {
                        prop.SetReadOnly(true);
                    }
                }
            }
            else if (prop.Name == "RoleSelectionMode")
            {
                // The RoleSelectionMode Property for the console app should be readonly, not available to change right after admin is connected
                if (this.Application.Id == CommonUIHelperFunctions.VisualGuardConsoleAppId)
                {
                    prop.SetReadOnly(true);
                }
                else if (this.Application.ApplicationType == VGApplicationType.NotVerifiable)
                {
                    // NotVerifiable applications cannot change the selection modes either.
                    prop.SetReadOnly(true);
                }
            }
            else if (prop.Name == "GroupSelectionMode")
            {
                // The GroupSelectionMode Property for the console app should be readonly, not available to change right after admin is connected
                if (this.Application.Id == CommonUIHelperFunctions.VisualGuardConsoleAppId)
                {
                    prop.SetReadOnly(true);
                }
                else if (this.Application.ApplicationType == VGApplicationType.NotVerifiable)
                {
                    prop.SetReadOnly(true);
                }
            }
        }

        /// <summary>
        /// Called when [removed].
        /// </summary>
        /// <param name="e">The <see cref="Talmerex.VisualGuard.Common.UI.Nodes.NodeChangedEventArgs"/> instance containing the event data.</param>
        protected override void OnRemoved(NodeChangedEventArgs e)
        {
            // Only a saving removal deletes the application from the repository. The base handler
            // runs in both cases.
            if (e.SaveData)
            {
                DeleteApplicaiton();
            }

            base.OnRemoved(e);
        }

        /// <summary>
        /// Gets the list view item.
        /// </summary>
        /// <returns></returns>
        public override VGListViewItem GetListViewItem()
        {
            return new ApplicationListViewItem(this);
        }

        public override void GenerateDocumentationUsingAPI(string filepath, PageSize Pagesize, VGDocumentationItem DocumentationOptions)
        {
            // Only printable applications are documented, and detailed permissions are always
            // added to the chosen options.
            if (IsPrintable)
            {
                DocumentationOptions |= VGDocumentationItem.GenerateDetailedPermission;
                CommonUIHelperFunctions.GenerateDocumentation(Runtime, filepath, Pagesize, DocumentationOptions, objVGApplication);        
            }
        }
        #endregion

        #region Public methods
        private void RefreshApplication()
        {
            StringBuilder report = new StringBuilder();
            Stopwatch _timer = Stopwatch.StartNew();

            // Without a repository or runtime, nothing is loaded and no timing is written.
            if (null == Repository || null == Repository.Runtime)
            {
                return;
            }

            // Roles, permission sets and shared roles are read once and handed to the folders.
            // Roles are loaded before permission sets because the permission set folder receives
            // them too.
            VGRoleCollection roles = Repository.Runtime.Roles.GetAllRolesAsCollection(objVGApplication);
            VGPermissionSetCollection permSets = Repository.Runtime.PermissionSets.GetPermissionSetByApplication(objVGApplication);
            VGRoleCollection permShareRoles = Repository.Runtime.Roles.GetAllSharedRolesAsCollection(objVGApplication);

            _timer.Stop();
            report.AppendLine("Time taken to load data - "+ _timer.ElapsedMilliseconds.ToString());

            _timer.Restart();
            RoleFolder.RefreshRoleFolder(roles);
            _timer.Stop();
            long rolesLoadTime = _timer.ElapsedMilliseconds;
            report.AppendLine("Time taken to load Roles - " + _timer.ElapsedMilliseconds.ToString());

            _timer.Restart();
            PermissionSetFolder.RefreshPermissionSetFolder(roles, permShareRoles, permSets);
            _timer.Stop();
            long permissionsetsLoadTime = _timer.ElapsedMilliseconds;
            report.AppendLine("Time taken to load Permissionsets - " + _timer.ElapsedMilliseconds.ToString());

            _timer.Restart();
            PermissionFolder.RefreshPermissionFolderNodes();
            _timer.Stop();
            long folderLoadTime = _timer.ElapsedMilliseconds;
            report.AppendLine("Time taken to load permission folders - " + _timer.ElapsedMilliseconds.ToString());

            _timer.Restart();
            PermissionFolder.RefreshPermissionNodes();
            _timer.Stop();
            long permissionsLoadTime = _timer.ElapsedMilliseconds;
            report.AppendLine("Time taken to load permissions - " + _timer.ElapsedMilliseconds.ToString());

            // The total adds only the four folder steps. The data read that was timed first is
            // reported separately and left out, so steps of 10, 20, 5 and 15 ms give a total of
            // 50.
            long totalTime = rolesLoadTime + permissionsetsLoadTime + folderLoadTime + permissionsLoadTime;
            report.AppendLine("==============================================================");
            report.AppendLine("Total Time taken to load application - " + totalTime.ToString());
            VGTrace.WriteInfo(report.ToString());
        }

        private void CheckActions()
        {
            bool checkAllActions = true;

            if (this.ApplicationType == VGApplicationType.NotVerifiable)
            {
                return;
            }

            // For types other than PowerBuilder, checking needs a real loader. A null loader,
            // through the ?? true, or the repository default makes the method return silently.
            if (ApplicationType != VGApplicationType.PowerBuilder && (GetAssemblyLoader(false, true)?.IsDefault() ?? true))
                return;

            IDisplayLogService logService = this.ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;

            // The log is cleared, then each permission of this application is checked. The success
            // message appears only when no check failed, so failures are left in the log.
            if (checkAllActions && logService != null)
            {
                logService.Clear();
            }

            bool hasException = false;

            foreach (PermissionNode permission in PermissionNode.GetAllPermissions(this.Repository))
            {
                if (permission.Application == this)
                {
                    if (!permission.CheckActions(false))
                    {
                        hasException = true;
                    }
                }
            }
            if (hasException == false)
            {
                ShowMessage(SR.AllActionsAreValid, SR.CheckActionCaption);
            }
        }
        internal void GenerateConfig()
        {
            try
            {
                VGRepositoryData repData = this.GetEncryptedRepositoryData();
                // The repository cache duration in seconds replaces the 30 seconds set by
                // GetEncryptedRepositoryData, so five minutes gives 300.
                repData.CacheDuration = (int)this.Repository.CacheDuration.TotalSeconds;
                if (ApplicationType == VGApplicationType.PowerBuilder)
                {
                    GeneratePBConfigFile();
                }
                else
                {
                    // SQL Server data is wrapped in its UI type for the editor form and unwrapped
                    // again afterwards. A failure only traces and keeps the plain data.
                    try
                    {
                        if (repData is VGSQLServerRepositoryData)
                        {
                            repData = new VGSQLServerRepositoryDataUI(repData);
                        }
                    }
                    catch (Exception ex)
                    {
                        VGTrace.TraceException(ex);
                    }

                    using (EditConfigurationForm frm = new EditConfigurationForm(repData, this.objVGApplication))
                    {
                        frm.Info = SR.InfoInConfigurationEditor;
                        frm.Text = SR.GenerateConfigurationFileCaption(this.DisplayName);

                        if (ShowDialog(frm) == DialogResult.OK)
                        {
                            using (SaveFileDialog fileDialog = new SaveFileDialog())
                            {
                                // The last path is looked up by this id, then by the id of the
                                // version this was copied from, then by the original id. A new
                                // version therefore reuses its ancestor's file.
                                string pathConfig = VGApplicationStorage.GetValue<string>(this.Id.ToString() + ".LastConfigurationPath", null);
                                if (String.IsNullOrEmpty(pathConfig))
                                {
                                    pathConfig = VGApplicationStorage.GetValue<string>(this.Application.Application.CopyOf.ToString() + ".LastConfigurationPath", null);
                                }
                                if (String.IsNullOrEmpty(pathConfig))
                                {
                                    pathConfig = VGApplicationStorage.GetValue<string>(this.Application.Application.OriginalId.ToString() + ".LastConfigurationPath", null);
                                }

                                // Without a stored path, the default name and folder are offered.
                                // An empty folder means no secured path is set and the user has
                                // already been warned, so generation stops.
                                if (string.IsNullOrEmpty(pathConfig))
                                {
                                    fileDialog.FileName = VGSecuritySettingsHelper.GetDefaultConfigurationFileName();
                                    fileDialog.InitialDirectory = DefaultConfigurationPath;

                                    if(string.IsNullOrEmpty(fileDialog.InitialDirectory))
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        // A stored file that no longer exists gives the default
                                        // name in its folder if that folder exists, and no preset
                                        // otherwise. Any exception falls back on the defaults.
                                        if (!File.Exists(pathConfig))
                                        {
                                            string directory = Path.GetDirectoryName(pathConfig);
                                            if (Directory.Exists(directory))
                                            {
                                                fileDialog.FileName = VGSecuritySettingsHelper.GetDefaultConfigurationFileName();
                                                fileDialog.InitialDirectory = directory;
                                            }
                                        }
                                        else
                                        {
                                            fileDialog.InitialDirectory = DefaultConfigurationPath;
                                            fileDialog.FileName = pathConfig;
                                        }
                                    }
                                    catch
                                    {
                                        fileDialog.FileName = VGSecuritySettingsHelper.GetDefaultConfigurationFileName();
                                        fileDialog.InitialDirectory = DefaultConfigurationPath;
                                    }
                                }

                                fileDialog.Title = SR.GenerateSettingsDialogDescription;
                                fileDialog.Filter = SR.VGConfigurationFileFilter;
                                // The file need not exist. The dialog's overwrite prompt is off
                                // because GenerateConfig(path, data) asks itself before replacing
                                // files.
                                fileDialog.CheckPathExists = true;
                                fileDialog.CheckFileExists = false;
                                fileDialog.AddExtension = true;
                                fileDialog.DefaultExt = "exe.config";
                                fileDialog.OverwritePrompt = false;

                                if (ShowDialog(fileDialog) == DialogResult.OK)
                                {
                                    // The chosen path is remembered under this application's id
                                    // before the file is written.
                                    VGApplicationStorage.SetValue(this.Id.ToString() + ".LastConfigurationPath", fileDialog.FileName);

                                    VGRepositoryData tempRepData = frm.RepositoryData;

                                    try
                                    {
                                        if (frm.RepositoryData is VGSQLServerRepositoryDataUI)
                                        {
                                            tempRepData = ((VGSQLServerRepositoryDataUI)frm.RepositoryData).GetSqlServerRepositoryData();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        VGTrace.TraceException(ex);
                                    }
                                    this.GenerateConfig(fileDialog.FileName, tempRepData);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, SR.GenerateSettingsMenuText, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GeneratePBConfigFile()
        {
            try
            {
                using (new WaitCursor())
                {
                    // Stops when DefaultConfigurationPath is empty, since reading it has already
                    // warned the user.
                    if (string.IsNullOrEmpty(DefaultConfigurationPath))
                        return;
                    GenerateConfigurationForPBApplication frm = new GenerateConfigurationForPBApplication(GetEncryptedRepositoryData(), Runtime, this, this.DefaultConfigurationPath);
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, SR.GenerateSettingsMenuText, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        private void ReloadAssembly()
        {
            if (ApplicationType != VGApplicationType.NotVerifiable)
            {
                // Unloading for all applications disposes the loader itself instead of asking the
                // manager. The load that follows is synchronous, not forced, and shows its errors.
                UnloadAssembly(true);
                GetAssemblyLoader(false, false, true);
            }
        }

        private void AddNewRole()
        {
            // Requires the create right, a valid license and a live node. The role is first
            // created in the repository, named by RoleNode.GetNewRoleName from the default name.
            // It is then wrapped in a node and opened for renaming.
            if (CanCreateRole == false)
            {
                return;
            }

            if (!CommonUIHelperFunctions.IsLicenseValid(this.Repository.License, this.Repository.UtcNow))
            {
                return;
            }
            if (IsDisposed)
            {
                return;
            }

            RoleNode result = null;

            VGRole newRole = Runtime.Roles.CreateRole(RoleNode.GetNewRoleName(SR.DefaultNewRoleName, this), "", this.objVGApplication);

            result = RoleNode.Create(this.Repository, newRole, ApplicationNode.RolePrefix);

            RoleFolder.AddNode(result, false);


            if (result != null)
            {
                result.BeginEditName();
            }
        }

        /// <summary>
        /// Adds a node for a role created elsewhere. It makes the same right, license and disposal
        /// checks as AddNewRole, but creates nothing in the repository.
        /// </summary>
        internal void AddNewRoleFromExternalEntity(VGRole NewVGRole)
        {
            if (CanCreateRole == false)
            {
                return;
            }

            if (!CommonUIHelperFunctions.IsLicenseValid(this.Repository.License, this.Repository.UtcNow))
            {
                return;
            }

            if (IsDisposed)
            {
                return;
            }

            RoleNode result = RoleNode.Create(this.Repository, NewVGRole, ApplicationNode.RolePrefix);

            RoleFolder.AddNode(result, false);

            if (result != null)
            {
                 result.BeginEditName();
            }
        }

        private void AddNewPermissionSet()
        {
            if (CanCreatePermissionSet == false)
            {
                return;
            }

            if (!CommonUIHelperFunctions.IsLicenseValid(this.Repository.License, this.Repository.UtcNow))
            {
                return;
            }

            if (IsDisposed)
            {
                return;
            }

            PermissionSetNode result = null;

            // The name comes from the permission set folder, built from the default name and the
            // permission set prefix.
            VGPermissionSet newPermissionSet = Runtime.PermissionSets.CreatePermissionSet(PermissionSetFolder.GetNewName(SR.DefaultNewPermissionSetName, ApplicationNode.PermissionSetPrefix), "", this.objVGApplication);

            result = PermissionSetNode.Create(this.Repository, newPermissionSet, ApplicationNode.PermissionSetPrefix);

            PermissionSetFolder.AddNode(result, false);

            if (result != null)
            {
                result.BeginEditName();
            }
        }

        private void AddNewPermission(IContainerFolder folder)
        {
            if (CanCreatePermission == false)
            {
                return;
            }

            if (!CommonUIHelperFunctions.IsLicenseValid(this.Repository.License, this.Repository.UtcNow))
            {
                return;
            }

            // The name is taken from the target: the permission folder when the application itself
            // is the target, and the given folder otherwise.
            string tempString = GetNewPermissionName(SR.DefaultNewPermissionName, folder, ApplicationNode.PermissionPrefix);

            PermissionNode result = null;

            // In a subfolder, the folder nodes are refreshed first and the permission is created
            // inside that subfolder's repository folder. Otherwise it goes to the top-level
            // permission folder.
            if (folder is PermissionSubFolderNode)
            {
                this.PermissionFolder.RefreshPermissionFolderNodes();
                VGPermission tempPermission = Runtime.Permissions.CreatePermission(this.objVGApplication, tempString, "", ((PermissionSubFolderNode)folder).FolderInformation.objVGPermissionFolder);

                result = PermissionNode.Create(this.Repository, tempPermission, ApplicationNode.PermissionPrefix);

                ((PermissionSubFolderNode)folder).Nodes.Add(result);
            }
            else
            {
                VGPermission tempPermission = Runtime.Permissions.CreatePermission(this.objVGApplication, tempString, "");

                result = PermissionNode.Create(this.Repository, tempPermission, ApplicationNode.PermissionPrefix);

                PermissionFolder.AddNode(result, false);
            }

            if (result != null)
            {
                result.BeginEditName();
            }
        }

        private void CreateNewApplicationVersion()
        {
            // Built-in applications and users who cannot add applications get nothing.
            if (!Repository.CanAddApplication || IsBuiltIn)
            {
                return;
            }

            // An application whose CopyOf is this id is a later version. The user is asked once:
            // No cancels, and Yes stops the scan.
            foreach (ApplicationNode node in Repository.ApplicationNodes)
            {
                if (node.Application.Application.CopyOf == this.Id)
                {
                    DialogResult result = this.ShowMessage(SR.MoreRecentVersionExists, SR.CreateNewVersionMenuText, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return; // the user don't want to create the new version
                    }
                    else
                    {
                        break; // stop the loop
                    }
                }
            }
            using (CreateNewVersionWizard wizard = new CreateNewVersionWizard())
            {
                wizard.Application = this;
                if (ShowDialog(wizard) == DialogResult.OK)
                {
                    // The repository must refresh
                    Repository.RefreshAll();

                    // The refresh can dispose this node, in which case no version is created.
                    if (IsDisposed)
                    {
                        return;
                    }

                    // Create the new version
                    ApplicationNode newVersion = CreateNewVersion(wizard.NewVersion);

                    // The optional configuration generation and the rename both run on the new
                    // version's node.
                    if (wizard.GenerateConfigFile)
                    {
                        newVersion.GenerateConfig();
                    }


                    newVersion.BeginEditName();
                }
            }
        }

        private void AddFolderAction(IContainerFolder folder)
        {
            // Requires the folder right and a valid license. The new folder is saved before its
            // name is opened for editing.
            if (CanCreateFolder == false)
            {
                return;
            }

            if (!CommonUIHelperFunctions.IsLicenseValid(this.Repository.License, this.Repository.UtcNow))
            {
                return;
            }

            FolderNode newFolder = AddFolder();
            newFolder.Save();
            if (newFolder != null)
            {
                newFolder.BeginEditName();
            }
        }

        private void ChangeAssemblyPath()
        {
            SecuredAssemblyPropertyEditor editor = new SecuredAssemblyPropertyEditor();

            try
            {
                // The editor runs without a service context. An ArgumentException from the
                // setter's path checks is shown to the user instead of propagating.
                this.SecuredAssemblyPath = (SecuredAssembly)editor.EditValue(null, null, this.SecuredAssemblyPath);
            }
            catch (ArgumentException ex)
            {
                ShowException(ex, false, true, ex.Message);
            }
        }

        private void DisplayLog()
        {
            using (LoggingForm fm = new LoggingForm(this))
            {
                ShowDialog(fm);
            }
        }

        private void DeployApplication()
        {
            // Needs the deploy right, a visible node and a valid license.
            if (!CanDeployApplication || !IsVisible)
            {
                return;
            }

            if (!CommonUIHelperFunctions.IsLicenseValid(this.Repository.License, this.Repository.UtcNow))
            {
                return;
            }

            using (DeployRepositoryWizard frmWizard = new DeployRepositoryWizard())
            {
                frmWizard.ApplicationToDeploy = this;
                frmWizard.ShowDialog();
            }
        }

        /// <summary>
        /// Processes a menu command.
        /// </summary>
        /// <param name="command">The command executed by the menu item.</param>
        /// <param name="folder">The folder where the menu command is performed.</param>
        public void FolderMenuAction(string command, IContainerFolder folder)
        {
            ApplicationActionCommands cmd;
            // Parsing ignores case, so refreshaction maps to RefreshAction. Strings that do not
            // parse go to the base handler.
            if (Enum.TryParse(command, true, out cmd))
            {
                switch (cmd)
                {
                    case ApplicationActionCommands.RefreshAction:
                        RefreshApplication();
                        break;
                    case ApplicationActionCommands.RefreshPermissions:
                        PermissionFolder.RefreshPermissionFolderNodes();
                        PermissionFolder.RefreshPermissionNodes();
                        PermissionFolder.RefreshPermissionFolderGrid();
                        break;
                    case ApplicationActionCommands.RefreshPermissionSets:
                        // Nulls are passed here, where RefreshApplication passes the roles and
                        // sets it has already read.
                        PermissionSetFolder.RefreshPermissionSetFolder(null, null, null);
                        PermissionSetFolder.RefreshPermissionSetGrid();
                        break;
                    case ApplicationActionCommands.RefreshRoles:
                        RoleFolder.RefreshRoleFolder();
                        RoleFolder.Refresh();
                        break;
                    case ApplicationActionCommands.CheckApplicationAction:
                        CheckActions();
                        break;
                    case ApplicationActionCommands.GenerateConfigAction:
                        GenerateConfig();
                        break;
                    case ApplicationActionCommands.ReloadAssemblyAction:
                        ReloadAssembly();
                        break;
                    case ApplicationActionCommands.AddRoleAction:
                        AddNewRole();
                        break;
                    case ApplicationActionCommands.AddPermissionSetAction:
                        AddNewPermissionSet();
                        break;
                    case ApplicationActionCommands.CreateNewVersionAction:
                        CreateNewApplicationVersion();
                        break;
                    case ApplicationActionCommands.AddPermissionAction:
                        AddNewPermission(folder);
                        break;
                    case ApplicationActionCommands.AddFolderAction:
                        AddFolderAction(folder);
                        break;
                    case ApplicationActionCommands.ChangeAssemblyPathAction:
                        ChangeAssemblyPath();
                        break;
                    case ApplicationActionCommands.DeployApplicationAction:
                        DeployApplication();
                        break;
                    case ApplicationActionCommands.DisplayLogAction:
                        DisplayLog();
                        break;
                    case ApplicationActionCommands.ManageProfileAttributes:
                        using (new WaitCursor())
                        {
                            frmManageAppAttribute frm = new frmManageAppAttribute(this.objVGApplication, Runtime);
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                // After OK the record is read again, so attribute changes are
                                // visible to this node.
                                this.objVGApplication = this.Runtime.Application.GetApplication(this.objVGApplication.Id);
                            }
                        }
                        break;
                    case ApplicationActionCommands.ConfigureIdentityClientForApp:
                        using (new WaitCursor())
                        {
                            frmViewAllIdentityClientPlatforms frmVGIdentityApplicationClient = new frmViewAllIdentityClientPlatforms(this.Runtime, this.objVGApplication);
                            frmVGIdentityApplicationClient.ShowDialog();
                        }
                        break;
                    case ApplicationActionCommands.ReloadComponentsForPBApp:
                        ScanAndReloadPBComponents();
                        break;
                    case ApplicationActionCommands.MapComponentsForPBApp:
                        MapPBComponents();
                        break;
                    case ApplicationActionCommands.EditMFAAppPolicy:
                        EditMFAAppLevelPolicy();
                        break;
                    default:
                        // A parsed value with no case above reaches the base handler only when the
                        // command came from the node itself.
                        if (folder == this)
                            base.MenuAction(command);
                        break;
                }
            }
            else
            {
                base.MenuAction(command);
            }
        }

        private void EditMFAAppLevelPolicy()
        {
            frmMFAApplicationPolicy frm = new frmMFAApplicationPolicy(this._runtime, this.objVGApplication);
            frm.ShowDialog();
        }

        private void MapPBComponents()
        {
            try
            {
                using (new WaitCursor())
                {
                    // Errors while opening the mapping form are shown in an exception dialog.
                    frmMapPBComponents frm = new frmMapPBComponents(this);
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm frmException = new UnhandledExceptionForm(ex, false);
                frmException.ShowDialog();
            }
        }

        internal VGPBTargetStructure PBTargetStructure
        {
            get
            {
                // Changes for PowerBuilder support
                if (_PBTargetStructure == null)
                {
                    // Loaded once for PowerBuilder applications. When none is stored, the
                    // components are scanned, which shows messages, and the store is read again if
                    // the scan left nothing cached. Other types get null.
                    if (objVGApplication.ApplicationType == VGApplicationType.PowerBuilder)
                    {
                        _PBTargetStructure = Runtime.PowerBuilder.GetPBTargetStructure(objVGApplication);
                        if (_PBTargetStructure == null)
                        {
                            this.ScanAndReloadPBComponents();
                            if(_PBTargetStructure == null)
                            {
                                this._PBTargetStructure = Runtime.PowerBuilder.GetPBTargetStructure(objVGApplication);

                            }
                        }
                    }
                    else
                    {
                        _PBTargetStructure = null;
                    }
                }
                return _PBTargetStructure;
            }
        }

        internal VGPBPSDBItemsToComponentsMappings PBComponentMappings
        {
            get
            {
                // Cached until ResetComponentsMapping clears it. Applications that are not
                // PowerBuilder get null.
                if (_componentsMappings == null)
                {
                    if (objVGApplication.ApplicationType == VGApplicationType.PowerBuilder)
                    {
                        _componentsMappings = Runtime.PowerBuilder.GetDBItemsToComponentsMapping(objVGApplication);
                    }
                    else
                    {
                        _componentsMappings = null;
                    }
                }
                return _componentsMappings;
            }
        }

        internal void ResetComponentsMapping()
        {
            _componentsMappings = null;
        }

        private void ScanAndReloadPBComponents()
        {
            try
            {
                using (new WaitCursor())
                {
                    // A missing path clears the cached structure and reports an error. Otherwise
                    // the structure is built from the path, saved and then cached, so a failure
                    // while saving keeps the old cache. Errors go to an exception dialog.
                    if (this.SecuredAssemblyPath == null || string.IsNullOrEmpty(this.SecuredAssemblyPath.Path))
                    {
                        _PBTargetStructure = null;
                        MessageBox.Show(ApplicationResources.PleaseSelectAssemblyPath, ApplicationResources.AssemblyPathCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    VGPBTargetStructure targetStruct = Runtime.PowerBuilder.CreatePBTargetStructure(objVGApplication, this.SecuredAssemblyPath.Path);
                    Runtime.PowerBuilder.SavePBTargetStruture(targetStruct);
                    this._PBTargetStructure = targetStruct;
                    MessageBox.Show(ApplicationResources.ReloadedPBComponentsSuccessfully, ApplicationResources.ReloadPBComponents, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm frmException = new UnhandledExceptionForm(ex, false);
                frmException.ShowDialog();
            }
        }

        /// <summary>
        /// Creates a folder.
        /// </summary>
        /// <returns>The new folder node.</returns>
        public FolderNode AddFolder()
        {
            // Delegates to the permission folder, which creates the folder and adds its node.
            return this.PermissionFolder.CreateNewPermissionFolderAndAddNode();
        }

        /// <summary>
        /// Gets all folders for this permission folder.
        /// </summary>
        /// <value>All folders.</value>
        [Browsable(false)]

        public FolderNode[] Folders
        {
            get
            {
                // Two passes: direct child FolderNodes are gathered into an array sized for all
                // children, then the first nbFolder entries are copied out. Five children of which
                // two are folders give a two-element array.
                FolderNode[] tempFolders = new FolderNode[base.Nodes.Count];

                int nbFolder = 0;
                foreach (Node aNode in base.Nodes)
                {
                    if (aNode is FolderNode)
                    {
                        tempFolders[nbFolder] = (FolderNode)aNode;
                        nbFolder = nbFolder + 1;
                    }
                }

                FolderNode[] tempResult = new FolderNode[nbFolder];
                Array.Copy(tempFolders, tempResult, nbFolder);
                return tempResult;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [user is allowed to create permission folder].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [user is allowed to create permission folder]; otherwise, <c>false</c>.
        /// </value>
        [VGEditorBrowsable(VGEditorBrowsableState.Never)]
        public virtual bool CanCreateFolder
        {
            get
            {
                // Built-in applications never allow folders, even though
                // InitializeAuthorizationVariables always sets the stored flag to true.
                return canCreateFolder && !IsBuiltIn;
            }
            set
            {
                canCreateFolder = value;
            }
        }

        /// <summary>
        /// Determines whether this folder can receive this drag drop action.
        /// </summary>
        /// <param name="dragItem">The drag item.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        /// <param name="target">The target folder.</param>
        public bool CanFolderReceiveDragDrop(DraggedItem dragItem, DragEventArgs e, FolderNode target)
        {
            // Links are not supported, same for readonly nodes
            if (dragItem.Node is LinkNode || dragItem.Node.IsReadOnly)
            {
                return false;
            }

            //Copy folder to another folder or this folder
            e.Effect = DragDropEffects.Move;

            // Only the permission folder and its subfolders accept drops. The effect is already
            // Move even when false is returned afterwards.
            if (target is PermissionFolderNode || target is PermissionSubFolderNode)
            {
                // Drop already in this Folder, dragitem is this Folder / no drop on itself
                if (dragItem.Node.Parent == target || dragItem.Node == target)
                {
                    return false;
                }

                else if (dragItem.Node is PermissionNode)
                {
                    // A permission needs the create right and must belong to this application. A
                    // permission of the same name already in the target refuses the drop.
                    if (!CanCreatePermission)
                    {
                        return false;
                    }

                    if (((PermissionNode)(dragItem.Node)).Application == this)
                    {
                        // IKSOFT-303: Drop node in a folder where a node with the same name exists
                        foreach (Node child in target.Nodes)
                        {
                            if (child is PermissionNode && child.Name == dragItem.Node.Name)
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                    return false;
                }
                else if (dragItem.Node is FolderNode)   // Drag Folder   
                {
                    // A folder needs the folder right and must not already sit directly in the
                    // target.
                    if (!CanCreateFolder)
                    {
                        return false;
                    }

                    FolderNode source = (FolderNode)(dragItem.Node);

                    if (source.Folder == target)
                    {
                        return false;
                    }

                    // Walking up the source's parents until an application or repository node
                    // shows which one owns it. Only folders of this application may be moved.
                    IContainerFolder parentFolder = source.Folder;
                    while (parentFolder != null)
                    {
                        if (parentFolder is ApplicationNode || parentFolder is RepositoryNode)
                            break;
                        parentFolder = ((FolderNode)parentFolder).Folder;
                    }

                    if (parentFolder != this)
                    {
                        return false;
                    }

                    // IKSOFT-303: Drop folder if name already exists
                    foreach (Node child in target.Nodes)
                    {
                        if (child is PermissionSubFolderNode && child.Name == dragItem.Node.Name)
                        {
                            return false;
                        }
                    }

                    // Walking up from the target refuses a move into the source itself or into one
                    // of its subfolders. Moving A into A/B reaches A on the way and returns false,
                    // while reaching the application first allows the move.
                    parentFolder = target.Folder;
                    while (parentFolder != null)
                    {
                        if (parentFolder is ApplicationNode)
                            return true;
                        if (parentFolder == source)
                            return false;
                        parentFolder = ((FolderNode)parentFolder).Folder;
                    }

                    return true;
                }

            }

            return false;
        }

        public bool CanFolderReceiveDragDrop(DraggedItemList dragItems, DragEventArgs e, FolderNode target)
        {
            // Dropping several items at once is never accepted, and the list overload of
            // FolderDragDropAction does nothing.
            return false;
        }
        /// <summary>
        /// Processes the drag drop action.
        /// </summary>
        /// <param name="dragItem">The drag item.</param>
        /// <param name="effect">The effect.</param>
        /// <param name="target">The target folder.</param>
        public void FolderDragDropAction(DraggedItem dragItem, DragDropEffects effect, FolderNode target)
        {
            // Now all other drag and drops are possible from code
            dragItem.Node.MoveTo(target);
        }

        public void FolderDragDropAction(DraggedItemList dragItems, DragDropEffects effect, FolderNode target)
        {

        }
        #endregion
        #region Private methods
        private ApplicationNode CreateNewVersion(Version version)
        {
            // The runtime creates the new version record. Its node comes from Create and is added
            // under the repository.
            VGApplication appVersion = Runtime.Application.CreateNewVersion(this.objVGApplication, version);
            ApplicationNode appNode = Create(Repository, appVersion);
            Repository.AddNode(appNode, false);
            return appNode;
        }

        private void OnAssemblyLoaded(NodeChangedEventArgs e)
        {
            // Skipped once disposing. The action list is cleared before the one-shot flag is
            // checked, so even a suppressed event empties the cache.
            if (this.disposing)
                return;

            actionList = null;

            if (this.doNotRaiseAssemblyLoadedEvent)
            {
                this.doNotRaiseAssemblyLoadedEvent = false;
                return;
            }
            // Listeners are told first, then the menu is rebuilt so items such as Reload Assembly
            // follow the new loader.
            if (AssemblyLoaded != null)
            {
                AssemblyLoaded(this, e);
            }
            if (ServiceProvider != null)
            {
                IRefreshFormService refreshService = ServiceProvider.GetService(typeof(IRefreshFormService)) as IRefreshFormService;
                if (refreshService != null)
                {
                    refreshService.RefreshMenu();
                }
            }
        }

        private void OnAssemblyUnLoaded(NodeChangedEventArgs e)
        {
            // Mirrors OnAssemblyLoaded, without the one-shot flag: clears the cached actions,
            // notifies listeners and rebuilds the menu.
            if (this.disposing)
                return;

            actionList = null;

            if (AssemblyUnLoaded != null)
            {
                AssemblyUnLoaded(this, e);
            }
            if (ServiceProvider != null)
            {
                IRefreshFormService refreshService = ServiceProvider.GetService(typeof(IRefreshFormService)) as IRefreshFormService;
                if (refreshService != null)
                {
                    refreshService.RefreshMenu();
                }
            }
        }

        private void RemoveNodeCore(bool notifyParent)
        {
            // Child nodes are removed without saving, in the order roles, permission sets,
            // permissions, then permission subfolders.
            foreach (RoleNode role in this.RoleFolder.GetRoles())
            {
                role.RemoveNode(false);
            }
            foreach (PermissionSetNode permSet in this.PermissionSetFolder.GetAllPermissionSets())
            {
                permSet.RemoveNode(false);
            }
            foreach (PermissionNode permission in this.PermissionFolder.GetAllPermissions())
            {
                permission.RemoveNode(false);
            }
            foreach (PermissionSubFolderNode folder in this.PermissionFolder.GetAllFolders())
            {
                folder.RemoveNode(false);
            }

            // While the repository is connected and not deleted, its shared roles are refreshed.
            // Otherwise all shared role nodes are removed as well.
            if (Repository.IsConnected && !Repository.IsDeleted)
            {
                if (Repository.SharedRoleFolder != null)
                {
                    Repository.SharedRoleFolder.RefreshSharedRoles();
                }
            }
            else
            {
                foreach (RoleNode roleNode in Repository.SharedRoleFolder.GetAllSharedRoles())
                {
                    roleNode.RemoveNode(false);
                }
            }

            base.RemoveNode(notifyParent, false);
        }

        private void RemoveWholeApplicationNode()
        {
            // The application is deleted in the repository first, and its node is removed
            // afterwards.
            Repository.Runtime.Application.DeleteApplication(objVGApplication);
            RemoveNode(false);
        }

        private void RemoveUINodesOnly()
        {
            // Calls the base OnRemoved directly, which skips this class's override and so its
            // DeleteApplicaiton call.
            NodeChangedEventArgs e = new NodeChangedEventArgs(NodeChangedAction.RemoveComplete, this, this.Parent, true);
            base.OnRemoved(e);
        }

        private void OnRoleDisposed(object sender, EventArgs e)
        {
            UnWireRole((RoleNode)sender);
        }

        private void UnWireRole(RoleNode role)
        {
            // Each -= builds a new delegate for the same method on this node. It equals the
            // delegate that was added, so the handler is found and removed.
            role.Removed -= new NodeChangedEventHandler(OnDefaultRoleRemoved);
            role.Renamed -= new NodeChangedEventHandler(OnDefaultRoleRenamed);
            role.Disposed -= new EventHandler(OnRoleDisposed);
        }

        private void OnAnomymousRoleRemoved(object sender, NodeChangedEventArgs e)
        {
            // The wrapper is reset at once. While this node is itself being removed, nothing is
            // stored and the properties are not refreshed; otherwise the repository is cleared
            // only when the event saves data.
            this.anonymousRole = new AnonymousRole(Runtime, this.objVGApplication, null);

            if (!this.IsRemoving)
            {
                if (e.SaveData)
                {
                    Runtime.Application.SetAnonymousRole(this.objVGApplication, null);
                }
                this.RefreshProperties();
            }
        }

        private void OnDefaultRoleRemoved(object sender, NodeChangedEventArgs e)
        {
            // Same rule as for the anonymous role: the wrapper is always reset, and storing null
            // and refreshing are skipped while this node is being removed.
            this.defaultRole = new DefaultRole(this, null);

            if (!this.IsRemoving)
            {
                if (e.SaveData)
                {
                    Runtime.Application.SetDefaultRole(this.objVGApplication, null);
                }
                this.RefreshProperties();
            }
        }

        private void OnDefaultRoleRenamed(object sender, NodeChangedEventArgs e)
        {
            this.RefreshProperties();
        }

        private void OnAnomymousRoleRenamed(object sender, NodeChangedEventArgs e)
        {
            this.RefreshProperties();
        }

        #region Public Methods

        private void CreateAssemblyLoader()
        {
            // Runs on the loader thread or behind the waiting dialog. The previous invalid-path
            // entry is removed and the last error cleared first, so each attempt reports only its
            // own failure.
            if (invalidSecuredAssemblyNode != null)
            {
                invalidSecuredAssemblyNode.Remove();
                this.invalidSecuredAssemblyNode = null;
            }

            this.assemblyLoaderException = null;
            try
            {
                // Built-in applications use the repository's default loader. PowerBuilder and
                // NotVerifiable applications leave the current loader unchanged.
                if (this.IsBuiltIn)
                {
                    assemblyLoader = Repository.AssemblyLoaderManager.GetDefaultAssemblyloader();
                }
                else if (this.ApplicationType != VGApplicationType.PowerBuilder && this.ApplicationType != VGApplicationType.NotVerifiable)
                {
                    assemblyLoader = Repository.AssemblyLoaderManager.GetAssemblyLoader(this);
                }
            }
            catch (ThreadAbortException) // in that case we will no process the result et reset assemblyLoaderException to null
            {
            }
            catch (Exception ex)
            {
                // Unless disposing, the error is recorded under the sync lock and logged with menu
                // items to change the path or reload. The default loader then takes over, so
                // callers still get a loader.
                if (!this.disposing)
                {
                    lock (SyncRoot)
                    {
                        this.assemblyLoaderException = ex;

                        IDisplayLogService logService = ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;
                        if (logService != null)
                        {
                            string type = ApplicationType == VGApplicationType.AspNet ? SR.SecuredApplicationPathPropertyName : SR.SecuredAssemblyPathPropertyName;
                            string item = SR.InvalidAssemblyPath(this.SecuredAssemblyPath.Path, assemblyLoaderException.Message, type);

                            // The reload item's state is computed before the default loader is
                            // assigned below.
                            this.invalidSecuredAssemblyNode = new LogNode(new LinkNode(this), item,
                                new NodeMenuItem(SR.ChangeSecuredApplicationPathMenuText, ApplicationActionCommands.ChangeAssemblyPathAction.ToString(), this, Keys.None, SR.ChangeSecuredApplicationPathStatusBarText, InsertionPoint.New, this.IsReadOnly == false),
                                new NodeMenuItem(SR.ReloadAssemblyActionMenuText, ApplicationActionCommands.ReloadAssemblyAction.ToString(), this, Keys.None, SR.ReloadAssemblyActionStatusBarText, InsertionPoint.New, this.assemblyLoader != null && this.assemblyLoader.IsDisposed == false)
                                );

                            logService.AddItem(invalidSecuredAssemblyNode);
                        }

                        this.assemblyLoader = Repository.AssemblyLoaderManager.GetDefaultAssemblyloader();
                    }
                }
            }

            // The thread reference is cleared when the work ends, and AssemblyLoaded is raised
            // only for a live loader.
            this.threadAssemblyLoader = null;
            if (assemblyLoader != null && assemblyLoader.IsDisposed == false) //This line added to get the latest .exe in filebased repository when running any action after modifying the .exe file.
            {
                OnAssemblyLoaded(new NodeChangedEventArgs(NodeChangedAction.AddComplete, this, this.Parent, false));
            }
        }

        private void DeleteApplicaiton()
        {
            // Skipped without a repository or while ReloadData runs.
            if (Repository == null || doNotSave)
            {
                return;
            }

            Repository.DeleteApplicaiton(objVGApplication);
        }

        /// <summary>
        /// Initializes the authorization variables.
        /// </summary>
        /// <param name="runtime">Security runtime.</param>
        private void InitializeAuthorizationVariables(VGSecurityRuntime runtime)
        {
            // Every right is asked of the runtime. The update right also sets read-only and
            // renaming, and PowerBuilder mapping needs that right plus the PowerBuilder type. ADFS
            // is always off and folder creation always on, though built-in applications still
            // refuse folders.
            bool canEditApplication = runtime.Administration.CanUpdateApplication(this.objVGApplication);
            this.CanCreateMappingsForPBComponents = (this.objVGApplication.ApplicationType == VGApplicationType.PowerBuilder) && canEditApplication;
            this.IsReadOnly = !canEditApplication;
            this.IsRenamable = canEditApplication;
            this.CanEditApplication = canEditApplication;
            CanCreateRole = runtime.Administration.CanCreateApplicationRoles(this.objVGApplication);
            CanCreatePermission = runtime.Administration.CanCreateAndReadPermission(this.objVGApplication);
            CanCreatePermissionSet = runtime.Administration.CanCreateAndReadPermissionSet(this.objVGApplication);
            IsDeletable = runtime.Administration.CanDeleteApplication(this.objVGApplication);
            CanReadAllPermission = runtime.Administration.CanReadPermissionForApplication(this.objVGApplication);
            CanDefineADFSForApplication = false;
            CanDeployApplication = runtime.Administration.CanDeployApplication(this.objVGApplication);
            CanCreateFolder = true;
            IsPrintable = runtime.Administration.CanGenerateDocumentation(this.objVGApplication);
            CanReadEventLog = runtime.Administration.CanReadEventLog(this.objVGApplication);

            // The attributes verb is enabled only with the right and outside sample repositories.
            // Without a repository it keeps its previous state.
            if (this.Repository != null)
            {
                manageProfileAttributesVerb.Enabled = runtime.Administration.CanManageApplicationAttributes(this.objVGApplication) && !this.Repository.IsSampleRepository;
            }
            // The MFA right drives both the menu item and the verb.
            CanEditMFAAppLevelPolicy = runtime.Administration.CanUpdateMFAPolicy(this.objVGApplication);
            editMFAAppPolicy.Enabled = CanEditMFAAppLevelPolicy;
        }

        public PermissionSetNode AddPermissionNodeToApplication(VGPermissionSet permSet)
        {
            // Wraps an existing permission set in a node and adds it to the permission set folder.
            // Nothing is created in the repository.
            PermissionSetNode permSetNode = PermissionSetNode.Create(Repository, permSet, ApplicationNode.PermissionSetPrefix);
            this.PermissionSetFolder.AddNode(permSetNode, false);

            return permSetNode;
        }

        public PermissionNode Add(VGPermission perm, IContainerFolder appOrParentFolder)
        {
            // The node goes to the permission folder when the application itself is given, and
            // under the given folder node otherwise.
            PermissionNode permNode = PermissionNode.Create(Repository, perm, ApplicationNode.PermissionPrefix);

            if (appOrParentFolder is ApplicationNode)
            {
                this.PermissionFolder.AddNode(permNode, false);
            }
            else
            {
                ((Node)appOrParentFolder).AddNode(permNode, false);
            }

            return permNode;
        }

        public static ApplicationNode Create(RepositoryNode rep, VGApplication _VGApp)
        {
            return Create(rep, _VGApp, ApplicationNode.RolePrefix);
        }

        public static ApplicationNode Create(RepositoryNode rep, VGApplication _VGApplication, string internalPrefix)
        {
            // The registry key combines the repository's internal id with the application id.
            RepositoryItemId id = new RepositoryItemId(rep.InternalId, _VGApplication.ApplicationId);

            // Find drops a disposed cached node, so the lookup that follows returns only a live
            // node for the same item.
            ApplicationNode result = Find(id);

            if (applicationNodes.TryGetValue(id.Id, out result))
            {
                return result;
            }

            // A new node is registered, then subscribed so that removal or disposal takes it out
            // of the registry. Rights are set last, once the runtime is known.
            result = new ApplicationNode(rep, rep.Runtime, _VGApplication, internalPrefix);
            applicationNodes.Add(id.Id, result);
            result.internalId = id;
            result.Removed += new NodeChangedEventHandler(OnApplicationNodeRemoved);
            result.Disposed += new EventHandler(OnApplicationNodeDisposed);

            result.Runtime = rep.Runtime;
            result.InitializeAuthorizationVariables(rep.Runtime);

            return result;
        }

        private static void OnApplicationNodeDisposed(object sender, EventArgs e)
        {
            // Both cleanup handlers remove the registry entry and unsubscribe both handlers, so
            // whichever event comes first ends the tracking.
            ApplicationNode appNode = (ApplicationNode)sender;
            applicationNodes.Remove(appNode.internalId.Id);
            appNode.Removed -= new NodeChangedEventHandler(OnApplicationNodeRemoved);
            appNode.Disposed -= new EventHandler(OnApplicationNodeDisposed);
        }

        private static void OnApplicationNodeRemoved(object sender, NodeChangedEventArgs e)
        {
            applicationNodes.Remove(((ApplicationNode)e.Node).internalId.Id);
            e.Node.Removed -= new NodeChangedEventHandler(OnApplicationNodeRemoved);
            e.Node.Disposed -= new EventHandler(OnApplicationNodeDisposed);
        }

        public static ApplicationNode Find(RepositoryNode rep, Guid id)
        {
            return Find(new RepositoryItemId(rep.InternalId, id));
        }

        private static ApplicationNode Find(RepositoryItemId id)
        {
            // A disposed entry is removed and null is returned, so callers never receive a
            // disposed node.
            ApplicationNode result = null;

            if (applicationNodes.TryGetValue(id.Id, out result))
            {
                if (result.IsDisposed)
                {
                    applicationNodes.Remove(id.Id);
                    return null;
                }
            }
            return result;
        }        

        public static List<ApplicationNode> GetAllApplications(RepositoryNode repository)
        {
            // Filters the whole registry by parent repository. Nodes that are not under a
            // repository node are never returned.
            List<ApplicationNode> result = new List<ApplicationNode>(applicationNodes.Count);
            foreach (ApplicationNode node in applicationNodes.Values)
            {
                if (node.Repository == repository)
                {
                    result.Add(node);
                }
            }
            return result;
        }

        public static bool TryGetApplication(RepositoryNode rep, Guid appId, out ApplicationNode appNode)
        {
            // Linear scan of the registry by repository and application id. appNode is null when
            // nothing matches.
            foreach (ApplicationNode appVal in applicationNodes.Values)
            {
                if (appVal.Repository == rep && appVal.Id == appId)
                {
                    appNode = appVal;
                    return true;
                }
            }
            appNode = null;
            return false;
        }        

        /// <summary>
        /// Update the node from the new _VGApp values. Useful to refresh the UI according to other name
        /// </summary>
        /// <param name="_VGApp">New VGApplication associated to this ApplicationNode.</param>
        /// <param name="resolveNode">Not used.</param>
        public void ReloadData(VGApplication _VGApp, bool resolveNode)
        {
            // doNotSave is raised while the record is swapped, so no deletion is stored in the
            // meantime. The name is applied without checks, the id changed, and the role wrappers
            // dropped, with the default role unwired first.
            doNotSave = true;
            objVGApplication = _VGApp;

            this.RenameWithoutChecking(_VGApp.Name, false);
            base.Description = _VGApp.Comment;
            this.ChangeId(_VGApp.ApplicationId);

            this.anonymousRole = null;
            if (this.defaultRole != null && this.defaultRole.Role != null)
            {
                UnWireRole(this.defaultRole.Role);
            }
            this.defaultRole = null;

            if (this.securedAssembly != null)    // ReloadData is also call by ctor
            {
                // A cached secured assembly whose type or path differs, ignoring case, is unloaded
                // and cleared, so the next read uses the new values.
                if (this.securedAssembly.ApplicationType != _VGApp.Application.ApplicationType ||
                     String.Compare(this.securedAssembly.Path, _VGApp.Application.SecuredAssemblyPath, true) != 0
                   )
                {
                    UnloadAssembly(false);
                    this.securedAssembly = null;
                }
            }

            doNotSave = false;

            // Properties are refreshed after doNotSave is cleared. A rename change event then
            // updates the tree.
            this.RefreshProperties(true);

            // Useful to add the Asterix when it's different from the one in DB and also to rename node.
            OnChanged(new NodeChangedEventArgs(NodeChangedAction.RenameComplete, this, Parent, false));
        }

        internal void MustRegenerateConfig()
        {
            // No reminder is made for disposed, hidden or built-in nodes, and at most one live
            // reminder exists at a time.
            if (this.IsDisposed || !this.IsVisible || this.IsBuiltIn)
            {
                return;
            }

            if (generateConfigNode == null || generateConfigNode.IsDisposed)
            {
                IDisplayLogService logService = ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;

                generateConfigNode = new GenerateConfigLogNode(this);
                if (logService != null)
                {
                    logService.AddItem(generateConfigNode);
                }
            }
        }

        /// <summary>
        /// Gets a new name for a PermissionNode.
        /// </summary>
        /// <param name="defaultName">A default name to start with.</param>
        /// <param name="appOrFolderParent">The parent.</param>
        /// <param name="prefix">The new nodeName is defaultName+suffix.</param>
        /// <returns></returns>
        public string GetNewPermissionName(string defaultName, IContainerFolder appOrFolderParent, string prefix)
        {
            // Names come from the permission folder when the application itself is the parent, and
            // from the given folder node otherwise.
            if (appOrFolderParent is ApplicationNode)
            {
                return PermissionFolder.GetNewName(defaultName, prefix);
            }
            else
            {
                return ((Node)appOrFolderParent).GetNewName(defaultName, prefix);
            }
        }

        /// <summary>
        /// Gets a new name for a PermissionNode.
        /// </summary>
        /// <param name="defaultName">A default name to start with.</param>
        /// <param name="appOrFolderParent">The parent.</param>
        /// <param name="prefix">The new nodeName is defaultName+suffix.</param>
        /// <returns></returns>
        public string GetDuplicatedPermissionName(string defaultName, IContainerFolder appOrFolderParent, string prefix)
        {
            // Same choice of parent as GetNewPermissionName, but for a duplicated name.
            if (appOrFolderParent is ApplicationNode)
            {
                return this.PermissionFolder.GetDuplicatedName(defaultName, prefix);
            }
            else
            {
                return ((Node)appOrFolderParent).GetDuplicatedName(defaultName, prefix);
            }
        }

        public VGIApplicationLoader GetAssemblyLoader(bool silentMode = false, bool forceToLoad = false)
        {
            // Shortcut for a synchronous load with the given silent and forced flags.
            return this.GetAssemblyLoader(silentMode, forceToLoad, false);
        }

        /// <summary>
        /// Gets the security actions associated with the secured assembly.
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, string> GetSecurityActionList()
        {
            try
            {
                // A cached list is returned as it is. Otherwise a live, non-default loader
                // supplies the list. In every other case the runtime reads it from the secured
                // path, falling back on the default loader's list when that gives null.
                if (this.actionList != null)
                {
                    return this.actionList;
                }
                if (assemblyLoader != null && assemblyLoader.IsDefault() == false && !assemblyLoader.IsDisposed)
                {
                    IDictionary<string, string> originalActionList = assemblyLoader.GetSecurityActionList();

                    // Entries whose key starts with VGExceptionItem.KEY carry serialized errors,
                    // and each non-empty one is logged. They stay in the list that is cached and
                    // returned.
                    foreach (var oItem in originalActionList.ToList().FindAll(x => x.Key.StartsWith(VGExceptionItem.KEY)))
                    {
                        if (!string.IsNullOrEmpty(oItem.Value))
                        {
                            AddExceptionToLogNode(oItem.Value);
                        }
                    }
                    
                    actionList = originalActionList;
                    return this.actionList;
                }
                else
                {
                    actionList = VGNetFrameworkAssemblyLoader.GetSecurityActionListFromRuntime(this.SecuredAssemblyPath.Path, SecuredAssemblyPath.ApplicationType);
                    if (actionList == null)
                    {
                        actionList = Repository.AssemblyLoaderManager.GetDefaultAssemblyloader().GetSecurityActionList();
                    }

                    foreach (var oItem in actionList.ToList().FindAll(x=>x.Key.StartsWith(VGExceptionItem.KEY)))
                    {
                        if (!string.IsNullOrEmpty(oItem.Value))
                        {
                            AddExceptionToLogNode(oItem.Value);
                        }
                    }
                    
                    return this.actionList;
                }
            }
            catch (Exception ex)
            {
                // On failure the error is traced and logged, and an empty dictionary is returned
                // without being cached, so the next call tries again.
                VGTrace.TraceException(ex);
                AddExceptionToLogNode(ex);
                return new Dictionary<string,string>();
            }
            
        }

        private void AddExceptionToLogNode(Exception ex)
        {
            IDisplayLogService logService = ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;

            if (logService != null)
            {
                if (ex != null)
                {
                    string item = ex.Message;

                    LogNode invalidPageLoadProblemNode = new LogNode(this, item);
                    // The description joins the message and the stack trace with an underscore.
                    invalidPageLoadProblemNode.Description = string.Format("{0}_{1}", ex.Message, ex.StackTrace);
                    logService.AddItem(invalidPageLoadProblemNode);
                }
            }
        }

        private void AddExceptionToLogNode(string strException)
        {
            try
            {
                // A value that cannot be parsed is only traced, and no log entry is made.
                VGExceptionItem exception = VGExceptionItem.ToObject(strException);
                IDisplayLogService logService = ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;

                if (logService != null)
                {
                    if (exception != null)
                    {
                        string item = exception.Message;

                        LogNode invalidPageLoadProblemNode = new LogNode(this, item);
                        logService.AddItem(invalidPageLoadProblemNode);
                    }
                }
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
            }            
        }
        
        /// <summary>
        /// Gets the instance of the VG runtime used to read data from the secured assembly.
        /// </summary>
        /// <param name="silentMode"></param>
        /// <param name="forceToLoad"></param>
        /// <param name="async"></param>
        /// <returns></returns>
        public VGIApplicationLoader GetAssemblyLoader(bool silentMode, bool forceToLoad, bool async)
        {
            // NotVerifiable applications have no loader at all, so callers must accept null. An
            // empty secured path also yields null (below), with a message unless in silent mode.
            if (ApplicationType == VGApplicationType.NotVerifiable)
            {
                return null;
            }

            // A disposed loader counts as none.
            if (assemblyLoader != null && assemblyLoader.IsDisposed)
            {
                assemblyLoader = null;
            }

            // Users who cannot create permissions always get the default loader, and the secured
            // assembly is never loaded for them.
            if (CanCreatePermission == false)
            {
                assemblyLoader = Repository.AssemblyLoaderManager.GetDefaultAssemblyloader();
                return assemblyLoader;
            }

            if (assemblyLoader != null)
            {
                // A live loader of this application is kept unless its assembly has changed. In
                // that case the user is asked whether to reload, and in silent mode the reload
                // happens without asking.
                if (Repository.AssemblyLoaderManager.IsDefaultAssemblyLoader(assemblyLoader) == false)
                {
                    if (assemblyLoader.IsApplicationModified)
                    {
                        bool updateApp = true;

                        if (!silentMode && ShowMessage(SR.RefreshModifiedSecuredAssemblies,
                                "",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                        {
                            updateApp = false;
                        }

                        if (updateApp)
                        {
                            UnloadAssembly(false);
                            assemblyLoader = null;
                        }
                    }
                    else
                    {
                        return assemblyLoader;
                    }
                }
            }

            // A default loader stays in place unless forceToLoad asks for a real one.
            if (assemblyLoader != null && Repository.AssemblyLoaderManager.IsDefaultAssemblyLoader(assemblyLoader) && !forceToLoad)
            {
                return assemblyLoader;
            }

            // Without a path there is nothing to load: the user is told so, unless in silent mode.
            if (SecuredAssemblyPath == null || SecuredAssemblyPath.Path.Length == 0)
            {
                if (!silentMode)
                {
                    this.ShowMessage(SR.EmptyAssemblyPath(ApplicationType == VGApplicationType.AspNet ? SR.SecuredApplicationPathPropertyName : SR.SecuredAssemblyPathPropertyName));
                }
                return null;
            }

            // Synchronous loads suppress the next AssemblyLoaded event, since the caller receives
            // the loader directly. Asynchronous loads raise it when they finish.
            this.doNotRaiseAssemblyLoadedEvent = !async;

            if (this.threadAssemblyLoader != null)  // if the thread is the main thread in the ELSE
            {
                // An asynchronous request while a thread exists does nothing more. A synchronous
                // one waits for a running thread after raising its priority, or starts a new
                // highest-priority thread and waits when the old one has ended.
                if (async)
                {
                    // we don't do anything
                }
                else
                {
                    if (this.threadAssemblyLoader.IsAlive)
                    {
                        try
                        {
                            this.threadAssemblyLoader.Priority = ThreadPriority.Highest;
                        }
                        catch (ThreadStateException)
                        {
                        }
                        this.ShowWaitingFor(this.threadAssemblyLoader.Join, SR.LoadingApplicationMessage);
                    }
                    else
                    {
                        this.threadAssemblyLoader = new Thread(this.CreateAssemblyLoader);
                        this.threadAssemblyLoader.Priority = ThreadPriority.Highest;
                        this.threadAssemblyLoader.Start();
                        this.ShowWaitingFor(this.threadAssemblyLoader.Join, SR.LoadingApplicationMessage);
                    }
                }

            }
            else
            {
                // With no thread, an asynchronous request starts one at normal priority, and a
                // synchronous one runs CreateAssemblyLoader behind the waiting dialog.
                if (async)
                {
                    this.threadAssemblyLoader = new Thread(this.CreateAssemblyLoader);
                    this.threadAssemblyLoader.Priority = ThreadPriority.Normal;
                    this.threadAssemblyLoader.Start();
                }
                else
                {
                    this.ShowWaitingFor(this.CreateAssemblyLoader, SR.LoadingApplicationMessage);
                }
            }

            // The action list is cleared after loading. In the asynchronous case the loader
            // returned is whatever is present now, possibly null, while the thread may still be
            // running. Errors are shown here unless in silent mode.
            this.actionList = null;
            if (assemblyLoaderException != null && !silentMode)
            {
                IDisplayUnhandledExceptionService excService = this.ServiceProvider.GetService(typeof(IDisplayUnhandledExceptionService)) as IDisplayUnhandledExceptionService;
                if (excService != null)
                {
                    string type = ApplicationType == VGApplicationType.AspNet ? SR.SecuredApplicationPathPropertyName : SR.SecuredAssemblyPathPropertyName;
                    excService.ShowException(assemblyLoaderException, false, true, SR.InvalidAssemblyPath(this.SecuredAssemblyPath.Path, assemblyLoaderException.Message, type), SR.UnableToLoadAssemblyCaption);
                }
            }

            return assemblyLoader;
        }
        
        /// <summary>
        /// Releases the secured assembly file.
        /// </summary>
        public void UnloadAssembly(bool forAllApplication)
        {
            // The action cache is cleared whether or not a loader is present.
            this.actionList = null;

            if (assemblyLoader != null)
            {
                // The loader is checked again under the lock, since the loader thread may change
                // it. A live, non-default loader is disposed directly for all applications, or
                // handed to the manager's TryToDispose otherwise. Errors while disposing are
                // ignored, and default loaders are never disposed here.
                lock (this.SyncRoot)
                {
                    if (assemblyLoader != null)
                    {
                        if (assemblyLoader.IsDisposed == false)
                        {
                            if (assemblyLoader.IsDefault() == false)
                            {
                                try
                                {
                                    if (forAllApplication)
                                    {
                                        assemblyLoader.Dispose();
                                    }
                                    else if (this.Repository != null)
                                    {
                                        this.Repository.AssemblyLoaderManager.TryToDispose(this);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        assemblyLoader = null;
                    }
                }
                // The unloaded event is raised after the lock is released.
                OnAssemblyUnLoaded(new NodeChangedEventArgs(NodeChangedAction.ChangeComplete, this, this.Parent, false));
            }
            else if (this.threadAssemblyLoader != null)
            {
                // With no loader but a loader thread: during disposal the thread is aborted and
                // any non-default loader it already set is disposed. Otherwise the thread is
                // awaited and the method runs again to unload what that thread produced.
                if (this.disposing)
                {
                    this.threadAssemblyLoader.Abort();
                    if (assemblyLoader != null && assemblyLoader.IsDefault() == false)
                    {
                        lock (this.SyncRoot)
                        {
                            if (assemblyLoader != null)
                            {
                                if (assemblyLoader.IsDisposed == false)
                                {
                                    if (assemblyLoader.IsDefault() == false)
                                    {
                                        try
                                        {
                                            assemblyLoader.Dispose();
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                assemblyLoader = null;
                            }
                        }
                        OnAssemblyUnLoaded(new NodeChangedEventArgs(NodeChangedAction.ChangeComplete, this, this.Parent, false));
                    }
                }
                else
                {
                    this.threadAssemblyLoader.Join();
                    this.UnloadAssembly(forAllApplication);
                }
            }
        }

        /// <summary>
        /// Gets the encrypted repository data.
        /// </summary>
        /// <returns></returns>
        public VGRepositoryData GetEncryptedRepositoryData()
        {
            // The repository data is cloned, so the repository's own configuration is left
            // unchanged. This application's id, a 30-second cache, anonymous support when an
            // anonymous role exists, the authentication modes and the web portal text are all set
            // before encryption.
            VGRepositoryData rdata = this.Repository.RepositoryConfigurationData.Clone();
            rdata.ApplicationId = this.Application.ApplicationId;
            rdata.CacheDuration = 30; // 30 seconds cache
            rdata.IsAnonymousSessionSupported = this.AnonymousRole.objVGRole != null;
            rdata.SupportedAuthenticationModes = this.Runtime.SupportedAuthenticationModes;
            rdata.WebPortal = this.WebPortal.ToString();
            rdata.Encrypt();
            return rdata;
        }

        internal bool GenerateConfig(string filePath)
        {
            return GenerateConfig(filePath, GetEncryptedRepositoryData());
        }

        internal bool GenerateConfig(string filePath, VGRepositoryData repData)
        {
            VGSecuritySettings settings = null;

            // Two files are handled together: the given file and a secondary name computed from
            // it. The backups and restores below always treat both.
            string[] filenames = new string[2] { filePath, VGSecuritySettingsHelper.CalculateSecondaryFilename(filePath) };

            // A file repository's folder, relative to the console, is written out whole, so the
            // configuration finds it from wherever it is written.
            Talmerex.VisualGuard.Security.Files.Repository.Configuration.VGFileRepositoryData fileData = repData as Talmerex.VisualGuard.Security.Files.Repository.Configuration.VGFileRepositoryData;
            if (fileData != null)
            {
                fileData.Path = Talmerex.VisualGuard.Security.Repository.VGRepositoryManager.GetFileRepositoryFolder(fileData);
            }

            // An existing file is read for its VisualGuardConfiguration section. A read failure is
            // traced and handled as if the section were absent.
            bool configExist = File.Exists(filePath);
            if (configExist)
            {

                try
                {
                    ConfigurationContext configContext = new ConfigurationContext(filePath);
                    if (configContext.IsValidSection("VisualGuardConfiguration"))
                    {
                        settings = (VGSecuritySettings)configContext.GetConfiguration("VisualGuardConfiguration");
                    }
                }
                catch (Exception ex)
                {
                    VGTrace.TraceException(ex);
                }
                if (settings != null)
                {
                    bool provideFound = false;

                    // An entry with the same application id gives its name to the new data, so
                    // that entry is replaced below.
                    foreach (VGRepositoryData conf in settings.Repositories)
                    {
                        if (conf.ApplicationId == repData.ApplicationId)
                        {
                            repData.Name = conf.Name;
                            provideFound = true;
                            break;
                        }
                    }
                    if (!provideFound)
                    {
                        // per support request (keep other applications repository in the config file)
                        if (settings.Repositories.Count > 0)
                        {
                            DialogResult result = this.ShowMessage(SR.OverwriteOrAddExistingConfiguration, SR.GenerateSettingsMenuText, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                            // Yes clears all entries, No keeps them and adds this one under a free
                            // name, and Cancel stops. For example, with Repo and Repo1 taken, No
                            // gives Repo2.
                            switch (result)
                            {
                                case DialogResult.Yes:
                                    settings.Repositories.Clear();
                                    break;
                                case DialogResult.No:
                                    string newRepName = repData.Name;
                                    int index = 0;
                                    while (settings.Repositories.Contains(newRepName))
                                    {
                                        index++;
                                        newRepName = repData.Name + index.ToString();
                                    }
                                    repData.Name = newRepName;
                                    break;
                                case DialogResult.Cancel:
                                default:
                                    return false;
                            }
                        }
                    }
                }
            }

            // ask for overwriting
            if (settings == null)
            {
                // filenames [1] is the secondary filename, ie: connection.vg
                if (settings == null)
                {
                    // Without usable settings, the user confirms the replacement of each existing
                    // file, and any No stops generation. The new settings then hold only this
                    // entry.
                    foreach (string fileToCheck in filenames)
                    {
                        if (File.Exists(fileToCheck))
                        {
                            if (ShowMessage(SR.ConfigurationFilesAlreadyExists,
                                    SR.GenerateSettingsMenuText,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button1
                                    ) != DialogResult.Yes)
                            {

                                return false;
                            }
                        }
                    }
                }

                settings = new VGSecuritySettings();
                settings.Repositories.Add(repData);
            }
            else
            {
                // Otherwise the entry with this name is replaced or added. In both cases it
                // becomes the default provider.
                settings.Repositories[repData.Name] = repData;
            }

            settings.DefaultRepositoryProviderName = repData.Name;

            // Each existing file is first copied to a .old backup. A failed copy is only traced.
            foreach (string fileToCheck in filenames)
            {
                if (File.Exists(fileToCheck))
                {
                    try
                    {
                        File.Copy(fileToCheck, fileToCheck + ".old", true);
                    }
                    catch (Exception ex)
                    {
                        VGTrace.TraceException(ex);
                    }
                }
            }

            bool hasError = false;
            // Files are deleted before writing. If any deletion fails, each missing file is
            // restored from its backup, and writing then continues.
            foreach (string fileToDel in filenames)
            {
                if (File.Exists(fileToDel))
                {
                    try
                    {
                        File.Delete(fileToDel);
                    }
                    catch (Exception ex)
                    {
                        VGTrace.TraceException(ex);
                        ShowException(ex, false, true, SR.UnableToGenerateConfigFile(fileToDel, ex.Message), SR.GenerateSettingsMenuText);
                        hasError = true;
                    }
                }
            }
            if (hasError)
            {
                foreach (string fileToDel in filenames)
                {
                    if (!File.Exists(fileToDel))
                    {
                        try
                        {
                            File.Copy(fileToDel + ".old", fileToDel, true);
                        }
                        catch (Exception ex)
                        {
                            VGTrace.TraceException(ex);
                        }
                    }
                }
            }


            try
            {
                // If writing fails, both files are restored from their backups and false is
                // returned.
                VGSecuritySettingsHelper.SetSecuritySettings(filePath, settings);
            }
            catch (Exception ex)
            {
                ShowMessage(SR.UnableToGenerateConfigFile(filePath, ex.Message), SR.GenerateSettingsMenuText);
                VGTrace.TraceException(ex);
                foreach (string fileToDel in filenames)
                {
                    if (File.Exists(fileToDel + ".old"))
                    {
                        try
                        {
                            File.Copy(fileToDel + ".old", fileToDel, true);
                        }
                        catch (Exception ex2)
                        {
                            VGTrace.TraceException(ex2);
                        }
                    }
                }
                return false;
            }

            // The confirmation lists both file names, and the regeneration reminder is removed.
            string configEditorFilesNames = string.Empty;
            foreach (string fileName in filenames)
            {
                configEditorFilesNames += fileName + Environment.NewLine;
            }

            ShowMessage(SR.GenerateConfigurationConfirmation(configEditorFilesNames)
                , SR.GenerateSettingsMenuText, MessageBoxButtons.OK, MessageBoxIcon.Information);

            if (this.generateConfigNode != null)
            {
                generateConfigNode.RemoveNode(false);
                this.generateConfigNode = null;
            }
            return true;
        }


        /// <summary>
        /// ret the menu items for a folder
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="allowsToRename"></param>
        /// <param name="enablesGotoDefinition"></param>
        /// <returns></returns>
        public List<NodeMenuItem> GetFolderMenuItems(FolderNode folder, bool allowsToRename, bool enablesGotoDefinition)
        {
            List<NodeMenuItem> items = new List<NodeMenuItem>();

            // Items depend on the folder type. The add-permission and add-folder items name the
            // folder as their target, so FolderMenuAction receives that folder, while other items
            // target the application. The add-folder item is enabled by CanCreatePermission.
            if (folder is PermissionFolderNode || folder is PermissionSubFolderNode)
            {
                items.Add(new NodeMenuItem(SR.RefreshMenuText, ApplicationActionCommands.RefreshPermissions.ToString(), this, Keys.F5, SR.RefreshMenuText, InsertionPoint.New, true, NamedImage.CreateImage(new Bitmap(ImageResource.Refresh), "Refresh")));
                items.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.New));
                items.Add(new NodeMenuItem(SR.AddPermissionMenuText, ApplicationActionCommands.AddPermissionAction.ToString(), folder, Keys.Control | Keys.P, SR.AddPermissionStatusBarText, InsertionPoint.New, CanCreatePermission, NamedImage.CreateImage(typeof(PermissionNode), NamedImage.SubIcons.Add)));
                items.Add(new NodeMenuItem(SR.AddFolderMenuText, ApplicationActionCommands.AddFolderAction.ToString(), folder, Keys.None, SR.AddFolderStatusBarText, InsertionPoint.New, CanCreatePermission, NamedImage.CreateImage(typeof(FolderNode), NamedImage.SubIcons.Add)));
            }
            else if (folder is PermissionSetFolderNode)
            {
                // Permission set and role folders get only a refresh item and an add item, each
                // refreshing only its own content.
                items.Add(new NodeMenuItem(SR.RefreshMenuText, ApplicationActionCommands.RefreshPermissionSets.ToString(), this, Keys.F5, SR.RefreshMenuText, InsertionPoint.New, true, NamedImage.CreateImage(new Bitmap(ImageResource.Refresh), "Refresh")));
                items.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.New));
                items.Add(new NodeMenuItem(SR.AddPermissionSetMenuText, ApplicationActionCommands.AddPermissionSetAction.ToString(), this, Keys.Control | Keys.S, SR.AddPermissionSetStatusBarText, InsertionPoint.New, CanCreatePermissionSet, NamedImage.CreateImage(typeof(PermissionSetNode), NamedImage.SubIcons.Add)));
            }
            else if (folder is RoleFolderNode)
            {
                items.Add(new NodeMenuItem(SR.RefreshMenuText, ApplicationActionCommands.RefreshRoles.ToString(), this, Keys.F5, SR.RefreshMenuText, InsertionPoint.New, true, NamedImage.CreateImage(new Bitmap(ImageResource.Refresh), "Refresh")));
                items.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.New));
                items.Add(new NodeMenuItem(SR.AddRoleMenuText, ApplicationActionCommands.AddRoleAction.ToString(), this, Keys.Control | Keys.R, SR.AddRoleStatusBarText, InsertionPoint.New, CanCreateRole, NamedImage.CreateImage(typeof(RoleNode), NamedImage.SubIcons.Add)));
            }

            // Any other folder type gets an empty list.
            return items;
        }

        #endregion

        #endregion
    }
}
