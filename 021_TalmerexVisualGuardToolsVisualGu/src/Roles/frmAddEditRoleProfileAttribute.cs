/*
 * Shows a dialog that adds a role profile attribute when none is passed, or edits the one passed.
 * The constructor chooses the icon and title from that null check, then creates the shared
 * attribute editor control in code. It subscribes to the control's completed and canceled events,
 * docks it, adds it to the form, and only then initializes it for the Role entity type with the
 * runtime, the category list and the attribute. The dialog's result comes from those two events:
 * OK on completion, Cancel on cancellation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile.ResourceFiles;
using System.Drawing;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Dialog that adds or edits a single role profile attribute by hosting the shared attribute
    /// editor control; it closes by setting DialogResult when the control reports completion or
    /// cancellation.
    /// </summary>
    public class frmAddEditRoleProfileAttribute : Form
    {
        private ucAddEditProfileAttribute ucAddEditProfileAttribute1;
        private System.ComponentModel.IContainer components;

        #region Constructor

        /// <summary>
        /// profileAttribute defaults to null, which selects add mode; a non-null attribute selects
        /// edit mode and is handed unchanged to the editor control.
        /// </summary>
        public frmAddEditRoleProfileAttribute(VGSecurityRuntime runtime,List<string> lstAttributeCategories,VGCommonProfileAttribute profileAttribute = null)
        {
            InitializeComponent();
            if (profileAttribute == null)
            {
                this.Icon = ImageResource.NewAttribute_icon;
                this.Text = ProfileAttributeResource.NewRoleProfileAttribute;
            }
            else 
            {
                this.Icon = ImageResource.EditAttribute_icon;
                this.Text = ProfileAttributeResource.EditRoleProfileAttribute;
            }
            // The editor control is built here, after InitializeComponent, instead of in the
            // designer method. Its handlers are attached and it is placed on the form before
            // InitializeControls runs.
            this.ucAddEditProfileAttribute1 = new ucAddEditProfileAttribute();
            this.ucAddEditProfileAttribute1.OperationCanceled += new EventHandler(ucAddEditProfileAttribute1_OperationCanceled);
            this.ucAddEditProfileAttribute1.OperationCompleted += new EventHandler(ucAddEditProfileAttribute1_OperationCompleted);
            this.ucAddEditProfileAttribute1.Dock = DockStyle.Fill;
            this.Controls.Add(this.ucAddEditProfileAttribute1);
            // The entity type passed here is fixed to Role; the same control serves other entity
            // types when given another value.
            this.ucAddEditProfileAttribute1.InitializeControls(VGEntityProfileAttributeType.Role,runtime,lstAttributeCategories,profileAttribute);
        }

        #endregion Constructor

        #region Event Handler
        void ucAddEditProfileAttribute1_OperationCompleted(object sender, EventArgs e)
        {
            // On a modal form, assigning DialogResult closes the form and becomes the value
            // ShowDialog returns, so no explicit Close is needed.
            this.DialogResult = DialogResult.OK;
        }

        void ucAddEditProfileAttribute1_OperationCanceled(object sender, EventArgs e)
        {
            // Cancel is reported the same way, so the caller only has to check ShowDialog's
            // result.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmAddEditRoleProfileAttribute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(448, 254);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddEditRoleProfileAttribute";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add/Edit Role profile attribute";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
