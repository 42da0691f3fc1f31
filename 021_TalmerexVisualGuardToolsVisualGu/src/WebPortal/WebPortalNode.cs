/*
 * Tree node for a repository's web portals. It is fixed: read-only and not deletable, renamable or
 * printable. Its name and description come from the WebPortalResources texts.
 */
using System.ComponentModel;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.WebPortal
{
    /// <summary>
    /// The "Web Portals" node of a repository's settings (shown to administrators who may read them).
    /// </summary>
    internal class WebPortalNode : SRNode
    {
        private RepositoryNode _repository = null;
        private NamedImage _image = null;

        internal WebPortalNode(RepositoryNode repository)
            : base("54")
        {
            _repository = repository;
            this.Description = ResourceFiles.WebPortalResources.WebPortalDesc;
            this.Name = ResourceFiles.WebPortalResources.WebPortalTitle;
            this.IsDeletable = false;
            this.IsRenamable = false;
            this.IsReadOnly = true;
            this.IsPrintable = false;
        }

        /// <summary>
        /// Hidden from the property grid; returns the repository node this one was created for.
        /// </summary>
        [Browsable(false)]
        public RepositoryNode Repository
        {
            get
            {
                return _repository;
            }
        }

        /// <summary>
        /// Created on first read and cached in _image, so every later read returns the same
        /// NamedImage.
        /// </summary>
        public override NamedImage Image
        {
            get
            {
                if (_image == null)
                {
                    _image = NamedImage.CreateImage(Properties.Resources.VGWebHelp, "WebPortalNode");
                }

                return _image;
            }
        }
    }
}
