namespace Talmerex.VisualGuard.NorthwindSample
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class AddNewUser : System.Windows.Forms.Form
	{

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cancel = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.commentTextBox = new System.Windows.Forms.TextBox();
			this.commentLabel = new System.Windows.Forms.Label();
			this.isapprovedCheckBox = new System.Windows.Forms.CheckBox();
			this.answerTextBox = new System.Windows.Forms.TextBox();
			this.answerLabel = new System.Windows.Forms.Label();
			this.questionTextBox = new System.Windows.Forms.TextBox();
			this.questionLabel = new System.Windows.Forms.Label();
			this.emailTextBox = new System.Windows.Forms.TextBox();
			this.emailLabel = new System.Windows.Forms.Label();
			this.usernameTextBox = new System.Windows.Forms.TextBox();
			this.usernameLabel = new System.Windows.Forms.Label();
			this.confirmationPasswordTextBox = new Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox();
			this.newPasswordTextBox = new Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox();
			this.confirmationLabel = new System.Windows.Forms.Label();
			this.newPasswordLabel = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.roleListBox = new System.Windows.Forms.ListBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
			this.SuspendLayout();
			// 
			// cancel
			// 
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.cancel.Location = new System.Drawing.Point(316, 489);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.TabIndex = 2;
			this.cancel.Text = "Cancel";
			// 
			// OK
			// 
			this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.OK.Location = new System.Drawing.Point(228, 489);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 23);
			this.OK.TabIndex = 1;
			this.OK.Text = "OK";
			// 
			// Panel1
			// 
			this.Panel1.Controls.Add(this.commentTextBox);
			this.Panel1.Controls.Add(this.commentLabel);
			this.Panel1.Controls.Add(this.isapprovedCheckBox);
			this.Panel1.Controls.Add(this.answerTextBox);
			this.Panel1.Controls.Add(this.answerLabel);
			this.Panel1.Controls.Add(this.questionTextBox);
			this.Panel1.Controls.Add(this.questionLabel);
			this.Panel1.Controls.Add(this.emailTextBox);
			this.Panel1.Controls.Add(this.emailLabel);
			this.Panel1.Controls.Add(this.usernameTextBox);
			this.Panel1.Controls.Add(this.usernameLabel);
			this.Panel1.Controls.Add(this.confirmationPasswordTextBox);
			this.Panel1.Controls.Add(this.newPasswordTextBox);
			this.Panel1.Controls.Add(this.confirmationLabel);
			this.Panel1.Controls.Add(this.newPasswordLabel);
			this.Panel1.Location = new System.Drawing.Point(12, 12);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(379, 263);
			this.Panel1.TabIndex = 0;
			// 
			// commentTextBox
			// 
			this.commentTextBox.Location = new System.Drawing.Point(111, 202);
			this.commentTextBox.MaxLength = 256;
			this.commentTextBox.Name = "commentTextBox";
			this.commentTextBox.Size = new System.Drawing.Size(265, 21);
			this.commentTextBox.TabIndex = 26;
			// 
			// commentLabel
			// 
			this.commentLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.commentLabel.Location = new System.Drawing.Point(8, 201);
			this.commentLabel.Name = "commentLabel";
			this.commentLabel.Size = new System.Drawing.Size(104, 23);
			this.commentLabel.TabIndex = 25;
			this.commentLabel.Text = "Comment:";
			this.commentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// isapprovedCheckBox
			// 
			this.isapprovedCheckBox.AutoSize = true;
			this.isapprovedCheckBox.Checked = true;
			this.isapprovedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.isapprovedCheckBox.Location = new System.Drawing.Point(8, 232);
			this.isapprovedCheckBox.Name = "isapprovedCheckBox";
			this.isapprovedCheckBox.Size = new System.Drawing.Size(85, 17);
			this.isapprovedCheckBox.TabIndex = 24;
			this.isapprovedCheckBox.Text = "Is Approved";
			this.isapprovedCheckBox.UseVisualStyleBackColor = true;
			// 
			// answerTextBox
			// 
			this.answerTextBox.Location = new System.Drawing.Point(111, 170);
			this.answerTextBox.MaxLength = 64;
			this.answerTextBox.Name = "answerTextBox";
			this.answerTextBox.Size = new System.Drawing.Size(228, 21);
			this.answerTextBox.TabIndex = 23;
			// 
			// answerLabel
			// 
			this.answerLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.answerLabel.Location = new System.Drawing.Point(8, 169);
			this.answerLabel.Name = "answerLabel";
			this.answerLabel.Size = new System.Drawing.Size(104, 23);
			this.answerLabel.TabIndex = 22;
			this.answerLabel.Text = "Password Answer:";
			this.answerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// questionTextBox
			// 
			this.questionTextBox.Location = new System.Drawing.Point(111, 138);
			this.questionTextBox.MaxLength = 256;
			this.questionTextBox.Name = "questionTextBox";
			this.questionTextBox.Size = new System.Drawing.Size(227, 21);
			this.questionTextBox.TabIndex = 21;
			// 
			// questionLabel
			// 
			this.questionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.questionLabel.Location = new System.Drawing.Point(8, 137);
			this.questionLabel.Name = "questionLabel";
			this.questionLabel.Size = new System.Drawing.Size(104, 23);
			this.questionLabel.TabIndex = 20;
			this.questionLabel.Text = "Password Question:";
			this.questionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// emailTextBox
			// 
			this.emailTextBox.Location = new System.Drawing.Point(111, 106);
			this.emailTextBox.MaxLength = 64;
			this.emailTextBox.Name = "emailTextBox";
			this.emailTextBox.Size = new System.Drawing.Size(168, 21);
			this.emailTextBox.TabIndex = 19;
			// 
			// emailLabel
			// 
			this.emailLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.emailLabel.Location = new System.Drawing.Point(8, 105);
			this.emailLabel.Name = "emailLabel";
			this.emailLabel.Size = new System.Drawing.Size(104, 23);
			this.emailLabel.TabIndex = 18;
			this.emailLabel.Text = "Email address:";
			this.emailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// usernameTextBox
			// 
			this.usernameTextBox.Location = new System.Drawing.Point(111, 10);
			this.usernameTextBox.MaxLength = 64;
			this.usernameTextBox.Name = "usernameTextBox";
			this.usernameTextBox.Size = new System.Drawing.Size(168, 21);
			this.usernameTextBox.TabIndex = 13;
			// 
			// usernameLabel
			// 
			this.usernameLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.usernameLabel.Location = new System.Drawing.Point(8, 9);
			this.usernameLabel.Name = "usernameLabel";
			this.usernameLabel.Size = new System.Drawing.Size(104, 21);
			this.usernameLabel.TabIndex = 12;
			this.usernameLabel.Text = "Username:";
			this.usernameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// confirmationPasswordTextBox
			// 
			this.confirmationPasswordTextBox.Location = new System.Drawing.Point(111, 74);
			this.confirmationPasswordTextBox.MaxLength = 64;
			this.confirmationPasswordTextBox.Name = "confirmationPasswordTextBox";
			this.confirmationPasswordTextBox.PasswordChar = '*';
			this.confirmationPasswordTextBox.Size = new System.Drawing.Size(168, 21);
			this.confirmationPasswordTextBox.TabIndex = 17;
			this.confirmationPasswordTextBox.UseSystemPasswordChar = true;
			// 
			// newPasswordTextBox
			// 
			this.newPasswordTextBox.Location = new System.Drawing.Point(111, 42);
			this.newPasswordTextBox.MaxLength = 64;
			this.newPasswordTextBox.Name = "newPasswordTextBox";
			this.newPasswordTextBox.PasswordChar = '*';
			this.newPasswordTextBox.Size = new System.Drawing.Size(168, 21);
			this.newPasswordTextBox.TabIndex = 15;
			this.newPasswordTextBox.UseSystemPasswordChar = true;
			// 
			// confirmationLabel
			// 
			this.confirmationLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.confirmationLabel.Location = new System.Drawing.Point(8, 73);
			this.confirmationLabel.Name = "confirmationLabel";
			this.confirmationLabel.Size = new System.Drawing.Size(104, 23);
			this.confirmationLabel.TabIndex = 16;
			this.confirmationLabel.Text = "Confirmation:";
			this.confirmationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// newPasswordLabel
			// 
			this.newPasswordLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.newPasswordLabel.Location = new System.Drawing.Point(8, 41);
			this.newPasswordLabel.Name = "newPasswordLabel";
			this.newPasswordLabel.Size = new System.Drawing.Size(104, 23);
			this.newPasswordLabel.TabIndex = 14;
			this.newPasswordLabel.Text = "New password:";
			this.newPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// roleListBox
			// 
			this.roleListBox.FormattingEnabled = true;
			this.roleListBox.Location = new System.Drawing.Point(12, 308);
			this.roleListBox.Name = "roleListBox";
			this.roleListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.roleListBox.Size = new System.Drawing.Size(376, 173);
			this.roleListBox.Sorted = true;
			this.roleListBox.TabIndex = 3;
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(12, 289);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(72, 13);
			this.Label1.TabIndex = 4;
			this.Label1.Text = "Select Roles :";
			// 
			// AddNewUser
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(404, 524);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.roleListBox);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.OK);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddNewUser";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Create a new user";
			this.Panel1.ResumeLayout(false);
			this.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Button _cancel;

		internal virtual System.Windows.Forms.Button cancel {
			get { return _cancel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _cancel = value; }
		}
		private System.Windows.Forms.Button _OK;

		internal virtual System.Windows.Forms.Button OK {
			get { return _OK; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler handler = OK_Click;
				System.Windows.Forms.Button tmp = _OK;
				if (tmp != null) {
					tmp.Click -= handler;
				}
				_OK = value;
				tmp = _OK;
				if (tmp != null) {
					tmp.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Panel _Panel1;

		internal virtual System.Windows.Forms.Panel Panel1 {
			get { return _Panel1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Panel1 = value; }
		}
		private System.Windows.Forms.TextBox _answerTextBox;

		private System.Windows.Forms.TextBox answerTextBox {
			get { return _answerTextBox; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler handler = answerTextBox_Validated;
				System.Windows.Forms.TextBox tmp = _answerTextBox;
				if (tmp != null) {
					tmp.Validated -= handler;
				}
				_answerTextBox = value;
				tmp = _answerTextBox;
				if (tmp != null) {
					tmp.Validated += handler;
				}
			}
		}
		private System.Windows.Forms.Label _answerLabel;

		private System.Windows.Forms.Label answerLabel {
			get { return _answerLabel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _answerLabel = value; }
		}
		private System.Windows.Forms.TextBox _questionTextBox;

		private System.Windows.Forms.TextBox questionTextBox {
			get { return _questionTextBox; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler handler = questionTextBox_Validated;
				System.Windows.Forms.TextBox tmp = _questionTextBox;
				if (tmp != null) {
					tmp.Validated -= handler;
				}
				_questionTextBox = value;
				tmp = _questionTextBox;
				if (tmp != null) {
					tmp.Validated += handler;
				}
			}
		}
		private System.Windows.Forms.Label _questionLabel;

		private System.Windows.Forms.Label questionLabel {
			get { return _questionLabel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _questionLabel = value; }
		}
		private System.Windows.Forms.TextBox _emailTextBox;

		private System.Windows.Forms.TextBox emailTextBox {
			get { return _emailTextBox; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler handler = emailTextBox_Validated;
				System.Windows.Forms.TextBox tmp = _emailTextBox;
				if (tmp != null) {
					tmp.Validated -= handler;
				}
				_emailTextBox = value;
				tmp = _emailTextBox;
				if (tmp != null) {
					tmp.Validated += handler;
				}
			}
		}
		private System.Windows.Forms.Label _emailLabel;

		private System.Windows.Forms.Label emailLabel {
			get { return _emailLabel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _emailLabel = value; }
		}
		private System.Windows.Forms.TextBox _usernameTextBox;

		private System.Windows.Forms.TextBox usernameTextBox {
			get { return _usernameTextBox; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler handler = usernameTextBox_Validated;
				System.Windows.Forms.TextBox tmp = _usernameTextBox;
				if (tmp != null) {
					tmp.Validated -= handler;
				}
				_usernameTextBox = value;
				tmp = _usernameTextBox;
				if (tmp != null) {
					tmp.Validated += handler;
				}
			}
		}
		private System.Windows.Forms.Label _usernameLabel;

		private System.Windows.Forms.Label usernameLabel {
			get { return _usernameLabel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _usernameLabel = value; }
		}
		private Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox _confirmationPasswordTextBox;

		private Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox confirmationPasswordTextBox {
			get { return _confirmationPasswordTextBox; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler handler = newPasswordTextBox_Validated;
				Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox tmp = _confirmationPasswordTextBox;
				if (tmp != null) {
					tmp.Validated -= handler;
				}
				_confirmationPasswordTextBox = value;
				tmp = _confirmationPasswordTextBox;
				if (tmp != null) {
					tmp.Validated += handler;
				}
			}
		}
		private Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox _newPasswordTextBox;

		private Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox newPasswordTextBox {
			get { return _newPasswordTextBox; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				System.EventHandler handler = newPasswordTextBox_Validated;
				Talmerex.VisualGuard.Security.WinForm.VGPasswordTextBox tmp = _newPasswordTextBox;
				if (tmp != null) {
					tmp.Validated -= handler;
				}
				_newPasswordTextBox = value;
				tmp = _newPasswordTextBox;
				if (tmp != null) {
					tmp.Validated += handler;
				}
			}
		}
		private System.Windows.Forms.Label _confirmationLabel;

		private System.Windows.Forms.Label confirmationLabel {
			get { return _confirmationLabel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _confirmationLabel = value; }
		}
		private System.Windows.Forms.Label _newPasswordLabel;

		private System.Windows.Forms.Label newPasswordLabel {
			get { return _newPasswordLabel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _newPasswordLabel = value; }
		}
		private System.Windows.Forms.CheckBox _isapprovedCheckBox;

		internal virtual System.Windows.Forms.CheckBox isapprovedCheckBox {
			get { return _isapprovedCheckBox; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _isapprovedCheckBox = value; }
		}
		private System.Windows.Forms.ErrorProvider _errorProvider;

		internal virtual System.Windows.Forms.ErrorProvider errorProvider {
			get { return _errorProvider; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _errorProvider = value; }
		}
		private System.Windows.Forms.TextBox _commentTextBox;

		private System.Windows.Forms.TextBox commentTextBox {
			get { return _commentTextBox; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _commentTextBox = value; }
		}
		private System.Windows.Forms.Label _commentLabel;

		private System.Windows.Forms.Label commentLabel {
			get { return _commentLabel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _commentLabel = value; }
		}
		private System.Windows.Forms.ListBox _roleListBox;

		internal virtual System.Windows.Forms.ListBox roleListBox {
			get { return _roleListBox; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _roleListBox = value; }
		}
		private System.Windows.Forms.Label _Label1;

		internal virtual System.Windows.Forms.Label Label1 {
			get { return _Label1; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
	}
}
