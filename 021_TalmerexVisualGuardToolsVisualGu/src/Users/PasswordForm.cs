/*
 * Shows a modal dialog in which a new password is forced onto one membership user through the
 * security runtime. The caller passes in the runtime and the user, shows the dialog, and reads
 * Message after an OK result. When OK is clicked, the handler checks the text for blank spaces,
 * compares it with the confirmation box and checks it against the runtime's password policy. It
 * then unlocks the account if that box is ticked, forces the password and saves the next-logon
 * flag with UpdateUser. Every failed step sets DialogResult to None so the dialog stays open, and
 * the generate button can fill both boxes from a separate generator dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using System.Security.Principal;
using System.Windows.Forms.Design;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.VisualGuard;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    internal class PasswordForm : Form
    {
        /// <summary>
        /// Window title after the user name has been put into the title loaded from resources.
        /// </summary>
        private string initialTitle;
        private Button btnOk;
        private Button btnCancel;
        private Label newPasswordLabel;
        private Label confirmationLabel;
        private Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox txtNewPassword;
        private Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox txtConfirmationPwd;
        private System.Windows.Forms.CheckBox chkmustChangePassword;
        private System.Windows.Forms.CheckBox chkunlock;
        private System.ComponentModel.IContainer components;
        private VGSecurityRuntime Runtime;
        private DevExpress.XtraEditors.SimpleButton btnGeneratePwd;
        private ErrorProvider errorProvider1;
        private VGMembershipUser CurrentUser;

        public PasswordForm(VGSecurityRuntime runtime, VGMembershipUser user)
        {
            // This must run first, because the next line reads Text, which ApplyResources has just
            // set.
            InitializeComponent();

            // The title from resources is used as a format string, so a {0} in it becomes the user
            // name; a title of "Password for {0}" and user "jdoe" give "Password for jdoe".
            this.initialTitle = string.Format(this.Text, user.UserName);
            this.Text = this.initialTitle;

            this.Runtime = runtime;
            this.CurrentUser = user;
        }

        /// <summary>
        /// Holds the success text only after a successful change, and stays null on every other
        /// path.
        /// </summary>
        public string Message { set; get; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Trimmed text of the new-password box; the policy check and ForcePassword both use this
        /// trimmed value.
        /// </summary>
        public string Password
        {
            get
            {
                return txtNewPassword.Text.Trim();
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordForm));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.newPasswordLabel = new System.Windows.Forms.Label();
            this.confirmationLabel = new System.Windows.Forms.Label();
            this.txtNewPassword = new Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox();
            this.txtConfirmationPwd = new Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox();
            this.chkmustChangePassword = new System.Windows.Forms.CheckBox();
            this.chkunlock = new System.Windows.Forms.CheckBox();
            this.btnGeneratePwd = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.okButton_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // newPasswordLabel
            // 
            resources.ApplyResources(this.newPasswordLabel, "newPasswordLabel");
            this.newPasswordLabel.Name = "newPasswordLabel";
            // 
            // confirmationLabel
            // 
            resources.ApplyResources(this.confirmationLabel, "confirmationLabel");
            this.confirmationLabel.Name = "confirmationLabel";
            // 
            // txtNewPassword
            // 
            resources.ApplyResources(this.txtNewPassword, "txtNewPassword");
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.UseSystemPasswordChar = true;
            this.txtNewPassword.Validating += new System.ComponentModel.CancelEventHandler(this.txtNewPassword_Validating);
            // 
            // txtConfirmationPwd
            // 
            resources.ApplyResources(this.txtConfirmationPwd, "txtConfirmationPwd");
            this.txtConfirmationPwd.Name = "txtConfirmationPwd";
            this.txtConfirmationPwd.UseSystemPasswordChar = true;
            // 
            // chkmustChangePassword
            // 
            resources.ApplyResources(this.chkmustChangePassword, "chkmustChangePassword");
            this.chkmustChangePassword.Name = "chkmustChangePassword";
            this.chkmustChangePassword.UseVisualStyleBackColor = true;
            // 
            // chkunlock
            // 
            resources.ApplyResources(this.chkunlock, "chkunlock");
            this.chkunlock.Name = "chkunlock";
            this.chkunlock.UseVisualStyleBackColor = true;
            // 
            // btnGeneratePwd
            // 
            this.btnGeneratePwd.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnGeneratePwd.ImageOptions.Image")));
            resources.ApplyResources(this.btnGeneratePwd, "btnGeneratePwd");
            this.btnGeneratePwd.Name = "btnGeneratePwd";
            this.btnGeneratePwd.Click += new System.EventHandler(this.btnGeneratePwd_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // PasswordForm
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnGeneratePwd);
            this.Controls.Add(this.chkunlock);
            this.Controls.Add(this.txtConfirmationPwd);
            this.Controls.Add(this.txtNewPassword);
            this.Controls.Add(this.chkmustChangePassword);
            this.Controls.Add(this.confirmationLabel);
            this.Controls.Add(this.newPasswordLabel);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The wait cursor is released when this block ends, so it covers the checks, the save
            // and the error paths alike.
            using (WaitCursor waitCursor = new WaitCursor())
            {
                try
                {
                    // btnOk carries DialogResult OK, so the form would close after this handler;
                    // each failure path sets None to keep it open. The helper is given
                    // errorProvider1 along with the box.
                    if (!CommonUIHelperFunctions.CommonCheckPasswordForBlankSpace(this.txtNewPassword, errorProvider1))
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }

                    // The trimmed password must equal the confirmation text exactly as typed,
                    // because that side is not trimmed.
                    if (this.Password != this.txtConfirmationPwd.Text)
                    {
                        DialogResult = DialogResult.None;
                        MessageBox.Show(this, SR.PasswordConfirmationDoesNotMatch);
                        return;
                    }

                    string newPassword = this.Password;

                    #region HS_3984_checkpassword policy
                    // The policy check runs before anything on the account changes, so a rejected
                    // password leaves both the lock state and the password untouched.
                    if (!this.Runtime.PasswordPolicy.CheckNewPassword(CurrentUser, newPassword))
                    {
                        MessageBox.Show(SR.PasswordDoesMatchPasswordPolicyWithValidationMsg(PasswordPolicyInformation.GetPasswordPolicyMessage(Runtime)), SR.FailedToChangePassword, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        DialogResult = DialogResult.None;
                        return;
                    }
                    #endregion

                    // A locked account takes no new password, so the unlock asked for comes first.
                    if (this.chkunlock.Checked)
                        this.Runtime.Membership.UnlockUser(CurrentUser);
                    // The unlock above has already been applied, so it stays in effect even if
                    // this call fails or throws.
                    VGPasswordModificationStatus status = this.Runtime.Membership.ForcePassword(CurrentUser, newPassword);
                    
                    if (status == VGPasswordModificationStatus.PasswordChanged)
                    {
                        // ForcePassword always asks for a change at next logon; the box decides it.
                        CurrentUser.MustChangePasswordAtNextLogon = this.chkmustChangePassword.Checked;
                        // Saves the flag that was set on CurrentUser; without this call the change
                        // would exist only on the object in memory.
                        this.Runtime.Membership.UpdateUser(CurrentUser);
                        this.Message = SR.ResetPasswordSuccessful;
                        DialogResult = DialogResult.OK;
                    }
                    else if (status == VGPasswordModificationStatus.accountIsLocked)
                    {
                        MessageBox.Show(SR.YourAccountIsLocked, SR.FailedToChangePassword, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DialogResult = DialogResult.None;
                    }
                    else if (status == VGPasswordModificationStatus.PasswordIsNotValid)
                    {
                        MessageBox.Show(SR.NewPasswordDoesNotPassValidation, SR.FailedToChangePassword, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DialogResult = DialogResult.None;
                    }
                    else
                    {
                        // Any status not handled above ends up here, with a generic failure
                        // message and an empty caption.
                        MessageBox.Show(SR.FailedToChangePassword, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DialogResult = DialogResult.None;
                    }
                }
                catch (Exception exception)
                {
                    // Exceptions from any runtime call are shown in the exception form rather than
                    // rethrown, and the dialog stays open so the user can retry.
                    UnhandledExceptionForm form = new UnhandledExceptionForm(exception, true);
                    form.MessageText = exception.Message;
                    form.ShowDialog();
                    DialogResult = DialogResult.None;
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // This repeats the button's own DialogResult, and the form closes with Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void btnGeneratePwd_Click(object sender, EventArgs e)
        {
            try
            {
                // The generator dialog gets the same runtime. On OK, both boxes receive the same
                // text so the confirmation check passes; on cancel they stay unchanged.
                frmGenerateNewPassword frmGeneratePWD = new frmGenerateNewPassword(this.Runtime);
                if (frmGeneratePWD.ShowDialog() == DialogResult.OK)
                {
                    this.txtNewPassword.Text = frmGeneratePWD.Password;
                    this.txtConfirmationPwd.Text = frmGeneratePWD.Password;
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm form = new UnhandledExceptionForm(ex, true);
                form.MessageText = ex.Message;
                form.ShowDialog();
            }
        }

        private void txtNewPassword_Validating(object sender, CancelEventArgs e)
        {
            // The check is only shown here; e.Cancel is never set, so focus can still leave the
            // box.
            CommonUIHelperFunctions.CommonCheckPasswordForBlankSpace(txtNewPassword, errorProvider1);
        }
    }
}
