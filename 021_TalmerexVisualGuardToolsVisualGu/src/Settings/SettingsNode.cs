/*
 * Builds the Settings branch of a repository tree. The constructor asks the repository's security
 * runtime which features the current principal may read or manage, and for each allowed feature it
 * adds a child node and sets the matching Can... flag. Profile-attribute, identity-server and misc
 * children are considered only when the repository is not a FileRepositoryNode, while modules are
 * added for every repository. The SettingsEditor is created once the children exist and is
 * returned by GetEditor. The node image is built on first use and then cached.
 */
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Adfs;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Misc;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Settings.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.SMTPSettings;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.WebPortal;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Settings
{
    /// <summary>
    /// Represents a settings node in the repository hierarchy.
    /// <para>
    /// A settings contains user, group and role profile attribute categories
    /// and the other repository settings.
    /// </para>
    /// </summary>
    internal class SettingsNode : SRNode, IRepositoryContainedNode
    {
        /// <summary>
        /// The editor of the settings.
        /// </summary>
        private SettingsEditor _editor;

        /// <summary>
        /// The repository of this settings.
        /// </summary>
        private RepositoryNode _repository;

        /// <summary>
        /// The runtime of this repository.
        /// </summary>
        private VGSecurityRuntime _runtime;
        /// <summary>
        /// Each flag is set to true only in the constructor, at the moment its child node is added,
        /// so a true flag means that child is present under this node. For a FileRepositoryNode the
        /// three profile flags, CanManageIdentityServers and CanManageMiscSettings stay false.
        /// </summary>
        internal bool CanReadProfileAttributes = false;
        internal bool CanReadGroupProfileAttributes = false;
        internal bool CanReadRoleProfileAttributes = false;
        internal bool CanReadModule = false;
        internal bool CanReadAdfsServers = false;
        internal bool CanReadWebPortals = false;
        internal bool CanReadSMTP = false;
        internal bool CanReadEncryptionDetails = false;
        internal bool CanReadDomains = false;
        internal bool CanManageIdentityServers = false;
        internal bool CanManageMiscSettings = false;

        /// <summary>
        /// Creates a new instance of the <code>SettingsNode</code> class.
        /// </summary>
        /// <param name="repository">The repository of the settings.</param>
        /// <exception cref="VGSecurityException">If there is an internal error.</exception>
        internal SettingsNode(RepositoryNode repository): base("5")
        {
            _repository = repository;
            // The runtime is read once here, so repository must be non-null. Every permission
            // check below goes through this cached runtime.
            _runtime = repository.Runtime;

            Description = SettingsResources.SettingsDesc;
            Name = SettingsResources.SettingsTitle;
            IsDeletable = false;
            IsRenamable = false;
            IsPrintable = false;
          
            //User Profile
            if (!(repository is Repositories.File.FileRepositoryNode))
            {
                // User profile attributes use CanReadProfileAttribute, while group and role
                // profiles use the separate CanReadAll... checks. A principal may therefore see
                // some profile categories and not others.
                if (_runtime.Administration.CanReadProfileAttribute())
                {
                    CanReadProfileAttributes = true;
                    UserProfileNode userProfile = new UserProfileNode(_repository);
                    AddNode(userProfile, false);
                }

                //Group Profile
                if (_runtime.Administration.CanReadAllGroupProfileAttributes())
                {
                    CanReadGroupProfileAttributes = true;
                    GroupProfileNode groupProfile = new GroupProfileNode(_repository);
                    AddNode(groupProfile, false);
                }

                //Role Profile
                if (_runtime.Administration.CanReadAllRoleProfileAttributes())
                {
                    CanReadRoleProfileAttributes = true;
                    RoleProfileNode roleProfile = new RoleProfileNode(_repository);
                    AddNode(roleProfile, false);
                }

                //IdentityServer
                if (_runtime.Administration.CanManageIdentityServerFeature())
                {
                    CanManageIdentityServers = true;
                    IdentityServersNode identityServersNode = new IdentityServersNode(_repository);
                    AddNode(identityServersNode, false);
                }

                // Misc settings are gated by membership in the master administrator role through
                // the principal, not by an Administration permission check, so only holders of
                // that role get this child and flag.
                if (_runtime.Principal.IsInRole(VGRoleId.MasterAdministratorRole.RoleId))
                {
                    CanManageMiscSettings = true;
                    MiscNode misc = new MiscNode(_repository);
                    AddNode(misc, false);
                }
            }

            // Modules
            ModuleNode modules = new ModuleNode(_repository);
            // Modules have no permission check, so CanReadModule is true after every construction,
            // including for file repositories.
            CanReadModule = true;
            AddNode(modules, false);

            //Adfs Servers
            if (_runtime.Administration.CanReadAdfsServer())
            {
                CanReadAdfsServers = true;
                AdfsNode adfsServers = new AdfsNode(_repository);
                AddNode(adfsServers, false);
            }
            
            //WebPortal
            if (_runtime.Administration.WebPortal.CanReadWebPortal())
            {
                CanReadWebPortals = true;
                WebPortalNode webPortal = new WebPortalNode(_repository);
                AddNode(webPortal, false);
            }

            //Encryption
            if (_runtime.Administration.CanActivateKey())
            {
                // Encryption depends on CanActivateKey, and SMTP below depends on
                // CanUpdateRepository. Each flag follows that permission rather than a read
                // permission named after the feature.
                CanReadEncryptionDetails = true;
                EncryptionNode encryption = new EncryptionNode(_repository);
                AddNode(encryption, false);
            }

            //SMTP Settings
            if (_runtime.Administration.CanUpdateRepository())
            {
                CanReadSMTP = true;
                SMTPSettingsNode smtp = new SMTPSettingsNode(_repository);
                AddNode(smtp, false);
            }

            #region [Domains]

            //Domains

            if (_runtime.Administration.CanReadDomain())
            {
                CanReadDomains = true;
                DomainsNode domains = new DomainsNode(_repository);
                AddNode(domains, false);
            }

            #endregion [Domains]

            // The editor receives this node and is built last, so it is created after every flag
            // and child has its final value. Repository.Runtime here is the same runtime cached in
            // _runtime.
            _editor = new SettingsEditor(Repository.Runtime, this);
        }

        /// <summary>
        /// Gets the repository of this settings.
        /// </summary>
        /// <value>The repository of this settings.</value>
        [System.ComponentModel.Browsable(false)]
        public RepositoryNode Repository
        {
            get { return _repository; }
        }

        /// <summary>
        /// Gets the editor of this settings node.
        /// </summary>
        /// <returns>The editor of this settings node.</returns>
        public override VGEditor GetEditor()
        {
            // The constructor has already set _editor, so this branch builds a new SettingsEditor
            // only if the field is null. Later calls reuse that instance.
            if (_editor == null)
            {
                _editor = new SettingsEditor(Repository.Runtime, this);
            }

            return _editor;
        }
        
        /// <summary>
        /// Refresh this node.
        /// </summary>
        /// <exception cref="VGSecurityException">If there is an internal error.</exception>
        public override void Refresh()
        {
            
        }

        /// <summary>
        /// Cached image, which stays null until the Image getter first runs.
        /// </summary>
        private NamedImage _image;

        /// <summary>
        /// Gets this node image.
        /// </summary>
        /// <value>This node image.</value>
        public override NamedImage Image
        {
            get
            {
                if (_image == null)
                {
                    _image = NamedImage.CreateImage(ImageResource.Settings, "SettingsNode");
                }
                return _image;
            }
        }
    }
}
