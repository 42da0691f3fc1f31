using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Talmerex.VisualGuard.Common.UI
{
    /// <summary>
    /// Edits a value in the property grid through the dialog that declares itself its editor: the
    /// form of the value's assembly with a public property of the value's type marked
    /// [Editor(typeof(VGAssociationDialogEditor), typeof(UITypeEditor))]. The dialog gets the value,
    /// is shown, and the property is read back (the dialog returns the new value on OK and the
    /// value it got otherwise).
    /// </summary>
    public class VGAssociationDialogEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            Type valueType = value != null ? value.GetType() : (context != null && context.PropertyDescriptor != null ? context.PropertyDescriptor.PropertyType : null);
            if (valueType == null)
            {
                return value;
            }
            PropertyInfo dialogProperty;
            Type dialogType = FindDialog(valueType, out dialogProperty);
            if (dialogType == null)
            {
                return value;
            }
            using (Form dialog = (Form)Activator.CreateInstance(dialogType, true))
            {
                dialogProperty.SetValue(dialog, value, null);
                IWindowsFormsEditorService editorService = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                if (editorService != null)
                {
                    editorService.ShowDialog(dialog);
                }
                else
                {
                    dialog.ShowDialog();
                }
                return dialogProperty.GetValue(dialog, null);
            }
        }

        /// <summary>
        /// The form with a property of the value's type edited by this editor, and that property.
        /// </summary>
        internal static Type FindDialog(Type valueType, out PropertyInfo dialogProperty)
        {
            dialogProperty = null;
            Type[] types;
            try
            {
                types = valueType.Assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                types = e.Types;
            }
            foreach (Type type in types)
            {
                if (type == null || type.IsAbstract || !typeof(Form).IsAssignableFrom(type) || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
                {
                    continue;
                }
                foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (property.PropertyType != valueType || !property.CanRead || !property.CanWrite)
                    {
                        continue;
                    }
                    foreach (EditorAttribute editor in property.GetCustomAttributes(typeof(EditorAttribute), true))
                    {
                        if (Type.GetType(editor.EditorTypeName, false) == typeof(VGAssociationDialogEditor))
                        {
                            dialogProperty = property;
                            return type;
                        }
                    }
                }
            }
            return null;
        }
    }
}
