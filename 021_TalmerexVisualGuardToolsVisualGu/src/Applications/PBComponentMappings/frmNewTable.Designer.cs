namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.PBComponentMappings
{
    partial class frmNewTable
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewTable));
            this.txtTableName = new DevExpress.XtraEditors.TextEdit();
            this.lblName = new System.Windows.Forms.Label();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtTableName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTableName
            // 
            resources.ApplyResources(this.txtTableName, "txtTableName");
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Properties.AccessibleDescription = resources.GetString("txtTableName.Properties.AccessibleDescription");
            this.txtTableName.Properties.AccessibleName = resources.GetString("txtTableName.Properties.AccessibleName");
            this.txtTableName.Properties.AutoHeight = ((bool)(resources.GetObject("txtTableName.Properties.AutoHeight")));
            this.txtTableName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtTableName.Properties.Mask.AutoComplete")));
            this.txtTableName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtTableName.Properties.Mask.BeepOnError")));
            this.txtTableName.Properties.Mask.EditMask = resources.GetString("txtTableName.Properties.Mask.EditMask");
            this.txtTableName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtTableName.Properties.Mask.IgnoreMaskBlank")));
            this.txtTableName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtTableName.Properties.Mask.MaskType")));
            this.txtTableName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtTableName.Properties.Mask.PlaceHolder")));
            this.txtTableName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtTableName.Properties.Mask.SaveLiteral")));
            this.txtTableName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtTableName.Properties.Mask.ShowPlaceHolders")));
            this.txtTableName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtTableName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtTableName.Properties.NullText = resources.GetString("txtTableName.Properties.NullText");
            this.txtTableName.Properties.NullValuePrompt = resources.GetString("txtTableName.Properties.NullValuePrompt");
            this.txtTableName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtTableName.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmNewTable
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtTableName);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmNewTable";
            ((System.ComponentModel.ISupportInitialize)(this.txtTableName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.TextEdit txtTableName;
        private System.Windows.Forms.Label lblName;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
    }
}
