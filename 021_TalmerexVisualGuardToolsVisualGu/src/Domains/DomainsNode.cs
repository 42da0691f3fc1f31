/*
 * Puts a read-only domains entry in the console tree for one repository and hands out a
 * DomainsEditor bound to that repository's runtime. The editor and the node image are created on
 * first request and reused afterwards.
 */
using System.ComponentModel;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;


namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains
{
    /// <summary>
    /// Associated node displaying domains.
    /// </summary>
    internal class DomainsNode : SRNode
    {
        /// <summary>
        /// One editor per node: it is built on the first GetEditor call and returned on every later
        /// call.
        /// </summary>
        private DomainsEditor _editor = null;
        private RepositoryNode _repository = null;
        private NamedImage _image = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="DomainsNode"/> class.
        /// </summary>
        /// <param name="repository"></param>
        internal DomainsNode(RepositoryNode repository)
            : base("57")
        {
            _repository = repository;
            this.Description = ResourceFiles.DomainResources.DomainsDesc;
            this.Name = ResourceFiles.DomainResources.DomainsTitle;
            // The node cannot be deleted, renamed, edited or printed.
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

        /// <summary>
        /// Gets the editor.
        /// </summary>
        /// <returns>The editor.</returns>
        public override VGEditor GetEditor()
        {
            if (_editor == null)
            {
                // Building the editor loads the domain list, since the DomainsEditor constructor
                // calls RefreshDomains.
                _editor = new DomainsEditor(this.Repository.Runtime);
            }
            return _editor;
        }

        /// <summary>
        /// Refreshes the editor.
        /// </summary>
        public override void Refresh()
        {
            // The first call to this also constructs the editor; after that, it calls
            // DomainsEditor.Refresh, which does nothing, so the grid is not reloaded.
            GetEditor().Refresh();
        }

        /// <summary>
        /// Gets node image.
        /// </summary>
        public override NamedImage Image
        {
            get
            {
                if (_image == null)
                {
                    // The image is created once and then cached in _image.
                    _image = NamedImage.CreateImage(ImageResource.active_directory_16x16, "DomainsNode");
                }

                return _image;
            }
        }
    }
}
