/*
 * Modal dialog that splits the roles available to a permission set into two list views, granted
 * and not granted, and lets the user move roles between them with the arrow buttons or a
 * double-click. The Roles setter fills both lists, either from the linked application and the
 * repository's shared-role folder or, with no application, from the security runtime. The Roles
 * getter builds a new collection from the granted list only once the dialog has returned OK. Moves
 * go through SelectNode and UnSelectNode, which check the permission set's CanGrantRole and the
 * runtime's grant/revoke right. DrawButton keeps both arrow buttons in step with the current
 * selections. Roles must be set before the form is shown, since AddNode and the getter read the
 * stored collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
	public class PermissionSetRolesSelectionForm : Form
	{

		#region variables

		/// <summary>
		/// The displayed linked roles.
		/// </summary>
		private PermissionSetRolesArray permSetRoles;

        /// <summary>
        /// Designer title, used as a format pattern with the permission set name as its argument.
        /// </summary>
        private string initialTitle;
        #endregion
        
        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PermissionSetRolesSelectionForm"/> class.
        /// </summary>
        public PermissionSetRolesSelectionForm()
		{
			InitializeComponent();
            // Captured before the Roles setter overwrites Text, so every assignment formats from
            // the same pattern.
            initialTitle = this.Text;
            this.unselectedListView.SmallImageList = UINodeFactory.ImageList;
            this.selectedListView.SmallImageList = UINodeFactory.ImageList;
            // Both lists are empty here, so both arrow buttons start disabled.
            DrawButton();
		}

        #endregion
        
        #region events

        /// <summary>
        /// Called from Load; a second call would attach each handler again and run DrawButton twice
        /// per change.
        /// </summary>
        internal void AttachEvents()
		{
			this.selectedListView.SelectedIndexChanged += new EventHandler(this.selectedListView_SelectedIndexChanged);
			this.unselectedListView.SelectedIndexChanged += new EventHandler(this.unselectedListView_SelectedIndexChanged);
		}

        #endregion

        #region Dispose resources
        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// <see cref="PermissionSetRolesSelectionForm" /> is reclaimed by garbage collection.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				// ListView.Clear removes columns as well as items.
				this.permSetRoles = null;
				this.unselectedListView.Clear();
				this.selectedListView.Clear();

			}
			base.Dispose(disposing);
		}

		#endregion

		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label unselectedLabel;
		private System.Windows.Forms.Label selectedLabel;
		private ImageButton selectImageButton;
		private ImageButton unselectImageButton;
		private System.Windows.Forms.ListView unselectedListView;
		private System.Windows.Forms.ListView selectedListView;
		private System.Windows.Forms.ColumnHeader nameColumnHeader;
		private System.Windows.Forms.ColumnHeader descriptionColumnHeader;
		private System.Windows.Forms.ColumnHeader selectedNameColumnHeader;
		private System.Windows.Forms.ColumnHeader selectedDescriptionColumnHeader;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Panel unselectedPanel;
		private System.Windows.Forms.Panel selectedPanel;
		private System.Windows.Forms.Panel buttonsPanel;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermissionSetRolesSelectionForm));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.selectImageButton = new Common.UI.ImageButton();
            this.unselectImageButton = new Common.UI.ImageButton();
            this.unselectedLabel = new System.Windows.Forms.Label();
            this.selectedLabel = new System.Windows.Forms.Label();
            this.unselectedListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.descriptionColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.selectedListView = new System.Windows.Forms.ListView();
            this.selectedNameColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.selectedDescriptionColumnHeader = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.unselectedPanel = new System.Windows.Forms.Panel();
            this.selectedPanel = new System.Windows.Forms.Panel();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel.SuspendLayout();
            this.unselectedPanel.SuspendLayout();
            this.selectedPanel.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.helpProvider.SetShowHelp(this.cancelButton, ((bool)(resources.GetObject("cancelButton.ShowHelp"))));
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.helpProvider.SetShowHelp(this.okButton, ((bool)(resources.GetObject("okButton.ShowHelp"))));
            // 
            // selectImageButton
            // 
            resources.ApplyResources(this.selectImageButton, "selectImageButton");
            this.helpProvider.SetHelpString(this.selectImageButton, resources.GetString("selectImageButton.HelpString"));
            this.selectImageButton.Name = "selectImageButton";
            this.helpProvider.SetShowHelp(this.selectImageButton, ((bool)(resources.GetObject("selectImageButton.ShowHelp"))));
            this.selectImageButton.ThemedImage = ((System.Drawing.Bitmap)(resources.GetObject("selectImageButton.ThemedImage")));
            this.selectImageButton.Click += new System.EventHandler(this.selectImageButton_Click);
            // 
            // unselectImageButton
            // 
            resources.ApplyResources(this.unselectImageButton, "unselectImageButton");
            this.helpProvider.SetHelpString(this.unselectImageButton, resources.GetString("unselectImageButton.HelpString"));
            this.unselectImageButton.Name = "unselectImageButton";
            this.helpProvider.SetShowHelp(this.unselectImageButton, ((bool)(resources.GetObject("unselectImageButton.ShowHelp"))));
            this.unselectImageButton.ThemedImage = ((System.Drawing.Bitmap)(resources.GetObject("unselectImageButton.ThemedImage")));
            this.unselectImageButton.Click += new System.EventHandler(this.unselectImageButton_Click);
            // 
            // unselectedLabel
            // 
            resources.ApplyResources(this.unselectedLabel, "unselectedLabel");
            this.unselectedLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.unselectedLabel.Name = "unselectedLabel";
            this.helpProvider.SetShowHelp(this.unselectedLabel, ((bool)(resources.GetObject("unselectedLabel.ShowHelp"))));
            // 
            // selectedLabel
            // 
            resources.ApplyResources(this.selectedLabel, "selectedLabel");
            this.selectedLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.selectedLabel.Name = "selectedLabel";
            this.helpProvider.SetShowHelp(this.selectedLabel, ((bool)(resources.GetObject("selectedLabel.ShowHelp"))));
            // 
            // unselectedListView
            // 
            resources.ApplyResources(this.unselectedListView, "unselectedListView");
            this.unselectedListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.descriptionColumnHeader});
            this.unselectedListView.FullRowSelect = true;
            this.helpProvider.SetHelpString(this.unselectedListView, resources.GetString("unselectedListView.HelpString"));
            this.unselectedListView.HideSelection = false;
            this.unselectedListView.Name = "unselectedListView";
            this.helpProvider.SetShowHelp(this.unselectedListView, ((bool)(resources.GetObject("unselectedListView.ShowHelp"))));
            this.unselectedListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.unselectedListView.UseCompatibleStateImageBehavior = false;
            this.unselectedListView.View = System.Windows.Forms.View.Details;
            this.unselectedListView.DoubleClick += new System.EventHandler(this.unselectedListView_DoubleClick);
            // 
            // nameColumnHeader
            // 
            resources.ApplyResources(this.nameColumnHeader, "nameColumnHeader");
            // 
            // descriptionColumnHeader
            // 
            resources.ApplyResources(this.descriptionColumnHeader, "descriptionColumnHeader");
            // 
            // selectedListView
            // 
            resources.ApplyResources(this.selectedListView, "selectedListView");
            this.selectedListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.selectedNameColumnHeader,
            this.selectedDescriptionColumnHeader});
            this.selectedListView.FullRowSelect = true;
            this.helpProvider.SetHelpString(this.selectedListView, resources.GetString("selectedListView.HelpString"));
            this.selectedListView.HideSelection = false;
            this.selectedListView.Name = "selectedListView";
            this.helpProvider.SetShowHelp(this.selectedListView, ((bool)(resources.GetObject("selectedListView.ShowHelp"))));
            this.selectedListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.selectedListView.UseCompatibleStateImageBehavior = false;
            this.selectedListView.View = System.Windows.Forms.View.Details;
            this.selectedListView.DoubleClick += new System.EventHandler(this.selectedListView_DoubleClick);
            // 
            // selectedNameColumnHeader
            // 
            resources.ApplyResources(this.selectedNameColumnHeader, "selectedNameColumnHeader");
            // 
            // selectedDescriptionColumnHeader
            // 
            resources.ApplyResources(this.selectedDescriptionColumnHeader, "selectedDescriptionColumnHeader");
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.unselectedPanel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.selectedPanel, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonsPanel, 1, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.helpProvider.SetShowHelp(this.tableLayoutPanel, ((bool)(resources.GetObject("tableLayoutPanel.ShowHelp"))));
            // 
            // unselectedPanel
            // 
            resources.ApplyResources(this.unselectedPanel, "unselectedPanel");
            this.unselectedPanel.Controls.Add(this.unselectedLabel);
            this.unselectedPanel.Controls.Add(this.unselectedListView);
            this.unselectedPanel.Name = "unselectedPanel";
            this.helpProvider.SetShowHelp(this.unselectedPanel, ((bool)(resources.GetObject("unselectedPanel.ShowHelp"))));
            // 
            // selectedPanel
            // 
            this.selectedPanel.Controls.Add(this.selectedLabel);
            this.selectedPanel.Controls.Add(this.selectedListView);
            resources.ApplyResources(this.selectedPanel, "selectedPanel");
            this.selectedPanel.Name = "selectedPanel";
            this.helpProvider.SetShowHelp(this.selectedPanel, ((bool)(resources.GetObject("selectedPanel.ShowHelp"))));
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.selectImageButton);
            this.buttonsPanel.Controls.Add(this.unselectImageButton);
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.Name = "buttonsPanel";
            this.helpProvider.SetShowHelp(this.buttonsPanel, ((bool)(resources.GetObject("buttonsPanel.ShowHelp"))));
            // 
            // PermissionSetRolesSelectionForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PermissionSetRolesSelectionForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PermissionSetRolesSelectionForm_FormClosing);
            this.Load += new System.EventHandler(this.PermissionSetRolesSelectionForm_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.unselectedPanel.ResumeLayout(false);
            this.unselectedPanel.PerformLayout();
            this.selectedPanel.ResumeLayout(false);
            this.selectedPanel.PerformLayout();
            this.buttonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }


		private void PermissionSetRolesSelectionForm_Load(object sender, EventArgs e)
		{
			// Restores geometry saved by the FormClosing handler.
			VGApplicationStorageExtended.RestorePositionAndSize(this);
			// Drops the selections that AddNode left while Roles filled the lists.
			this.unselectedListView.SelectedItems.Clear();
			this.selectedListView.SelectedItems.Clear();
			// Attached only now, so the many selection changes made while filling the lists never
			// reached DrawButton.
			this.AttachEvents();
		}


		/// <summary>
		/// Gets or set the collection of roles .
		/// </summary>
		public PermissionSetRolesArray Roles
		{
			get
			{
                // On Cancel, or while the dialog is still open, the collection given to the setter
                // comes back unchanged.
                if (this.DialogResult == DialogResult.OK)
				{
					// return roles
					RoleNode[] roles = new RoleNode[this.selectedListView.Items.Count];
					int i = 0;
                    foreach (VGListViewItem item in this.selectedListView.Items)
					{
						// Every row is created by AddNode from a RoleNode, so the cast holds for
						// rows added by this form.
						roles[i] = (RoleNode)item.Node;
						i = i + 1;
					}
					// The new collection keeps the permission set of the original one.
					return new PermissionSetRolesArray(this.permSetRoles.PermissionSet, roles);
				}

				return this.permSetRoles;
			}

			set
			{
				this.permSetRoles = value;
				// Example: a pattern with {0} and a permission set named Admin gives a title
				// containing Admin.
				this.Text = string.Format(this.initialTitle, this.permSetRoles.PermissionSet.Name);
      
      			// Clearing first lets Roles be assigned more than once without duplicate rows.
      			this.unselectedListView.Items.Clear();
				this.selectedListView.Items.Clear();

				// add all application roles in list views, selected if they are granted by the permission set
			
				// try to do that via the application
				if (this.permSetRoles.PermissionSet.Application != null)
				{
					// Each application role is looked up in the granted roles by ==; a match goes
					// to the granted list, a miss to the available list.
					foreach (RoleNode roleNode in this.permSetRoles.PermissionSet.Application.Roles)
					{
						RoleNode grantedRole = null;
						foreach (RoleNode selectedRoleNode in this.permSetRoles.Roles)
						{
							if (selectedRoleNode == roleNode)
							{
								grantedRole = selectedRoleNode;
                                break;
							}
						}

						if (grantedRole == null)
						{
                            this.AddNode(this.unselectedListView, roleNode);
						}
						else
						{
                            this.AddNode(this.selectedListView, grantedRole);
						}
					}

					// add all shared roles in list views, selected if they are granted by the permission set
					foreach (RoleNode roleNode in this.permSetRoles.PermissionSet.Application.Repository.SharedRoleFolder.Nodes)
					{
						// Same matching as above, applied to every node of the shared-role folder.
						RoleNode grantedRole = null;
						foreach (RoleNode selectedRoleNode in this.permSetRoles.Roles)
						{
							if (selectedRoleNode == roleNode)
							{
								grantedRole = selectedRoleNode;
								break;
							}
						}

						if (grantedRole == null)
						{
							this.AddNode(this.unselectedListView, roleNode);
						}
						else
						{
							this.AddNode(this.selectedListView, grantedRole);
						}
					}
				}
				else
				{
					// get list from runtime ! (no repository linked...)
					VGApplication application = this.permSetRoles.PermissionSet.Repository.Runtime.Application.GetApplication(this.permSetRoles.PermissionSet.objVGPermissionSet.ApplicationId);
					VGSecurityRuntime runtime = this.permSetRoles.PermissionSet.Repository.Runtime;
					// Granted roles are fetched once and scanned for every candidate role.
					VGRoleCollection grantedRoles = runtime.Roles.GetRolesByPermissionSet(this.permSetRoles.PermissionSet.objVGPermissionSet);
					foreach (VGRole role in runtime.Roles.GetAllRolesAsCollection(application))
					{
						bool found = false;
                        foreach (VGRole grantedRole in grantedRoles)
						{
							// Application roles match on RepositoryId, while shared roles below
							// match on RoleId.RoleId.
							if (role.RepositoryId == grantedRole.RepositoryId)
							{
                                // Rows here wrap a freshly created RoleNode, so the getter returns
                                // these new nodes.
                                RoleNode node = RoleNode.Create(this.permSetRoles.PermissionSet.Repository, role);
                                this.AddNode(this.selectedListView, node);
                                
								found = true;
								break;
							}
						}

						if (!found)
						{
                            RoleNode node = RoleNode.Create(this.permSetRoles.PermissionSet.Repository, role);
                            this.AddNode(this.unselectedListView, node);
						}
					}

					// add all shared roles in list views, selected if they are granted by the permission set
					foreach (VGRole role in runtime.Roles.GetAllSharedRolesAsCollection())
					{
						bool found = false;
						foreach (VGRole grantedRole in grantedRoles)
						{
							if (role.RoleId.RoleId == grantedRole.RoleId.RoleId)
							{
                               RoleNode node = RoleNode.Create(this.permSetRoles.PermissionSet.Repository, role);
                               this.AddNode(this.selectedListView, node);
                              
                               found = true;
								break;
							}
						}

						if (!found)
						{
                            RoleNode node = RoleNode.Create(this.permSetRoles.PermissionSet.Repository, role);
                            this.AddNode(this.unselectedListView, node);
						}
					}
				}
				// Recomputes button states from the selection AddNode left on the last added row
				// of each list.
				this.DrawButton();
			}
		}

        /// <summary>
        /// UnSelect node. Impacts UI if the user has the correct rights.
        /// </summary>
        private void UnSelectNode(RoleNode node)
        {
            // A role the permission set cannot grant stays in the granted list; the request is
            // ignored without a message.
            if (!this.permSetRoles.PermissionSet.CanGrantRole(node))
            {
                return;
            }

            // impact UI
            RemoveNode(this.selectedListView, node);
            AddNode(this.unselectedListView, node);
        }

        /// <summary>
        /// Select node. Impacts UI if the user has the correct rights.
        /// </summary>
        private void SelectNode(RoleNode node)
        {
            // Adding requires the permission set to be able to grant this role and the runtime to
            // allow granting permission sets to it.
            if (!this.permSetRoles.PermissionSet.CanGrantRole(node) || !this.IsGrantButtonEnabledForRole(node))
            {
                return;
            }

            // The row is rebuilt by AddNode rather than moved, so graying is re-evaluated for the
            // target list and the row becomes its only selection.
            RemoveNode(this.unselectedListView, node);
            AddNode(this.selectedListView, node);
        }

		/// <summary>
		/// Removes the node from the list.
		/// </summary>
		private void RemoveNode(ListView target, RoleNode node)
		{
            // remove from place
            foreach (VGListViewItem item in target.Items)
            {
                // Rows are matched by == on their Node, so every row holding this node is removed.
                if (item.Node == node)
                {
                 	item.Remove();
                }
            }
		}

		/// <summary>
		/// Adds the node to the list.
		/// </summary>
		private void AddNode(ListView target, RoleNode node)
		{
            // add in target
            VGListViewItem viewItem = UINodeFactory.CreateListViewItem(node);
            target.Items.Add(viewItem);
			// Gray marks a role the permission set cannot grant; graying is only visual, and
			// SelectNode and UnSelectNode do the blocking.
			if (!this.permSetRoles.PermissionSet.CanGrantRole(node))
			{
				viewItem.ForeColor = System.Drawing.Color.Gray;
			}

			// gray node if the permission set cannot be granted to the role
			if (target.Name == "unselectedListView" && !this.IsGrantButtonEnabledForRole(node))
			{
				viewItem.ForeColor = System.Drawing.Color.Gray;
			}

            // Leaves the new row as the list's only selected item.
            target.SelectedItems.Clear();
            viewItem.Selected = true;
		}


		#region Events

		private void unselectImageButton_Click(object sender, EventArgs e)
		{
			// Each selected granted row is passed to UnSelectNode, which skips roles that cannot
			// be granted.
			foreach (VGListViewItem item in this.selectedListView.SelectedItems)
			{
                    this.UnSelectNode((RoleNode)item.Node);
			}
		}


		private void selectImageButton_Click(object sender, EventArgs e)
		{
			// Each selected available row is passed to SelectNode, which skips roles failing
			// either check.
			foreach (VGListViewItem item in this.unselectedListView.SelectedItems)
			{
                    this.SelectNode((RoleNode)item.Node);
            }
		}


		private void unselectedListView_DoubleClick(object sender, EventArgs e)
		{
			// The focused row, not the selection, decides what a double-click moves; with no
			// focused row nothing happens.
			VGListViewItem item = this.unselectedListView.FocusedItem as VGListViewItem;
			if (item != null)
			{
                this.SelectNode((RoleNode)item.Node);
            }
		}


		private void selectedListView_DoubleClick(object sender, EventArgs e)
		{
			VGListViewItem item = this.selectedListView.FocusedItem as VGListViewItem;
			if (item != null)
			{
				this.UnSelectNode((RoleNode)item.Node);
			}
		}


        private void unselectedListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.DrawButton();
		}


        private bool IsGrantButtonEnabledForRole(RoleNode roleNode)
		{
            // Depends only on the role's objVGRole and the runtime administration, not on this
            // permission set.
            bool canGrantRevoke = roleNode.Repository.Runtime.Administration.CanGrantRevokePermissionSetToRole(roleNode.objVGRole);

            return canGrantRevoke;
		}


		private void DrawButton()
		{
			// Each iteration overwrites Enabled, so only the last selected row counts: with an
			// allowed row followed by a refused one, the button ends disabled.
			this.selectImageButton.Enabled = false;
			foreach (VGListViewItem item in this.unselectedListView.SelectedItems)
			{
				// Show button if role can be granted
                this.selectImageButton.Enabled = this.IsGrantButtonEnabledForRole((RoleNode)item.Node);
			}

			// Unlike the select button, this one is enabled as soon as any selected granted row
			// passes CanGrantRole.
			this.unselectImageButton.Enabled = false;
			foreach (VGListViewItem item in this.selectedListView.SelectedItems)
			{
				// Show button if role can be granted
				if (this.permSetRoles.PermissionSet.CanGrantRole((RoleNode)item.Node))
				{
					this.unselectImageButton.Enabled = true;
					return;
				}
			}
		}

		#endregion events
		private void selectedListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.DrawButton();
		}

		private void PermissionSetRolesSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs on every close, OK or Cancel, so Load can restore the geometry next time.
			VGApplicationStorageExtended.SavePositionAndSize(this);
		}

	}
}
