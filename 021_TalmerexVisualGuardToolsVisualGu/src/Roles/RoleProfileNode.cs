using System.ComponentModel;
using System.Drawing;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Security.Tools.Documentation;
using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Class responsible for Role Profile Attribute Node management.
    /// </summary>
    public class RoleProfileNode : SRNode
    {
        #region Member Variables

        private RoleProfileEditor _editor;
        private RepositoryNode _repository;
        private NamedImage _image;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the RoleProfileNode class.
        /// </summary>
        /// <param name="repository"><see cref="RepositoryNode"/> that contains the role.</param>
		public RoleProfileNode(RepositoryNode repository)
            : base("513")
        {
            _repository = repository;
            Description = RoleResources.RoleProfileAttributesDesc;
            Name = RoleResources.RoleProfileAttributesTitle;
            IsDeletable = false;
            IsRenamable = false;
            IsReadOnly = true;
            // Printing needs both rights: generating documentation and reading every role profile
            // attribute. The result is computed once here and is not rechecked if rights change
            // later.
            IsPrintable = _repository.Runtime.Administration.CanGenerateDocumentation() && _repository.Runtime.Administration.CanReadAllRoleProfileAttributes();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the repository.
        /// </summary>
        /// <value>The repository.</value>
        [Browsable(false)]
        public RepositoryNode Repository
        {
            get { return _repository; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the editor for Role Profile Attribute.
        /// </summary>
        /// <returns><see cref="VGEditor"/> associated to Role Profile Attribute.</returns>
        public override VGEditor GetEditor()
        {
            // The editor is created on first request and reused, so repeated selection keeps one
            // control and its factory.
            if (_editor == null)
            {
                _editor = new RoleProfileEditor(Repository.Runtime);
            }
            return _editor;
        }
        /// <summary>
        /// Refreshes the Role Profile Attributes node.
        /// </summary>
        public override void Refresh()
        {
            // Refreshing the node always creates the editor if it does not exist yet.
            GetEditor().Refresh();
        }
        #endregion
        /// <summary>
        /// The image is built lazily and cached, so the bitmap conversion happens only once per
        /// node.
        /// </summary>
        public override NamedImage Image => _image ?? (_image = NamedImage.CreateImage(ImageResource.RoleNode.ToBitmap(), "RoleProfileNode"));

        /// <summary>
        /// Generate Role Profile Attributes node documentation using API
        /// </summary>
        /// <param name="filepath">The filepath.</param>
        /// <param name="Pagesize">The pagesize.</param>
        /// <param name="DocumentationOptions">The documentation options.</param>
        public override void GenerateDocumentationUsingAPI(string filepath, PageSize Pagesize, VGDocumentationItem DocumentationOptions)
        {
            // When not printable the call does nothing and writes no file.
            if (IsPrintable)
            {
                // The caller's option is ignored; this node always documents profile attributes
                // only.
                DocumentationOptions = VGDocumentationItem.ProfileAttributes;
                CommonUIHelperFunctions.GenerateDocumentation(_repository.Runtime, filepath, Pagesize, DocumentationOptions);
            }
        }
    }
}
