/*
 * Lets a property grid edit an AnonymousRole in a drop-down. EditValue hosts a
 * SelectAnonymousRoleUserControl in the editor service's drop-down, reads the chosen role back
 * once it closes, and then disposes the control.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
	public class AnonymousRolePropertyEditor : UITypeEditor
	{
		public AnonymousRolePropertyEditor()
			: base()
		{
		}

		public override object EditValue(ITypeDescriptorContext context,
											 IServiceProvider provider,
											 object value)
		{
			if ((provider != null) &&
				(provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService)) is IWindowsFormsEditorService edSvc))
			{
				SelectAnonymousRoleUserControl roleControl = new SelectAnonymousRoleUserControl((AnonymousRole)value, edSvc);
				// DropDownControl returns only after the drop-down closes, so the control's
				// AnonymousRole is read after the user has picked.
				edSvc.DropDownControl(roleControl);

				AnonymousRole result = roleControl.AnonymousRole;
				roleControl.Dispose();

				return result;
			}
			// With no provider or no editor service, the value is handed back unchanged.
			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}
	}
}
