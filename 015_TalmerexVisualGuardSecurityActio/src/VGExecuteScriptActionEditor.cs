using System;
using System.CodeDom;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Action.Design;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Scripting;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Security.Action.Design
{
	/// <summary>
	/// Editor that displays a form to customize the VGExecuteScriptAction
	/// </summary>
	/// <since>1.2</since>
	[VGSupportedActionVersionAttribute("2.5.0.0")]
	public class VGExecuteScriptActionEditor : VGSecurityActionEditor
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public VGExecuteScriptActionEditor()
		{
		}

		/// <summary>
		/// Open the form to edit the current action
		/// </summary>
		/// <param name="action">Information about the granted action</param>
		/// <param name="language">Language in which the script will be written</param>
		/// <param name="applicationType">The type of application we are editing</param>
		/// <returns>The resulting VGGrantedAction</returns>
		/// <since>2.2</since>
		public override VGGrantedAction EditAction(VGActionTransport action, string language, int applicationType)
		{
			// Throws before the form opens when the designer does not meet the minimum version
			// needed for the action.
			VGVersionHelper.CheckMinimumVersionOfDesigner(typeof(VGExecuteScriptAction), this.GetType());

			// The integer is converted without a range check, so a value outside VGApplicationType
			// passes through unchanged.
			VGApplicationType type = (VGApplicationType) System.Enum.ToObject(typeof(VGApplicationType), applicationType);
			VGEditActionForm form = new VGEditActionForm(typeof(VGExecuteScriptActionControl ), type, action.ApplicationProcessorProvider);
			form.SetActionTranport(action);
			form.Language = VGScripting.ConvertLanguageFromString(language);

			VGGrantedAction vgAction = action.Action;
			// Cancelling returns the original granted action, so callers always get a non-null
			// action when they pass one in.
			if (form.ShowDialog() == DialogResult.OK)
			{
				vgAction = form.Action;
			}
			// The form is disposed explicitly because a dialog shown with ShowDialog is not
			// disposed on close.
			form.Dispose();
			// The editor's domain has no message loop of its own: the closed window leaves the
			// screen only once its pending window requests are processed.
			Application.DoEvents();
			return vgAction;
		}
	}
}
