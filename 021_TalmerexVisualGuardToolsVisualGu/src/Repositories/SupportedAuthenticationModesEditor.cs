/*
 * Lets a property grid edit a SupportedAuthenticationModes in a drop-down: the current value is
 * handed to a SupportedAuthenticationModesUserControl, the editor service shows it, and the
 * control's Modes after the drop-down closes becomes the new value.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
	/// <summary>
	/// <see cref="T:System.Drawing.Design.UITypeEditor" /> which modify a <see cref="SupportedAuthenticationModes" />
	/// </summary>
	public sealed class SupportedAuthenticationModesEditor : UITypeEditor
	{
		/// <summary>
		/// Create a new <see cref="SupportedAuthenticationModesEditor" />
		/// </summary>
		public SupportedAuthenticationModesEditor()
			: base()
		{
		}

		/// <summary />
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// Without a provider or an editor service the value comes back unchanged.
			if (provider != null)
			{
				IWindowsFormsEditorService editorservice = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

				if (editorservice != null)
				{
					// The value must be a SupportedAuthenticationModes or null; any other type
					// makes the cast throw.
					SupportedAuthenticationModesUserControl control = new SupportedAuthenticationModesUserControl((SupportedAuthenticationModes)value, editorservice);
					// DropDownControl returns only when the drop-down closes, so Modes is read
					// after the user finishes.
					editorservice.DropDownControl(control);
					return control.Modes;
				}
			}

			return value;
		}

		/// <summary />
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}
	}
}
