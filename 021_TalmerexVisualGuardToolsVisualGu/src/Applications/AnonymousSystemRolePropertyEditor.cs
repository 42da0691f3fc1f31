/*
 * Property-grid editor that shows a drop-down role picker for an application node and returns the
 * anonymous system role chosen there.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    /// <summary>
    /// Drop-down editor of the anonymous system role of an application: the roles are read from
    /// the repository of the edited application node.
    /// </summary>
    public class AnonymousSystemRolePropertyEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Editing needs the edited object to be an ApplicationNode and the editor service to
            // be available. Otherwise the value falls through and is returned unchanged.
            ApplicationNode application = context == null ? null : context.Instance as ApplicationNode;
            if (application != null && provider != null && provider.GetService(typeof(IWindowsFormsEditorService)) is IWindowsFormsEditorService edSvc)
            {
                AnonymousSystemRole role = (AnonymousSystemRole)value;
                // A null role is passed to the picker as Guid.Empty.
                Guid selected = role == null ? Guid.Empty : role.RoleId;
                using (SelectAnonymousSystemRoleUserControl control = new SelectAnonymousSystemRoleUserControl(application.Runtime, selected, edSvc))
                {
                    // DropDownControl blocks until the drop-down closes. The control's
                    // AnonymousSystemRole is therefore read after the user's choice and before the
                    // control is disposed.
                    edSvc.DropDownControl(control);
                    return control.AnonymousSystemRole;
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
