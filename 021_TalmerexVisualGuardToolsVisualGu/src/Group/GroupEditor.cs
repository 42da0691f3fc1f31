/*
 * Shows one group for editing: a header over an embedded ucEditGroup control that does the actual
 * editing. The constructor fills the header from the GroupNode and hands the node to the inner
 * control. Refresh reloads the inner control and then rebuilds the header from the group that
 * control now holds. OnEnabledChanged raises a flag around the base call so that Refresh does
 * nothing while the enabled state changes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Talmerex.VisualGuard.Security.Membership;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ResourceFiles;
using Talmerex.VisualGuard.Common.UI.Editor;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
	/// <summary> 
	/// Editor for GroupNode
	/// </summary>
    internal class GroupEditor : VGEditor
	{
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header _header;
    private DevExpress.Utils.ToolTipController toolTipController1;
		private System.Windows.Forms.ImageList imageList1;
    private ucEditGroup ucEditGroup1;

        public GroupEditor(GroupNode groupNode)
            : base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // The title is built by the shared helper from the entity type and display name, and
            // the description is copied once; only Refresh updates either afterwards.
            this._header.Title = CommonUIHelperFunctions.GetEntityEditorHeaderTitle(VGUIEntityTypes.Group, groupNode.DisplayName);
            this._header.Description = groupNode.Description;
            // The inner control keeps its own group, which Refresh later reads back through its
            // group field.
            this.ucEditGroup1.InitializeValues(groupNode);
        }

        public void EditRolesList()
        {
            // Passes straight through to the inner control.
            this.ucEditGroup1.EditRolesList();
        }

        // Mono repaints with Refresh when a dialog disables the window; that repaint reloads nothing,
        // so the users selected in the grid stay selected for the dialog's command.
        private bool enabledChanging;
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The finally block clears the flag even if a handler throws, so later Refresh calls
            // are not suppressed for good.
            enabledChanging = true;
            try { base.OnEnabledChanged(e); }
            finally { enabledChanging = false; }
        }

        public override void Refresh()
        {
            if (enabledChanging)
                return;
            // The inner control is refreshed before its group is read, so the header is rebuilt
            // from the group the control holds after reloading.
            this.ucEditGroup1.Refresh();
            VGGroup group = this.ucEditGroup1.group;
            this._header.Title = CommonUIHelperFunctions.GetEntityEditorHeaderTitle(VGUIEntityTypes.Group, group.DisplayName);
            this._header.Description = group.Description;
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupEditor));
            this._header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.ucEditGroup1 = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.ucEditGroup();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.BackColor = System.Drawing.SystemColors.Control;
            this._header.CausesValidation = false;
            resources.ApplyResources(this._header, "_header");
            this._header.Name = "_header";
            // 
            // ucEditGroup1
            // 
            resources.ApplyResources(this.ucEditGroup1, "ucEditGroup1");
            this.ucEditGroup1.Name = "ucEditGroup1";
            // 
            // GroupEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucEditGroup1);
            this.Controls.Add(this._header);
            this.Name = "GroupEditor";
            this.ResumeLayout(false);

		}
		#endregion

	}
}
