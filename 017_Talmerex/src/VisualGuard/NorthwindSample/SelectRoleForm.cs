/*
 * A dialog that shows the given roles by name and lets the user pick one. The caller sets Roles,
 * shows the form, then reads Roles again: after OK with a selection it returns a one-element array
 * with the chosen role, otherwise the whole array it was given. Items are added in array order, so
 * a list index is also an index into that array.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.NorthwindSample
{
    /// <summary>
    /// Asks a user who holds several roles in which one to work. <see cref="Roles"/> is set to the
    /// roles to choose from; once the dialog is closed with OK it holds only the chosen role.
    /// </summary>
    public class SelectRoleForm : Form
    {
        private Label messageLabel;
        private ListBox roleListBox;
        private Button okButton;
        private Button cancelButton;
        /// <summary>
        /// Starts empty so the getter never returns null, even when Roles is never set.
        /// </summary>
        private VGRole[] roles = new VGRole[0];

        public SelectRoleForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            messageLabel = new Label();
            roleListBox = new ListBox();
            okButton = new Button();
            cancelButton = new Button();
            SuspendLayout();

            messageLabel.Location = new Point(12, 9);
            messageLabel.Size = new Size(276, 32);
            messageLabel.Name = "messageLabel";
            messageLabel.Text = "You have several roles in this application. Select the role you want to work with:";

            roleListBox.Location = new Point(12, 46);
            roleListBox.Size = new Size(276, 108);
            roleListBox.Name = "roleListBox";
            roleListBox.TabIndex = 0;
            roleListBox.SelectedIndexChanged += RoleListBox_SelectedIndexChanged;
            roleListBox.DoubleClick += RoleListBox_DoubleClick;

            okButton.Location = new Point(126, 164);
            okButton.Size = new Size(78, 26);
            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.TabIndex = 1;
            okButton.Enabled = false;
            okButton.DialogResult = DialogResult.OK;

            cancelButton.Location = new Point(210, 164);
            cancelButton.Size = new Size(78, 26);
            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Cancel";
            cancelButton.TabIndex = 2;
            cancelButton.DialogResult = DialogResult.Cancel;

            Controls.Add(messageLabel);
            Controls.Add(roleListBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(300, 202);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = true;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "SelectRoleForm";
            Text = "Select a role";
            ResumeLayout(false);
        }

        /// <summary>
        /// The roles offered; after OK, the chosen role alone.
        /// </summary>
        public VGRole[] Roles
        {
            get
            {
                // Reading before the dialog closes, or after Cancel, returns every role.
                if (DialogResult == DialogResult.OK && roleListBox.SelectedIndex >= 0)
                {
                    return new VGRole[] { roles[roleListBox.SelectedIndex] };
                }
                return roles;
            }
            set
            {
                // Null counts as no roles; the list is cleared so that setting Roles again
                // replaces the items.
                roles = value ?? new VGRole[0];
                roleListBox.Items.Clear();
                foreach (VGRole role in roles)
                {
                    roleListBox.Items.Add(role.Name);
                }
                if (roleListBox.Items.Count > 0)
                {
                    // Selecting the first item enables OK through SelectedIndexChanged, since OK
                    // starts disabled; with no roles OK stays disabled.
                    roleListBox.SelectedIndex = 0;
                }
            }
        }

        private void RoleListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            okButton.Enabled = roleListBox.SelectedIndex >= 0;
        }

        private void RoleListBox_DoubleClick(object sender, EventArgs e)
        {
            if (roleListBox.SelectedIndex >= 0)
            {
                // On a modal dialog, setting DialogResult closes it, as clicking OK would.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
