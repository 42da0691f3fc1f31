using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Scripting;
using Talmerex.VisualGuard.Security.Script;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Security.Action.Design
{
	/// <summary>
	/// Editor that displays a form to customize the VGSetPropertiesAction
	/// </summary>
	[VGSupportedActionVersionAttribute("2.5.0.0")]
	public class VGSetPropertiesActionEditor : VGSecurityActionEditor
	{
		/// <summary>
		/// Open the form to edit the current action: the wizard ends on the property designer.
		/// </summary>
		/// <param name="action">Information about the granted action</param>
		/// <param name="language">Language of the expressions</param>
		/// <param name="applicationType">The type of application we are editing</param>
		/// <returns>The resulting VGGrantedAction, the given one when the form is cancelled</returns>
		public override VGGrantedAction EditAction(VGActionTransport action, string language, int applicationType)
		{
			VGVersionHelper.CheckMinimumVersionOfDesigner(typeof(VGSetPropertiesAction), this.GetType());

			VGApplicationType type = (VGApplicationType) System.Enum.ToObject(typeof(VGApplicationType), applicationType);
			VGGrantedAction vgAction = action.Action;
			using (VGEditActionForm form = new VGEditActionForm(typeof(VGSetPropertiesActionControl), type, action.ApplicationProcessorProvider))
			{
				form.SetActionTranport(action);
				form.Language = VGScripting.ConvertLanguageFromString(language);
				if (form.ShowDialog() == DialogResult.OK)
				{
					vgAction = form.Action;
				}
			}
			// The editor's domain has no message loop of its own: the closed window leaves the
			// screen only once its pending window requests are processed.
			Application.DoEvents();
			return vgAction;
		}

		/// <summary>
		/// The designer control of the action.
		/// </summary>
		public override Type ActionControlType()
		{
			return typeof(VGSetPropertiesActionControl);
		}
	}
}
