namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    /// <summary>
    /// Select Role form
    /// </summary>
    public partial class SelectRoleForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.CheckBox chkIsMembershipRoles;
        private System.Windows.Forms.TreeView tvAllRoles;
        private System.Windows.Forms.Label unselectedLabel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private Talmerex.VisualGuard.Common.UI.TreeNodes.VGTreeViewActionMenu tvAllRolesActionMenu;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectRoleForm));
            this.chkIsMembershipRoles = new System.Windows.Forms.CheckBox();
            this.tvAllRoles = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.unselectedLabel = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tvAllRolesActionMenu = new Talmerex.VisualGuard.Common.UI.TreeNodes.VGTreeViewActionMenu();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkIsMembershipRoles
            // 
            resources.ApplyResources(this.chkIsMembershipRoles, "chkIsMembershipRoles");
            this.chkIsMembershipRoles.Name = "chkIsMembershipRoles";
            this.chkIsMembershipRoles.UseVisualStyleBackColor = true;
            this.chkIsMembershipRoles.CheckedChanged += new System.EventHandler(this.chkIsMembershipRoles_CheckedChanged);
            // 
            // tvAllRoles
            // 
            resources.ApplyResources(this.tvAllRoles, "tvAllRoles");
            this.tvAllRoles.ImageList = this.imageList1;
            this.tvAllRoles.Name = "tvAllRoles";
            this.tvAllRoles.ShowNodeToolTips = true;
            this.tvAllRoles.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvAllRoles_BeforeSelect);
            this.tvAllRoles.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvAllRoles_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ActionNode.ico");
            this.imageList1.Images.SetKeyName(1, "ApplicationNode.ico");
            this.imageList1.Images.SetKeyName(2, "FolderNode.ico");
            this.imageList1.Images.SetKeyName(3, "GrantedPermissionNode.ico");
            this.imageList1.Images.SetKeyName(4, "GroupDelete.ico");
            this.imageList1.Images.SetKeyName(5, "GroupFolderNode.ico");
            this.imageList1.Images.SetKeyName(6, "GroupNode.ico");
            this.imageList1.Images.SetKeyName(7, "MembershipRoleNode.ico");
            this.imageList1.Images.SetKeyName(8, "MembershipRoleNodeDisabled.ico");
            this.imageList1.Images.SetKeyName(9, "PermissionFolderNode.ico");
            this.imageList1.Images.SetKeyName(10, "PermissionNode.ico");
            this.imageList1.Images.SetKeyName(11, "PermissionSetFolderNode.ico");
            this.imageList1.Images.SetKeyName(12, "PermissionSetNode.ico");
            this.imageList1.Images.SetKeyName(13, "PermissionSubFolderNode.ico");
            this.imageList1.Images.SetKeyName(14, "RoleFolderNode.ico");
            this.imageList1.Images.SetKeyName(15, "RoleNode.ico");
            this.imageList1.Images.SetKeyName(16, "SharedRoleFolderNode.ico");
            this.imageList1.Images.SetKeyName(17, "SharedRoleNode.ico");
            this.imageList1.Images.SetKeyName(18, "SubPermissionSetNode.ico");
            this.imageList1.Images.SetKeyName(19, "UserEditorHeader.png");
            this.imageList1.Images.SetKeyName(20, "UserFolderNode.ico");
            this.imageList1.Images.SetKeyName(21, "16x16.ico");
            this.imageList1.Images.SetKeyName(22, "ApplicationEditorHeader.png");
            this.imageList1.Images.SetKeyName(23, "SpecialRoleEditorHeader.PNG");
            this.imageList1.Images.SetKeyName(24, "MembershipRoleNode.ico");
            // 
            // unselectedLabel
            // 
            resources.ApplyResources(this.unselectedLabel, "unselectedLabel");
            this.unselectedLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.unselectedLabel.Name = "unselectedLabel";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Name = "panel1";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tvAllRolesActionMenu
            // 
            resources.ApplyResources(this.tvAllRolesActionMenu, "tvAllRolesActionMenu");
            this.tvAllRolesActionMenu.AssignedTreeView = this.tvAllRoles;
            this.tvAllRolesActionMenu.BackColor = System.Drawing.SystemColors.Control;
            this.tvAllRolesActionMenu.FlatAppearance.BorderSize = 0;
            this.tvAllRolesActionMenu.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.tvAllRolesActionMenu.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.tvAllRolesActionMenu.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.tvAllRolesActionMenu.Name = "tvAllRolesActionMenu";
            this.tvAllRolesActionMenu.UseVisualStyleBackColor = false;
            // 
            // SelectRoleForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvAllRolesActionMenu);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.unselectedLabel);
            this.Controls.Add(this.chkIsMembershipRoles);
            this.Controls.Add(this.tvAllRoles);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectRoleForm";
            this.ShowIcon = false;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
