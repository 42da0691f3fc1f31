namespace Talmerex.VisualGuard.NorthwindSample
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class EditUser : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;
        public EditUser()
        {
            roleIds = new global::System.Collections.Generic.Dictionary<string, string>();

            // This call is required by the Windows Form Designer.
            InitializeComponent();
            App = Talmerex.VisualGuard.Security.VGSecurityManager.Runtime.Application.GetCurrentApplication();
            Talmerex.VisualGuard.Security.VGSecurityManager.Runtime.Roles.GetDefaultRole(App);

            foreach (Talmerex.VisualGuard.Security.Membership.VGRole role in Talmerex.VisualGuard.Security.VGSecurityManager.Runtime.Roles.GetAllRolesAsCollection())
            {
                if (role.IsMembershipManagerRole==false & (role.IsSharedRole | role.ApplicationId==App.RepositoryId))
                {
                    this.roleListBox.Items.Add(role.Name);
                    if (this.roleIds.ContainsKey(role.Name)==false)
                    {
                        this.roleIds.Add(role.Name, role.RepositoryId.ToString());
                    }
                }
            }
        }

        private void OK_Click(object sender, global::System.EventArgs e)
        {
            // A copy of the list is walked, since an error provider may add its icons to the form's controls.
            foreach (object obj in new global::System.Collections.ArrayList(this.Controls))
            {
                this.errorProvider.SetError((global::System.Windows.Forms.Control)obj, "");
            }
            if (this.IsValidEmail() == false)
            {
                this.emailTextBox.Focus();
                this.DialogResult = global::System.Windows.Forms.DialogResult.None;
            }
            if (this.DialogResult == global::System.Windows.Forms.DialogResult.OK)
            {
                Talmerex.VisualGuard.Security.Membership.VGRoleCollection rolesToRevoke = new Talmerex.VisualGuard.Security.Membership.VGRoleCollection();
                Talmerex.VisualGuard.Security.Membership.VGRoleCollection rolesToGrant = new Talmerex.VisualGuard.Security.Membership.VGRoleCollection();
                global::System.Collections.ArrayList revokedRoleNames = new global::System.Collections.ArrayList();
                global::System.Collections.ArrayList grantedRoleNames = new global::System.Collections.ArrayList();
                int lastIndex = this.roleListBox.Items.Count - 1;
                int index = 0;
                while (index<=lastIndex)
                {
                    string roleName = this.roleListBox.Items[index].ToString();
                    string roleId = this.roleIds[roleName];
                    Talmerex.VisualGuard.Security.Membership.VGRole vgrole = Talmerex.VisualGuard.Security.VGSecurityManager.Runtime.Roles.GetRole(new global::System.Guid(roleId), this.App.RepositoryId);
                    bool isInRole = Talmerex.VisualGuard.Security.VGSecurityManager.Runtime.Roles.IsUserInRole(this._User, vgrole);
                    if (this.roleListBox.SelectedIndices.Contains(index))
                    {
                        if (isInRole==false)
                        {
                            grantedRoleNames.Add(roleName);
                            rolesToGrant.Add(vgrole);
                        }
                    }
                    else if (isInRole)
                    {
                        revokedRoleNames.Add(roleName);
                        rolesToRevoke.Add(vgrole);
                    }
                    index = checked(index + 1);
                }
                string[] grantedRoles = (string[])grantedRoleNames.ToArray(typeof(string));
                string[] revokedRoles = (string[])revokedRoleNames.ToArray(typeof(string));
                try
                {
                    if (this._User.AuthenticationMode == Talmerex.VisualGuard.Security.VGAuthenticationMode.Application)
                    {
                        this._User.Email = this.emailTextBox.Text.Trim();
                        this._User.IsApproved = this.isapprovedCheckBox.Checked;
                        this._User.Comment = this.commentTextBox.Text.Trim();
                        Talmerex.VisualGuard.Security.Membership.VGMembership.UpdateUser(this._User);
                    }
                    Talmerex.VisualGuard.Security.Membership.VGMembershipUserCollection vgmembershipUserCollection = new Talmerex.VisualGuard.Security.Membership.VGMembershipUserCollection();
                    vgmembershipUserCollection.Add(this._User);
                    if (revokedRoles.Length > 0)
                    {
                        Talmerex.VisualGuard.Security.VGSecurityManager.Runtime.Roles.RemoveUsersFromRoles(vgmembershipUserCollection, rolesToRevoke);
                    }
                    if (grantedRoles.Length>0)
                    {
                        Talmerex.VisualGuard.Security.VGSecurityManager.Runtime.Roles.AddUserToRoles(this._User, rolesToGrant);
                    }
                }
                catch (global::System.Exception ex)
                {
                    global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                    global::System.Windows.Forms.MessageBox.Show("Unable to update the user. The following error occured:" + global::System.Environment.NewLine + ex.Message);
                    this.DialogResult = global::System.Windows.Forms.DialogResult.None;
                    global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                }
            }
        }

        private bool IsValidEmail()
        {
            bool result;
            if (Talmerex.VisualGuard.Security.Membership.VGMembership.RequiresUniqueEmail & this._User.AuthenticationMode==Talmerex.VisualGuard.Security.VGAuthenticationMode.Application)
            {
                if (this.emailTextBox.Text.Trim().Length==0)
                {
                    this.errorProvider.SetError(this.emailTextBox, "the e-mail address is required");
                    result = false;
                    return result;
                }
                string existingUserName = string.CompareOrdinal(this.emailTextBox.Text.Trim(), this._User.Email)!= 0 ? Talmerex.VisualGuard.Security.Membership.VGMembership.GetUserNameByEmail(this.emailTextBox.Text.Trim()) : null;
                if (string.IsNullOrEmpty(existingUserName)==false && string.CompareOrdinal(existingUserName, this._User.UserName)!= 0)
                {
                    this.errorProvider.SetError(this.emailTextBox, "the e-mail address must be unique in the repository");
                    result = false;
                    return result;
                }
            }
            if (this.emailTextBox.Text.Trim().Length>0 & System.Text.RegularExpressions.Regex.IsMatch(this.emailTextBox.Text, "\\S+@\\S+\\.\\S+")==false)
            {
                this.errorProvider.SetError(this.emailTextBox, "the email address is invalid");
                result = false;
            }
            else
            {
                this.errorProvider.SetError(this.emailTextBox, "");
                result = true;
            }
            return result;
        }

        private void emailTextBox_Validated(object sender, global::System.EventArgs e)
        {
            this.IsValidEmail();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.cancel = new global::System.Windows.Forms.Button();
            this.OK = new global::System.Windows.Forms.Button();
            this.panel = new global::System.Windows.Forms.Panel();
            this.commentTextBox = new global::System.Windows.Forms.TextBox();
            this.commentLabel = new global::System.Windows.Forms.Label();
            this.isapprovedCheckBox = new global::System.Windows.Forms.CheckBox();
            this.emailTextBox = new global::System.Windows.Forms.TextBox();
            this.emailLabel = new global::System.Windows.Forms.Label();
            this.usernameTextBox = new global::System.Windows.Forms.TextBox();
            this.usernameLabel = new global::System.Windows.Forms.Label();
            this.errorProvider = new global::System.Windows.Forms.ErrorProvider(this.components);
            this.resetPasswordButton = new global::System.Windows.Forms.Button();
            this.unlockUserButton = new global::System.Windows.Forms.Button();
            this.roleListBox = new global::System.Windows.Forms.ListBox();
            this.panel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();
            this.cancel.Anchor = ((global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right));
            this.cancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.cancel.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.cancel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.cancel.Location = new global::System.Drawing.Point(315, 356);
            this.cancel.Name = "cancel";
            this.cancel.Size = new global::System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 5;
            this.cancel.Text = "Cancel";
            this.OK.Anchor = ((global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right));
            this.OK.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.OK.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
            this.OK.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.OK.Location = new global::System.Drawing.Point(231, 356);
            this.OK.Name = "OK";
            this.OK.Size = new global::System.Drawing.Size(75, 23);
            this.OK.TabIndex = 4;
            this.OK.Text = "OK";
            this.panel.Controls.Add(this.commentTextBox);
            this.panel.Controls.Add(this.commentLabel);
            this.panel.Controls.Add(this.isapprovedCheckBox);
            this.panel.Controls.Add(this.emailTextBox);
            this.panel.Controls.Add(this.emailLabel);
            this.panel.Controls.Add(this.usernameTextBox);
            this.panel.Controls.Add(this.usernameLabel);
            this.panel.Location = new global::System.Drawing.Point(12, 12);
            this.panel.Name = "panel";
            this.panel.Size = new global::System.Drawing.Size(379, 124);
            this.panel.TabIndex = 0;
            this.commentTextBox.Location = new global::System.Drawing.Point(111, 70);
            this.commentTextBox.MaxLength = 256;
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.Size = new global::System.Drawing.Size(265, 21);
            this.commentTextBox.TabIndex = 5;
            this.commentLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.commentLabel.Location = new global::System.Drawing.Point(8, 67);
            this.commentLabel.Name = "commentLabel";
            this.commentLabel.Size = new global::System.Drawing.Size(104, 23);
            this.commentLabel.TabIndex = 4;
            this.commentLabel.Text = "Comment:";
            this.commentLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.isapprovedCheckBox.AutoSize = true;
            this.isapprovedCheckBox.Location = new global::System.Drawing.Point(11, 104);
            this.isapprovedCheckBox.Name = "isapprovedCheckBox";
            this.isapprovedCheckBox.Size = new global::System.Drawing.Size(85, 17);
            this.isapprovedCheckBox.TabIndex = 6;
            this.isapprovedCheckBox.Text = "Is Approved";
            this.isapprovedCheckBox.UseVisualStyleBackColor = true;
            this.emailTextBox.Location = new global::System.Drawing.Point(111, 40);
            this.emailTextBox.MaxLength = 64;
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new global::System.Drawing.Size(168, 21);
            this.emailTextBox.TabIndex = 3;
            this.emailLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.emailLabel.Location = new global::System.Drawing.Point(8, 37);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new global::System.Drawing.Size(104, 23);
            this.emailLabel.TabIndex = 2;
            this.emailLabel.Text = "Email address:";
            this.emailLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.usernameTextBox.Location = new global::System.Drawing.Point(111, 10);
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.ReadOnly = true;
            this.usernameTextBox.Size = new global::System.Drawing.Size(168, 21);
            this.usernameTextBox.TabIndex = 1;
            this.usernameLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.usernameLabel.Location = new global::System.Drawing.Point(8, 9);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new global::System.Drawing.Size(104, 21);
            this.usernameLabel.TabIndex = 0;
            this.usernameLabel.Text = "Username:";
            this.usernameLabel.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.errorProvider.ContainerControl = this;
            this.resetPasswordButton.Anchor = ((global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right));
            this.resetPasswordButton.Location = new global::System.Drawing.Point(123, 356);
            this.resetPasswordButton.Name = "resetPasswordButton";
            this.resetPasswordButton.Size = new global::System.Drawing.Size(99, 23);
            this.resetPasswordButton.TabIndex = 3;
            this.resetPasswordButton.Text = "&Reset password";
            this.resetPasswordButton.UseVisualStyleBackColor = true;
            this.unlockUserButton.Anchor = ((global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right));
            this.unlockUserButton.Location = new global::System.Drawing.Point(12, 356);
            this.unlockUserButton.Name = "unlockUserButton";
            this.unlockUserButton.Size = new global::System.Drawing.Size(96, 23);
            this.unlockUserButton.TabIndex = 2;
            this.unlockUserButton.Text = "Unlock";
            this.unlockUserButton.UseVisualStyleBackColor = true;
            this.roleListBox.FormattingEnabled = true;
            this.roleListBox.Location = new global::System.Drawing.Point(23, 142);
            this.roleListBox.Name = "roleListBox";
            this.roleListBox.SelectionMode = global::System.Windows.Forms.SelectionMode.MultiSimple;
            this.roleListBox.Size = new global::System.Drawing.Size(355, 199);
            this.roleListBox.Sorted = true;
            this.roleListBox.TabIndex = 1;
            this.AcceptButton = this.OK;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new global::System.Drawing.Size(404, 393);
            this.Controls.Add(this.roleListBox);
            this.Controls.Add(this.unlockUserButton);
            this.Controls.Add(this.resetPasswordButton);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.OK);
            this.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditUser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit user properties";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);
        }

        internal virtual global::System.Windows.Forms.Button cancel
        {
            get
            {
                return this._cancel;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._cancel = value;
            }
        }

        internal virtual global::System.Windows.Forms.Button OK
        {
            get
            {
                return this._OK;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler eventHandler = new global::System.EventHandler(this.OK_Click);
                global::System.Windows.Forms.Button okButton = this._OK;
                if (okButton != null)
                {
                    okButton.Click -= eventHandler;
                }
                this._OK = value;
                okButton = this._OK;
                if (okButton != null)
                {
                    okButton.Click += eventHandler;
                }
            }
        }

        internal virtual global::System.Windows.Forms.Panel panel
        {
            get
            {
                return this._panel;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._panel = value;
            }
        }

        private global::System.Windows.Forms.TextBox emailTextBox
        {
            get
            {
                return this._emailTextBox;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler eventHandler = new global::System.EventHandler(this.emailTextBox_Validated);
                global::System.Windows.Forms.TextBox emailTextBox = this._emailTextBox;
                if (emailTextBox != null)
                {
                    emailTextBox.Validated -= eventHandler;
                }
                this._emailTextBox = value;
                emailTextBox = this._emailTextBox;
                if (emailTextBox != null)
                {
                    emailTextBox.Validated += eventHandler;
                }
            }
        }

        private global::System.Windows.Forms.Label emailLabel
        {
            get
            {
                return this._emailLabel;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._emailLabel = value;
            }
        }

        private global::System.Windows.Forms.TextBox usernameTextBox
        {
            get
            {
                return this._usernameTextBox;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._usernameTextBox = value;
            }
        }

        private global::System.Windows.Forms.Label usernameLabel
        {
            get
            {
                return this._usernameLabel;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._usernameLabel = value;
            }
        }

        internal virtual global::System.Windows.Forms.CheckBox isapprovedCheckBox
        {
            get
            {
                return this._isapprovedCheckBox;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._isapprovedCheckBox = value;
            }
        }

        internal virtual global::System.Windows.Forms.ErrorProvider errorProvider
        {
            get
            {
                return this._errorProvider;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._errorProvider = value;
            }
        }

        internal virtual global::System.Windows.Forms.Button resetPasswordButton
        {
            get
            {
                return this._resetPasswordButton;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler eventHandler = new global::System.EventHandler(this.resetPasswordButton_Click);
                global::System.Windows.Forms.Button obj = this._resetPasswordButton;
                if (obj != null)
                {
                    obj.Click -= eventHandler;
                }
                this._resetPasswordButton = value;
                obj = this._resetPasswordButton;
                if (obj != null)
                {
                    obj.Click += eventHandler;
                }
            }
        }

        private global::System.Windows.Forms.TextBox commentTextBox
        {
            get
            {
                return this._commentTextBox;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._commentTextBox = value;
            }
        }

        private global::System.Windows.Forms.Label commentLabel
        {
            get
            {
                return this._commentLabel;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._commentLabel = value;
            }
        }

        internal virtual global::System.Windows.Forms.Button unlockUserButton
        {
            get
            {
                return this._unlockUserButton;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler eventHandler = new global::System.EventHandler(this.unlockUserButton_Click);
                global::System.Windows.Forms.Button button = this._unlockUserButton;
                if (button != null)
                {
                    button.Click -= eventHandler;
                }
                this._unlockUserButton = value;
                button = this._unlockUserButton;
                if (button != null)
                {
                    button.Click += eventHandler;
                }
            }
        }

        internal virtual global::System.Windows.Forms.ListBox roleListBox
        {
            get
            {
                return this._roleListBox;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                this._roleListBox = value;
            }
        }

        public Talmerex.VisualGuard.Security.Membership.VGMembershipUser User
        {
            get
            {
                return this._User;
            }
            set
            {
                if (value == null)
                {
                    throw new global::System.ArgumentNullException("User");
                }
                this._User = value;
                if (this._User.AuthenticationMode == Talmerex.VisualGuard.Security.VGAuthenticationMode.Application)
                {
                    this.emailTextBox.ReadOnly = false;
                    this.commentTextBox.ReadOnly = false;
                    this.isapprovedCheckBox.Enabled = true;
                    this.resetPasswordButton.Enabled = (Talmerex.VisualGuard.Security.Membership.VGMembership.RequiresQuestionAndAnswer==false & Talmerex.VisualGuard.Security.Membership.VGMembership.EnablePasswordReset & this._User.IsLockedOut==false);
                }
                else
                {
                    this.emailTextBox.ReadOnly = true;
                    this.commentTextBox.ReadOnly = true;
                    this.isapprovedCheckBox.Enabled = false;
                    this.resetPasswordButton.Enabled = false;
                }
                this.usernameTextBox.Text = this._User.UserName;
                this.emailTextBox.Text = this._User.Email;
                this.commentTextBox.Text = this._User.Comment;
                this.isapprovedCheckBox.Checked = this._User.IsApproved;
                this.unlockUserButton.Enabled = this._User.IsLockedOut;
                Talmerex.VisualGuard.Security.Membership.VGRoleCollection rolesForUser = Talmerex.VisualGuard.Security.VGSecurityManager.Runtime.Roles.GetRolesForUser(this._User);
                int lastIndex = this.roleListBox.Items.Count - 1;
                int index = 0;
                while (index<=lastIndex)
                {
                    foreach (Talmerex.VisualGuard.Security.Membership.VGRole role in rolesForUser)
                    {
                        if (string.CompareOrdinal(role.Name, this.roleListBox.Items[index].ToString())==0)
                        {
                            if (role.IsSharedRole)
                            {
                                this.roleListBox.SetSelected(index, true);
                                break;
                            }
                            if (role.ApplicationId == this.App.RepositoryId)
                            {
                                this.roleListBox.SetSelected(index, true);
                                break;
                            }
                        }
                    }
                    index = checked(index + 1);
                }
            }
        }

        public string[] GrantedRoles
        {
            get
            {
                string[] selectedIndices = new string[checked(this.roleListBox.SelectedIndices.Count + 1)];
                int lastIndex = this.roleListBox.SelectedIndices.Count - 1;
                int index = 0;
                while (index<=lastIndex)
                {
                    selectedIndices[index] = this.roleListBox.SelectedIndices[index].ToString();
                    index = checked(index + 1);
                }
                return selectedIndices;
            }
        }

        private void unlockUserButton_Click(object sender, global::System.EventArgs e)
        {
            this._User.UnlockUser();
            this.unlockUserButton.Enabled = this._User.IsLockedOut;
        }

        private void resetPasswordButton_Click(object sender, global::System.EventArgs e)
        {
            string newPassword;
            try
            {
                newPassword = this._User.ResetPassword();
            }
            catch (global::System.Exception ex)
            {
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                global::System.Windows.Forms.MessageBox.Show("Unable to reset the password of the user. The following error occured:" + global::System.Environment.NewLine + ex.Message);
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                return;
            }
            global::System.Windows.Forms.MessageBox.Show("The new password of the user is:" + global::System.Environment.NewLine + newPassword);
        }

        private global::System.Windows.Forms.Button _cancel;

        private global::System.Windows.Forms.Button _OK;

        private global::System.Windows.Forms.Panel _panel;

        private global::System.Windows.Forms.TextBox _emailTextBox;

        private global::System.Windows.Forms.Label _emailLabel;

        private global::System.Windows.Forms.TextBox _usernameTextBox;

        private global::System.Windows.Forms.Label _usernameLabel;

        private global::System.Windows.Forms.CheckBox _isapprovedCheckBox;

        private global::System.Windows.Forms.ErrorProvider _errorProvider;

        private global::System.Windows.Forms.Button _resetPasswordButton;

        private global::System.Windows.Forms.TextBox _commentTextBox;

        private global::System.Windows.Forms.Label _commentLabel;

        private global::System.Windows.Forms.Button _unlockUserButton;

        private global::System.Windows.Forms.ListBox _roleListBox;

        private Talmerex.VisualGuard.Security.Membership.VGMembershipUser _User;

        private global::System.Collections.Generic.Dictionary<string, string> roleIds;

        private Talmerex.VisualGuard.Security.Membership.VGApplication App;
    }
}
