/*
 * Lets the user edit a password policy in a fixed dialog and returns the result to the caller.
 * Each constructor loads a VGPasswordPolicyData into the embedded PasswordPolicyControl. OK asks
 * the control to validate, and on failure it sets a flag that the Closing handler uses to keep the
 * form open. After the dialog closes, PasswordPolicyProviderData returns the control's edited data
 * if the result is OK, and the data the form started with otherwise.
 */
using System;
using System.Windows.Forms;

using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    public class EditPasswordPolicyForm : Form
    {
        /// <summary>
        /// The data the form opened with; PasswordPolicyProviderData returns it whenever the dialog
        /// result is not OK, so edits are discarded on cancel.
        /// </summary>
        private VGPasswordPolicyData passwordPolicyData;
        /// <summary>
        /// okButton has DialogResult.OK, so the form tries to close after every click; this flag,
        /// set only when validation fails, lets the Closing handler stop that one close.
        /// </summary>
        private bool cancelClose = false;
        /// <summary>
        /// Cached result of the property; Closing resets it to null so the next OK read fetches
        /// fresh data from the control.
        /// </summary>
        private VGPasswordPolicyData _PasswordPolicyProviderData;

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private PasswordPolicyControl passwordPolicyControl;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public EditPasswordPolicyForm()
            : this(new VGPasswordPolicyData())
        {
        }

        /// <summary>
        /// Copies each field from the policy instance into a new data object; note that
        /// PasswordStrengthRegularExpression is stored as PasswordValidation.
        /// </summary>
        public EditPasswordPolicyForm(VGPasswordPolicyInstance objPasswordPolicy)
        {
            VGPasswordPolicyData passwordPolicyData = new VGPasswordPolicyData();

            passwordPolicyData.ConsecutiveBadLoginsAllowed = objPasswordPolicy.ConsecutiveBadLoginsAllowed;
            passwordPolicyData.EnablePasswordReset = objPasswordPolicy.EnablePasswordReset;
            passwordPolicyData.HistoryLength = objPasswordPolicy.HistoryLength;
            passwordPolicyData.GraceLoginsAllowed = objPasswordPolicy.GraceLoginsAllowed;
            passwordPolicyData.MaxAge = objPasswordPolicy.MaxAge;
            passwordPolicyData.MinRequiredNonAlphanumericCharacters = objPasswordPolicy.MinRequiredNonAlphanumericCharacters;
            passwordPolicyData.MinRequiredPasswordLength = objPasswordPolicy.MinRequiredPasswordLength;
            passwordPolicyData.PasswordAttemptWindow = objPasswordPolicy.PasswordAttemptWindow;
            passwordPolicyData.PasswordPolicyMessage = objPasswordPolicy.PasswordPolicyMessage;
            passwordPolicyData.PasswordValidation = objPasswordPolicy.PasswordStrengthRegularExpression;
            passwordPolicyData.RequiresQuestionAndAnswer = objPasswordPolicy.RequiresQuestionAndAnswer;
            passwordPolicyData.RequiresUniqueEmail = objPasswordPolicy.RequiresUniqueEmail;
            passwordPolicyData.AutoUnlockBlockedAccountAfterDelayInMinutes = objPasswordPolicy.AutoUnlockBlockedAccountAfterDelayInMinutes;

            VGArgumentValidation.CheckForNullReference(passwordPolicyData, "passwordPolicyData");

            this.passwordPolicyData = passwordPolicyData;
            // Must run before the next line, because InitializeComponent is what creates
            // passwordPolicyControl.
            this.InitializeComponent();

            this.passwordPolicyControl.SetPasswordPolicyData(this.passwordPolicyData);
        }

        /// <summary>
        /// Keeps the given object as the form's starting data and shows it in the control; the
        /// parameterless constructor comes here with a new empty object.
        /// </summary>
        public EditPasswordPolicyForm(VGPasswordPolicyData passwordPolicyData)
        {
            VGArgumentValidation.CheckForNullReference(passwordPolicyData, "passwordPolicyData");

            this.passwordPolicyData = passwordPolicyData;
            this.InitializeComponent();
            this.passwordPolicyControl.SetPasswordPolicyData(this.passwordPolicyData);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPasswordPolicyForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.passwordPolicyControl = new PasswordPolicyControl();
            this.SuspendLayout();
            //
            // okButton
            //
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            //
            // cancelButton
            //
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            //
            // passwordPolicyControl
            //
            resources.ApplyResources(this.passwordPolicyControl, "passwordPolicyControl");
            this.passwordPolicyControl.Name = "passwordPolicyControl";
            //
            // EditPasswordPolicyForm
            //
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.passwordPolicyControl);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditPasswordPolicyForm";
            this.ShowInTaskbar = false;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EditPasswordPolicyForm_Closing);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// On success nothing happens here and the OK DialogResult closes the form; on failure the
        /// flag makes the following Closing cancel and a message is shown.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            if (!this.passwordPolicyControl.ValidateData())
            {
                this.cancelClose = true;
                MessageBox.Show(this, SR.ValidationFailedMessage, SR.ValidationFailedCaption);
                return;
            }
        }

        private void EditPasswordPolicyForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs on every close attempt, including cancelled ones, so a stale cached result is
            // never returned.
            this._PasswordPolicyProviderData = null;

            // Cancel closing the form if data validation failed.
            if (this.cancelClose)
            {
                // Reset so that a later close, such as pressing Cancel, is not blocked.
                this.cancelClose = false;
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Gets the current password policy provider data.
        /// </summary>
        public VGPasswordPolicyData PasswordPolicyProviderData
        {
            get
            {
                // With OK, the control's data is read once and cached; any other result, for
                // example Cancel, returns the original passwordPolicyData unchanged.
                if (this.DialogResult == DialogResult.OK)
                {
                    if (this._PasswordPolicyProviderData == null)
                    {
                        this._PasswordPolicyProviderData = this.passwordPolicyControl.GetPasswordPolicyData();
                    }
                }
                else
                {
                    this._PasswordPolicyProviderData = this.passwordPolicyData;
                }
                return this._PasswordPolicyProviderData;
            }
        }

        private void passwordPolicyControl_Load(object sender, EventArgs e)
        {

        }
    }
}
