namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules
{
    partial class frmCreateMapping
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateMapping));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cboModuleAttribute = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboUserProfileAttribute = new System.Windows.Forms.ComboBox();
            this.grpMapAttribute = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.grpMapAttribute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cboModuleAttribute
            // 
            this.cboModuleAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModuleAttribute.FormattingEnabled = true;
            resources.ApplyResources(this.cboModuleAttribute, "cboModuleAttribute");
            this.cboModuleAttribute.Name = "cboModuleAttribute";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cboUserProfileAttribute
            // 
            this.cboUserProfileAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUserProfileAttribute.FormattingEnabled = true;
            resources.ApplyResources(this.cboUserProfileAttribute, "cboUserProfileAttribute");
            this.cboUserProfileAttribute.Name = "cboUserProfileAttribute";
            // 
            // grpMapAttribute
            // 
            this.grpMapAttribute.Controls.Add(this.pictureBox1);
            this.grpMapAttribute.Controls.Add(this.cboUserProfileAttribute);
            this.grpMapAttribute.Controls.Add(this.label2);
            this.grpMapAttribute.Controls.Add(this.label1);
            this.grpMapAttribute.Controls.Add(this.cboModuleAttribute);
            resources.ApplyResources(this.grpMapAttribute, "grpMapAttribute");
            this.grpMapAttribute.Name = "grpMapAttribute";
            this.grpMapAttribute.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // frmCreateMapping
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpMapAttribute);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateMapping";
            this.grpMapAttribute.ResumeLayout(false);
            this.grpMapAttribute.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboModuleAttribute;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboUserProfileAttribute;
        private System.Windows.Forms.GroupBox grpMapAttribute;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
