namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    partial class SelectRoleForGroup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectRoleForGroup));
            this.chkIsMembershipRoles = new System.Windows.Forms.CheckBox();
            this.tvAllRoles = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblIsRolePropagated = new System.Windows.Forms.Label();
            this.grpPropagation = new System.Windows.Forms.GroupBox();
            this.btnPropagateRole = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpListRoles = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpPropagation.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpListRoles.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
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
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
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
            // lblIsRolePropagated
            // 
            resources.ApplyResources(this.lblIsRolePropagated, "lblIsRolePropagated");
            this.lblIsRolePropagated.Name = "lblIsRolePropagated";
            // 
            // grpPropagation
            // 
            this.grpPropagation.Controls.Add(this.btnPropagateRole);
            this.grpPropagation.Controls.Add(this.lblIsRolePropagated);
            resources.ApplyResources(this.grpPropagation, "grpPropagation");
            this.grpPropagation.Name = "grpPropagation";
            this.grpPropagation.TabStop = false;
            // 
            // btnPropagateRole
            // 
            this.btnPropagateRole.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPropagateRole.Image = ImageResource.link_symbol;
            resources.ApplyResources(this.btnPropagateRole, "btnPropagateRole");
            this.btnPropagateRole.Name = "btnPropagateRole";
            this.btnPropagateRole.UseVisualStyleBackColor = true;
            this.btnPropagateRole.Click += new System.EventHandler(this.btnPropagateRole_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // grpListRoles
            // 
            this.grpListRoles.Controls.Add(this.tvAllRoles);
            this.grpListRoles.Controls.Add(this.chkIsMembershipRoles);
            resources.ApplyResources(this.grpListRoles, "grpListRoles");
            this.grpListRoles.Name = "grpListRoles";
            this.grpListRoles.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grpListRoles, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.grpPropagation, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // SelectRoleForGroup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectRoleForGroup";
            this.ShowIcon = false;
            this.grpPropagation.ResumeLayout(false);
            this.grpPropagation.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.grpListRoles.ResumeLayout(false);
            this.grpListRoles.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox chkIsMembershipRoles;
        private System.Windows.Forms.TreeView tvAllRoles;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblIsRolePropagated;
        private System.Windows.Forms.GroupBox grpPropagation;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpListRoles;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnPropagateRole;
    }
}
