namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    partial class ClearLogForm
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
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClearLogForm));
            this.creationPathLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.allRadioButton = new System.Windows.Forms.RadioButton();
            this.olderThanRadioButton = new System.Windows.Forms.RadioButton();
            this.olderThanComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // creationPathLabel
            // 
            resources.ApplyResources(this.creationPathLabel, "creationPathLabel");
            this.creationPathLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.creationPathLabel.Name = "creationPathLabel";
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
            // allRadioButton
            // 
            resources.ApplyResources(this.allRadioButton, "allRadioButton");
            this.allRadioButton.Name = "allRadioButton";
            this.allRadioButton.TabStop = true;
            this.allRadioButton.UseVisualStyleBackColor = true;
            // 
            // olderThanRadioButton
            // 
            resources.ApplyResources(this.olderThanRadioButton, "olderThanRadioButton");
            this.olderThanRadioButton.Checked = true;
            this.olderThanRadioButton.Name = "olderThanRadioButton";
            this.olderThanRadioButton.TabStop = true;
            this.olderThanRadioButton.UseVisualStyleBackColor = true;
            this.olderThanRadioButton.CheckedChanged += new System.EventHandler(this.olderThanRadioButton_CheckedChanged);
            // 
            // olderThanComboBox
            // 
            resources.ApplyResources(this.olderThanComboBox, "olderThanComboBox");
            this.olderThanComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.olderThanComboBox.FormattingEnabled = true;
            this.olderThanComboBox.Name = "olderThanComboBox";
            // 
            // ClearLogForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.olderThanComboBox);
            this.Controls.Add(this.olderThanRadioButton);
            this.Controls.Add(this.allRadioButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.creationPathLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClearLogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label creationPathLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.RadioButton allRadioButton;
        private System.Windows.Forms.RadioButton olderThanRadioButton;
        private System.Windows.Forms.ComboBox olderThanComboBox;
    }
}
