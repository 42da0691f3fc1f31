using System;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Permission;

namespace Talmerex.VisualGuard.Security.Action.Design
{
	/// <summary>
	/// Base class of the user control shown on the last page of the action designer wizard.
	/// </summary>
	/// <remarks>
	/// The wizard creates the control, gives it the language and the action (ActionTransport), shows
	/// its Title, Description and Image in the page header, and asks IsDataValid before it closes.
	/// </remarks>
	public class VGActionControl : UserControl
	{
		private VGActionTransport actionTransport;
		private VGLanguages language;
		private string title = string.Empty;
		private string description = string.Empty;
		private Image image;

		/// <summary>
		/// The action edited by the control, and its permission.
		/// </summary>
		public virtual VGActionTransport ActionTransport
		{
			get { return this.actionTransport; }
			set { this.actionTransport = value; }
		}

		/// <summary>
		/// The .NET language of the scripts written in the control.
		/// </summary>
		public VGLanguages Language
		{
			get { return this.language; }
			set { this.language = value; }
		}

		/// <summary>
		/// The type on which the action is set, null before an action is given.
		/// </summary>
		public Type TargetType
		{
			get { return this.actionTransport == null ? null : this.actionTransport.Action.RuntimeTargetType; }
		}

		/// <summary>
		/// The type of the VGSecurityAction edited by the control.
		/// </summary>
		public virtual Type SupportedActionType
		{
			get { return null; }
		}

		/// <summary>
		/// Title shown in the header of the wizard page.
		/// </summary>
		public virtual string Title
		{
			get { return this.title; }
			set { this.title = value; }
		}

		/// <summary>
		/// Description shown in the header of the wizard page.
		/// </summary>
		public virtual string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}

		/// <summary>
		/// Image shown in the header of the wizard page, none by default.
		/// </summary>
		public virtual Image Image
		{
			get { return this.image; }
			set { this.image = value; }
		}

		/// <summary>
		/// True when the data entered can make the action; when showError is true the reasons are shown to the user.
		/// </summary>
		public virtual bool IsDataValid(bool showError)
		{
			return true;
		}
	}
}
