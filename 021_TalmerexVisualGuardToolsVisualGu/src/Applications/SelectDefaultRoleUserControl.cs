/*
 * Drop-down editor for choosing an application's default role, built from the nodes of the
 * application's role folder. Only visible, non-special roles are listed, the current default is
 * preselected and the list is sorted. Clicking a role while the check box is on, or unchecking the
 * box by hand, closes the drop-down, and DefaultRole is read afterwards to get the choice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using System.Windows.Forms.Design;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
	/// <summary>
	/// Description résumée de SelectDefaultRoleUserControl.
	/// </summary>
	internal sealed class SelectDefaultRoleUserControl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;

		IWindowsFormsEditorService service = null;
		private System.Windows.Forms.CheckBox allowDefaultRoleCheckBox;
		DefaultRole role;
		private VGListView roleListView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
		private System.Windows.Forms.ColumnHeader descriptionColumnHeader;
		/// <summary>
		/// Set while the constructor changes the check box, to stop that change closing the
		/// drop-down.
		/// </summary>
		bool changeAllowDefaultRoleByProg = false;

        #region properties

        public DefaultRole DefaultRole
        {
            // Returns a new DefaultRole for the same application on each read: a null role when
            // unchecked or with nothing selected, else the RoleNode behind the selected item.
            get
            {
                if (!allowDefaultRoleCheckBox.Checked)
                {
                    return new DefaultRole(role.Application, null);
                }
                else
                {
                    if (this.roleListView.SelectedItems.Count > 0)
                    {
                        RoleNode roleSelected = (RoleNode)((VGListViewItem)this.roleListView.SelectedItems[0]).Node;
                        return new DefaultRole(role.Application, roleSelected);
                    }
                    else
                    {
                        return new DefaultRole(role.Application, null);
                    }
                        
                }
            }
        }
        #endregion
        #region Methods

        internal SelectDefaultRoleUserControl(DefaultRole role, IWindowsFormsEditorService service)
		{
			changeAllowDefaultRoleByProg = true;
			InitializeComponent();

			roleListView.SmallImageList = UINodeFactory.ImageList;

            this.role = role;
            this.service = service;

            // The foreach casts each node to RoleNode, so the folder must hold only role nodes or
            // the loop throws.
            foreach (RoleNode node in role.Application.RoleFolder.Nodes)
            {
                if (node.IsVisible && !node.IsSpecialRole)
                {
                    VGListViewItem item = UINodeFactory.CreateListViewItem(node);
                    roleListView.Items.Add(item);
                    if (role.Role != null && node == role.Role)
                    {
                        item.Selected = true;
                    }
                }
            }


            allowDefaultRoleCheckBox.Checked = (this.role.Role != null);
            // Sorting happens after preselection, and the selection stays on its item as the list
            // reorders.
            roleListView.Sort();

			changeAllowDefaultRoleByProg = false;

            // Default action, delete action and context menu are turned off once the list is
            // filled; the designer sets only the first and last.
            roleListView.DefaultActionEnabled = false;
            roleListView.DeleteActionEnabled = false;
            roleListView.DisplayContextMenu = false;
        }
        

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			if (disposing)
			{
                service = null;
                role = null;
                roleListView.Items.Clear();

				

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode dans l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDefaultRoleUserControl));
            this.allowDefaultRoleCheckBox = new System.Windows.Forms.CheckBox();
            this.roleListView = new Talmerex.VisualGuard.Common.UI.Nodes.VGListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.descriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // allowDefaultRoleCheckBox
            // 
            this.allowDefaultRoleCheckBox.AccessibleDescription = null;
            this.allowDefaultRoleCheckBox.AccessibleName = null;
            resources.ApplyResources(this.allowDefaultRoleCheckBox, "allowDefaultRoleCheckBox");
            this.allowDefaultRoleCheckBox.BackgroundImage = null;
            this.allowDefaultRoleCheckBox.Checked = true;
            this.allowDefaultRoleCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.allowDefaultRoleCheckBox.Font = null;
            this.allowDefaultRoleCheckBox.Name = "allowDefaultRoleCheckBox";
            this.allowDefaultRoleCheckBox.CheckedChanged += new System.EventHandler(this.allowDefaultRoleCheckBox_CheckedChanged);
            // 
            // roleListView
            // 
            this.roleListView.AccessibleDescription = null;
            this.roleListView.AccessibleName = null;
            resources.ApplyResources(this.roleListView, "roleListView");
            this.roleListView.BackgroundImage = null;
            this.roleListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.descriptionColumnHeader});
            this.roleListView.DefaultActionEnabled = false;
            this.roleListView.DisplayContextMenu = false;
            this.roleListView.Font = null;
            this.roleListView.FullRowSelect = true;
            this.roleListView.HideSelection = false;
            this.roleListView.MultiSelect = false;
            this.roleListView.Name = "roleListView";
            this.roleListView.ParentNode = null;
            this.roleListView.UseCompatibleStateImageBehavior = false;
            this.roleListView.View = System.Windows.Forms.View.Details;
            this.roleListView.Click += new System.EventHandler(this.roleListView_Click);
            // 
            // nameColumnHeader
            // 
            resources.ApplyResources(this.nameColumnHeader, "nameColumnHeader");
            // 
            // descriptionColumnHeader
            // 
            resources.ApplyResources(this.descriptionColumnHeader, "descriptionColumnHeader");
            // 
            // SelectDefaultRoleUserControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.roleListView);
            this.Controls.Add(this.allowDefaultRoleCheckBox);
            this.Name = "SelectDefaultRoleUserControl";
            this.Load += new System.EventHandler(this.SelectDefaultRoleUserControl_Load);
            this.ResumeLayout(false);

        }

        private void allowDefaultRoleCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking disables the list; only a user change, not the constructor's, closes the
			// drop-down.
			if (!allowDefaultRoleCheckBox.Checked)
			{
                roleListView.Enabled = false;
				if (!changeAllowDefaultRoleByProg)
				{
					service.CloseDropDown();
				}
			}
			else
			{
                roleListView.Enabled = true;
			}
		}
		#endregion

        private void roleListView_Click(object sender, System.EventArgs e)
		{
			// A click that leaves a role selected with the box checked commits the choice by
			// closing the drop-down.
			if (allowDefaultRoleCheckBox.Checked && roleListView.SelectedItems.Count > 0)
			{
				service.CloseDropDown();
			}
		}

		private void SelectDefaultRoleUserControl_Load(object sender, System.EventArgs e)
		{
			// Scrolls the preselected role into view after load.
			if (roleListView.SelectedItems.Count > 0)
			{
				roleListView.SelectedItems[0].EnsureVisible();
			}
        }
        #endregion
    }
}
