namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    partial class GroupSelectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TreeView tvGroups;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imageList1;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupSelectionForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tvGroups = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tvGroups, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tvGroups
            // 
            resources.ApplyResources(this.tvGroups, "tvGroups");
            this.tvGroups.Name = "tvGroups";
            this.tvGroups.ShowNodeToolTips = true;
            this.tvGroups.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvGroups_BeforeExpand);
            this.tvGroups.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvGroups_BeforeSelect);
            this.tvGroups.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvGroups_AfterSelect);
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
            // 
            // GroupSelectionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupSelectionForm";
            this.ShowIcon = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
