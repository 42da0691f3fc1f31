using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.NorthwindSample
{
	public partial class AddNewUser : System.Windows.Forms.Form
	{

		private Talmerex.VisualGuard.Security.Membership.VGMembershipUser _User;

		/// <summary>
		/// Creates a new AddNewUser object.
		/// </summary>
		public AddNewUser()
		{
			InitializeComponent();
			VGApplication app = VGSecurityManager.Runtime.Application.GetCurrentApplication();
			VGRole defaultRole = VGSecurityManager.Runtime.Roles.GetDefaultRole(app);

			// Only roles outside the MembershipManager application are listed, and only if they
			// are shared or belong to the current application.
			foreach (VGRole role in VGSecurityManager.Runtime.Roles.GetAllRolesAsCollection()) {

				//If the program is used by a windows user, we can define several roles (one for each windows user's groups) so it is not recommended to add all the roles created in VGAdmin
				//The roles that are returned must belongs to the current application and not the MembershipManager application and can be reserved only for the current application (IsShared=false)
				if (!role.IsMembershipManagerRole && (role.IsSharedRole | role.ApplicationId == app.RepositoryId)) {
					int index = roleListBox.Items.Add(role.Name);
					// The role name is the key, so when two listed roles share a name, only the
					// first role's id is kept and both list entries resolve to it.
					if (!roleIds.ContainsKey(role.Name)) {
						roleIds.Add(role.Name, role.RepositoryId.ToString());
					}

					//Check the default role. By default, the user will have this role unless it is changed
					if (defaultRole != null) {
						// Preselects only the default role. When there is no default role, no role
						// starts selected.
						roleListBox.SetSelected(index, role.Name == defaultRole.Name);
					}
				}
			}
		}

		/// <summary>
		/// Creates a new AddNewUser object.
		/// </summary>
		public AddNewUser(VGMembershipUser user)
		{
			// This constructor fills only the username, e-mail and question from an existing user. The role
			// list and roleIds stay empty, and the username box is read-only.
			if (user == null) {
				throw new ArgumentNullException("user");
			}
			InitializeComponent();
			this._User = user;
			usernameTextBox.ReadOnly = true;
			usernameTextBox.Text = user.UserName;
			emailTextBox.Text = user.Email;
			questionTextBox.Text = user.PasswordQuestion;
		}

		/// <summary>
		/// Gets the created user or null if the dialog has been cancelled.
		/// </summary>
		public VGMembershipUser User {

			// Returns null unless the dialog closed with OK, so a cancelled or failed dialog never
			// hands back a partly created user.
			get
			{
				// Return null if the user has clicked on cancel
				if (this.DialogResult != DialogResult.OK) {
					return null;
				} else {
					return this._User;
				}
			}
		}

		private Dictionary<string, string> roleIds = new Dictionary<string, string>();

		/// <summary>
		/// The OK button's DialogResult is already OK when this runs. Setting it to None keeps the
		/// dialog open.
		/// </summary>
		private void OK_Click(object sender, System.EventArgs e)
		{
			VGMembershipCreateStatus lastError = default(VGMembershipCreateStatus);
			try {

				// Clear errorProvider for all controls on this form; a copy of the list is walked,
				// since an error provider may add its icons to the form's controls.
				foreach (Control control in new System.Collections.ArrayList(this.Controls)) {
					// Only the form's direct children are cleared here. The text boxes inside
					// Panel1 are reset by each IsValid method.
					errorProvider.SetError(control, "");
				}

				// Check all fields validity
				if (!IsValidAnswer()) {
					answerTextBox.Focus();
					this.DialogResult = DialogResult.None;
				}
				if (!IsValidQuestion()) {
					questionTextBox.Focus();
					this.DialogResult = DialogResult.None;
				}
				if (!IsValidPassword()) {
					confirmationPasswordTextBox.Focus();
					this.DialogResult = DialogResult.None;
				}
				if (!IsValidEmail()) {
					emailTextBox.Focus();
					this.DialogResult = DialogResult.None;
				}
				if (!IsValidUserName()) {
					usernameTextBox.Focus();
					this.DialogResult = DialogResult.None;
				}

				// The dialog box has been validated
				if (this.DialogResult == DialogResult.OK) {
					//Membership - Step5 Create the user
					_User = VGMembership.CreateUser(usernameTextBox.Text.Trim(), newPasswordTextBox.Text, emailTextBox.Text, questionTextBox.Text, answerTextBox.Text, isapprovedCheckBox.Checked, commentTextBox.Text, ref lastError);

					VGApplication app = VGSecurityManager.Runtime.Application.GetCurrentApplication();
					VGRole defaultRole = VGSecurityManager.Runtime.Roles.GetDefaultRole(app);

					// Success returns early. The Invalid, Duplicate and Rejected cases break to
					// the message below and keep the dialog open. ProviderError and UserRejected
					// close it with Cancel.
					switch (lastError) {
							//Membership - Step5 Set the user's role:

						case VGMembershipCreateStatus.Success:
							//CreateNewUser by default set the user role to Default role so we need to remove this role if another one has been chosen.

							if (defaultRole != null) {
								//Membership - Step5.1 RemoveUserFromRole
								VGSecurityManager.Runtime.Roles.RemoveUserFromRole(_User, defaultRole);
							}

							if (roleListBox.SelectedItems.Count > 0) {
								// The array has one slot per selected item. For example, 3
								// selections give indices 0 to 2.
								string[] roles = new string[roleListBox.SelectedItems.Count - 1 + 1];
								VGRoleCollection roleCollection = new VGRoleCollection();

								for (int i = 0; i <= roleListBox.SelectedItems.Count - 1; i++) {
									roles[i] = Convert.ToString(roleListBox.SelectedItems[i]);
									// Selected items are role names, so the id lookup depends on
									// roleIds having been filled by the first constructor.
									string roleId = roleIds[Convert.ToString(roleListBox.SelectedItems[i])];
									VGRole role = VGSecurityManager.Runtime.Roles.GetRole(new System.Guid(roleId), app.RepositoryId);
									roleCollection.Add(role);
								}

								//Membership - Step5.2 User to Roles
								VGSecurityManager.Runtime.Roles.AddUserToRoles(_User, roleCollection);
							}
							return;

						case VGMembershipCreateStatus.DuplicateEmail:
							errorProvider.SetError(emailTextBox, "the e-mail address already exists in the repository");
							emailTextBox.Focus();
							break;
						case VGMembershipCreateStatus.DuplicateUserName:
							errorProvider.SetError(usernameTextBox, "the username already exists in the repository");
							usernameTextBox.Focus();
							break;
						case VGMembershipCreateStatus.InvalidAnswer:
							errorProvider.SetError(answerTextBox, "Invalid password answer");
							answerTextBox.Focus();
							break;
						case VGMembershipCreateStatus.InvalidEmail:
							errorProvider.SetError(emailTextBox, "the e-mail address is invalid");
							emailTextBox.Focus();
							break;
						case VGMembershipCreateStatus.InvalidPassword:
							errorProvider.SetError(newPasswordTextBox, "the password is invalid");
							newPasswordTextBox.Focus();
							break;
						case VGMembershipCreateStatus.InvalidQuestion:
							errorProvider.SetError(questionTextBox, "the password question is invalid");
							questionTextBox.Focus();
							break;
						case VGMembershipCreateStatus.InvalidUserName:
							errorProvider.SetError(usernameTextBox, "the username is invalid");
							usernameTextBox.Focus();
							break;
						case VGMembershipCreateStatus.ProviderError:
							MessageBox.Show("Unable to create a new user. A Provider error occured during the creation");
							this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
							return;
						case VGMembershipCreateStatus.Rejected:
							MessageBox.Show("Unable to create a new user. this user was rejected");
							break;
						case VGMembershipCreateStatus.UserRejected:
							MessageBox.Show("Unable to create a new user. The maximum number of users allowed in the repository has been reached");
							this.DialogResult = DialogResult.Cancel;
							return;
					}

				}

				// This is reached after any failed field check or any create status that breaks
				// from the switch.
				MessageBox.Show("Unable to create the user. At least one field contains incomplete or invalid information.");
				this.DialogResult = System.Windows.Forms.DialogResult.None;

			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Create a new user", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private bool IsValidUserName()
		{

			if (usernameTextBox.Text.Trim().Length == 0) {
				errorProvider.SetError(usernameTextBox, "the username is required");
				return false;
			} else {
				errorProvider.SetError(usernameTextBox, "");
				return true;
			}
		}

		private bool IsValidEmail()
		{
			if (VGMembership.RequiresUniqueEmail & emailTextBox.Text.Trim().Length == 0) {
				errorProvider.SetError(emailTextBox, "the e-mail address is required");
				return false;
			} else if (emailTextBox.Text.Trim().Length > 0 && !System.Text.RegularExpressions.Regex.IsMatch(emailTextBox.Text, @"\S+@\S+\.\S+")) {
				errorProvider.SetError(emailTextBox, "the email address is invalid");
				return false;
			} else {
				errorProvider.SetError(emailTextBox, "");
				return true;
			}

		}

		private bool IsValidPassword()
		{
			// Both values are trimmed before comparing, so "abc " matches "abc". CreateUser still
			// receives the untrimmed new password.
			if (newPasswordTextBox.Text.Trim() != confirmationPasswordTextBox.Text.Trim()) {
				errorProvider.SetError(confirmationPasswordTextBox, "the password confirmation does not match the password.");
				return false;
			} else {
				errorProvider.SetError(this.confirmationPasswordTextBox, "");
				return true;
			}
		}

		private bool IsValidQuestion()
		{
			// The question is mandatory only when the membership settings require a question and
			// answer.
			if (VGMembership.RequiresQuestionAndAnswer && questionTextBox.Text.Trim().Length == 0) {
				errorProvider.SetError(questionTextBox, "the password question is required");
				return false;
			} else {
				errorProvider.SetError(questionTextBox, "");
				return true;
			}
		}

		private bool IsValidAnswer()
		{
			// if a question is typed, a answer is required
			if (questionTextBox.Text.Trim().Length > 0 && answerTextBox.Text.Trim().Length == 0) {
				errorProvider.SetError(answerTextBox, "the password answer is required.");
				return false;
			} else {
				errorProvider.SetError(this.answerTextBox, "");
				return true;
			}
		}

		#region event management for field validation

		/// <summary>
		/// These handlers re-run a single check when its field loses focus. The confirmation box is
		/// also wired to newPasswordTextBox_Validated.
		/// </summary>
		private void usernameTextBox_Validated(System.Object sender, System.EventArgs e)
		{
			IsValidUserName();
		}

		private void newPasswordTextBox_Validated(System.Object sender, System.EventArgs e)
		{
			IsValidPassword();
		}

		private void emailTextBox_Validated(System.Object sender, System.EventArgs e)
		{
			IsValidEmail();
		}

		private void questionTextBox_Validated(System.Object sender, System.EventArgs e)
		{
			IsValidQuestion();
		}

		private void answerTextBox_Validated(System.Object sender, System.EventArgs e)
		{
			IsValidAnswer();
		}
		#endregion
	}
}
