/*
 * A repository's "Modules" settings node, which opens a ModuleEditor built for that repository.
 * The node keeps the repository it was given. It creates its editor the first time one is asked
 * for and reuses it afterwards, and Refresh goes through that same path. Its image is likewise
 * made once and cached.
 */
using System.ComponentModel;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules
{
    /// <summary>
    /// The "Modules" node of a repository's settings: its editor lists the modules declared in the
    /// repository (ModuleEditor).
    /// </summary>
    internal class ModuleNode : SRNode
    {
        /// <summary>
        /// Stays null until GetEditor first runs, then holds the one editor this node hands out.
        /// </summary>
        private ModuleEditor _editor = null;
        private RepositoryNode _repository = null;
        private NamedImage _image = null;

        internal ModuleNode(RepositoryNode repository)
            : base("53")
        {
            _repository = repository;
            this.Description = ResourceFiles.ModuleResources.ModuleNodeDesc;
            this.Name = ResourceFiles.ModuleResources.ModuleNodeTitle;
            // These flags make the node fixed in the tree: it cannot be deleted, renamed, edited
            // or printed.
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

        public override VGEditor GetEditor()
        {
            if (_editor == null)
            {
                _editor = new ModuleEditor(this.Repository);
            }
            return _editor;
        }

        public override void Refresh()
        {
            // Goes through GetEditor, so a refresh before the editor was ever shown creates it
            // first.
            GetEditor().Refresh();
        }

        public override NamedImage Image
        {
            get
            {
                // The image is built once under the name "ModuleNode" and reused on every later
                // read.
                if (_image == null)
                {
                    _image = NamedImage.CreateImage(ImageResource.Module, "ModuleNode");
                }

                return _image;
            }
        }
    }
}
