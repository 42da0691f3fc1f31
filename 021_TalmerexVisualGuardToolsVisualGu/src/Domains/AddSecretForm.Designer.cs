using System;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains
{
    public class AddSecretForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.GroupBox grpSecretForm;
        private Talmerex.VisualGuard.Common.UI.Panel.VGPanel vgPanel1;
        private System.Windows.Forms.TextBox txtEntraIdCC_ClientId;
        private System.Windows.Forms.TextBox txtEntraIdCC_Name;
        private System.Windows.Forms.Label lblClientSecret;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnCancel;

        #region Accessor
        internal string EntraCCName
        {
            get { return txtEntraIdCC_Name.Text.Trim(); }
        }
        internal string EntraCCClientSecret
        {
            get { return txtEntraIdCC_ClientId.Text.Trim(); }
        }
        #endregion

        #region user defined
        public AddSecretForm()
        {
            InitializeComponent();
        }
        private void AddButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (new Common.UI.WaitCursor())
                {
                    if (string.IsNullOrWhiteSpace(EntraCCName))
                    {
                        System.Windows.Forms.MessageBox.Show("Name is required.", "Validation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        txtEntraIdCC_Name.Focus();
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(EntraCCClientSecret))
                    {
                        System.Windows.Forms.MessageBox.Show("Client Secret is required.", "Validation", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        txtEntraIdCC_ClientId.Focus();
                        return;
                    }
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            btnAdd = new System.Windows.Forms.Button();
            grpSecretForm = new System.Windows.Forms.GroupBox();
            vgPanel1 = new Common.UI.Panel.VGPanel();
            txtEntraIdCC_ClientId = new System.Windows.Forms.TextBox();
            txtEntraIdCC_Name = new System.Windows.Forms.TextBox();
            lblClientSecret = new System.Windows.Forms.Label();
            lblName = new System.Windows.Forms.Label();
            btnCancel = new System.Windows.Forms.Button();
            grpSecretForm.SuspendLayout();
            vgPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // btnAdd
            // 
            btnAdd.Location = new System.Drawing.Point(218, 119);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(75, 23);
            btnAdd.TabIndex = 1;
            btnAdd.Text = "Add";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new EventHandler(AddButton_Click);
            // 
            // grpSecretForm
            // 
            grpSecretForm.Controls.Add(vgPanel1);
            grpSecretForm.Location = new System.Drawing.Point(12, 12);
            grpSecretForm.Name = "grpSecretForm";
            grpSecretForm.Size = new System.Drawing.Size(362, 101);
            grpSecretForm.TabIndex = 2;
            grpSecretForm.TabStop = false;
            grpSecretForm.Text = "Client Secret";
            // 
            // vgPanel1
            // 
            vgPanel1.Controls.Add(txtEntraIdCC_ClientId);
            vgPanel1.Controls.Add(txtEntraIdCC_Name);
            vgPanel1.Controls.Add(lblClientSecret);
            vgPanel1.Controls.Add(lblName);
            vgPanel1.Location = new System.Drawing.Point(5, 21);
            vgPanel1.Name = "vgPanel1";
            vgPanel1.Size = new System.Drawing.Size(350, 73);
            vgPanel1.TabIndex = 1;
            // 
            // txtEntraIdCC_ClientId
            // 
            txtEntraIdCC_ClientId.Location = new System.Drawing.Point(96, 41);
            txtEntraIdCC_ClientId.Name = "txtEntraIdCC_ClientId";
            txtEntraIdCC_ClientId.Size = new System.Drawing.Size(211, 20);
            txtEntraIdCC_ClientId.TabIndex = 5;
            // 
            // txtEntraIdCC_Name
            // 
            txtEntraIdCC_Name.Location = new System.Drawing.Point(96, 8);
            txtEntraIdCC_Name.Name = "txtEntraIdCC_Name";
            txtEntraIdCC_Name.Size = new System.Drawing.Size(211, 20);
            txtEntraIdCC_Name.TabIndex = 4;
            // 
            // lblClientSecret
            // 
            lblClientSecret.AutoSize = true;
            lblClientSecret.Location = new System.Drawing.Point(14, 42);
            lblClientSecret.Name = "lblClientSecret";
            lblClientSecret.Size = new System.Drawing.Size(67, 13);
            lblClientSecret.TabIndex = 1;
            lblClientSecret.Text = "Client Secret";
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(14, 10);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(35, 13);
            lblName.TabIndex = 0;
            lblName.Text = "Name";
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(299, 119);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // AddSecretForm
            // 
            ClientSize = new System.Drawing.Size(385, 161);
            Controls.Add(btnCancel);
            Controls.Add(grpSecretForm);
            Controls.Add(btnAdd);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(401, 200);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(401, 200);
            Name = "AddSecretForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Client Secret";
            grpSecretForm.ResumeLayout(false);
            vgPanel1.ResumeLayout(false);
            vgPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
