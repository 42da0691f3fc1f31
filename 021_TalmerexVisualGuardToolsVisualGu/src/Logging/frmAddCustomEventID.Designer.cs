namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    partial class frmAddCustomEventID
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddCustomEventID));
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.eventIdNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.eventIdLabel = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.eventIdNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.HideSelection = false;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // eventIdNumericUpDown
            // 
            resources.ApplyResources(this.eventIdNumericUpDown, "eventIdNumericUpDown");
            this.eventIdNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.eventIdNumericUpDown.Name = "eventIdNumericUpDown";
            this.eventIdNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.eventIdNumericUpDown.ValueChanged += new System.EventHandler(this.eventIdNumericUpDown_ValueChanged);
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.Name = "descriptionLabel";
            // 
            // eventIdLabel
            // 
            resources.ApplyResources(this.eventIdLabel, "eventIdLabel");
            this.eventIdLabel.Name = "eventIdLabel";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmAddCustomEventID
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.eventIdNumericUpDown);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.eventIdLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddCustomEventID";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.eventIdNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.NumericUpDown eventIdNumericUpDown;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label eventIdLabel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
    }
}
