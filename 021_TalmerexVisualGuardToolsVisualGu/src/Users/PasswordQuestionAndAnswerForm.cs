/*
 * A modal dialog for editing a password question and answer. The caller must assign
 * PasswordQuestionAndAnswer first, because both the getter and the OK check read the credential
 * and policy from the stored value. When OK is clicked, the handler checks the entries; if a check
 * fails it sets cancelClose, and the Closing handler then cancels the close once and resets the
 * flag. Reading the property afterwards builds a new value from the text boxes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Security.Principal;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    public class PasswordQuestionAndAnswerForm : Form
    {
        private PasswordQuestionAndAnswer passwordQuestionAndAnswer;
        /// <summary>
        /// Set by a failed OK check and read once by the Closing handler, so only the close that
        /// follows that check is cancelled.
        /// </summary>
        bool cancelClose;
        private Button okButton;
        private Button cancelButton;
        private TextBox questionTextBox;
        private Label questionLabel;
        private Label answerLabel;
        private TextBox answerTextBox;
        private System.ComponentModel.IContainer components;

        public PasswordQuestionAndAnswerForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordQuestionAndAnswerForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.questionTextBox = new System.Windows.Forms.TextBox();
            this.questionLabel = new System.Windows.Forms.Label();
            this.answerLabel = new System.Windows.Forms.Label();
            this.answerTextBox = new System.Windows.Forms.TextBox();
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
            // questionTextBox
            // 
            resources.ApplyResources(this.questionTextBox, "questionTextBox");
            this.questionTextBox.Name = "questionTextBox";
            // 
            // questionLabel
            // 
            resources.ApplyResources(this.questionLabel, "questionLabel");
            this.questionLabel.Name = "questionLabel";
            // 
            // answerLabel
            // 
            resources.ApplyResources(this.answerLabel, "answerLabel");
            this.answerLabel.Name = "answerLabel";
            // 
            // answerTextBox
            // 
            resources.ApplyResources(this.answerTextBox, "answerTextBox");
            this.answerTextBox.Name = "answerTextBox";
            // 
            // PasswordQuestionAndAnswerForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.answerLabel);
            this.Controls.Add(this.answerTextBox);
            this.Controls.Add(this.questionLabel);
            this.Controls.Add(this.questionTextBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordQuestionAndAnswerForm";
            this.ShowInTaskbar = false;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.PasswordForm_Closing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public PasswordQuestionAndAnswer PasswordQuestionAndAnswer
        {
            get
            {
                // Builds a new value from the current text, keeping the credential and policy of
                // the value that was assigned. An empty question still becomes null here, through
                // that constructor.
                return new PasswordQuestionAndAnswer(questionTextBox.Text, answerTextBox.Text, passwordQuestionAndAnswer.Credential, passwordQuestionAndAnswer.PasswordPolicyProvider);
            }
            set
            {
                passwordQuestionAndAnswer = value;
                // Only the question is put on screen, so the answer box starts empty and must be
                // typed again.
                questionTextBox.Text = value.Question;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The question may be left empty only when the policy does not require question and
            // answer.
            if (questionTextBox.Text.Length == 0 && passwordQuestionAndAnswer.PasswordPolicyProvider.RequiresQuestionAndAnswer)
            {
                cancelClose = true;
                MessageBox.Show(this, SR.PasswordQuestionIsRequired);
                questionTextBox.Focus();
                return;
            }
            // The limit is 255 characters, because a length of 256 or more is rejected.
            if (questionTextBox.Text.Length >= 256)
            {
                cancelClose = true;
                MessageBox.Show(this, SR.PasswordQuestionTooLong(256));
                questionTextBox.Focus();
                return;
            }
            // An answer is required only when a question was entered.
            if (answerTextBox.Text.Length == 0 && questionTextBox.Text.Length > 0)
            {
                cancelClose = true;
                MessageBox.Show(this, SR.PasswordAnswerIsRequired);
                answerTextBox.Focus();
                return;
            }
            // The answer may be at most 63 characters.
            if (answerTextBox.Text.Length >= 64)
            {
                cancelClose = true;
                MessageBox.Show(this, SR.PasswordQuestionTooLong(64));
                answerTextBox.Focus();
                return;
            }
        }

        private void PasswordForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The flag is reset after each close attempt, so a later Cancel or a valid OK can
            // still close the form.
            e.Cancel = cancelClose;
            cancelClose = false;
        }
    }
}
