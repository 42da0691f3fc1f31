/*
 * Collects a user name and password and authenticates them with VGSecurityManager when OK is
 * clicked or Enter is pressed. Because the OK button carries DialogResult.OK, okBtn_Click resets
 * DialogResult to None on each failure so the dialog stays open for another try. A required
 * password change is handled inside the loop: the ChangePassword dialog's new password replaces
 * the typed one and authentication is retried. After success the form closes with OK, and a user
 * with an insecure password is offered an optional change.
 */
using global::System;
using global::System.Drawing;
using global::System.Collections;
using global::System.ComponentModel;
using global::System.Runtime.CompilerServices;
using global::System.Windows.Forms;
using global::System.Data;
using global::Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.NorthwindSample
{
	public class LoginForm : System.Windows.Forms.Form
	{
		private global::System.ComponentModel.IContainer components;
		private global::System.Windows.Forms.Button _okBtn;

		public LoginForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		internal virtual System.Windows.Forms.TextBox userTextBox { get; set; }

		internal virtual System.Windows.Forms.TextBox passwordTextBox { get; set; }

		internal virtual System.Windows.Forms.Label userLabel { get; set; }

		internal virtual System.Windows.Forms.Label passwordLabel { get; set; }

		internal virtual System.Windows.Forms.Button okBtn
		{
			get
			{
				return this._okBtn;
			}

			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				// Same detach-then-attach wiring, so assigning okBtn in InitializeComponent
				// subscribes okBtn_Click.
				global::System.EventHandler value2 = new global::System.EventHandler(this.okBtn_Click);
				global::System.Windows.Forms.Button okBtn = this._okBtn;
				if (okBtn != null)
				{
					okBtn.Click -= value2;
				}
				this._okBtn = value;
				okBtn = this._okBtn;
				if (okBtn != null)
				{
					okBtn.Click += value2;
				}
			}
		}

		internal virtual System.Windows.Forms.Button cancelBtn { get; set; }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.userTextBox = new global::System.Windows.Forms.TextBox();
			this.passwordTextBox = new global::System.Windows.Forms.TextBox();
			this.okBtn = new global::System.Windows.Forms.Button();
			this.cancelBtn = new global::System.Windows.Forms.Button();
			this.userLabel = new global::System.Windows.Forms.Label();
			this.passwordLabel = new global::System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// userTextBox
			// 
			this.userTextBox.Location = new System.Drawing.Point(112, 16);
			this.userTextBox.Name = "userTextBox";
			this.userTextBox.Size = new global::System.Drawing.Size(176, 20);
			this.userTextBox.TabIndex = 1;
			this.userTextBox.Text = "";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(112, 48);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new global::System.Drawing.Size(176, 20);
			this.passwordTextBox.TabIndex = 2;
			this.passwordTextBox.Text = "";
			// 
			// okBtn
			// 
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBtn.Location = new System.Drawing.Point(128, 88);
			this.okBtn.Name = "okBtn";
			this.okBtn.TabIndex = 3;
			this.okBtn.Text = "OK";
			// 
			// cancelBtn
			// 
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Location = new System.Drawing.Point(216, 88);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.TabIndex = 4;
			this.cancelBtn.Text = "Cancel";
			// 
			// userLabel
			// 
			this.userLabel.Location = new System.Drawing.Point(8, 16);
			this.userLabel.Name = "userLabel";
			this.userLabel.Size = new global::System.Drawing.Size(96, 24);
			this.userLabel.TabIndex = 0;
			this.userLabel.Text = "User:";
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(8, 48);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new global::System.Drawing.Size(96, 24);
			this.passwordLabel.TabIndex = 0;
			this.passwordLabel.Text = "Password:";
			// 
			// LoginForm
			// 
			this.AcceptButton = this.okBtn;
			this.AutoScaleBaseSize = new global::System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelBtn;
			this.ClientSize = new System.Drawing.Size(306, 136);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.userLabel);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.userTextBox);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.ShowInTaskbar = false;
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Login";
			this.ResumeLayout(false);
		}
		#endregion

		private void okBtn_Click(object sender, System.EventArgs e)
		{
			VGAuthenticationState state;
			// The loop repeats only in the must-change-password case after the change dialog
			// returns OK. Success breaks out, and every other outcome returns with the dialog held
			// open.
			do  
			{
				state = VGSecurityManager.Authenticate(this.userTextBox.Text, this.passwordTextBox.Text);
                
				if (!state.IsFailed)
				{
					break;
				}
                    
				// Cancels the OK result the button would otherwise close the form with.
				DialogResult = DialogResult.None;

				// A cancelled authentication returns with no message and leaves the dialog open.
				if (state.IsCanceled)
				{
					return;
				}
                
				if (state.IsCredentialInvalid)
				{
					// IsLastBadLogin selects the message warning that one more bad login locks the
					// account.
					if (state.IsLastBadLogin)
					{
						MessageBox.Show("Invalid user or password." + Environment.NewLine + "The next bad login will lock out your account.");
					}
					else
					{
						MessageBox.Show("Invalid user or password");
					}
					return;
				}
				else if (state.IsUserNotAuthorized)
				{
					MessageBox.Show("You are not authorized to log on to this application");
					return;
				}
				else if (state.IsUserAccountExpired)
				{
					MessageBox.Show("your account is no more valid." + Environment.NewLine + "Contact your administrator");
					return;
				}
				else if (state.IsUserAccountNotYetAvailable)
				{
					MessageBox.Show("your account is not yet available.");
					return;
				}
				else if (state.IsUserAccountLockedOut)
				{
					MessageBox.Show("your account is locked out. Contact your administrator.");
					return;
				}
				else if (state.MustChangePasswordAtNextLogon) 
				{
					// The message explains why a change is required. In each of these cases the
					// ChangePassword dialog follows.
					if (!state.IsPasswordSecure)
					{
						if (state.IsPasswordExpired)
						{
							MessageBox.Show("Your password has expired. You are required to change it.");
						}
						else
						{
							MessageBox.Show("Your password is not secure enough. You are required to change it.");
						}
					}
					else
					{
						MessageBox.Show("You are required to change your password at first logon.");
					}
					ChangePassword changePassword = new ChangePassword();
					// The typed credentials prefill the change dialog. On OK the new password
					// replaces the typed one and the loop authenticates again with it; on Cancel
					// the handler returns and the login dialog stays open.
					changePassword.OldPassword = this.passwordTextBox.Text;
					changePassword.UserName = this.userTextBox.Text;
					if (changePassword.ShowDialog() == DialogResult.OK)
					{
						this.passwordTextBox.Text = changePassword.NewPassword;
                    
					}
					else
					{
						return;
					}
				}
				else
				{
					// Any other failed state returns without a message, still with DialogResult
					// None.
					return;
				}
             
			} while (true);

			// Authentication succeeded, so OK is restored and the form closes with that result
			// once this handler ends.
			DialogResult = DialogResult.OK;

			// Thanks to && short-circuiting, the optional change question is asked only when the
			// accepted password is flagged as not secure.
			if (!state.IsPasswordSecure && 
				MessageBox.Show("Your password is not secure. " + Environment.NewLine  + "Do you want to change it?" , "", 
					MessageBoxButtons.YesNo, 
					MessageBoxIcon.Question, 
					MessageBoxDefaultButton.Button1, 
					MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes)
			{
				new ChangePassword().ShowDialog();
			}       
		}
	}
}
