/*
 * Gives a property a modal editor: the property grid shows a button that opens
 * EditParameterizedValueForm on the current value.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using Control = System.Windows.Forms.Control;
using Cursors = System.Windows.Forms.Cursors;
using System.Drawing.Design;
using Talmerex.VisualGuard.Security;


namespace Talmerex.VisualGuard.Security.Action.Design
{
    public sealed class ParameterizedValueEditor : UITypeEditor
    {
	public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
	{
	    if (provider != null)
	    {
		IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
		if (editorService != null)
		{
		    using (EditParameterizedValueForm form = new EditParameterizedValueForm())
		    {
			// Requires context.Instance to be a Component whose Site implements
			// IParameterizedEditiorService, otherwise the casts throw; the site supplies the
			// action being edited.
			form.Action = ((IParameterizedEditiorService)((Component)context.Instance).Site).GetCurrentAction();
			form.Property = context.PropertyDescriptor;
			form.Value = (VGIParameterizedValue)value;
			// Only OK returns the form's value; cancelling, or a missing provider or editor
			// service, returns the original value unchanged.
			if (editorService.ShowDialog(form) == DialogResult.OK)
			    return form.Value;
				    
		    }
		}
	    }

	    return value;
	}


	public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
	{
	    return UITypeEditorEditStyle.Modal;
	}
    }
}
