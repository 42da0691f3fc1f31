/*
 * A property-grid editor that opens PasswordQuestionAndAnswerForm for a PasswordQuestionAndAnswer
 * value and returns the edited value. The current value is passed into the dialog; the edited
 * value comes back only on OK, and otherwise the value handed in is returned unchanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Security.Permissions;
using System.Security.Principal;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    public class PasswordQuestionAndAnswerPropertyEditor : UITypeEditor
    {
        public PasswordQuestionAndAnswerPropertyEditor()
        {
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            PasswordQuestionAndAnswerForm passwordQuestionAndAnswerForm = new PasswordQuestionAndAnswerForm();
            // The cast requires the property value to be a PasswordQuestionAndAnswer; the form
            // needs it set before it is shown.
            passwordQuestionAndAnswerForm.PasswordQuestionAndAnswer = (PasswordQuestionAndAnswer)value;

            if (passwordQuestionAndAnswerForm.ShowDialog() == DialogResult.OK)
            {
                // The result is read before Dispose, because the getter reads the text boxes.
                PasswordQuestionAndAnswer passwordQuestionAndAnswer = passwordQuestionAndAnswerForm.PasswordQuestionAndAnswer;
                passwordQuestionAndAnswerForm.Dispose();
                return passwordQuestionAndAnswer;
            }
            else
            {
                return value;
            }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal style makes the property grid offer a button that opens this dialog.
            return UITypeEditorEditStyle.Modal;
        }
    }
}
