/*
 * A Windows Forms dialog that lets the signed-in user change their password through
 * VGSecurityManager. The constructor builds the controls from the form's resources and records the
 * current principal's name. Assigning okBtn inside InitializeComponent goes through the property
 * setter, which attaches okBtn_Click. On OK, the handler sends the old, new and confirmation texts
 * to VGSecurityManager.ChangePassword. If that fails, it keeps the dialog open, shows a reason and
 * moves the focus.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Talmerex.VisualGuard.NorthwindSample
{
	public class ChangePassword : Form
	{
		/// <summary>
		/// Holds the principal's name captured at construction and is exposed through UserName;
		/// okBtn_Click reads the principal again instead of using this field.
		/// </summary>
		private string _username;
        private System.ComponentModel.IContainer components;
        [AccessedThroughProperty("cancelBtn")]
        private Button _cancelBtn;

        internal virtual Button cancelBtn
        {
            get
            {
                return _cancelBtn;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cancelBtn = value;
            }
        }

        [AccessedThroughProperty("okBtn")]
        private Button _okBtn;

        internal virtual Button okBtn
        {
            get
            {
                return _okBtn;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The setter detaches okBtn_Click from the previous button before attaching it to
                // the new one, so replacing the button never leaves the handler on two buttons or
                // attached twice.
                EventHandler value2 = okBtn_Click;
                var okBtn = _okBtn;
                if ((okBtn != null))
                {
                    okBtn.Click -= value2;
                }
                _okBtn = value;
                okBtn = _okBtn;
                if ((okBtn != null))
                {
                    okBtn.Click += value2;
                }
            }
        }

        [AccessedThroughProperty("passwordLabel")]
        private Label _passwordLabel;

        internal virtual Label passwordLabel
        {
            get
            {
                return _passwordLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _passwordLabel = value;
            }
        }

        [AccessedThroughProperty("newTextBox")]
        private TextBox _newTextBox;

        internal virtual TextBox newTextBox
        {
            get
            {
                return _newTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _newTextBox = value;
            }
        }

        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        [AccessedThroughProperty("confirmationTextBox")]
        private TextBox _confirmationTextBox;

        internal virtual TextBox confirmationTextBox
        {
            get
            {
                return _confirmationTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _confirmationTextBox = value;
            }
        }
        [AccessedThroughProperty("Label2")]
        private Label _Label2;

        internal virtual Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }
        [AccessedThroughProperty("oldTextBox")]
        private TextBox _oldTextBox;

        internal virtual TextBox oldTextBox
        {
            get
            {
                return _oldTextBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _oldTextBox = value;
            }
        }


		/// <summary>
		/// InitializeComponent runs first so the controls exist. Reading Principal.Identity.Name
		/// requires a principal to be set when the form is created.
		/// </summary>
		public ChangePassword()
		{
			InitializeComponent();

            _username = Talmerex.VisualGuard.Security.VGSecurityManager.Principal.Identity.Name;
		}


         /// <summary>
         /// Each property is loaded from the resource manager under a key of the form
         /// "control.Property". Location and Size fall back to a default Point or Size when no
         /// resource is stored. AcceptButton and CancelButton are assigned after both buttons are
         /// created, so Enter and Esc map to them.
         /// </summary>
         [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.Resources.ResourceManager(typeof(ChangePassword));
            this.cancelBtn = new Button();
            this.okBtn = new Button();
            this.passwordLabel = new Label();
            this.newTextBox = new TextBox();
            this.Label1 = new Label();
            this.confirmationTextBox = new TextBox();
            this.Label2 = new Label();
            this.oldTextBox = new TextBox();
            this.SuspendLayout();
            // 
            // cancelBtn
            // 
            this.cancelBtn.AccessibleDescription = resources.GetString("cancelBtn.AccessibleDescription");
            this.cancelBtn.AccessibleName = resources.GetString("cancelBtn.AccessibleName");
            this.cancelBtn.Anchor = ((AnchorStyles)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("cancelBtn.Anchor"))));
            this.cancelBtn.BackgroundImage = ((Image)(resources.GetObject("cancelBtn.BackgroundImage")));
            this.cancelBtn.DialogResult = DialogResult.Cancel;
            this.cancelBtn.Dock = ((DockStyle)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("cancelBtn.Dock"))));
            this.cancelBtn.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("cancelBtn.Enabled"));
            this.cancelBtn.FlatStyle = ((FlatStyle)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("cancelBtn.FlatStyle"))));
            this.cancelBtn.Font = ((Font)(resources.GetObject("cancelBtn.Font")));
            this.cancelBtn.Image = ((Image)(resources.GetObject("cancelBtn.Image")));
            this.cancelBtn.ImageAlign = ((ContentAlignment)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("cancelBtn.ImageAlign"))));
            this.cancelBtn.ImageIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("cancelBtn.ImageIndex"));
            this.cancelBtn.ImeMode = ((ImeMode)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("cancelBtn.ImeMode"))));
            this.cancelBtn.Location = resources.GetObject("cancelBtn.Location") == null ? new Point() : ((Point)(resources.GetObject("cancelBtn.Location")));
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.RightToLeft = ((RightToLeft)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("cancelBtn.RightToLeft"))));
            this.cancelBtn.Size = resources.GetObject("cancelBtn.Size") == null ? new Size() : ((Size)(resources.GetObject("cancelBtn.Size")));
            this.cancelBtn.TabIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("cancelBtn.TabIndex"));
            this.cancelBtn.Text = resources.GetString("cancelBtn.Text");
            this.cancelBtn.TextAlign = ((ContentAlignment)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("cancelBtn.TextAlign"))));
            this.cancelBtn.Visible = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("cancelBtn.Visible"));
            // 
            // okBtn
            // 
            this.okBtn.AccessibleDescription = resources.GetString("okBtn.AccessibleDescription");
            this.okBtn.AccessibleName = resources.GetString("okBtn.AccessibleName");
            this.okBtn.Anchor = ((AnchorStyles)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("okBtn.Anchor"))));
            this.okBtn.BackgroundImage = ((Image)(resources.GetObject("okBtn.BackgroundImage")));
            this.okBtn.DialogResult = DialogResult.OK;
            this.okBtn.Dock = ((DockStyle)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("okBtn.Dock"))));
            this.okBtn.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("okBtn.Enabled"));
            this.okBtn.FlatStyle = ((FlatStyle)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("okBtn.FlatStyle"))));
            this.okBtn.Font = ((Font)(resources.GetObject("okBtn.Font")));
            this.okBtn.Image = ((Image)(resources.GetObject("okBtn.Image")));
            this.okBtn.ImageAlign = ((ContentAlignment)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("okBtn.ImageAlign"))));
            this.okBtn.ImageIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("okBtn.ImageIndex"));
            this.okBtn.ImeMode = ((ImeMode)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("okBtn.ImeMode"))));
            this.okBtn.Location = resources.GetObject("okBtn.Location") == null ? new Point() : ((Point)(resources.GetObject("okBtn.Location")));
            this.okBtn.Name = "okBtn";
            this.okBtn.RightToLeft = ((RightToLeft)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("okBtn.RightToLeft"))));
            this.okBtn.Size = resources.GetObject("okBtn.Size") == null ? new Size() : ((Size)(resources.GetObject("okBtn.Size")));
            this.okBtn.TabIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("okBtn.TabIndex"));
            this.okBtn.Text = resources.GetString("okBtn.Text");
            this.okBtn.TextAlign = ((ContentAlignment)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("okBtn.TextAlign"))));
            this.okBtn.Visible = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("okBtn.Visible"));
            // 
            // passwordLabel
            // 
            this.passwordLabel.AccessibleDescription = resources.GetString("passwordLabel.AccessibleDescription");
            this.passwordLabel.AccessibleName = resources.GetString("passwordLabel.AccessibleName");
            this.passwordLabel.Anchor = ((AnchorStyles)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("passwordLabel.Anchor"))));
            this.passwordLabel.AutoSize = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("passwordLabel.AutoSize"));
            this.passwordLabel.Dock = ((DockStyle)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("passwordLabel.Dock"))));
            this.passwordLabel.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("passwordLabel.Enabled"));
            this.passwordLabel.Font = ((Font)(resources.GetObject("passwordLabel.Font")));
            this.passwordLabel.Image = ((Image)(resources.GetObject("passwordLabel.Image")));
            this.passwordLabel.ImageAlign = ((ContentAlignment)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("passwordLabel.ImageAlign"))));
            this.passwordLabel.ImageIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("passwordLabel.ImageIndex"));
            this.passwordLabel.ImeMode = ((ImeMode)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("passwordLabel.ImeMode"))));
            this.passwordLabel.Location = resources.GetObject("passwordLabel.Location") == null ? new Point() : ((Point)(resources.GetObject("passwordLabel.Location")));
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.RightToLeft = ((RightToLeft)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("passwordLabel.RightToLeft"))));
            this.passwordLabel.Size = resources.GetObject("passwordLabel.Size") == null ? new Size() : ((Size)(resources.GetObject("passwordLabel.Size")));
            this.passwordLabel.TabIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("passwordLabel.TabIndex"));
            this.passwordLabel.Text = resources.GetString("passwordLabel.Text");
            this.passwordLabel.TextAlign = ((ContentAlignment)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("passwordLabel.TextAlign"))));
            this.passwordLabel.Visible = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("passwordLabel.Visible"));
            // 
            // newTextBox
            // 
            this.newTextBox.AccessibleDescription = resources.GetString("newTextBox.AccessibleDescription");
            this.newTextBox.AccessibleName = resources.GetString("newTextBox.AccessibleName");
            this.newTextBox.Anchor = ((AnchorStyles)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("newTextBox.Anchor"))));
            this.newTextBox.AutoSize = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("newTextBox.AutoSize"));
            this.newTextBox.BackgroundImage = ((Image)(resources.GetObject("newTextBox.BackgroundImage")));
            this.newTextBox.Dock = ((DockStyle)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("newTextBox.Dock"))));
            this.newTextBox.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("newTextBox.Enabled"));
            this.newTextBox.Font = ((Font)(resources.GetObject("newTextBox.Font")));
            this.newTextBox.ImeMode = ((ImeMode)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("newTextBox.ImeMode"))));
            this.newTextBox.Location = resources.GetObject("newTextBox.Location") == null ? new Point() : ((Point)(resources.GetObject("newTextBox.Location")));
            this.newTextBox.MaxLength = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("newTextBox.MaxLength"));
            this.newTextBox.Multiline = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("newTextBox.Multiline"));
            this.newTextBox.Name = "newTextBox";
            this.newTextBox.PasswordChar = Microsoft.VisualBasic.CompilerServices.Conversions.ToChar(resources.GetObject("newTextBox.PasswordChar"));
            this.newTextBox.RightToLeft = ((RightToLeft)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("newTextBox.RightToLeft"))));
            this.newTextBox.ScrollBars = ((ScrollBars)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("newTextBox.ScrollBars"))));
            this.newTextBox.Size = resources.GetObject("newTextBox.Size") == null ? new Size() : ((Size)(resources.GetObject("newTextBox.Size")));
            this.newTextBox.TabIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("newTextBox.TabIndex"));
            this.newTextBox.Text = resources.GetString("newTextBox.Text");
            this.newTextBox.TextAlign = ((HorizontalAlignment)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("newTextBox.TextAlign"))));
            this.newTextBox.Visible = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("newTextBox.Visible"));
            this.newTextBox.WordWrap = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("newTextBox.WordWrap"));
            // 
            // Label1
            // 
            this.Label1.AccessibleDescription = resources.GetString("Label1.AccessibleDescription");
            this.Label1.AccessibleName = resources.GetString("Label1.AccessibleName");
            this.Label1.Anchor = ((AnchorStyles)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label1.Anchor"))));
            this.Label1.AutoSize = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("Label1.AutoSize"));
            this.Label1.Dock = ((DockStyle)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label1.Dock"))));
            this.Label1.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("Label1.Enabled"));
            this.Label1.Font = ((Font)(resources.GetObject("Label1.Font")));
            this.Label1.Image = ((Image)(resources.GetObject("Label1.Image")));
            this.Label1.ImageAlign = ((ContentAlignment)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label1.ImageAlign"))));
            this.Label1.ImageIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label1.ImageIndex"));
            this.Label1.ImeMode = ((ImeMode)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label1.ImeMode"))));
            this.Label1.Location = resources.GetObject("Label1.Location") == null ? new Point() : ((Point)(resources.GetObject("Label1.Location")));
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = ((RightToLeft)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label1.RightToLeft"))));
            this.Label1.Size = resources.GetObject("Label1.Size") == null ? new Size() : ((Size)(resources.GetObject("Label1.Size")));
            this.Label1.TabIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label1.TabIndex"));
            this.Label1.Text = resources.GetString("Label1.Text");
            this.Label1.TextAlign = ((ContentAlignment)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label1.TextAlign"))));
            this.Label1.Visible = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("Label1.Visible"));
            // 
            // confirmationTextBox
            // 
            this.confirmationTextBox.AccessibleDescription = resources.GetString("confirmationTextBox.AccessibleDescription");
            this.confirmationTextBox.AccessibleName = resources.GetString("confirmationTextBox.AccessibleName");
            this.confirmationTextBox.Anchor = ((AnchorStyles)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("confirmationTextBox.Anchor"))));
            this.confirmationTextBox.AutoSize = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("confirmationTextBox.AutoSize"));
            this.confirmationTextBox.BackgroundImage = ((Image)(resources.GetObject("confirmationTextBox.BackgroundImage")));
            this.confirmationTextBox.Dock = ((DockStyle)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("confirmationTextBox.Dock"))));
            this.confirmationTextBox.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("confirmationTextBox.Enabled"));
            this.confirmationTextBox.Font = ((Font)(resources.GetObject("confirmationTextBox.Font")));
            this.confirmationTextBox.ImeMode = ((ImeMode)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("confirmationTextBox.ImeMode"))));
            this.confirmationTextBox.Location = resources.GetObject("confirmationTextBox.Location") == null ? new Point() : ((Point)(resources.GetObject("confirmationTextBox.Location")));
            this.confirmationTextBox.MaxLength = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("confirmationTextBox.MaxLength"));
            this.confirmationTextBox.Multiline = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("confirmationTextBox.Multiline"));
            this.confirmationTextBox.Name = "confirmationTextBox";
            this.confirmationTextBox.PasswordChar = Microsoft.VisualBasic.CompilerServices.Conversions.ToChar(resources.GetObject("confirmationTextBox.PasswordChar"));
            this.confirmationTextBox.RightToLeft = ((RightToLeft)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("confirmationTextBox.RightToLeft"))));
            this.confirmationTextBox.ScrollBars = ((ScrollBars)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("confirmationTextBox.ScrollBars"))));
            this.confirmationTextBox.Size = resources.GetObject("confirmationTextBox.Size") == null ? new Size() : ((Size)(resources.GetObject("confirmationTextBox.Size")));
            this.confirmationTextBox.TabIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("confirmationTextBox.TabIndex"));
            this.confirmationTextBox.Text = resources.GetString("confirmationTextBox.Text");
            this.confirmationTextBox.TextAlign = ((HorizontalAlignment)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("confirmationTextBox.TextAlign"))));
            this.confirmationTextBox.Visible = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("confirmationTextBox.Visible"));
            this.confirmationTextBox.WordWrap = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("confirmationTextBox.WordWrap"));
            // 
            // Label2
            // 
            this.Label2.AccessibleDescription = resources.GetString("Label2.AccessibleDescription");
            this.Label2.AccessibleName = resources.GetString("Label2.AccessibleName");
            this.Label2.Anchor = ((AnchorStyles)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label2.Anchor"))));
            this.Label2.AutoSize = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("Label2.AutoSize"));
            this.Label2.Dock = ((DockStyle)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label2.Dock"))));
            this.Label2.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("Label2.Enabled"));
            this.Label2.Font = ((Font)(resources.GetObject("Label2.Font")));
            this.Label2.Image = ((Image)(resources.GetObject("Label2.Image")));
            this.Label2.ImageAlign = ((ContentAlignment)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label2.ImageAlign"))));
            this.Label2.ImageIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label2.ImageIndex"));
            this.Label2.ImeMode = ((ImeMode)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label2.ImeMode"))));
            this.Label2.Location = resources.GetObject("Label2.Location") == null ? new Point() : ((Point)(resources.GetObject("Label2.Location")));
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = ((RightToLeft)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label2.RightToLeft"))));
            this.Label2.Size = resources.GetObject("Label2.Size") == null ? new Size() : ((Size)(resources.GetObject("Label2.Size")));
            this.Label2.TabIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label2.TabIndex"));
            this.Label2.Text = resources.GetString("Label2.Text");
            this.Label2.TextAlign = ((ContentAlignment)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("Label2.TextAlign"))));
            this.Label2.Visible = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("Label2.Visible"));
            // 
            // oldTextBox
            // 
            this.oldTextBox.AccessibleDescription = resources.GetString("oldTextBox.AccessibleDescription");
            this.oldTextBox.AccessibleName = resources.GetString("oldTextBox.AccessibleName");
            this.oldTextBox.Anchor = ((AnchorStyles)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("oldTextBox.Anchor"))));
            this.oldTextBox.AutoSize = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("oldTextBox.AutoSize"));
            this.oldTextBox.BackgroundImage = ((Image)(resources.GetObject("oldTextBox.BackgroundImage")));
            this.oldTextBox.Dock = ((DockStyle)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("oldTextBox.Dock"))));
            this.oldTextBox.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("oldTextBox.Enabled"));
            this.oldTextBox.Font = ((Font)(resources.GetObject("oldTextBox.Font")));
            this.oldTextBox.ImeMode = ((ImeMode)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("oldTextBox.ImeMode"))));
            this.oldTextBox.Location = resources.GetObject("oldTextBox.Location") == null ? new Point() : ((Point)(resources.GetObject("oldTextBox.Location")));
            this.oldTextBox.MaxLength = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("oldTextBox.MaxLength"));
            this.oldTextBox.Multiline = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("oldTextBox.Multiline"));
            this.oldTextBox.Name = "oldTextBox";
            this.oldTextBox.PasswordChar = Microsoft.VisualBasic.CompilerServices.Conversions.ToChar(resources.GetObject("oldTextBox.PasswordChar"));
            this.oldTextBox.RightToLeft = ((RightToLeft)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("oldTextBox.RightToLeft"))));
            this.oldTextBox.ScrollBars = ((ScrollBars)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("oldTextBox.ScrollBars"))));
            this.oldTextBox.Size = resources.GetObject("oldTextBox.Size") == null ? new Size() : ((Size)(resources.GetObject("oldTextBox.Size")));
            this.oldTextBox.TabIndex = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("oldTextBox.TabIndex"));
            this.oldTextBox.Text = resources.GetString("oldTextBox.Text");
            this.oldTextBox.TextAlign = ((HorizontalAlignment)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("oldTextBox.TextAlign"))));
            this.oldTextBox.Visible = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("oldTextBox.Visible"));
            this.oldTextBox.WordWrap = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("oldTextBox.WordWrap"));
            // 
            // ChangePassword
            // 
            this.AcceptButton = this.okBtn;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = resources.GetObject("$this.AutoScaleBaseSize") == null ? new Size() : ((Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("$this.AutoScroll"));
            this.AutoScrollMargin = resources.GetObject("$this.AutoScrollMargin") == null ? new Size() : ((Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = resources.GetObject("$this.AutoScrollMinSize") == null ? new Size() : ((Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.cancelBtn;
            this.ClientSize = resources.GetObject("$this.ClientSize") == null ? new Size() : ((Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.oldTextBox);
            this.Controls.Add(this.confirmationTextBox);
            this.Controls.Add(this.newTextBox);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.passwordLabel);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Enabled = Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(resources.GetObject("$this.Enabled"));
            this.Font = ((Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((ImeMode)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("$this.ImeMode"))));
            this.Location = resources.GetObject("$this.Location") == null ? new Point() : ((Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = resources.GetObject("$this.MaximumSize") == null ? new Size() : ((Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = resources.GetObject("$this.MinimumSize") == null ? new Size() : ((Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "ChangePassword";
            this.RightToLeft = ((RightToLeft)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("$this.RightToLeft"))));
            this.ShowInTaskbar = false;
            this.StartPosition = ((FormStartPosition)(Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(resources.GetObject("$this.StartPosition"))));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);
        }

		#region " Component Designer generated code "

		/// <summary>
		/// Disposes the components container only on an explicit dispose (disposing true), then
		/// lets the base Form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion
		private void okBtn_Click(object sender, EventArgs e)
		{
		    // The account name comes from the current principal, not from _username, so setting
		    // UserName does not change which account is updated.
		    var modificationState = Talmerex.VisualGuard.Security.VGSecurityManager.ChangePassword(Talmerex.VisualGuard.Security.VGSecurityManager.Principal.Identity.Name, oldTextBox.Text, newTextBox.Text, confirmationTextBox.Text);

		    if (!modificationState.IsFailed)
		    {
		        MessageBox.Show(this, "Your password is modified");
		    }
		    else
		    {
		        // okBtn has DialogResult.OK, which would close the modal dialog after this
		        // handler; resetting it to None keeps the form open so the user can retry.
		        DialogResult = DialogResult.None;

		        // The flags are tested in this order and only the first one that is set picks the
		        // message and the focused box. For example, a locked account is reported even if
		        // the old password also mismatched.
		        if (modificationState.IsUserAccountLockedOut)
		        {
		            MessageBox.Show(this, @"You account is locked. You must contact your administrator");
		        }
		        else if (modificationState.OldPasswordDoesNotMatch)
		        {
		            MessageBox.Show(this, @"The old password is invalid");
		            oldTextBox.Focus();
		        }
		        else if (modificationState.PasswordConfirmationDoesNotMatch)
		        {
		            MessageBox.Show(this, @"The confirmation does not match.");
		            newTextBox.Focus();
		        }
		        else if (modificationState.NewPasswordDoesNotPassValidation)
		        {
		            MessageBox.Show(this, @"The new password is not enough secure.");
		            newTextBox.Focus();
		        }
		        else
		        {
		            MessageBox.Show(this, @"The password modification has failed.");
		            newTextBox.Focus();
		        }
		    }
		}
		
		/// <summary>
		/// Read-only and read live from the text box, so it reflects whatever is typed at the time
		/// of the call.
		/// </summary>
		public string NewPassword
		{
			get
			{
				return newTextBox.Text;
			}
		}
		
		public string OldPassword
		{
			get
			{
				return oldTextBox.Text;
			}
			set
			{
				oldTextBox.Text = value;
			}
		}
		
		public string UserName
		{
			get
			{
				return _username;
			}
			set
			{
				_username = value;
			}
		}
	}
}
