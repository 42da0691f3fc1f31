/*
 * Drop-down editor for choosing the role given to anonymous users of an application. The
 * constructor lists the application's roles, leaving out membership-manager roles and sorting by
 * name, and preselects the role already assigned; a check box turns the anonymous role on or off.
 * Unchecking it by hand closes the drop-down through the editor service, and the AnonymousRole
 * property builds the result from the check box and list selection when read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using System.Windows.Forms.Design;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    /// <summary>
    /// Description résumée de SelectAnonymousRoleUserControl.
    /// </summary>
    internal sealed class SelectAnonymousRoleUserControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Editor service that hosts this control; used only to close the drop-down.
        /// </summary>
        IWindowsFormsEditorService service = null;
        private System.Windows.Forms.CheckBox allowAnonymousCheckBox;
        AnonymousRole role;
        private System.Windows.Forms.ImageList imageList1;
        private ListView _rolesListView;
        private ColumnHeader colName;
        private ColumnHeader colDescription;
        /// <summary>
        /// True while the constructor sets the check box, so that programmatic change does not
        /// close the drop-down.
        /// </summary>
        bool changeAllowAnonymousByProg = false;

        #region Public Properties

        public AnonymousRole AnonymousRole
        {
            // Builds a new AnonymousRole on every read, keeping the original runtime and
            // application. The role is null when the box is unchecked or nothing is selected, and
            // otherwise it is the role of the selected list item.
            get
            {
                if (!allowAnonymousCheckBox.Checked)
                {
                    return new AnonymousRole(role.Runtime, role.objVGApplication, null);
                }
                else
                {
                    if (this._rolesListView.SelectedItems.Count > 0)
                    {
                        var roleSelected = ((SystemRoleItem)_rolesListView.SelectedItems[0])._role;
                        return new AnonymousRole(role.Runtime, role.objVGApplication, roleSelected);
                    }
                    else
                    {
                        return new AnonymousRole(role.Runtime, role.objVGApplication, null);
                    }
                }
            }
        }

        #endregion


        #region Methods

        internal SelectAnonymousRoleUserControl(AnonymousRole role, IWindowsFormsEditorService service)
        {
            changeAllowAnonymousByProg = true;
            InitializeComponent();

            _rolesListView.SmallImageList = imageList1;

            this.role = role;
            this.service = service;

            // Membership-manager roles are never offered; ToList below runs the query once before
            // the items are built.
            var enumOfRoles = from r in role.Runtime.Roles.GetAllRolesAsCollection(role.objVGApplication)
                              where !r.IsMembershipManagerRole
                              orderby r.Name
                              select r;

            this._rolesListView.Items.Clear();

            foreach (var roleVGVGUser in enumOfRoles.ToList())
            {
                var item = new SystemRoleItem(roleVGVGUser);
                // The current role is matched by RepositoryId rather than by object identity.
                if (this.role.objVGRole != null && this.role.objVGRole.RepositoryId == roleVGVGUser.RepositoryId)
                {
                    item.Selected = true;
                }
                _rolesListView.Items.Add(item);
            }

            this._rolesListView.Refresh();
            // Setting Checked here can raise CheckedChanged; the flag, still set, keeps that from
            // closing the drop-down.
            this.allowAnonymousCheckBox.Checked = (this.role.objVGRole != null);
            changeAllowAnonymousByProg = false;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Refresh();
        }
        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                service = null;
                role = null;
                // Drops the list items and the references to the service and role so the disposed
                // control no longer holds them.
                this._rolesListView.Items.Clear();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode dans l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectAnonymousRoleUserControl));
            this.allowAnonymousCheckBox = new System.Windows.Forms.CheckBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._rolesListView = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // allowAnonymousCheckBox
            // 
            resources.ApplyResources(this.allowAnonymousCheckBox, "allowAnonymousCheckBox");
            this.allowAnonymousCheckBox.Checked = true;
            this.allowAnonymousCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.allowAnonymousCheckBox.ImageKey = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.SR.DefaultApplicationDescription;
            this.allowAnonymousCheckBox.Name = "allowAnonymousCheckBox";
            this.allowAnonymousCheckBox.CheckedChanged += new System.EventHandler(this.allowAnonymousCheckBox_CheckedChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "RoleNode.ico");
            this.imageList1.Images.SetKeyName(1, "SpecialRoleEditorHeader.PNG");
            // 
            // _rolesListView
            // 
            resources.ApplyResources(this._rolesListView, "_rolesListView");
            this._rolesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colDescription});
            this._rolesListView.FullRowSelect = true;
            this._rolesListView.MultiSelect = false;
            this._rolesListView.Name = "_rolesListView";
            this._rolesListView.SmallImageList = this.imageList1;
            this._rolesListView.UseCompatibleStateImageBehavior = false;
            this._rolesListView.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, "colDescription");
            // 
            // SelectAnonymousRoleUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._rolesListView);
            this.Controls.Add(this.allowAnonymousCheckBox);
            this.Name = "SelectAnonymousRoleUserControl";
            this.Load += new System.EventHandler(this.SelectAnonymousUserUserControl_Load);
            this.ResumeLayout(false);

        }

        private void allowAnonymousCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking disables the list, so AnonymousRole ignores any selection, and closes the
            // drop-down only when the user made the change.
            if (!allowAnonymousCheckBox.Checked)
            {
                this._rolesListView.Enabled = false;
                if (!changeAllowAnonymousByProg)
                {
                    service.CloseDropDown();
                }
            }
            else
            {
                this._rolesListView.Enabled = true;
            }
        }
        #endregion

        private void roleListView_Click(object sender, System.EventArgs e)
        {
            if (allowAnonymousCheckBox.Checked && this._rolesListView.SelectedItems.Count > 0)
            {
                service.CloseDropDown();
            }
        }

        private void SelectAnonymousUserUserControl_Load(object sender, System.EventArgs e)
        {
            // Scrolls the preselected role into view once the control loads.
            if (this._rolesListView.SelectedItems.Count > 0)
            {
                this._rolesListView.SelectedItems[0].EnsureVisible();
            }
        }
        #endregion

        /// <summary>
        /// List item that shows a role's name with the first image in the list and keeps the role
        /// itself for AnonymousRole to read.
        /// </summary>
        class SystemRoleItem : ListViewItem
        {
            public Talmerex.VisualGuard.Security.Membership.VGRole _role;
            public SystemRoleItem(Talmerex.VisualGuard.Security.Membership.VGRole role)
                : base(role.Name)
            {
                _role = role;
                base.ImageIndex = 0;
            }
        }
    }
}
