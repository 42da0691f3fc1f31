/*
 * Property-grid editor for a role's granted permissions. It opens ChangePermissionSelectionForm as
 * a modal dialog and returns a copy of the role's granted permissions that carries the grant and
 * revoke changes chosen there.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Linq;

using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    internal class Role_GrantedPermissionPropertyEditor : UITypeEditor
    {
        #region Constructor
        public Role_GrantedPermissionPropertyEditor()
        {
        }
        #endregion

        #region Overriden members
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The value must be a GrantedPermissionsArray, or this cast throws. The repository is
            // refreshed before the role is checked, so a role removed in the meantime is caught by
            // the IsDisposed test and the original value is returned unchanged.
            GrantedPermissionsArray sets = (GrantedPermissionsArray)value;
            sets.RoleNode.Repository.RefreshAll();
            if (sets.RoleNode.IsDisposed) { return value; }
            // Refresh permission info in case of some permissions may have been removed from the role item because of 
            // suppression of handlers, operations, and so on.
            sets = sets.RoleNode.GrantedPermissions;

            // Copies the permissions into a new array, so the returned object is separate from the
            // role's own one.
            List<GrantedPermissionNode> grantedPermList = new List<GrantedPermissionNode>(sets.GrantedPermissions);
            GrantedPermissionsArray tmpSets = new GrantedPermissionsArray(sets.RoleNode, grantedPermList.ToArray());
            using (ChangePermissionSelectionForm form = new ChangePermissionSelectionForm(sets.RoleNode.Repository, sets.RoleNode.objVGRole))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Changes are recorded only when the dialog returns OK. On cancel the copy is
                    // still returned, but without a modification list.
                    tmpSets.lstPermissionsModifiedForRole = form.lstPermissionsToGrantRevoke;
                }
                return tmpSets;
            }
        }

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the property grid show an ellipsis button that opens EditValue.
            return UITypeEditorEditStyle.Modal;
        }
        #endregion
    }
}
