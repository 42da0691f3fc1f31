/*
 * Edits an application's OtherAssemblies through a modal SelectOtherAssembliesForm, which is shown
 * by the ApplicationNode being edited. The form's rebuilt list is returned on OK and the old value
 * otherwise.
 */
using System;
using System.Drawing.Design;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
	using System.Windows.Forms;
	using System.ComponentModel;

	public class OtherAssembliesPropertyEditor : UITypeEditor
	{
		public OtherAssembliesPropertyEditor()
			: base()
		{
		}

		public override object EditValue(ITypeDescriptorContext context,
											 IServiceProvider provider,
											 object value)
		{
			// context.Instance must be an ApplicationNode, or this cast throws.
			ApplicationNode app = (ApplicationNode) context.Instance;
			using (SelectOtherAssembliesForm form = new SelectOtherAssembliesForm(app))
			{
				if (app.ShowDialog(form) == DialogResult.OK)
					return form.OtherAssemblies;
				else
					return value;
			}
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

	}
}
