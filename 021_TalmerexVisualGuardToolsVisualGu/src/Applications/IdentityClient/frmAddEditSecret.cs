/*
 * A dialog for entering or editing one client secret: its value, description, overwrite-on-deploy
 * flag and optional expiration date. When given an existing secret, the constructor copies its
 * fields into the controls. The OK button only sets DialogResult.OK once the value is non-empty.
 * After that, the caller reads the entered data back through the internal properties. The checkbox
 * on the expiration picker decides whether ExpirationTime yields a date or null.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.IdentityServer;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.ResourcesFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.IdentityClient
{
    internal class frmAddEditSecret : Form
    {
        /// <summary>
        /// Length passed to the password generator when the generate button is clicked.
        /// </summary>
        private const int DEFAULT_PWD_LENGTH = 12;
        private VGSecurityRuntime _runtime;
        /// <summary>
        /// Set only when editing; stays null for a new secret, so the controls keep their designer
        /// defaults.
        /// </summary>
        private VGSecret _currentSecret;

        private IContainer components = null;
        private Label lblName;
        private TextEdit txtValue;
        private MemoEdit txtDescription;
        private Label label2;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private SimpleButton btnCopyToClipboard;
        private SimpleButton btnGeneratePwd;
        private Label label3;
        private DateTimePicker dtExpiration;
        private Label label4;
        private CheckBox chkIsOverwrite;

        private List<string> ExistingSecrets = new List<string>();

        public frmAddEditSecret(string title,
                                List<string> lstExistingSecrets,
                                VGSecurityRuntime runtime,
                                VGSecret secret)
        {
            InitializeComponent();
            // Replaces the designer's custom format string with the shared application date-time
            // format.
            dtExpiration.Format = DateTimePickerFormat.Custom;
            dtExpiration.CustomFormat = CommonUIHelperFunctions.DateTimeFormat;
            _runtime = runtime;
            Text = title;
            ExistingSecrets = lstExistingSecrets;

            // A null secret means "add", and every control keeps its initial state.
            if (secret != null)
            {
               _currentSecret = secret;
               txtValue.Text = _currentSecret.Value;
               txtDescription.Text = _currentSecret.Description;
               chkIsOverwrite.Checked = _currentSecret.IsOverwriteWhenDeployed;
               // Both a missing expiration and DateTime.MinValue leave the picker unchecked, so
               // ExpirationTime later returns null for either one; a stored MinValue therefore
               // comes back as null.
               if(_currentSecret.Expiration.HasValue == false)
               {
                     dtExpiration.Checked = false;
                     return;
               }

               if (_currentSecret.Expiration.Value == DateTime.MinValue)
               {
                  dtExpiration.Checked = false;
                  return;
               }
               else
               {
                  dtExpiration.Checked = true;
                  DateTime userExpiration = Convert.ToDateTime(_currentSecret.Expiration.Value, System.Globalization.CultureInfo.CurrentUICulture);
                  dtExpiration.Value = userExpiration;
               }
            }
        }

        /// <summary>
        /// Null or empty text gives an empty string; other text is trimmed, so "  abc " becomes
        /// "abc".
        /// </summary>
        internal string Value => string.IsNullOrEmpty(txtValue.Text) ? string.Empty : txtValue.Text.Trim();
        internal string Description => txtDescription.Text;
        internal bool IsOverwriteWhenDeployed => chkIsOverwrite.Checked;


        /// <summary>
        /// Null when the picker's checkbox is cleared; otherwise the selected date and time.
        /// </summary>
        internal DateTime? ExpirationTime
        {
            get
            {
                if(dtExpiration.Checked == true)
                {
                    return dtExpiration.Value;
                }
                else
                {
                   return null;
                }
               
            }
        }
        private void btnCopyToClipboard_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                // Clipboard.SetText throws on an empty string, so an empty value leaves the
                // clipboard unchanged.
                if (string.IsNullOrEmpty(Value))
                    return;

                Clipboard.SetText(Value);
            }
        }

        private void btnOK_Click_1(object sender, EventArgs e)
        {
            // Rejects a blank value, and also a value equal to the editor's NullText, so the
            // placeholder text is never accepted as a secret.
            if (string.IsNullOrEmpty(Value.Trim()) || Value.Equals(txtValue.Properties.NullText))
            {
                MessageBox.Show(ApplicationResources.PleaseEnterValue, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtValue.Focus();
                return;
            }
            // Setting DialogResult closes a form shown with ShowDialog and hands the result to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnGeneratePwd_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
               // Overwrites whatever was typed with a freshly generated value of
               // DEFAULT_PWD_LENGTH characters.
               txtValue.Text = CommonUIHelperFunctions.AutoGeneratePassword(DEFAULT_PWD_LENGTH);
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAddEditSecret));
            lblName = new Label();
            txtValue = new TextEdit();
            txtDescription = new MemoEdit();
            label2 = new Label();
            btnOK = new SimpleButton();
            btnCancel = new SimpleButton();
            btnCopyToClipboard = new SimpleButton();
            btnGeneratePwd = new SimpleButton();
            label3 = new Label();
            dtExpiration = new DateTimePicker();
            label4 = new Label();
            chkIsOverwrite = new CheckBox();
            ((ISupportInitialize)(txtValue.Properties)).BeginInit();
            ((ISupportInitialize)(txtDescription.Properties)).BeginInit();
            SuspendLayout();
            // 
            // lblName
            // 
            resources.ApplyResources(lblName, "lblName");
            lblName.Name = "lblName";
            // 
            // txtValue
            // 
            resources.ApplyResources(txtValue, "txtValue");
            txtValue.Name = "txtValue";
            txtValue.Properties.AccessibleDescription = resources.GetString("txtValue.Properties.AccessibleDescription");
            txtValue.Properties.AccessibleName = resources.GetString("txtValue.Properties.AccessibleName");
            txtValue.Properties.AutoHeight = (bool)resources.GetObject("txtValue.Properties.AutoHeight");
            txtValue.Properties.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("txtValue.Properties.Mask.AutoComplete");
            txtValue.Properties.Mask.BeepOnError = (bool)resources.GetObject("txtValue.Properties.Mask.BeepOnError");
            txtValue.Properties.Mask.EditMask = resources.GetString("txtValue.Properties.Mask.EditMask");
            txtValue.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("txtValue.Properties.Mask.IgnoreMaskBlank");
            txtValue.Properties.Mask.MaskType = (MaskType)resources.GetObject("txtValue.Properties.Mask.MaskType");
            txtValue.Properties.Mask.PlaceHolder = (char)resources.GetObject("txtValue.Properties.Mask.PlaceHolder");
            txtValue.Properties.Mask.SaveLiteral = (bool)resources.GetObject("txtValue.Properties.Mask.SaveLiteral");
            txtValue.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("txtValue.Properties.Mask.ShowPlaceHolders");
            txtValue.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("txtValue.Properties.Mask.UseMaskAsDisplayFormat");
            txtValue.Properties.NullText = resources.GetString("txtValue.Properties.NullText");
            txtValue.Properties.NullValuePrompt = resources.GetString("txtValue.Properties.NullValuePrompt");
            txtValue.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("txtValue.Properties.NullValuePromptShowForEmptyValue");
            // 
            // txtDescription
            // 
            resources.ApplyResources(txtDescription, "txtDescription");
            txtDescription.Name = "txtDescription";
            txtDescription.Properties.AccessibleDescription = resources.GetString("txtDescription.Properties.AccessibleDescription");
            txtDescription.Properties.AccessibleName = resources.GetString("txtDescription.Properties.AccessibleName");
            txtDescription.Properties.NullValuePrompt = resources.GetString("txtDescription.Properties.NullValuePrompt");
            txtDescription.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("txtDescription.Properties.NullValuePromptShowForEmptyValue");
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Name = "btnOK";
            btnOK.Click += new EventHandler(btnOK_Click_1);
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.Click += new EventHandler(btnCancel_Click_1);
            // 
            // btnCopyToClipboard
            // 
            resources.ApplyResources(btnCopyToClipboard, "btnCopyToClipboard");
            btnCopyToClipboard.ImageOptions.Image = (Image)resources.GetObject("btnCopyToClipboard.ImageOptions.Image");
            btnCopyToClipboard.Name = "btnCopyToClipboard";
            btnCopyToClipboard.Click += new EventHandler(btnCopyToClipboard_Click);
            // 
            // btnGeneratePwd
            // 
            resources.ApplyResources(btnGeneratePwd, "btnGeneratePwd");
            btnGeneratePwd.ImageOptions.Image = (Image)resources.GetObject("btnGeneratePwd.ImageOptions.Image");
            btnGeneratePwd.Name = "btnGeneratePwd";
            btnGeneratePwd.Click += new EventHandler(btnGeneratePwd_Click);
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // dtExpiration
            // 
            resources.ApplyResources(dtExpiration, "dtExpiration");
            dtExpiration.Checked = false;
            dtExpiration.Format = DateTimePickerFormat.Custom;
            dtExpiration.Name = "dtExpiration";
            dtExpiration.ShowCheckBox = true;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // chkIsOverwrite
            // 
            resources.ApplyResources(chkIsOverwrite, "chkIsOverwrite");
            chkIsOverwrite.Name = "chkIsOverwrite";
            chkIsOverwrite.UseVisualStyleBackColor = true;
            // 
            // frmAddEditSecret
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(chkIsOverwrite);
            Controls.Add(label4);
            Controls.Add(dtExpiration);
            Controls.Add(label3);
            Controls.Add(btnCopyToClipboard);
            Controls.Add(btnGeneratePwd);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txtDescription);
            Controls.Add(label2);
            Controls.Add(txtValue);
            Controls.Add(lblName);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAddEditSecret";
            ShowIcon = false;
            ((ISupportInitialize)(txtValue.Properties)).EndInit();
            ((ISupportInitialize)(txtDescription.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
