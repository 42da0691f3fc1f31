/*
 * Editor panel showing the role profile attributes of one security runtime, with a header at the
 * top and a ucViewProfileAttributes control filling the rest. The runtime passed to the
 * constructor reaches that control only on the first Refresh, which builds its factory for the
 * Role attribute type. Every Refresh then reloads the attributes, so the panel shows no data until
 * Refresh has run.
 */
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Class responsible for role's profile editor.
    /// </summary>
    internal class RoleProfileEditor : VGEditor
    {
        #region Member variables
        private VGSecurityRuntime _runtime;
        private System.ComponentModel.IContainer components;
        private Header _header;
        private ucViewProfileAttributes ucViewProfileAttributes1;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the RoleProfileEditor class.
        /// </summary>
        /// <param name="runtime"><see cref="VGSecurityRuntime"/> to which the profile belongs.</param>
        public RoleProfileEditor(VGSecurityRuntime runtime)
        {
            _runtime = runtime;

            InitializeComponent();

            // Replaces the placeholder title and description set in InitializeComponent, so these
            // lines must stay after that call.
            _header.Title = RoleResources.RoleProfileAttributesTitle;
            _header.Description = RoleResources.RoleProfileAttributesDesc;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Refreshes the role profile attributes.
        /// </summary>
        public override void Refresh()
        {
            // This flag stops the factory from being built twice; later calls go straight to
            // reloading the attributes.
            if (!ucViewProfileAttributes1.IsFactoryAndRuntime_Initialized)
            {
                ucViewProfileAttributes1.SetRuntimeAndCreateFactory(VGEntityProfileAttributeType.Role, _runtime);
            }
            ucViewProfileAttributes1.RefreshProfileAttributes();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Designer layout at 984 by 567. The view is added to Controls before the header, so
        /// WinForms docking gives the header its 64-pixel top strip and the view fills the
        /// remaining area.
        /// </summary>
        private void InitializeComponent()
        {
            this._header = new Header();
            this.ucViewProfileAttributes1 = new ucViewProfileAttributes();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.BackColor = SystemColors.Control;
            this._header.CausesValidation = false;
            this._header.Description = "Description";
            this._header.Dock = DockStyle.Top;
            this._header.Image = (Image)ImageResource.RoleEditorHeader;
            this._header.Location = new Point(0, 0);
            this._header.Name = "_header";
            this._header.Size = new Size(984, 64);
            this._header.TabIndex = 1;
            this._header.Title = "";
            // 
            // ucViewProfileAttributes1
            // 
            this.ucViewProfileAttributes1.AutoSize = true;
            this.ucViewProfileAttributes1.Dock = DockStyle.Fill;
            this.ucViewProfileAttributes1.Location = new Point(0, 64);
            this.ucViewProfileAttributes1.Margin = new Padding(0);
            this.ucViewProfileAttributes1.Name = "ucViewProfileAttributes1";
            this.ucViewProfileAttributes1.Size = new Size(984, 503);
            this.ucViewProfileAttributes1.TabIndex = 2;
            // 
            // RoleProfileEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ucViewProfileAttributes1);
            this.Controls.Add(this._header);
            this.Name = "RoleProfileEditor";
            this.Size = new Size(984, 567);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
