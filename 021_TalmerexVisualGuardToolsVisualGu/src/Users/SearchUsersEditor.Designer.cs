using DevExpress.XtraEditors;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    public class SearchUsersEditor
        : Talmerex.VisualGuard.Common.UI.Editor.VGEditor
    {
        private System.ComponentModel.IContainer components;
        internal SearchUsersEditor(UserFolderNode _objUserFolderNode)
        {
            InitializeComponent();
            this.objUserFolderNode = _objUserFolderNode;
            this.ucSearchUsers1.SetUserControlType(Users.SearchUsers.ucType.UsersEditor);
            
            this.ucSearchUsers1.SetRepository(this.objUserFolderNode.Repository);
            this.ucSearchUsers1.SetRuntime(this.objUserFolderNode.Repository.Runtime);
            this.ucSearchUsers1.LoadLastSelectedValuesFromStorage();
        }
       
        private UserFolderNode objUserFolderNode;

        public override void Refresh()
        {
            ucSearchUsers1.RefreshUsersList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Methods

        internal Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers.ucSearchUsers ucSearchUsers1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchUsersEditor));
            ucSearchUsers1 = new VisualGuardConsole.Users.SearchUsers.ucSearchUsers();
            SuspendLayout();
            //
            // ucSearchUsers1
            //
            resources.ApplyResources(ucSearchUsers1, "ucSearchUsers1");
            ucSearchUsers1.BackColor = System.Drawing.Color.Transparent;
            ucSearchUsers1.Name = "ucSearchUsers1";
            //
            // SearchUsersEditor
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(ucSearchUsers1);
            Name = "SearchUsersEditor";
            ResumeLayout(false);
        }

        #endregion
    }
}
