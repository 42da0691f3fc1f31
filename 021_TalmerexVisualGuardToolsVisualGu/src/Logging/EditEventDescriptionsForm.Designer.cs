namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    partial class EditEventDescriptionsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditEventDescriptionsForm));
            this.lstboxEvents = new System.Windows.Forms.ListBox();
            this.helpLabel = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.eventIdNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.eventIdLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.cboEventTypes = new System.Windows.Forms.ComboBox();
            this.lblFilterType = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.eventIdNumericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstboxEvents
            // 
            resources.ApplyResources(this.lstboxEvents, "lstboxEvents");
            this.lstboxEvents.FormattingEnabled = true;
            this.lstboxEvents.Name = "lstboxEvents";
            this.lstboxEvents.SelectedIndexChanged += new System.EventHandler(this.lstBoxEvents_SelectedIndexChanged);
            // 
            // helpLabel
            // 
            resources.ApplyResources(this.helpLabel, "helpLabel");
            this.helpLabel.ImageKey = SR.DefaultApplicationDescription;
            this.helpLabel.Name = "helpLabel";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ImageKey = SR.DefaultApplicationDescription;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // eventIdNumericUpDown
            // 
            resources.ApplyResources(this.eventIdNumericUpDown, "eventIdNumericUpDown");
            this.eventIdNumericUpDown.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.eventIdNumericUpDown.Name = "eventIdNumericUpDown";
            this.eventIdNumericUpDown.ReadOnly = true;
            this.eventIdNumericUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.HideSelection = false;
            this.txtDescription.Name = "txtDescription";
            // 
            // eventIdLabel
            // 
            resources.ApplyResources(this.eventIdLabel, "eventIdLabel");
            this.eventIdLabel.ImageKey = SR.DefaultApplicationDescription;
            this.eventIdLabel.Name = "eventIdLabel";
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.ImageKey = SR.DefaultApplicationDescription;
            this.descriptionLabel.Name = "descriptionLabel";
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.ImageKey = SR.DefaultApplicationDescription;
            this.btnReset.Name = "btnReset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // cboEventTypes
            // 
            resources.ApplyResources(this.cboEventTypes, "cboEventTypes");
            this.cboEventTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEventTypes.FormattingEnabled = true;
            this.cboEventTypes.Name = "cboEventTypes";
            this.cboEventTypes.SelectedIndexChanged += new System.EventHandler(this.cboEventTypes_SelectedIndexChanged);
            // 
            // lblFilterType
            // 
            resources.ApplyResources(this.lblFilterType, "lblFilterType");
            this.lblFilterType.ImageKey = SR.DefaultApplicationDescription;
            this.lblFilterType.Name = "lblFilterType";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ImageKey = SR.DefaultApplicationDescription;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.ImageKey = SR.DefaultApplicationDescription;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cboEventTypes);
            this.groupBox1.Controls.Add(this.lblFilterType);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // EditEventDescriptionsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.eventIdNumericUpDown);
            this.Controls.Add(this.lstboxEvents);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.eventIdLabel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.helpLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditEventDescriptionsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditEventDescriptionsForm_FormClosing);
            this.Load += new System.EventHandler(this.EditEventDescriptionsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.eventIdNumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox lstboxEvents;
        private System.Windows.Forms.Label helpLabel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.NumericUpDown eventIdNumericUpDown;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label eventIdLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.ComboBox cboEventTypes;
        private System.Windows.Forms.Label lblFilterType;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
