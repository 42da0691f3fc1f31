/*
 * Drop-down content for picking one console role as the anonymous system role. The constructor
 * lists the console application's roles, leaving out membership-manager roles, and sorts them by
 * name. It preselects the role whose RepositoryId matches the given Guid and ticks the checkbox
 * when that Guid is not empty. AnonymousSystemRole returns null when the box is unchecked or
 * nothing is selected; otherwise it wraps the selected role. Double-clicking a row closes the
 * editor service's drop-down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
	public class SelectAnonymousSystemRoleUserControl : UserControl
	{
		public SelectAnonymousSystemRoleUserControl(VGSecurityRuntime runtime, Guid roleDefaultSelected, IWindowsFormsEditorService service)
		{
			InitializeComponent();

			_service = service;

			List<VGRole> roles = runtime.Roles.GetAllRolesAsCollection(VGApplicationInformation.VisualGuardConsoleId)
				.Where(r => !r.IsMembershipManagerRole)
				.OrderBy(r => r.Name)
				.ToList();

			foreach (VGRole role in roles)
			{
				SystemRoleItem item = new SystemRoleItem(role);

				if (roleDefaultSelected == role.RepositoryId)
				{
					item.Selected = true;
				}
				
				_rolesListView.Items.Add(item);
			}

			_rolesListView.Refresh();

			_allowAnonymousConsoleRole.Checked = roleDefaultSelected != Guid.Empty;

			// Called directly because assigning false to a box that is already unchecked raises no
			// CheckedChanged event, which would leave the list enabled.
			_allowAnonymousConsoleRole_CheckedChanged(this, EventArgs.Empty);
		}

		public AnonymousSystemRole AnonymousSystemRole
		{
			get
			{
				if (_allowAnonymousConsoleRole.Checked && _rolesListView.SelectedItems.Count > 0)
				{
					return ((SystemRoleItem)_rolesListView.SelectedItems[0]).Role;
				}
				return null;
			}
		}

		void _allowAnonymousConsoleRole_CheckedChanged(object sender, EventArgs e)
		{
			_rolesListView.Enabled = _allowAnonymousConsoleRole.Checked;
			// Turning the option on with nothing selected picks the first role, so the property
			// returns a role instead of null.
			if (_allowAnonymousConsoleRole.Checked && _rolesListView.SelectedItems.Count == 0 && _rolesListView.Items.Count > 0)
				_rolesListView.Items[0].Selected = true;
		}

		private void _rolesListView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			_service.CloseDropDown();
		}

		#region Private Classes

		private class SystemRoleItem : ListViewItem
		{
			private VGRole _role;
			public SystemRoleItem(VGRole role)
				: base(role.Name)
			{
				_role = role;
				// Image index 0 is the role icon in imageList1.
				this.ImageIndex = 0;
			}

			public AnonymousSystemRole Role
			{
				get
				{
					// Each read builds a new wrapper around the same role.
					return new AnonymousSystemRole(_role);
				}
			}
		}
		#endregion

		#region Overrides
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		private IContainer components;
		private IWindowsFormsEditorService _service;
		private Panel panel1;
		private CheckBox _allowAnonymousConsoleRole;
		private ListView _rolesListView;
		private ImageList imageList1;
		private ColumnHeader colName;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectAnonymousSystemRoleUserControl));
			this.panel1 = new System.Windows.Forms.Panel();
			this._allowAnonymousConsoleRole = new System.Windows.Forms.CheckBox();
			this._rolesListView = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this._allowAnonymousConsoleRole);
			this.panel1.Name = "panel1";
			// 
			// _allowAnonymousConsoleRole
			// 
			resources.ApplyResources(this._allowAnonymousConsoleRole, "_allowAnonymousConsoleRole");
			this._allowAnonymousConsoleRole.ImageKey = SR.DefaultApplicationDescription;
			this._allowAnonymousConsoleRole.Name = "_allowAnonymousConsoleRole";
			this._allowAnonymousConsoleRole.UseVisualStyleBackColor = true;
			this._allowAnonymousConsoleRole.CheckedChanged += new System.EventHandler(this._allowAnonymousConsoleRole_CheckedChanged);
			// 
			// _rolesListView
			// 
			resources.ApplyResources(this._rolesListView, "_rolesListView");
			this._rolesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName});
			this._rolesListView.FullRowSelect = true;
			this._rolesListView.MultiSelect = false;
			this._rolesListView.Name = "_rolesListView";
			this._rolesListView.SmallImageList = this.imageList1;
			this._rolesListView.UseCompatibleStateImageBehavior = false;
			this._rolesListView.View = System.Windows.Forms.View.Details;
			this._rolesListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._rolesListView_MouseDoubleClick);
			// 
			// colName
			// 
			resources.ApplyResources(this.colName, "colName");
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "RoleNode.ico");
			this.imageList1.Images.SetKeyName(1, "SpecialRoleEditorHeader.PNG");
			// 
			// SelectAnonymousSystemRoleUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._rolesListView);
			this.Controls.Add(this.panel1);
			this.Name = "SelectAnonymousSystemRoleUserControl";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
