/*
 * Dialog for choosing a user's roles. It hosts a role selection control, which receives the
 * runtime and, when given, the user ID. Callers set objVGUserRoles before showing it, which passes
 * the roles to the control and fills in the title. Pressing OK copies the control's roles back
 * into that property. Position and size are restored on load and saved on closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Role;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
	internal class UserRolesSelectionForm : System.Windows.Forms.Form 
    {
        #region Field(s)
        private VGUserRoles _objVGUserRoles = null;
        #endregion

        #region Private member(s)

        private string UserID = string.Empty;
        private string UserName = string.Empty;
        private string initialTitle;
        private VGSecurityRuntime Runtime;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.UserRolesSelectionUserControl userRolesSelectionUserControl;
		private System.Windows.Forms.HelpProvider helpProvider;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor(s)

        /// <summary>
        /// initialTitle is read after InitializeComponent, so it holds the resource title that the
        /// setter later formats with the user name.
        /// </summary>
        public UserRolesSelectionForm(VGSecurityRuntime runtime, string strUserID, string strUserName)
        {
            InitializeComponent();
            Runtime = runtime;
            UserID = strUserID;
            UserName = strUserName;
            this.userRolesSelectionUserControl.Runtime = runtime;
            this.userRolesSelectionUserControl.UserID = strUserID;
            initialTitle = this.Text;
        }

        /// <summary>
        /// UserID and UserName stay empty, so the title is formatted with an empty name.
        /// </summary>
        public UserRolesSelectionForm(VGSecurityRuntime runtime)
        {
            InitializeComponent();
            Runtime = runtime;
            this.userRolesSelectionUserControl.Runtime = runtime;
            initialTitle = this.Text;
        }
        #endregion

        #region Method(s)
        /// <summary>
        /// Clearing objVGUserRoles through its setter also clears the control's reference. The
        /// title is unchanged because the value is null.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
                // clean-up, help GC
                objVGUserRoles = null;
            }
            base.Dispose(disposing);
        }

		#region Code généré par le Concepteur Windows Form
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserRolesSelectionForm));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.userRolesSelectionUserControl = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.UserRolesSelectionUserControl();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.helpProvider.SetShowHelp(this.cancelButton, ((bool)(resources.GetObject("cancelButton.ShowHelp"))));
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.helpProvider.SetShowHelp(this.okButton, ((bool)(resources.GetObject("okButton.ShowHelp"))));
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // userRolesSelectionUserControl
            // 
            resources.ApplyResources(this.userRolesSelectionUserControl, "userRolesSelectionUserControl");
            this.userRolesSelectionUserControl.Name = "userRolesSelectionUserControl";
            this.helpProvider.SetShowHelp(this.userRolesSelectionUserControl, ((bool)(resources.GetObject("userRolesSelectionUserControl.ShowHelp"))));
            // 
            // UserRolesSelectionForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.userRolesSelectionUserControl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserRolesSelectionForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserRolesSelectionForm_FormClosing);
            this.Load += new System.EventHandler(this.UserRolesSelectionForm_Load);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The button's DialogResult closes the dialog after this handler. Assigning through the
		/// property pushes the same object back to the control and, if it is not null, re-formats
		/// the title.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
            this.objVGUserRoles = this.userRolesSelectionUserControl.objVGUserRoles;
		}

		/// <summary>
		/// DialogResult.Cancel alone closes the dialog, and objVGUserRoles keeps the value set
		/// before showing.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
		}
		private void UserRolesSelectionForm_Load(object sender, System.EventArgs e)
		{
			Common.UI.VGApplicationStorageExtended.RestorePositionAndSize(this);
		}

		private void UserRolesSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			Common.UI.VGApplicationStorageExtended.SavePositionAndSize(this);
		}

        #endregion

        #region Propertie(s)
        public VGUserRoles objVGUserRoles
        {
            get { return _objVGUserRoles; }
            set 
            {
                _objVGUserRoles = value;
                this.userRolesSelectionUserControl.objVGUserRoles = value;
                // A null value still reaches the control but leaves the current title in place.
                if (value != null)
                    this.Text = string.Format(this.initialTitle, UserName);
            }
        }
        #endregion

    }
} // Namespace
