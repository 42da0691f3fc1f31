/*
 * Tree node for the misc settings page of a repository. It is fixed in the tree: it cannot be
 * deleted, renamed, edited or printed. On first request it builds a single MiscEditor bound to the
 * repository's runtime and reuses it afterwards, and it caches its 16x16 icon the same way.
 */
using System.ComponentModel;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Settings.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Misc
{
    public class MiscNode : SRNode
    {
        #region Private Fields
        private MiscEditor _editor;

        private RepositoryNode _repository;

        #endregion

        #region Constructors

        internal MiscNode(RepositoryNode repository) : base("59")
        {
            this._repository = repository;
            this.Description = SettingsResources.MiscDescription;
            RenameWithoutChecking(SettingsResources.MiscTitle, false);
            IsDeletable = false;
            IsRenamable = false;
            IsReadOnly = true;
            IsPrintable = false;
        }

        #endregion

        #region Properties

        [Browsable(false)]
        public RepositoryNode Repository
        {
            get { return _repository; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The first call creates the editor, which loads both impersonated users at once; later
        /// calls return the same instance, so its state persists between visits.
        /// </summary>
        public override VGEditor GetEditor()
        {
            if (_editor == null)
            {
                _editor = new MiscEditor(Repository, Repository.Runtime);
            }
            return _editor;
        }

        /// <summary>
        /// Goes through GetEditor, so refreshing before the editor exists creates it first.
        /// </summary>
        public override void Refresh()
        {
            GetEditor().Refresh();
        }

        #endregion

        private NamedImage _image;
        public override NamedImage Image
        {
            get
            {
                // Built once and reused for every later read.
                if (_image == null)
                {
                    _image = NamedImage.CreateImage(ImageResource._012_options_16, "MiscNode");
                }

                return _image;
            }
        }
    }
}
