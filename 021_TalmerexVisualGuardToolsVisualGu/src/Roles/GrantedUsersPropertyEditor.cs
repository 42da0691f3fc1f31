/*
 * Property-grid editor for a role's granted users that refreshes the repository's user folder and
 * hands back the role's current GrantedUsers collection. For a membership role with no granted
 * users while the application's membership permissions are off, it first asks a Yes/No question.
 * Answering No keeps the old value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
	public class GrantedUsersPropertyEditor : UITypeEditor
	{
		public GrantedUsersPropertyEditor()
		{
		}

	
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			GrantedUsersArray granted = (GrantedUsersArray)value;
			
			// refresh role, to be sure to deal with non deleted users        
			granted.Role.Repository.UserFolder.Refresh();
			
			if (granted.Role.IsDisposed)
			{
				return value;
			}
            // Replaces the passed-in value with the role's own collection, read after the refresh.
            granted = granted.Role.GrantedUsers;
			if (granted.Role is MembershipRoleNode
				&& granted.Count == 0
				&& granted.Role.Application.MembershipPermissionEnabled == false)
            {
				if (granted.Role.ShowMessage(SR.EditMembershipPermissionsConfirmation, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.No)
				{
					return value;
				}
			}

			return granted;
        }


		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
	}
}
