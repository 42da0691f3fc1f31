using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Security.VGIdentityServerClient.Repository.Configuration;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.VGIdentityServer
{
	/// <summary>
	/// Represents a repository that access DataBase membership.
	/// </summary>
    public class VGIdentityServerRepositoryNode : RepositoryNode
    {
        private VGIdentityServerClientRepositoryData _repositoryData;

        #region Constructor

        /// <summary>
        /// Construct an instance of repository
        /// </summary>
        /// <param name="repositoryData">A data identity server node</param>
        public VGIdentityServerRepositoryNode(VGIdentityServerClientRepositoryData repositoryData) : base(repositoryData)
        {
            _repositoryData = repositoryData;
        }

        #endregion

        internal override string RepositoryTypeName
        {
            // The type name is exposed as a constant so other code can compare against the same
            // text.
            get { return VGIdentityServerRepositoryType; }
        }

        internal override string HeaderImageName
        {
            get { return "vgIdentityServerRepositoryNodeHeader.png"; }
        }

        internal const string VGIdentityServerRepositoryType = "Visual Guard Identity Server";

        #region Properties

        /// <summary>
        /// Description of the repository.
        /// </summary>
        public override string Description
        {
            // The identity server URL is used as the node description.
            get { return _repositoryData.Url; }
        }

        /// <summary>
        /// Gets the image for displaying of the repository.
        /// </summary>
        public override NamedImage Image
        {
            get
            {
                // Lazily built and cached. This class has no connect or disconnect hooks that
                // clear it, so the first image chosen is kept.
                if (image == null)
                {
                    if (IsConnected)
                    {
                        image = NamedImage.CreateImage(GetType(), "VGIdentityServerRepositoryNode.ico");
                    }
                    else
                    {
                        // While disconnected the base repository image is used.
                        image = base.Image;
                    }
                }
                return image;
            }
        }

        internal NamedImage image { get; set; }

        #endregion
		
		#region configurationdata
		/// <summary>
		/// Gets all type that are include into the configuration.
		/// This method permitted to help in the serialize process.
		/// </summary>
		public override Type[] GetConfigurationIncludedType()
		{
            // Registers the identity server client configuration type for serialization.
            return new Type[] { typeof(VGIdentityServerClientRepositoryData) };
		}

        #endregion
        
        /// <summary>
        /// This repository type offers no migration. Any call throws.
        /// </summary>
        protected override bool UpgradeRepository(VGRepositoryUpgradeAction upgradeAction)
        {
            throw new Exception("Not Supported");
        }


        #region Menu actions

        /// <summary>
        /// Gets the menu items for a folder.
        /// </summary>
        public override List<NodeMenuItem> GetFolderMenuItems(FolderNode folder, bool allowsToRename, bool enablesGotoDefinition)
        {
            return base.GetFolderMenuItems(folder, allowsToRename, enablesGotoDefinition);
        }

        #region MenuActions

        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);
        }

        public override void MenuAction(System.String command)
        {
            base.MenuAction(command);
        }
            #endregion
        #endregion
    }
}
