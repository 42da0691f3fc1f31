namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile
{
    partial class frmMapProfileAtribute
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMapProfileAtribute));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cboModule = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboAttribute = new System.Windows.Forms.ComboBox();
            this.grpMapAttribute = new System.Windows.Forms.GroupBox();
            this.grpMapAttribute.SuspendLayout();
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
            // cboModule
            // 
            this.cboModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModule.FormattingEnabled = true;
            resources.ApplyResources(this.cboModule, "cboModule");
            this.cboModule.Name = "cboModule";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cboAttribute
            // 
            this.cboAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAttribute.FormattingEnabled = true;
            resources.ApplyResources(this.cboAttribute, "cboAttribute");
            this.cboAttribute.Name = "cboAttribute";
            // 
            // grpMapAttribute
            // 
            this.grpMapAttribute.Controls.Add(this.btnCancel);
            this.grpMapAttribute.Controls.Add(this.cboAttribute);
            this.grpMapAttribute.Controls.Add(this.btnOK);
            this.grpMapAttribute.Controls.Add(this.label2);
            this.grpMapAttribute.Controls.Add(this.label1);
            this.grpMapAttribute.Controls.Add(this.cboModule);
            resources.ApplyResources(this.grpMapAttribute, "grpMapAttribute");
            this.grpMapAttribute.Name = "grpMapAttribute";
            this.grpMapAttribute.TabStop = false;
            // 
            // frmMapProfileAtribute
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.grpMapAttribute);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMapProfileAtribute";
            this.ShowIcon = false;
            this.grpMapAttribute.ResumeLayout(false);
            this.grpMapAttribute.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboModule;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboAttribute;
        private System.Windows.Forms.GroupBox grpMapAttribute;
    }
}
