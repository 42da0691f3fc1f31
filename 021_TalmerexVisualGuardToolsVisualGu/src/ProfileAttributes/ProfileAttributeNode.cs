namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.ProfileAttributes {
    using System.ComponentModel;

    using Talmerex.VisualGuard.Security;
    using Talmerex.VisualGuard.Common.UI.Editor;
    using Talmerex.VisualGuard.Common.UI.Nodes;

    using Repositories;
    
    /// <summary>
    /// A node for managing the profile attributes.
    /// </summary>
    public class ProfileAttributeNode : SRNode {
        
        #region Fields
        /// <summary>
        /// Created lazily by GetEditor and then reused, so the page keeps its state each time the
        /// node is selected again.
        /// </summary>
        private ProfileAttributesEditor _editor;
        private Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.RepositoryNode _repository;
        private Talmerex.VisualGuard.Security.VGSecurityRuntime _runtime;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileAttributeNode"/> class.
        /// </summary>
        /// <param name="repository">The repository.</param>
        public ProfileAttributeNode(RepositoryNode repository)
            : base("51") {
            _repository = repository;
            // Reads the runtime right away, so the repository passed in must not be null or the
            // constructor throws.
            _runtime = repository.Runtime;

            // Uses the same resource texts as the editor header, so the tree node and the page
            // show the same title and description.
            Description = Talmerex.VisualGuard.Tools.VisualGuardConsole.ProfileAttributes.ResourceFiles.ProfileAttributesResources.ProfileAttributesDesc;
            Name = Talmerex.VisualGuard.Tools.VisualGuardConsole.ProfileAttributes.ResourceFiles.ProfileAttributesResources.ProfileAttributesTitle;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the repository.
        /// </summary>
        /// <value>The repository.</value>
        [Browsable(false)]
        public RepositoryNode Repository {
            get { return _repository; }
        }

        /// <summary>
        /// Gets the editor associated to this project explorer node.
        /// </summary>
        /// <returns>The editor associated to this project explorer node.</returns>
        public override VGEditor GetEditor() {
            // Built on first request only; after that every caller, Refresh included, gets the
            // same instance.
            if (_editor == null) {
                // Reads the runtime through Repository at the time the editor is created, not the
                // copy cached in the constructor.
                _editor = new ProfileAttributesEditor(Repository.Runtime);
            }

            return _editor;
        }

        /// <summary>
        /// Refreshes this instance.
        /// </summary>
        public override void Refresh() {
            // Goes through GetEditor so that a refresh on a node that has never been opened
            // creates the editor instead of dereferencing null.
            ProfileAttributesEditor editor = (ProfileAttributesEditor)GetEditor();
            editor.Refresh();
        }

        #endregion        
    }
}
