namespace Talmerex.VisualGuard.Security.Action.Design
{
    partial class SelectEventForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TreeView eventTreeView;
        private System.Windows.Forms.RadioButton defaultRadioButton;
        private System.Windows.Forms.RadioButton eventRadioButton;
        private System.Windows.Forms.CheckBox showAllFields;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectEventForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.eventTreeView = new System.Windows.Forms.TreeView();
            this.defaultRadioButton = new System.Windows.Forms.RadioButton();
            this.eventRadioButton = new System.Windows.Forms.RadioButton();
            this.showAllFields = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.AccessibleDescription = null;
            this.okButton.AccessibleName = null;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.BackgroundImage = null;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Font = null;
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleDescription = null;
            this.cancelButton.AccessibleName = null;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.BackgroundImage = null;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Font = null;
            this.cancelButton.Name = "cancelButton";
            // 
            // eventTreeView
            // 
            this.eventTreeView.AccessibleDescription = null;
            this.eventTreeView.AccessibleName = null;
            resources.ApplyResources(this.eventTreeView, "eventTreeView");
            this.eventTreeView.BackgroundImage = null;
            this.eventTreeView.Font = null;
            this.eventTreeView.HideSelection = false;
            this.eventTreeView.ItemHeight = 16;
            this.eventTreeView.Name = "eventTreeView";
            this.eventTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.eventTreeView_AfterSelect);
            // 
            // defaultRadioButton
            // 
            this.defaultRadioButton.AccessibleDescription = null;
            this.defaultRadioButton.AccessibleName = null;
            resources.ApplyResources(this.defaultRadioButton, "defaultRadioButton");
            this.defaultRadioButton.BackgroundImage = null;
            this.defaultRadioButton.Checked = true;
            this.defaultRadioButton.Font = null;
            this.defaultRadioButton.Name = "defaultRadioButton";
            this.defaultRadioButton.TabStop = true;
            this.defaultRadioButton.UseVisualStyleBackColor = true;
            this.defaultRadioButton.CheckedChanged += new System.EventHandler(this.eventRadioButton_CheckedChanged);
            // 
            // eventRadioButton
            // 
            this.eventRadioButton.AccessibleDescription = null;
            this.eventRadioButton.AccessibleName = null;
            resources.ApplyResources(this.eventRadioButton, "eventRadioButton");
            this.eventRadioButton.BackgroundImage = null;
            this.eventRadioButton.Font = null;
            this.eventRadioButton.Name = "eventRadioButton";
            this.eventRadioButton.UseVisualStyleBackColor = true;
            this.eventRadioButton.CheckedChanged += new System.EventHandler(this.eventRadioButton_CheckedChanged);
            // 
            // showAllFields
            // 
            this.showAllFields.AccessibleDescription = null;
            this.showAllFields.AccessibleName = null;
            resources.ApplyResources(this.showAllFields, "showAllFields");
            this.showAllFields.BackgroundImage = null;
            this.showAllFields.Font = null;
            this.showAllFields.Name = "showAllFields";
            this.showAllFields.UseVisualStyleBackColor = true;
            this.showAllFields.CheckedChanged += new System.EventHandler(this.showAllFields_CheckedChanged);
            // 
            // SelectEventForm
            // 
            this.AcceptButton = this.okButton;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.showAllFields);
            this.Controls.Add(this.eventRadioButton);
            this.Controls.Add(this.defaultRadioButton);
            this.Controls.Add(this.eventTreeView);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.HelpButton = true;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectEventForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.SelectEventForm_Load);
            this.Shown += new System.EventHandler(this.SelectEventForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectEventForm_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SelectEventForm_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
