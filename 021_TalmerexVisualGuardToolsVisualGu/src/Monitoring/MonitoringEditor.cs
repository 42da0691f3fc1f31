/*
 * A console editor page for monitoring a repository or an application, made of a header and an
 * embedded ucMonitoring control. The node-based constructor picks the header title by asking the
 * node whether it monitors a repository. Refresh makes sure a window handle exists and then
 * refreshes the inner control. The isLoaded flag is left for MonitoringNode to set after the first
 * refresh.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using global::Talmerex.VisualGuard.Common.UI.Editor;
    using global::Talmerex.VisualGuard.Security.Action.Design.Wizard;
    using global::Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

    /// <summary>
    /// Editor displaying the monitoring of a repository or an application.
    /// </summary>
    internal class MonitoringEditor : VGEditor
    {
        /// <summary>
        /// Set by MonitoringNode.Refresh after the first refresh, so that later node refreshes skip
        /// reloading this editor.
        /// </summary>
        internal bool isLoaded = false;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Header header;
        private Panel panel1;
        private ImageList imageList1;
        /// <summary>
        /// Internal so MonitoringNode can pass it the repository node, runtime, control type and
        /// application right after construction.
        /// </summary>
        internal ucMonitoring ucMonitoring1;

        #region Constructor & Init
        /// <summary>
        /// Constructor for VGEditor.
        /// </summary>
        public MonitoringEditor()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }
        #endregion

        #region Constructor & Init
        /// <summary>
        /// Constructor for VGEditor.
        /// </summary>
        /// <param name="monitorNode">the monitoring node to edit.</param>			
        public MonitoringEditor(MonitoringNode monitorNode)
            : this()
        {
            // Application monitoring is the default; only a node flagged as repository monitoring
            // switches the title to the repository form.
            CommonUIHelper.VGUIEntityTypes entityType = VGUIEntityTypes.MonitoringApplication; 

            if (monitorNode.IsRepositoryMonitoring)
            {
                entityType = VGUIEntityTypes.MonitoringRepository;
            }

            // Reads monitorNode.EntityName, so the node must set it before creating this editor.
            this.header.Title = CommonUIHelperFunctions.GetEntityEditorHeaderTitle(entityType, monitorNode.EntityName);
        }
        #endregion

        #region Methods

        public override void Refresh()
        {
            // Reading Handle forces the window handle to be created, so the inner control can
            // refresh even before the editor has been shown.
            if (!this.IsHandleCreated)
            {
                IntPtr handle = this.Handle;
            }

            this.ucMonitoring1.Refresh();
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitoringEditor));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucMonitoring1 = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring.ucMonitoring();
            this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "attendance16.png");
            this.imageList1.Images.SetKeyName(1, "historical-chart16.png");
            this.imageList1.Images.SetKeyName(2, "realtime-chart16.png");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.ucMonitoring1);
            this.panel1.Name = "panel1";
            // 
            // ucMonitoring1
            // 
            resources.ApplyResources(this.ucMonitoring1, "ucMonitoring1");
            this.ucMonitoring1.Name = "ucMonitoring1";
            // 
            // header
            // 
            resources.ApplyResources(this.header, "header");
            this.header.BackColor = System.Drawing.SystemColors.Control;
            this.header.CausesValidation = false;
            this.header.Image =  global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring.ImageResource.statistics_48;
            this.header.Name = "header";
            // 
            // MonitoringEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.header);
            this.Name = "MonitoringEditor";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
