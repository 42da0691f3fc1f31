/*
 * Modal property-grid editor for the roles linked to a permission set. Under a wait cursor it
 * refreshes the whole repository and reloads the permission set's current roles into a
 * PermissionSetRolesSelectionForm. On OK it returns the form's new collection and refreshes the
 * permission set's UI; otherwise it returns the reloaded collection.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
	public class PermissionSetRolesPropertyEditor : UITypeEditor
	{
		public PermissionSetRolesPropertyEditor()
		{
		}


		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			using (new WaitCursor())
			{
                // refresh roles
                PermissionSetRolesArray retVal = (PermissionSetRolesArray)value;
                retVal.PermissionSet.Repository.RefreshAll();

                // A permission set disposed by the refresh returns the caller's value untouched.
                if (retVal.PermissionSet.IsDisposed)
                {
                    return retVal;
                }

                retVal = retVal.PermissionSet.Roles;

				// display the selection form
				using (PermissionSetRolesSelectionForm form = new PermissionSetRolesSelectionForm())
				{
					form.Roles = retVal;
					if (form.ShowDialog() == DialogResult.OK)
					{
						retVal = form.Roles;
						retVal.PermissionSet.RefreshUI();
					}
					return retVal;
				}
			}
		}


		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
	}
}
