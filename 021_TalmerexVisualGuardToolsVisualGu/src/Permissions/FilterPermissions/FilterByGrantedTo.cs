/*
 * Restricts the permission audit list by who each permission is granted to: users, groups, or
 * both. Draw builds a combo box of three resource strings and then selects the entry that matches
 * the saved GrantedTo flags, which fires the change handler. The handler maps the chosen text back
 * to a VGPermissionAuditGrantedToType value, stores it in the shared
 * LastSavedPermissionFilterValues, replaces the predicate and raises PermissionReloadRequired.
 */
using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Membership;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.ResourceFiles;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.FilterPermissions
{
    class FilterByGrantedTo : BasePermissionFilterCriteria
    {
        /// <summary>
        /// Default predicate to override.
        /// </summary>
        Predicate<VGPermissionAudit> _predicate = x => true;

        /// <summary>
        /// Method to generate the filtered collection of permission.
        /// </summary>
        /// <returns>Returns a collection of VGPermissionAudit.</returns>
        public override List<VGPermissionAudit> GetFilteredPermissions()
        {
            // Until a selection replaces it, the predicate matches every entry.
            return lstPermissions.FindAll(_predicate);
        }

        /// <summary>
        /// Method to draw the filter controls
        /// </summary>
        public override void Draw()
        {
            base.Draw();
            ComboBox cboGrantedTo = new ComboBox();
            cboGrantedTo.DropDownStyle = ComboBoxStyle.DropDownList;

            cboGrantedTo.Items.Add(PermissionResources.GrantedToUser);
            cboGrantedTo.Items.Add(PermissionResources.GrantedToGroup);
            cboGrantedTo.Items.Add(PermissionResources.GrantedToUserGroup);
            
            cboGrantedTo.SelectedIndexChanged -= new EventHandler(cboGrantedTo_SelectedIndexChanged);
            // The handler is attached before SetDefaultValueForFilterControl runs, so the restored
            // selection goes through it and sets the predicate.
            cboGrantedTo.SelectedIndexChanged += new EventHandler(cboGrantedTo_SelectedIndexChanged);
            
            SetDesignParametersForFilterControl(cboGrantedTo);
            
            // The control is added after base.Draw cleared the panel, so it is
            // pnlParent.Controls[0], which both the handler and the default setter rely on.
            pnlParent.Controls.Add(cboGrantedTo); 

            SetDefaultValueForFilterControl();
        }

        private void cboGrantedTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox cbo = pnlParent.Controls[0] as ComboBox;
                if (cbo.SelectedIndex < 0)
                    return;

                var selectedValue = cbo.SelectedItem.ToString();

                // The selection is identified by comparing display text with the resource strings,
                // so these checks must use the same strings as the items added in Draw.
                if (selectedValue == PermissionResources.GrantedToUserGroup)
                {
                    lastFilterValues.GrantedTo = VGPermissionAuditGrantedToType.UserAndGroup;
                    // This matches only entries whose GrantedToType carries every bit of
                    // UserAndGroup; an entry with just the User bit fails the mask test.
                    this._predicate = (x) => (x.GrantedToType & VGPermissionAuditGrantedToType.UserAndGroup) == VGPermissionAuditGrantedToType.UserAndGroup;
                }
                else if (selectedValue == PermissionResources.GrantedToUser)
                {
                    lastFilterValues.GrantedTo = VGPermissionAuditGrantedToType.User;
                    // This uses exact equality, so an entry marked as both user and group is left
                    // out of the user-only result.
                    this._predicate = (x) => x.GrantedToType == VGPermissionAuditGrantedToType.User;
                }
                else if (selectedValue == PermissionResources.GrantedToGroup)
                {
                    lastFilterValues.GrantedTo = VGPermissionAuditGrantedToType.Group;
                    this._predicate = (x) => x.GrantedToType == VGPermissionAuditGrantedToType.Group;
                }

                OnPermissionReloadRequired(e);
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm form = new UnhandledExceptionForm(ex, true);
                form.MessageText = ex.Message;
                form.ShowDialog();
                return;
            }
        }

        public override void SetDefaultValueForFilterControl()
        {
            ComboBox cbo = pnlParent.Controls[0] as ComboBox;
            if (cbo == null)
                return;

            // Both flags are tested first because a value with both would also pass the
            // single-flag tests below. If neither flag is set, no branch runs, nothing is selected
            // and the predicate stays as it was.
            if (lastFilterValues.GrantedTo.HasFlag(VGPermissionAuditGrantedToType.Group) &&
                lastFilterValues.GrantedTo.HasFlag(VGPermissionAuditGrantedToType.User))
            {
                cbo.SelectedItem = PermissionResources.GrantedToUserGroup;
            }
            else if (lastFilterValues.GrantedTo.HasFlag(VGPermissionAuditGrantedToType.Group))
            {
                cbo.SelectedItem = PermissionResources.GrantedToGroup;
            }
            else if (lastFilterValues.GrantedTo.HasFlag(VGPermissionAuditGrantedToType.User))
            {
                cbo.SelectedItem = PermissionResources.GrantedToUser;
            }
        }
    }
}
