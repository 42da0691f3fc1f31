namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.Windows
{
    partial class DuplicateWindowAccountCreationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DuplicateWindowAccountCreationForm));
            this.selectButton = new System.Windows.Forms.Button();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.windowsAccountLabel = new System.Windows.Forms.Label();
            this.btnSelectWindowAccount = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.ucDuplicateUserCommonControls1 = new ucDuplicateUserCommonControls();
            this.SuspendLayout();
            // 
            // selectButton
            // 
            resources.ApplyResources(this.selectButton, "selectButton");
            this.selectButton.Name = "selectButton";
            this.selectButton.UseVisualStyleBackColor = true;
            // 
            // usernameTextBox
            // 
            resources.ApplyResources(this.usernameTextBox, "usernameTextBox");
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.ReadOnly = true;
            // 
            // windowsAccountLabel
            // 
            resources.ApplyResources(this.windowsAccountLabel, "windowsAccountLabel");
            this.windowsAccountLabel.Name = "windowsAccountLabel";
            // 
            // btnSelectWindowAccount
            // 
            resources.ApplyResources(this.btnSelectWindowAccount, "btnSelectWindowAccount");
            this.btnSelectWindowAccount.Name = "btnSelectWindowAccount";
            this.btnSelectWindowAccount.UseVisualStyleBackColor = true;
            this.btnSelectWindowAccount.Click += new System.EventHandler(this.btnSelectWindowAccount_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ucDuplicateUserCommonControls1
            // 
            resources.ApplyResources(this.ucDuplicateUserCommonControls1, "ucDuplicateUserCommonControls1");
            this.ucDuplicateUserCommonControls1.chkIsAssignUserToIdenticalGroups_Enabled = true;
            this.ucDuplicateUserCommonControls1.Name = "ucDuplicateUserCommonControls1";
            // 
            // DuplicateWindowAccountCreationForm
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.ucDuplicateUserCommonControls1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnSelectWindowAccount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.selectButton);
            this.Controls.Add(this.usernameTextBox);
            this.Controls.Add(this.windowsAccountLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DuplicateWindowAccountCreationForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button selectButton;
        private System.Windows.Forms.TextBox usernameTextBox;
        private System.Windows.Forms.Label windowsAccountLabel;
        private System.Windows.Forms.Button btnSelectWindowAccount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private ucDuplicateUserCommonControls ucDuplicateUserCommonControls1;
    }
}
