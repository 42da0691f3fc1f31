/*
 * Represents a fixed settings node tied to one repository node. The constructor sets its resource
 * texts and forbids deleting, renaming, editing and printing. The image is built on first request
 * and reused afterwards.
 */
using System.ComponentModel;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Adfs
{
    /// <summary>
    /// The "ADFS Servers" node of a repository's settings (shown to administrators who may read them).
    /// </summary>
    internal class AdfsNode : SRNode
    {
        private RepositoryNode _repository = null;
        private NamedImage _image = null;

        internal AdfsNode(RepositoryNode repository)
            : base("52")
        {
            // The repository node is stored as given, without a null check, and Repository returns
            // it unchanged.
            _repository = repository;
            this.Description = ResourceFiles.AdfsResources.AdfsNodeDesc;
            this.Name = ResourceFiles.AdfsResources.AdfsTitle;
            this.IsDeletable = false;
            this.IsRenamable = false;
            this.IsReadOnly = true;
            this.IsPrintable = false;
        }

        [Browsable(false)]
        public RepositoryNode Repository
        {
            get
            {
                return _repository;
            }
        }

        public override NamedImage Image
        {
            get
            {
                // The first read builds the image named "AdfsNode" and caches it, so later reads
                // return the same instance.
                if (_image == null)
                {
                    _image = NamedImage.CreateImage(ImageResource.adfs_48, "AdfsNode");
                }

                return _image;
            }
        }
    }
}
