/*
 * Shows the contents of the group folder: a header over a panel that hosts a ucSearchGroups search
 * list. The constructor sets the header, keeps the folder node and passes the node and its runtime
 * to the search control. It then fills the list at once, so the editor is not empty when first
 * shown. RefreshGroupsList rebuilds the search options and then the list; GroupFolderNode.Refresh
 * calls it after it reconciles the tree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ResourceFiles;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
	/// <summary> 
	/// Editor for GroupFolderNode
	/// </summary>
    internal class GroupFolderEditor : VGEditor
	{
		#region Private Fields

		private GroupFolderNode _groupFolderNode;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header header;
		private System.Windows.Forms.Panel panel1;
        private ImageList imageList1;
        private ucSearchGroups ucSearchGroups1;

		#endregion

        /// <summary>
        /// A list row for one group, with the name as text and then the description and the Id as
        /// sub-items, in that column order.
        /// </summary>
        private class VGGroupItem : ListViewItem
        {
            public VGGroup VGGroup;

            public VGGroupItem(VGGroup group)
            {
                // Index 0 is the only image set up in imageList1, the folder icon.
                this.ImageIndex = 0;

                this.VGGroup = group;
                this.Text = group.Name;
                this.SubItems.Add(group.Description);
                this.SubItems.Add(group.Id.ToString());
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupFolderEditor));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucSearchGroups1 = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups.ucSearchGroups();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.SystemColors.Control;
            this.header.CausesValidation = false;
            resources.ApplyResources(this.header, "header");
            this.header.Name = "header";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucSearchGroups1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ucSearchGroups1
            // 
            this.ucSearchGroups1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.ucSearchGroups1, "ucSearchGroups1");
            this.ucSearchGroups1.Name = "ucSearchGroups1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "group_FolderNode_48x48.ico");
            // 
            // GroupFolderEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.header);
            this.Name = "GroupFolderEditor";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the GroupFolderEditor class.
		/// </summary>
		public GroupFolderEditor(GroupFolderNode groupFolderNode)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.header.Title = CommonUIHelperFunctions.GetEntityEditorHeaderTitle(VGUIEntityTypes.Folder, groupFolderNode.DisplayName);
			this.header.Description = CommonResources.GroupFolderEditorHeaderDesc;

			this._groupFolderNode = groupFolderNode;
            // The search control uses the same runtime as the folder node.
            this.ucSearchGroups1.InitializeValues(this._groupFolderNode.Runtime, this._groupFolderNode);

            RefreshGroupsList();
		}
		#endregion

        internal void RefreshGroupsList()
        {
            // The options are rebuilt first so that the list refresh that follows works from the
            // current option set.
            this.ucSearchGroups1.RefillGroupSearchByOptions();
            this.ucSearchGroups1.RefreshGroupsList();
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Child controls are disposed with the form by this base call.
			base.Dispose( disposing );
		}
	}
}
