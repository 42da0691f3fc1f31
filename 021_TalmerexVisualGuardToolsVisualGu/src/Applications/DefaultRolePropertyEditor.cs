/*
 * Property-grid editor that shows a drop-down default-role picker, seeded with the current value,
 * and returns the picker's DefaultRole once it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    /// <summary>
    /// Drop-down editor of the default role of an application.
    /// </summary>
    public class DefaultRolePropertyEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // No node context is needed here. Without the editor service the value is returned
            // unchanged.
            if (provider != null && provider.GetService(typeof(IWindowsFormsEditorService)) is IWindowsFormsEditorService edSvc)
            {
                using (SelectDefaultRoleUserControl control = new SelectDefaultRoleUserControl((DefaultRole)value, edSvc))
                {
                    edSvc.DropDownControl(control);
                    return control.DefaultRole;
                }
            }
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    }
}
