namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    partial class GenerateLogReportForm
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenerateLogReportForm));
            this.creationPathButton = new System.Windows.Forms.Button();
            this.outputLocationTextBox = new System.Windows.Forms.TextBox();
            this.creationPathLabel = new System.Windows.Forms.Label();
            this.outputLocationLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.sizeComboBox = new System.Windows.Forms.ComboBox();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.filteredRadioButton = new System.Windows.Forms.RadioButton();
            this.displayedRadioButton = new System.Windows.Forms.RadioButton();
            this.allRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // creationPathButton
            // 
            resources.ApplyResources(this.creationPathButton, "creationPathButton");
            this.helpProvider.SetHelpKeyword(this.creationPathButton, resources.GetString("creationPathButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.creationPathButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("creationPathButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.creationPathButton, resources.GetString("creationPathButton.HelpString"));
            this.creationPathButton.Name = "creationPathButton";
            this.helpProvider.SetShowHelp(this.creationPathButton, ((bool)(resources.GetObject("creationPathButton.ShowHelp"))));
            this.creationPathButton.Click += new System.EventHandler(this.creationPathButton_Click);
            // 
            // outputLocationTextBox
            // 
            resources.ApplyResources(this.outputLocationTextBox, "outputLocationTextBox");
            this.outputLocationTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.HistoryList;
            this.helpProvider.SetHelpKeyword(this.outputLocationTextBox, resources.GetString("outputLocationTextBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.outputLocationTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("outputLocationTextBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.outputLocationTextBox, resources.GetString("outputLocationTextBox.HelpString"));
            this.outputLocationTextBox.Name = "outputLocationTextBox";
            this.helpProvider.SetShowHelp(this.outputLocationTextBox, ((bool)(resources.GetObject("outputLocationTextBox.ShowHelp"))));
            // 
            // creationPathLabel
            // 
            resources.ApplyResources(this.creationPathLabel, "creationPathLabel");
            this.creationPathLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpProvider.SetHelpKeyword(this.creationPathLabel, resources.GetString("creationPathLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.creationPathLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("creationPathLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.creationPathLabel, resources.GetString("creationPathLabel.HelpString"));
            this.creationPathLabel.Name = "creationPathLabel";
            this.helpProvider.SetShowHelp(this.creationPathLabel, ((bool)(resources.GetObject("creationPathLabel.ShowHelp"))));
            // 
            // outputLocationLabel
            // 
            resources.ApplyResources(this.outputLocationLabel, "outputLocationLabel");
            this.helpProvider.SetHelpKeyword(this.outputLocationLabel, resources.GetString("outputLocationLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.outputLocationLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("outputLocationLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.outputLocationLabel, resources.GetString("outputLocationLabel.HelpString"));
            this.outputLocationLabel.Name = "outputLocationLabel";
            this.helpProvider.SetShowHelp(this.outputLocationLabel, ((bool)(resources.GetObject("outputLocationLabel.ShowHelp"))));
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.helpProvider.SetHelpKeyword(this.okButton, resources.GetString("okButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.okButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("okButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.okButton, resources.GetString("okButton.HelpString"));
            this.okButton.Name = "okButton";
            this.helpProvider.SetShowHelp(this.okButton, ((bool)(resources.GetObject("okButton.ShowHelp"))));
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider.SetHelpKeyword(this.cancelButton, resources.GetString("cancelButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.cancelButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cancelButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.cancelButton, resources.GetString("cancelButton.HelpString"));
            this.cancelButton.Name = "cancelButton";
            this.helpProvider.SetShowHelp(this.cancelButton, ((bool)(resources.GetObject("cancelButton.ShowHelp"))));
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider");
            // 
            // sizeComboBox
            // 
            resources.ApplyResources(this.sizeComboBox, "sizeComboBox");
            this.sizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sizeComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpKeyword(this.sizeComboBox, resources.GetString("sizeComboBox.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.sizeComboBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("sizeComboBox.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.sizeComboBox, resources.GetString("sizeComboBox.HelpString"));
            this.sizeComboBox.Items.AddRange(new object[] {
            resources.GetString("sizeComboBox.Items"),
            resources.GetString("sizeComboBox.Items1")});
            this.sizeComboBox.Name = "sizeComboBox";
            this.helpProvider.SetShowHelp(this.sizeComboBox, ((bool)(resources.GetObject("sizeComboBox.ShowHelp"))));
            // 
            // sizeLabel
            // 
            resources.ApplyResources(this.sizeLabel, "sizeLabel");
            this.helpProvider.SetHelpKeyword(this.sizeLabel, resources.GetString("sizeLabel.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.sizeLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("sizeLabel.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.sizeLabel, resources.GetString("sizeLabel.HelpString"));
            this.sizeLabel.Name = "sizeLabel";
            this.helpProvider.SetShowHelp(this.sizeLabel, ((bool)(resources.GetObject("sizeLabel.ShowHelp"))));
            // 
            // filteredRadioButton
            // 
            resources.ApplyResources(this.filteredRadioButton, "filteredRadioButton");
            this.helpProvider.SetHelpKeyword(this.filteredRadioButton, resources.GetString("filteredRadioButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.filteredRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("filteredRadioButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.filteredRadioButton, resources.GetString("filteredRadioButton.HelpString"));
            this.filteredRadioButton.Name = "filteredRadioButton";
            this.helpProvider.SetShowHelp(this.filteredRadioButton, ((bool)(resources.GetObject("filteredRadioButton.ShowHelp"))));
            this.filteredRadioButton.TabStop = true;
            this.filteredRadioButton.UseVisualStyleBackColor = true;
            // 
            // displayedRadioButton
            // 
            resources.ApplyResources(this.displayedRadioButton, "displayedRadioButton");
            this.displayedRadioButton.Checked = true;
            this.helpProvider.SetHelpKeyword(this.displayedRadioButton, resources.GetString("displayedRadioButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.displayedRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("displayedRadioButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.displayedRadioButton, resources.GetString("displayedRadioButton.HelpString"));
            this.displayedRadioButton.Name = "displayedRadioButton";
            this.helpProvider.SetShowHelp(this.displayedRadioButton, ((bool)(resources.GetObject("displayedRadioButton.ShowHelp"))));
            this.displayedRadioButton.TabStop = true;
            this.displayedRadioButton.UseVisualStyleBackColor = true;
            // 
            // allRadioButton
            // 
            resources.ApplyResources(this.allRadioButton, "allRadioButton");
            this.helpProvider.SetHelpKeyword(this.allRadioButton, resources.GetString("allRadioButton.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.allRadioButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("allRadioButton.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.allRadioButton, resources.GetString("allRadioButton.HelpString"));
            this.allRadioButton.Name = "allRadioButton";
            this.helpProvider.SetShowHelp(this.allRadioButton, ((bool)(resources.GetObject("allRadioButton.ShowHelp"))));
            this.allRadioButton.TabStop = true;
            this.allRadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.allRadioButton);
            this.groupBox1.Controls.Add(this.displayedRadioButton);
            this.groupBox1.Controls.Add(this.filteredRadioButton);
            this.helpProvider.SetHelpKeyword(this.groupBox1, resources.GetString("groupBox1.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.groupBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox1.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.groupBox1, resources.GetString("groupBox1.HelpString"));
            this.groupBox1.Name = "groupBox1";
            this.helpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // GenerateLogReportForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.sizeLabel);
            this.Controls.Add(this.sizeComboBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.outputLocationLabel);
            this.Controls.Add(this.creationPathButton);
            this.Controls.Add(this.outputLocationTextBox);
            this.Controls.Add(this.creationPathLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenerateLogReportForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button creationPathButton;
        private System.Windows.Forms.TextBox outputLocationTextBox;
        private System.Windows.Forms.Label creationPathLabel;
        private System.Windows.Forms.Label outputLocationLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.ComboBox sizeComboBox;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.RadioButton allRadioButton;
        private System.Windows.Forms.RadioButton filteredRadioButton;
        private System.Windows.Forms.RadioButton displayedRadioButton;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
