using System;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Permission;

namespace Talmerex.VisualGuard.Security.Action.Design
{
	/// <summary>
	/// Base class for a VGSecurityAction editor.
	/// </summary>
	/// <remarks>
	/// Create a sub-class to this class and define your own behavior.
	/// 
	/// To achieve this, add the VGSecurityActionEditorAttribute to the VGSecurityAction.
	/// </remarks>
	/// <since>2.2</since>
	public class VGSecurityActionEditor
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <since>2.2</since>
		public VGSecurityActionEditor()
		{
		}

		/// <summary>
		/// Override this method to customize your VGSecurityAction.
		/// </summary>
		/// <param name="action">The action to persist or the predefined VGActionTransport.</param>
		/// <param name="language">The .NET language used to write the script you will show in the designer form. See VGScripting for languages.</param>
		/// <param name="applicationType">The type of application. See VGApplicationType.</param>
		/// <returns>The VGGrantedAction to persist</returns>
		/// <since>2.2</since>
		public virtual VGGrantedAction EditAction(VGActionTransport action, string language, int applicationType)
		{
			// By default the action is returned unchanged, so an editor that does not override
			// this edits nothing.
			return action.Action;
		}

		/// <summary>
		/// Optional. Returns the type of the designer user control associated for your VGSecurityAction.
		/// </summary>
		/// <returns>A type, sample: typeof(MyControl)</returns>
		/// <since>2.2</since>
		public virtual Type ActionControlType()
		{
			// Subclasses that need a designer control must override this, because the base
			// implementation always throws; the exception is passed through VGTrace.TraceException
			// before it is thrown.
			throw VGTrace.TraceException(new NotImplementedException(SR.ActionControlTypeNotImplemented(this.GetType().FullName)));
		}
	}
}
