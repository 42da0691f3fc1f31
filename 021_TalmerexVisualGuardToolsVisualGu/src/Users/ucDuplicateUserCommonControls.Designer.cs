namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    internal class ucDuplicateUserCommonControls : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpAssignUserToGroups;
        private System.Windows.Forms.CheckBox chkIsAssignUserToIdenticalGroups;
        private System.Windows.Forms.GroupBox grpGrantRoleToUsers;
        private System.Windows.Forms.CheckBox chkIsGrantRolesToUser;


        public ucDuplicateUserCommonControls()
        {
            InitializeComponent();
        }

        public bool IsAssignUserToIdenticalGroups
        {
            get { return chkIsAssignUserToIdenticalGroups.Checked; }
            private set { chkIsAssignUserToIdenticalGroups.Checked = value; }
        }

        public bool IsGrantIdenticalRolesToUser
        {
            get { return chkIsGrantRolesToUser.Checked; }
            private set { chkIsGrantRolesToUser.Checked = value; }
        }

        public bool chkIsAssignUserToIdenticalGroups_Enabled
        {
            get { return chkIsAssignUserToIdenticalGroups.Enabled; }
            set { chkIsAssignUserToIdenticalGroups.Enabled = value; }
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
                typeof(ucDuplicateUserCommonControls));
            grpAssignUserToGroups = new System.Windows.Forms.GroupBox();
            chkIsAssignUserToIdenticalGroups = new System.Windows.Forms.CheckBox();
            grpGrantRoleToUsers = new System.Windows.Forms.GroupBox();
            chkIsGrantRolesToUser = new System.Windows.Forms.CheckBox();
            grpAssignUserToGroups.SuspendLayout();
            grpGrantRoleToUsers.SuspendLayout();
            SuspendLayout();
            // 
            // grpAssignUserToGroups
            // 
            resources.ApplyResources(grpAssignUserToGroups, "grpAssignUserToGroups");
            grpAssignUserToGroups.Controls.Add(chkIsAssignUserToIdenticalGroups);
            grpAssignUserToGroups.Name = "grpAssignUserToGroups";
            grpAssignUserToGroups.TabStop = false;
            // 
            // chkIsAssignUserToIdenticalGroups
            // 
            resources.ApplyResources(chkIsAssignUserToIdenticalGroups, "chkIsAssignUserToIdenticalGroups");
            chkIsAssignUserToIdenticalGroups.Checked = true;
            chkIsAssignUserToIdenticalGroups.CheckState = System.Windows.Forms.CheckState.Checked;
            chkIsAssignUserToIdenticalGroups.Name = "chkIsAssignUserToIdenticalGroups";
            chkIsAssignUserToIdenticalGroups.UseVisualStyleBackColor = true;
            // 
            // grpGrantRoleToUsers
            // 
            resources.ApplyResources(grpGrantRoleToUsers, "grpGrantRoleToUsers");
            grpGrantRoleToUsers.Controls.Add(chkIsGrantRolesToUser);
            grpGrantRoleToUsers.Name = "grpGrantRoleToUsers";
            grpGrantRoleToUsers.TabStop = false;
            // 
            // chkIsGrantRolesToUser
            // 
            resources.ApplyResources(chkIsGrantRolesToUser, "chkIsGrantRolesToUser");
            chkIsGrantRolesToUser.Checked = true;
            chkIsGrantRolesToUser.CheckState = System.Windows.Forms.CheckState.Checked;
            chkIsGrantRolesToUser.Name = "chkIsGrantRolesToUser";
            chkIsGrantRolesToUser.UseVisualStyleBackColor = true;
            // 
            // ucDuplicateUserCommonControls
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(grpGrantRoleToUsers);
            Controls.Add(grpAssignUserToGroups);
            Name = "ucDuplicateUserCommonControls";
            grpAssignUserToGroups.ResumeLayout(false);
            grpAssignUserToGroups.PerformLayout();
            grpGrantRoleToUsers.ResumeLayout(false);
            grpGrantRoleToUsers.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
