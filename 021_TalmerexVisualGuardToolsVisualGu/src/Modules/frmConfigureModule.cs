using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Module;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules
{
    /// <summary>
    /// Edits a module's configuration object in a property grid. The grid works on the object
    /// given (callers keep a copy to put back on cancel); with OK the edited object is handed
    /// back as ModuleConfigurationInformation.
    /// </summary>
    internal class frmConfigureModule : Form
    {
        private PropertyGrid propertyGrid;
        private Button btnOk;
        private Button btnCancel;

        /// <param name="moduleConfiguration">The configuration to edit.</param>
        /// <param name="module">The identity or runtime module the configuration belongs to (its name titles the dialog).</param>
        public frmConfigureModule(VGIModuleConfigurationObject moduleConfiguration, object module)
        {
            InitializeComponent();

            ModuleConfigurationInformation = moduleConfiguration;
            propertyGrid.SelectedObject = moduleConfiguration;
            this.Text = Convert.ToString(module);
        }

        public VGIModuleConfigurationObject ModuleConfigurationInformation { get; private set; }

        private void InitializeComponent()
        {
            this.propertyGrid = new PropertyGrid();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.propertyGrid.Location = new System.Drawing.Point(12, 12);
            this.propertyGrid.Size = new System.Drawing.Size(460, 360);
            this.propertyGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            this.btnOk.Text = "OK";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(316, 382);
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 382);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 417);
            this.Controls.AddRange(new Control[] { propertyGrid, btnOk, btnCancel });
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
