/*
 * Adds a fixed, read-only encryption entry under a repository node in the console tree. Its editor
 * and icon are each built on first request and then reused, so GetEditor and Refresh always work
 * on the same editor instance.
 */
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ResourceFiles
{
    internal class EncryptionNode : SRNode
    {
        #region Members
        private EncryptionEditor _editor;
        private RepositoryNode _repository;
        private NamedImage _image;
        #endregion

        #region Public Methods
        public EncryptionNode(RepositoryNode repository) : base("55")
        {
            _repository = repository;

            Description = EncryptionResources.EncryptionDesc;
            Name = EncryptionResources.EncryptionTitle;
            IsDeletable = false;
            IsRenamable = false;
            IsReadOnly = true;
            IsPrintable = false;
        }
        #endregion

        #region Properties
        [System.ComponentModel.Browsable(false)]
        public RepositoryNode Repository
        {
            get { return _repository; }
        }
        #endregion

        #region Override
        /// <summary>
        /// The editor is bound to the repository passed to the constructor, which cannot be
        /// replaced later because Repository only has a getter.
        /// </summary>
        public override VGEditor GetEditor()
        {
            if (_editor == null) { _editor = new EncryptionEditor(Repository); }
            return _editor;
        }

        /// <summary>
        /// Refresh goes through GetEditor, so it builds the editor if none exists yet, and the cast
        /// requires that editor to be a Windows Forms Control.
        /// </summary>
        public override void Refresh()
        {
            ((Control)GetEditor()).Refresh();
        }

        public override NamedImage Image
        {
            get
            {
                if (_image == null)
                { _image = NamedImage.CreateImage(ImageResource.Password_Policy_png, "EncryptionNode"); }
                return _image;
            }
        }
        #endregion
    }
}
