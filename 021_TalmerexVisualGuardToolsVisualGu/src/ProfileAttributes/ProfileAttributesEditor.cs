/*
 * Shows the profile attributes as a Windows Forms editor control that holds only a header docked
 * to the top. The constructor keeps the security runtime, builds the header in
 * InitializeComponent, then replaces the header's designer title and description with resource
 * strings. Refresh has no body, so calling it leaves the display unchanged.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.ProfileAttributes {

    using System.ComponentModel;
    using System.Windows.Forms;
    using Talmerex.VisualGuard.Common.UI.Editor;

    using Talmerex.VisualGuard.Security;
    using Talmerex.VisualGuard.Security.Action.Design.Wizard;

    /// <summary>
    /// A editor for displaying the profile attributes.
    /// </summary>
    public class ProfileAttributesEditor : VGEditor {

        #region Fields
        private Talmerex.VisualGuard.Security.VGSecurityRuntime _runtime;   
        private System.ComponentModel.IContainer components;
        private Header _header;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ProfileAttributesEditor"/> class.
        /// </summary>
        /// <param name="runtime">The runtime.</param>
        public ProfileAttributesEditor(VGSecurityRuntime runtime) {
          
            this._runtime = runtime;
            InitializeComponent();

            // InitializeComponent creates _header, so these assignments must follow it; they
            // replace the placeholder Title of empty text and the Description of "Description".
            this._header.Title = Talmerex.VisualGuard.Tools.VisualGuardConsole.ProfileAttributes.ResourceFiles.ProfileAttributesResources.ProfileAttributesTitle;
            this._header.Description = Talmerex.VisualGuard.Tools.VisualGuardConsole.ProfileAttributes.ResourceFiles.ProfileAttributesResources.ProfileAttributesDesc;
        }
        #endregion

        #region Public Methodss
        /// <summary>
        /// Refreshes the display data.
        /// </summary>
        public override void Refresh() {          
        }
        #endregion

        #region GUI Methods

        /// <summary>
        /// Release the editor.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing) {
            // InitializeComponent never assigns components, so this check skips disposal while it
            // stays null; base.Dispose still runs for either disposing value.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inits the GUI.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileAttributesEditor));
            this._header = new Header();
            this.SuspendLayout();

            // _header
            //
            this._header.BackColor = System.Drawing.SystemColors.Control;
            this._header.CausesValidation = false;
            this._header.Description = "Description";
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.Image = ((System.Drawing.Image)(resources.GetObject("_header.Image")));
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(1475, 64);
            this._header.TabIndex = 1;
            this._header.Title = "";
           
            // ProfileAttributesEditor
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._header);
            this.Name = "ProfileAttributesEditor";
            this.Size = new System.Drawing.Size(1475, 872);

            this.ResumeLayout(false);

        }
        
        #endregion
    }
}
