/*
 * Lets a property grid pick an application's web portal from a drop-down. EditValue shows a
 * SupportedWebPortalUserControl and builds a new VGWebPortalUI from the id the control holds when
 * the drop-down closes.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.WebPortal;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    /// <summary>
    /// Drop-down editor of the web portal of an application.
    /// </summary>
    public class SupportedWebPortalEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (provider != null && provider.GetService(typeof(IWindowsFormsEditorService)) is IWindowsFormsEditorService edSvc)
            {
                // The value being edited must be a VGWebPortalUI, because the cast throws
                // otherwise.
                VGWebPortalUI webPortalUI = (VGWebPortalUI)value;
                using (SupportedWebPortalUserControl control = new SupportedWebPortalUserControl(edSvc, webPortalUI))
                {
                    edSvc.DropDownControl(control);
                    // A new object is returned even when the id is unchanged. Only Id comes from
                    // the control, and WebPortals is carried over from the old value.
                    return new VGWebPortalUI { Id = control.WebPortalId, WebPortals = webPortalUI.WebPortals };
                }
            }
            // Without a provider or the Windows Forms editor service, the value comes back as it
            // was.
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    }
}
