using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    /// <summary>
    /// Lists the roles of the repository (application roles, then shared roles) with a check box
    /// each. The roles checked when objVGUserRoles is assigned are the user's; checking or
    /// unchecking a role records it as granted or revoked in objVGUserRoles, keyed like
    /// lstSelectedRolesForUser (application id then role id).
    /// </summary>
    internal class UserRolesSelectionUserControl : UserControl
    {
        private readonly CheckedListBox rolesCheckedListBox;
        private VGUserRoles userRoles = new VGUserRoles();
        private bool filling;

        public UserRolesSelectionUserControl()
        {
            rolesCheckedListBox = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            rolesCheckedListBox.ItemCheck += rolesCheckedListBox_ItemCheck;
            Controls.Add(rolesCheckedListBox);
        }

        internal VGSecurityRuntime Runtime { get; set; }

        internal string UserID { get; set; }

        internal VGUserRoles objVGUserRoles
        {
            get
            {
                return userRoles;
            }
            set
            {
                userRoles = value ?? new VGUserRoles();
                FillRoles();
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Mono lays out a form's group box only when its size changes: docked in one, the list
            // stayed at its default size over the box's caption.
            Parent?.PerformLayout();
            FillRoles();
        }

        private static string KeyOf(VGRole role)
        {
            return role.RoleId.AppId.ToString() + role.RoleId.RoleId.ToString();
        }

        private void FillRoles()
        {
            if (Runtime == null)
            {
                return;
            }
            filling = true;
            try
            {
                rolesCheckedListBox.Items.Clear();
                List<VGRole> roles = new List<VGRole>();
                foreach (VGRole role in Runtime.Roles.GetAllRolesAsCollection())
                {
                    if (!role.IsSharedRole)
                    {
                        roles.Add(role);
                    }
                }
                foreach (VGRole role in Runtime.Roles.GetAllSharedRolesAsCollection())
                {
                    roles.Add(role);
                }
                foreach (VGRole role in roles)
                {
                    bool selected = userRoles.lstSelectedRolesForUser.ContainsKey(KeyOf(role));
                    RoleEntity pending;
                    Dictionary<string, RoleEntity> changes = role.IsSharedRole ? userRoles.lstSharedRolesToGrantRevoke : userRoles.lstApplicationRolesToGrantRevoke;
                    if (changes.TryGetValue(KeyOf(role), out pending))
                    {
                        selected = pending.objRoleStatus == RoleStatus.Granted;
                    }
                    rolesCheckedListBox.Items.Add(new RoleItem(role, role.IsSharedRole ? "#" + role.Name.TrimStart('#') : Runtime.Application.GetApplication(role.ApplicationId)?.Name + "." + role.Name), selected);
                }
            }
            finally
            {
                filling = false;
            }
        }

        private void rolesCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (filling)
            {
                return;
            }
            VGRole role = ((RoleItem)rolesCheckedListBox.Items[e.Index]).Role;
            Dictionary<string, RoleEntity> changes = role.IsSharedRole ? userRoles.lstSharedRolesToGrantRevoke : userRoles.lstApplicationRolesToGrantRevoke;
            changes[KeyOf(role)] = new RoleEntity(e.NewValue == CheckState.Checked ? RoleStatus.Granted : RoleStatus.Revoked, role);
        }

        private sealed class RoleItem
        {
            // A role reads as its full name, as the role's properties show it: "Application.Role",
            // or "#Role" for a shared role, so that roles of the same name stay apart.
            private readonly string text;

            internal RoleItem(VGRole role, string text)
            {
                Role = role;
                this.text = text;
            }

            internal VGRole Role { get; }

            public override string ToString()
            {
                return text;
            }
        }
    }
}
