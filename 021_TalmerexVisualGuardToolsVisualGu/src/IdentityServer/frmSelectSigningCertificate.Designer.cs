namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer
{
    partial class frmSelectSigningCertificate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectSigningCertificate));
            btnValidateCerti = new DevExpress.XtraEditors.SimpleButton();
            btnOK = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            txtSigningCertPath = new DevExpress.XtraEditors.TextEdit();
            label4 = new System.Windows.Forms.Label();
            btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            label3 = new System.Windows.Forms.Label();
            txtCertificatePwd = new DevExpress.XtraEditors.TextEdit();
            grpSigningCertificate = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)txtSigningCertPath.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtCertificatePwd.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grpSigningCertificate).BeginInit();
            grpSigningCertificate.SuspendLayout();
            SuspendLayout();
            // 
            // btnValidateCerti
            // 
            resources.ApplyResources(btnValidateCerti, "btnValidateCerti");
            btnValidateCerti.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnValidateCerti.ImageOptions.Image");
            btnValidateCerti.Name = "btnValidateCerti";
            btnValidateCerti.Click += btnValidateCerti_Click;
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Name = "btnOK";
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // txtSigningCertPath
            // 
            resources.ApplyResources(txtSigningCertPath, "txtSigningCertPath");
            txtSigningCertPath.Name = "txtSigningCertPath";
            txtSigningCertPath.Properties.AccessibleDescription = resources.GetString("txtSigningCertPath.Properties.AccessibleDescription");
            txtSigningCertPath.Properties.AccessibleName = resources.GetString("txtSigningCertPath.Properties.AccessibleName");
            txtSigningCertPath.Properties.AutoHeight = (bool)resources.GetObject("txtSigningCertPath.Properties.AutoHeight");
            txtSigningCertPath.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("txtSigningCertPath.Properties.Mask.AutoComplete");
            txtSigningCertPath.Properties.Mask.BeepOnError = (bool)resources.GetObject("txtSigningCertPath.Properties.Mask.BeepOnError");
            txtSigningCertPath.Properties.Mask.EditMask = resources.GetString("txtSigningCertPath.Properties.Mask.EditMask");
            txtSigningCertPath.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("txtSigningCertPath.Properties.Mask.IgnoreMaskBlank");
            txtSigningCertPath.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("txtSigningCertPath.Properties.Mask.MaskType");
            txtSigningCertPath.Properties.Mask.PlaceHolder = (char)resources.GetObject("txtSigningCertPath.Properties.Mask.PlaceHolder");
            txtSigningCertPath.Properties.Mask.SaveLiteral = (bool)resources.GetObject("txtSigningCertPath.Properties.Mask.SaveLiteral");
            txtSigningCertPath.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("txtSigningCertPath.Properties.Mask.ShowPlaceHolders");
            txtSigningCertPath.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtSigningCertPath.Properties.Mask.UseMaskAsDisplayFormat");
            txtSigningCertPath.Properties.MaxLength = 50;
            txtSigningCertPath.Properties.NullValuePrompt = resources.GetString("txtSigningCertPath.Properties.NullValuePrompt");
            txtSigningCertPath.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("txtSigningCertPath.Properties.NullValuePromptShowForEmptyValue");
            txtSigningCertPath.Properties.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // btnBrowse
            // 
            resources.ApplyResources(btnBrowse, "btnBrowse");
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Click += btnBrowse_Click;
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // txtCertificatePwd
            // 
            resources.ApplyResources(txtCertificatePwd, "txtCertificatePwd");
            txtCertificatePwd.Name = "txtCertificatePwd";
            txtCertificatePwd.Properties.AccessibleDescription = resources.GetString("txtCertificatePwd.Properties.AccessibleDescription");
            txtCertificatePwd.Properties.AccessibleName = resources.GetString("txtCertificatePwd.Properties.AccessibleName");
            txtCertificatePwd.Properties.AutoHeight = (bool)resources.GetObject("txtCertificatePwd.Properties.AutoHeight");
            txtCertificatePwd.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("txtCertificatePwd.Properties.Mask.AutoComplete");
            txtCertificatePwd.Properties.Mask.BeepOnError = (bool)resources.GetObject("txtCertificatePwd.Properties.Mask.BeepOnError");
            txtCertificatePwd.Properties.Mask.EditMask = resources.GetString("txtCertificatePwd.Properties.Mask.EditMask");
            txtCertificatePwd.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("txtCertificatePwd.Properties.Mask.IgnoreMaskBlank");
            txtCertificatePwd.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("txtCertificatePwd.Properties.Mask.MaskType");
            txtCertificatePwd.Properties.Mask.PlaceHolder = (char)resources.GetObject("txtCertificatePwd.Properties.Mask.PlaceHolder");
            txtCertificatePwd.Properties.Mask.SaveLiteral = (bool)resources.GetObject("txtCertificatePwd.Properties.Mask.SaveLiteral");
            txtCertificatePwd.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("txtCertificatePwd.Properties.Mask.ShowPlaceHolders");
            txtCertificatePwd.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtCertificatePwd.Properties.Mask.UseMaskAsDisplayFormat");
            txtCertificatePwd.Properties.MaxLength = 50;
            txtCertificatePwd.Properties.NullValuePrompt = resources.GetString("txtCertificatePwd.Properties.NullValuePrompt");
            txtCertificatePwd.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("txtCertificatePwd.Properties.NullValuePromptShowForEmptyValue");
            txtCertificatePwd.Properties.PasswordChar = '*';
            // 
            // grpSigningCertificate
            // 
            resources.ApplyResources(grpSigningCertificate, "grpSigningCertificate");
            grpSigningCertificate.Controls.Add(txtCertificatePwd);
            grpSigningCertificate.Controls.Add(label3);
            grpSigningCertificate.Controls.Add(btnBrowse);
            grpSigningCertificate.Controls.Add(label4);
            grpSigningCertificate.Controls.Add(txtSigningCertPath);
            grpSigningCertificate.Name = "grpSigningCertificate";
            // 
            // frmSelectSigningCertificate
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(grpSigningCertificate);
            Controls.Add(btnValidateCerti);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSelectSigningCertificate";
            ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)txtSigningCertPath.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtCertificatePwd.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)grpSigningCertificate).EndInit();
            grpSigningCertificate.ResumeLayout(false);
            grpSigningCertificate.PerformLayout();
            ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnValidateCerti;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.TextEdit txtSigningCertPath;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit txtCertificatePwd;
        private DevExpress.XtraEditors.GroupControl grpSigningCertificate;
    }
}
