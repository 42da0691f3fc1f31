/*
 * Lists the profile attributes defined for groups: a header with fixed resource texts over a
 * ucViewProfileAttributes control. The runtime is kept at construction, but the control is set up
 * only on the first Refresh. Every Refresh, including the first, then reloads the attribute list.
 */
using System;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.ResourceFiles;
using System.ComponentModel;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
    public class GroupProfileEditor : VGEditor
    {
        private VGSecurityRuntime _runtime;
        private System.ComponentModel.IContainer components;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header _header;
        private ucViewProfileAttributes ucViewProfileAttributes1;

        public GroupProfileEditor(VGSecurityRuntime runtime)
        {
            this._runtime = runtime;
            InitializeComponent();
            this._header.Title = GroupResources.GroupProfileAttributesTitle;
            this._header.Description = GroupResources.GroupProfileAttributesDesc;
        }

        public override void Refresh()
        {
            // The control checks its own flag, so the runtime and factory are set up only once;
            // later calls only reload the list.
            if (!this.ucViewProfileAttributes1.IsFactoryAndRuntime_Initialized)
            {
                // The Group attribute type limits the control to group profile attributes.
                this.ucViewProfileAttributes1.SetRuntimeAndCreateFactory(VGEntityProfileAttributeType.Group, this._runtime);
            }
            this.ucViewProfileAttributes1.RefreshProfileAttributes();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Child controls are disposed with the editor by this base call.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupProfileEditor));
            this._header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.ucViewProfileAttributes1 = new Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ucViewProfileAttributes();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.BackColor = System.Drawing.SystemColors.Control;
            this._header.CausesValidation = false;
            this._header.Description = "Description";
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.Image = ((System.Drawing.Image)(resources.GetObject("_header.Image")));
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(1435, 64);
            this._header.TabIndex = 1;
            this._header.Title = "";
            // 
            // ucViewProfileAttributes1
            // 
            this.ucViewProfileAttributes1.AutoSize = true;
            this.ucViewProfileAttributes1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucViewProfileAttributes1.Location = new System.Drawing.Point(0, 64);
            this.ucViewProfileAttributes1.Margin = new System.Windows.Forms.Padding(0);
            this.ucViewProfileAttributes1.Name = "ucViewProfileAttributes1";
            this.ucViewProfileAttributes1.Size = new System.Drawing.Size(1435, 825);
            this.ucViewProfileAttributes1.TabIndex = 2;
            // 
            // GroupProfileEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucViewProfileAttributes1);
            this.Controls.Add(this._header);
            this.Name = "GroupProfileEditor";
            this.Size = new System.Drawing.Size(1435, 889);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
