/*
 * Represents a repository's SMTP settings as a fixed entry in the console tree. Its name and
 * description come from the SMTP resource strings. It cannot be deleted, renamed or printed and is
 * marked read-only. It keeps the repository it was made for, exposed but hidden from property
 * grids, and builds its image once on first request.
 */
using System.ComponentModel;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.SMTPSettings
{
    /// <summary>
    /// The "SMTP Settings" node of a repository's settings (shown to administrators who may read them).
    /// </summary>
    internal class SMTPSettingsNode : SRNode
    {
        private RepositoryNode _repository = null;
        private NamedImage _image = null;

        internal SMTPSettingsNode(RepositoryNode repository)
            : base("56")
        {
            _repository = repository;
            this.Description = ResourceFiles.SMTPResources.SMTPDescription;
            this.Name = ResourceFiles.SMTPResources.SMTPTitle;
            this.IsDeletable = false;
            this.IsRenamable = false;
            this.IsReadOnly = true;
            this.IsPrintable = false;
        }

        /// <summary>
        /// Hidden from property grids, so showing the node's properties does not expand the whole
        /// repository.
        /// </summary>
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
                if (_image == null)
                {
                    // Created on the first read and cached, so every later read returns the same
                    // NamedImage instance.
                    _image = NamedImage.CreateImage(ImageResource.smtp_1_48x48, "SMTPSettingsNode");
                }

                return _image;
            }
        }
    }
}
