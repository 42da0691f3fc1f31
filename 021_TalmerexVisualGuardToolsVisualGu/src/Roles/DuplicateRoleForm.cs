/*
 * Copies a role from a dialog whose name box starts as "Copy of" plus the role's name. On OK it
 * creates the new role, shared or in the source role's application. It copies the grant flags,
 * profile values, permission set ids, and each granted permission with its attribute values, then
 * saves the copy. When asked, it also grants the copy to the source role's members. DuplicatedRole
 * is set only after all of these steps have run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Creates a copy of a role under a new name, in the same application (or among the shared
    /// roles): the copy gets the role's description, profile values, permission sets and granted
    /// permissions with their attribute values, and, when asked, the role's members.
    /// </summary>
    internal class DuplicateRoleForm : Form
    {
        private VGRole role;
        private VGSecurityRuntime runtime;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label descriptionLabel;
        private TextBox descriptionTextBox;
        private CheckBox copyMembersCheckBox;
        private Button okButton;
        private Button cancelButton;

        public DuplicateRoleForm(VGRole role, VGSecurityRuntime runtime)
        {
            this.role = role;
            this.runtime = runtime;
            InitializeComponent();

            nameTextBox.Text = "Copy of " + role.Name;
            descriptionTextBox.Text = role.Description;
        }

        /// <summary>The role created by the dialog, once it closed with OK.</summary>
        public VGRole DuplicatedRole { get; private set; }

        private void okButton_Click(object sender, EventArgs e)
        {
            string name = nameTextBox.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show(this, ResourceFiles.RoleResources.PleaseEnterRoleName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // okButton carries DialogResult.OK; setting None cancels the close so the user can
                // enter a name.
                this.DialogResult = DialogResult.None;
                return;
            }

            VGRole copy;
            try
            {
                if (role.IsSharedRole)
                {
                    copy = runtime.Roles.CreateSharedRole(name, descriptionTextBox.Text);
                }
                else
                {
                    copy = runtime.Roles.CreateRole(name, descriptionTextBox.Text, runtime.Application.GetApplication(role.ApplicationId));
                }
            }
            catch (ArgumentException)
            {
                // A role of that name already exists: the dialog stays open for another name.
                MessageBox.Show(this, string.Format(ResourceFiles.RoleResources.RoleAlreadyExistsWithName, name), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.None;
                return;
            }

            copy.CanBeGrantedToUser = role.CanBeGrantedToUser;
            copy.CanBeGrantedToGroup = role.CanBeGrantedToGroup;
            // A new dictionary is built from the source's entries, so later changes to the copy's
            // profile values do not touch the source role's dictionary.
            copy.ProfileValues = new Dictionary<Guid, string>(role.ProfileValues);
            copy.PermissionSetIds.AddRange(role.PermissionSetIds);
            foreach (VGPermission permission in role.GrantedPermissions)
            {
                VGGrantedPermission grant = runtime.Roles.GrantPermissionToRole(permission, copy);
                // The source role's grant for the same permission holds its attribute values;
                // First expects such a grant for every permission in GrantedPermissions.
                VGGrantedPermission source = role.Permissions.First(g => g.PermissionId == permission.Id);
                foreach (KeyValuePair<string, string> attribute in source.Attributes)
                {
                    grant.Attributes[attribute.Key] = attribute.Value;
                }
            }
            // UpdateRole is called once, after the flags, profile values, permission set ids and
            // attributes are all set on the copy.
            runtime.Roles.UpdateRole(copy);

            // Members are added only after the copy is updated, and only when the box is checked
            // and the source role has at least one member; the call takes the member list and the
            // single new role.
            if (copyMembersCheckBox.Checked && role.Members.Count > 0)
            {
                runtime.Roles.AddUsersToRolesById(role.Members.ToList(), new[] { copy });
            }
            DuplicatedRole = copy;
        }

        private void InitializeComponent()
        {
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.descriptionLabel = new Label();
            this.descriptionTextBox = new TextBox();
            this.copyMembersCheckBox = new CheckBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();

            this.nameLabel.Text = "Name:";
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 15);
            this.nameTextBox.Location = new System.Drawing.Point(100, 12);
            this.nameTextBox.Width = 320;

            this.descriptionLabel.Text = "Description:";
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(12, 45);
            this.descriptionTextBox.Location = new System.Drawing.Point(100, 42);
            this.descriptionTextBox.Size = new System.Drawing.Size(320, 60);
            this.descriptionTextBox.Multiline = true;

            this.copyMembersCheckBox.Text = "Grant the new role to the members of the role";
            this.copyMembersCheckBox.AutoSize = true;
            this.copyMembersCheckBox.Location = new System.Drawing.Point(12, 112);

            this.okButton.Text = "OK";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(264, 145);
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(345, 145);

            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(432, 180);
            this.Controls.AddRange(new Control[] { nameLabel, nameTextBox, descriptionLabel, descriptionTextBox, copyMembersCheckBox, okButton, cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = ResourceFiles.RoleResources.DuplicateRole;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
