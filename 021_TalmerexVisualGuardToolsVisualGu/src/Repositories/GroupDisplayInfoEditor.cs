using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Resources;
using System.Windows.Forms.Design;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    /// <summary>
    /// This class represents the UITypeEditor for the dropdown menu in the repository property grid.
    /// </summary>
    public sealed class GroupDisplayInfoEditor : UITypeEditor
    {

        /// <summary>
        /// Displays the group display information selection as a dropdown.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="provider">The service provider.</param>
        /// <param name="value">The current group display information.</param>
        /// <returns>The edited value.</returns>
        /// <exception cref="System.InvalidOperationException">
        /// Exception to be sent to the UnhandledExceptionManager.
        /// </exception>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // With no provider or editor service, the value comes back unchanged.
            if (provider != null)
            {
                IWindowsFormsEditorService wfes = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                // The value must be a VGGroupFriendlyNameInformationUI. DropDownControl blocks
                // until the control closes the drop-down. A new object built from the control's
                // selection is then returned, not the instance passed in.
                if (wfes != null)
                {
                    //Pass in value which is current GroupFriendlyInfoUI and WFES which basically gives information to the control so the DropDownWindow can be closed.   
                    ucSelectGroupDisplayInformation selectionControl = new ucSelectGroupDisplayInformation((VGGroupFriendlyNameInformationUI)value,wfes);   
                    
                    //Passing in the userControl to the EditorService displays it as a DropDown.  
                    wfes.DropDownControl(selectionControl);  
                    
                    //creating a new object so that the value type is same as VGGroupFriendlyNameInformationUI.  
                    VGGroupFriendlyNameInformationUI tempGroupFriendlyUIObject = new VGGroupFriendlyNameInformationUI(selectionControl.GroupDisplayInformationUI._groupFriendlyInfo, selectionControl.GroupDisplayInformationUI._repository);
                    
                    //return the new VGGroupFriendlyNameInformation object.   
                    return tempGroupFriendlyUIObject;
                }
            }
            return value;
        }

        /// <summary>
        /// Gets the GroupFriendlyNameInfo UITypeEditorEditStyle.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>DropDown edit style.</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // DropDown gives the property an arrow button instead of a dialog.
            return UITypeEditorEditStyle.DropDown;
        }
    }   
}
