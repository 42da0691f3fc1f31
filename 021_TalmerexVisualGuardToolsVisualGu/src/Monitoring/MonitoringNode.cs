/*
 * A tree node that opens the monitoring editor for either a repository or an application. Each
 * constructor first fixes the node's name and flags, then records whether a repository is
 * monitored and which entity. Only after that does it build a MonitoringEditor, whose constructor
 * reads those fields to title its header. It then hands the repository node, runtime, control type
 * and, for applications, the application to the editor's monitoring control. Refresh loads the
 * editor only once, using the editor's isLoaded flag.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring {
    using System;
    using System.Windows.Forms;
    using global::Talmerex.VisualGuard.Common.UI.Editor;
    using global::Talmerex.VisualGuard.Common.UI.Nodes;
    using global::Talmerex.VisualGuard.Security;
    using global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
    using global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
    using global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring.Resources;
    using global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

    /// <summary>
    /// Tree node giving access to the monitoring of a repository or an application.
    /// </summary>
    internal sealed class MonitoringNode : FolderNode
    {
        private VGSecurityRuntime runtime;

        private MonitoringEditor _editor;
        private NamedImage _image;
        internal bool IsMonitoringEditorActivated {get; set;}

        /// <summary>
        /// Gives both constructors the same name, description and flags: the node cannot be renamed
        /// or deleted.
        /// </summary>
        private void Initialize()
        {
            this.Description = MonitoringResources.MonitoringTitle;
            this.Name = MonitoringResources.MonitoringTitle;
            this.IsReadOnly = false;
            this.IsRenamable = false;
            this.IsDeletable = false;
        }

        /// <summary>
        /// Set to true only by the repository constructor; MonitoringEditor reads it to choose its
        /// header title.
        /// </summary>
        internal bool IsRepositoryMonitoring = false;
        internal string EntityName = string.Empty;

        /// <summary>
        /// Constructor for a repository node
        /// </summary>
        /// <param name="repositoryNode">the monitored repository node</param>
        public MonitoringNode(RepositoryNode repositoryNode)
            : base(new VGFolderUIInformationHolder(MonitoringResources.MonitoringTitle, string.Empty, Guid.Empty, null), "0")
        {
            // The fields below are assigned before the editor is created because
            // MonitoringEditor's constructor reads IsRepositoryMonitoring and EntityName from this
            // node.
            this.Initialize();
            this.runtime = repositoryNode.Runtime;
            this.IsRepositoryMonitoring = true;
            this.EntityName = repositoryNode.DisplayName;
            _editor = new MonitoringEditor(this);
            this._editor.ucMonitoring1.SetRepositoryNode(repositoryNode);
            this._editor.ucMonitoring1.SetRuntime(repositoryNode.Runtime);
            // The repository case never calls SetApplication, unlike the application constructor.
            this._editor.ucMonitoring1.SetControlType(MonitoringControlType.Repository);
        }

        /// <summary>
        /// Constructor for a application node
        /// </summary>
        /// <param name="applicationNode">the monitored application node</param>
        /// <param name="repositoryNode">the repository node of the application</param>
        public MonitoringNode(ApplicationNode applicationNode, RepositoryNode repositoryNode)
            : base(new VGFolderUIInformationHolder(MonitoringResources.MonitoringTitle, string.Empty, Guid.Empty, null), "0")
        {
            this.Initialize();
            this.runtime = applicationNode.Runtime;
            this.EntityName = applicationNode.DisplayName;
            // IsRepositoryMonitoring keeps its false default here, so the editor gets the
            // application title.
            _editor = new MonitoringEditor(this);
            this._editor.ucMonitoring1.SetRepositoryNode(repositoryNode);
            this._editor.ucMonitoring1.SetRuntime(applicationNode.Runtime);
            this._editor.ucMonitoring1.SetControlType(MonitoringControlType.Application);
            this._editor.ucMonitoring1.SetApplication(applicationNode.objVGApplication);
        }

        /// <summary>
        /// Both constructors already create the editor, so this usually returns that instance. A
        /// new editor is built, and IsMonitoringEditorActivated is set, only when _editor is null.
        /// </summary>
        public override VGEditor GetEditor()
        {
            if (_editor == null)
            {
                _editor = new MonitoringEditor(this);

                this.IsMonitoringEditorActivated = true;
            }

            return _editor;
        }

        internal MonitoringEditor MonitorEditor
        {
            get
            {
                return this._editor;
            }
        }

        /// <summary>
        /// The <code>Image</code> of the <code>Node</code>.
        /// </summary>
        public override NamedImage Image
        {
            get
            {
                // The image is created on first access and the same instance is reused after that.
                if (_image == null)
                {
                    _image = NamedImage.CreateImage(ImageResource.statistics_16, "MonitoringNode");
                }

                return _image;
            }
        }

        /// <summary>
        /// Left empty so the node adds no context-menu items of its own.
        /// </summary>
        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
        }

        /// <summary>
        /// refresh.
        /// </summary>
        public override void Refresh()
        {
            // The first call refreshes the editor and sets isLoaded, so every later call does
            // nothing until something clears that flag.
            if (!this.MonitorEditor.isLoaded)
            {
                this.GetEditor().Refresh();
                this.MonitorEditor.isLoaded = true;
            }
        }
    }
}
