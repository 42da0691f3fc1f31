using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using Talmerex.VisualGuard.Security.Action;
using System.Diagnostics.CodeAnalysis;
using Talmerex.VisualGuard.Security.Scripting.Expressions.Tools;
using System.CodeDom;
using System.Drawing;
using Talmerex.VisualGuard.Security.Scripting.Expressions;
using Talmerex.VisualGuard.Security.Scripting.Expressions.Parsing;
using Talmerex.VisualGuard.Common.UI;
using System.Reflection;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Permission;
using System.CodeDom.Compiler;


namespace Talmerex.VisualGuard.Security.Action.Design
{
	/// <summary>
	/// Form used to edit the value for a property. The value can be set to a fixed value,
	/// with an arguement value (by selecting an argument) or through a script.
	/// </summary>
	public partial class EditParameterizedValueForm : Form
	{
		#region Public constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="EditParameterizedValueForm"/> class.
		/// </summary>
		public EditParameterizedValueForm()
		{
			// Panels are laid over the script panel's bounds so that switching the editor type
			// only toggles visibility; moving one panel in the designer has no effect at runtime.
			InitializeComponent();

			// position each panel at the same location...
			this.formatPanel.Location = this.scriptPanel.Location;
			this.formatPanel.Size = this.scriptPanel.Size;
			this.simplePanel.Location = this.scriptPanel.Location;
			this.simplePanel.Size = this.scriptPanel.Size;

			// save form default settings
			this.initialTitle = this.Text;
			this.valueExpressionText = SR.ValueExpressionText;
			this.formatExpressionText = SR.FormatExpressionText;
			this.scriptExpressionText = SR.ScriptExpressionText;

			// These prefixes build key texts such as "#Permission", the same form the snippets
			// below insert into scripts.
			this.permissionKeyPrefix = string.Format("#{0}", "Permission");
			this.principalKeyPrefix = string.Format("#{0}", "Principal");
			this.currentValueKeyPrefix = string.Format("#{0}", "CurrentValue");
			this.userIdKeyPrefix = string.Format("#{0}", "UserId");
			this.userNameKeyPrefix = string.Format("#{0}", "UserName");

			// Images are appended after InitializeComponent, so the stored indexes point past any
			// designer-supplied snippet images.
			this.eventImageIndex = this.scriptEditor.SnippetImages.Images.Add(Properties.Resources.EventInfo, Color.Transparent);
			this.permissionImageIndex = this.scriptEditor.SnippetImages.Images.Add(Properties.Resources.PermissionNode.ToBitmap(), Color.Transparent);
			this.principalImageIndex = this.scriptEditor.SnippetImages.Images.Add(Properties.Resources.VGUserNode.ToBitmap(), Color.Transparent);

			// By default, value will be the more recent version supported.
			this.typeComboBox.Text = VGVersionHelper.SupportParameterizedValueWithExpression ? this.scriptExpressionText : this.valueExpressionText;
		}

		#endregion // Public constructor

		#region Public properties

		/// <summary>
		/// Gets or sets the action transport for which we want to modify the values.
		/// </summary>
		/// <value>The action.</value>
		public VGActionTransport Action
		{
			get
			{
				// The edited action is written back into the transport on every read, so callers
				// get the changes made through the dialog.
				this.actionTransport.Action = this.action;
				return this.actionTransport;
			}
			set
			{
				this.actionTransport = value;
				this.action = value.Action;

				this.argumentListBox.Items.Clear();
				// Both custom and standard permission attributes are listed; the list box is
				// sorted, so their order here does not matter.
				this.argumentListBox.Items.AddRange(value.Permission.Attributes.GetAllAttributes());
				this.argumentListBox.Items.AddRange(value.Permission.GetStandardAttributes().GetAllAttributes());
			}
		}

		/// <summary>
		/// Select the editor matching the parameterized value.
		/// </summary>
		private void SelectEditor()
		{
			// Any type other than the two named ones falls through to the script editor, which is
			// also the default when no value exists.
			if (this.ExpressionType == typeof(VGParameterizedValue))
			{
				this.simplePanel.Visible = true;
				this.scriptPanel.Visible = false;
				this.formatPanel.Visible = false;
			}
			else if (this.ExpressionType == typeof(VGExpression))
			{
				this.simplePanel.Visible = false;
				this.scriptPanel.Visible = false;
				this.formatPanel.Visible = true;
			}
			else
			{
				this.simplePanel.Visible = false;
				this.scriptPanel.Visible = true;
				this.formatPanel.Visible = false;
			}
		}

		/// <summary>
		/// Gets or sets the property descriptor.
		/// </summary>
		/// <value>The property descriptor.</value>
		public PropertyDescriptor Property
		{
			get
			{
				return this.property;
			}
			set
			{
				VGArgumentValidation.CheckForNullReference(value, "Property");

				this.property = value;
				// The initial title is a format text taking the property display name as {0} and
				// its full type name as {1}.
				this.Text = string.Format(this.initialTitle, this.property.DisplayName, this.property.PropertyType.FullName);

				this.typeComboBox.Items.Clear();
				if (VGVersionHelper.SupportParameterizedValueWithExpression)
				{
					this.typeComboBox.Items.Add(this.scriptExpressionText);
				}
				// The format choice is offered only when a string can be assigned to the property,
				// since a format always yields text.
				if (property.PropertyType.IsAssignableFrom(typeof(string)))
				{
					this.typeComboBox.Items.Add(this.formatExpressionText);
				}
				this.typeComboBox.Items.Add(this.valueExpressionText);
				
				// Resetting the combo box here overrides any earlier choice, so Property has to be
				// set before Value for the value's own editor to show.
				this.typeComboBox.Text = VGVersionHelper.SupportParameterizedValueWithExpression ? this.scriptExpressionText : this.valueExpressionText;
			}
		}

		/// <summary>
		/// Gets or sets the parameterized value to edit.
		/// </summary>
		/// <value>The parameterized value.</value>
		public VGIParameterizedValue Value
		{
			get
			{
				return this.parameterizedValue;
			}
			set
			{
				this.parameterizedValue = value;

				// A null value is treated as a script value so that the dialog opens on the script
				// editor.
				Type valueType = this.parameterizedValue == null ? typeof(ScriptHelper) : this.parameterizedValue.GetType();
				if (valueType == typeof(VGParameterizedValue))
				{
					if (this.parameterizedValue != null)
					{
						foreach (VGIPermissionAttribute attribute in this.argumentListBox.Items)
						{
							// Arguments are matched by name against the stored expression; if none
							// matches, nothing is selected and OK will ask for an argument.
							if (attribute.Name == this.parameterizedValue.Expression)
							{
								this.argumentListBox.SelectedItem = attribute;
								break;
							}
						}
					}
					this.typeComboBox.Text = this.valueExpressionText;
				}
				else if (valueType == typeof(VGExpression))
				{
					if (this.parameterizedValue != null)
					{
						// Needs the transport already set, since the display text is built against
						// its permission.
						this.formatTextBox.Text = ((VGExpression)this.parameterizedValue).GetDisplayExpression(this.actionTransport.Permission);
					}
					this.typeComboBox.Text = this.formatExpressionText;
				}
				else
				{
					if (this.parameterizedValue != null)
					{
						this.scriptEditor.Text = this.parameterizedValue.Expression;
						this.scriptEditor.ReparseExpression();
					}
					this.typeComboBox.Text = this.scriptExpressionText;
				}

				this.SelectEditor();
			}
		}

		#endregion // Public properties

		#region Event handlers

		/// <summary>
		/// Handles the Click event of the okButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void okButton_Click(object sender, EventArgs e)
		{
			// Every validation failure either stops here with DialogResult None, which keeps the
			// dialog open, or asks the user whether to keep a doubtful value; the default button
			// is No.
			if (this.ExpressionType == typeof(VGExpression))
			{
				//user have enetered nothing.
				if (this.formatTextBox.Text.Length == 0)
				{
					MessageBox.Show(this, SR.FormatExpressionRequired, this.Text);
					this.DialogResult = DialogResult.None;
					return;
				}

				//avoid validation error if format text box content punctuation dots. 
				VGExpression expression = VGExpression.ConvertDisplayExpressionToExpression(this.formatTextBox.Text, this.actionTransport.Permission);

				string result = null;

				//try to evaluate format sentence: that include value replacement
				try
				{
					// Evaluated with no runtime context, only the permission, so result stays null
					// when evaluation fails and the user chose to go on.
					result = expression.EvaluateExpression(null, null, this.Action.Permission);
				}
				catch (Exception)
				{
					//if error, propose an option to back on form
					if (MessageBox.Show(this, SR.InvalidExpressionError, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						this.DialogResult = DialogResult.None;
						return;
					}
				}

				//expression result is not a string ? try to check if conversion from string isn't possible
				if (!typeof(string).IsAssignableFrom(this.Property.PropertyType))
				{
					//if conversion is not possible propose an option to back on form
					if (!TypeDescriptor.GetConverter(this.Property.PropertyType).CanConvertFrom(typeof(string)))
					{
						if (MessageBox.Show(this, SR.CantConvertExpressionError(this.property.PropertyType), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
						{
							this.DialogResult = DialogResult.None;
							return;
						}
					}
					//if conversion from string seem to work, try it and propose an option to back on form if error
					else if (result != null)
					{
						try
						{
							TypeDescriptor.GetConverter(this.Property.PropertyType).ConvertFrom(result);
						}
						catch (Exception ex)
						{
							VGTrace.TraceException(ex);
							if (MessageBox.Show(this, SR.CantConvertEvaluatedExpressionError(result, this.property.PropertyType), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
							{
								this.DialogResult = DialogResult.None;
								return;
							}
						}
					}
				}

				this.parameterizedValue = expression;
			}
			else if (this.ExpressionType == typeof(VGParameterizedValue))
			{
				if (this.argumentListBox.SelectedItem == null)
				{
					this.DialogResult = DialogResult.None;
					MessageBox.Show(this, SR.ArgumentRequiredError, this.Text);
					return;
				}

				VGIPermissionAttribute attribute = (VGIPermissionAttribute)this.argumentListBox.SelectedItem;
				// When the argument type is not directly assignable, the property's own converter
				// is tried first, then the argument type's converter toward the property type.
				if (!this.Property.PropertyType.IsAssignableFrom(attribute.ValueType))
				{
					TypeConverter converter = TypeDescriptor.GetConverter(attribute.ValueType);

					/// A converter needs to exist and needs to be able to convert back.
					/// This doesn't work for BooleanConverter for example when a string argument was selected.
					bool customConverter = this.property.Converter.CanConvertFrom(attribute.ValueType);
					if (customConverter == false && converter.CanConvertTo(this.property.PropertyType) == false)
					{
						if (MessageBox.Show(this, SR.CantConvertArgumentTypeError(this.argumentListBox.SelectedItem, this.property.PropertyType, attribute.ValueType), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
						{
							this.DialogResult = DialogResult.None;
							return;
						}
					}
					else
					{
						try
						{
							if (customConverter)
							{
								// Trial conversion of the argument's default value, only to detect
								// failure; the converted result is discarded.
								this.property.Converter.ConvertFrom(attribute.Value);
							}
							else
							{
								converter.ConvertTo(attribute.Value, this.property.PropertyType);
							}
						}
						catch (Exception ex)
						{
							Talmerex.VisualGuard.Security.Common.VGTrace.TraceException(ex);
							if (MessageBox.Show(this, SR.CantConvertDefaultValueError(this.argumentListBox.SelectedItem, this.property.PropertyType, attribute.Value), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
							{
								this.DialogResult = DialogResult.None;
								return;
							}
						}
					}
				}
				// Only the argument id and name are stored, not its value.
				this.parameterizedValue = new VGParameterizedValue(((VGIPermissionAttribute)this.argumentListBox.SelectedItem).Id, ((VGIPermissionAttribute)this.argumentListBox.SelectedItem).Name);
			}
			else
			{
				string expressionText = this.scriptEditor.Expression.Trim();
				if (expressionText.Length == 0)
				{
					MessageBox.Show(this, SR.ExpressionRequired);
					this.DialogResult = DialogResult.None;
					return;
				}
				CompilerErrorCollection errors = new CompilerErrorCollection();
				// Errors include the return-type warning, so a script that parses but returns a
				// mismatched type also triggers the confirmation.
				if (!EditParameterizedValueForm.ScriptHelper.ParseExpression(expressionText, this.actionTransport, this.Property, errors))
				{
					if (MessageBox.Show(this, SR.ErrorOnScriptExpression, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						this.DialogResult = DialogResult.None;
						return;
					}
				}
				this.parameterizedValue = ScriptHelper.Create(expressionText, this.actionTransport, this.Property);
			}
		}

		/// <summary>
		/// Handles the Click event of the clearButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void clearButton_Click(object sender, EventArgs e)
		{
			// Clear is an OK button in the designer, so the dialog closes reporting OK with a null
			// value.
			this.parameterizedValue = null;
		}

		/// <summary>
		/// Handles the DoubleClick event of the argumentListBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void argumentListBox_DoubleClick(object sender, EventArgs e)
		{
			// Search for an argument. If we find one, we are as though we had clicked on OK.
			// Indeed, we've selected an argument.
			if (this.argumentListBox.SelectedIndex >= 0)
			{
				// Running the OK handler directly does not close the dialog; only DialogResult
				// None on failure is set here.
				this.okButton_Click(this.okButton, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Handles the TextChanged event of the expressionTextBox control.
		/// Evaluate the permission expression.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void expressionTextBox_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.evaluateTextBox.ForeColor = SystemColors.WindowText;
				// Shows a live preview of the format text; any exception text is shown in red
				// instead of the result.
				this.evaluateTextBox.Text = VGExpression.ConvertDisplayExpressionToExpression(this.formatTextBox.Text, this.actionTransport.Permission).EvaluateExpression(null, null, this.actionTransport.Permission);
			}
			catch (Exception ex)
			{
				this.evaluateTextBox.Text = ex.Message;
				this.evaluateTextBox.ForeColor = Color.Red;
			}
		}

		private void typeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.SelectEditor();
		}

		#endregion // Event handlers

		#region Private properties

		/// <summary>
		/// Gets the type of the selected expression.
		/// </summary>
		/// <value>The type of the expression.</value>
		private Type ExpressionType
		{
			get
			{
				// Compared against the resource texts, so all three choice labels have to be
				// distinct for the type to be told apart.
				if (SR.ValueExpressionText == this.typeComboBox.Text)
				{
					return typeof(VGParameterizedValue);
				}
				else if (SR.ScriptExpressionText == this.typeComboBox.Text)
				{
					return typeof(EditParameterizedValueForm.ScriptHelper);
				}
				else
				{
					return typeof(VGExpression);
				}
			}
		}
		#endregion // Private properties

		#region Event handlers

		private void expressionEditor_SnippetsPopulating(object sender, ExpressionEditor.SnippetPopulatingEventArgs e)
		{
			// update lists
			e.Snippets.Add(new ExpressionEditor.Snippet("#CurrentValue"));
			e.Snippets.Add(new ExpressionEditor.Snippet("#Principal", this.principalImageIndex));

			// Event argument snippets are offered only for actions bound to an event.
			if (!string.IsNullOrEmpty(this.action.EventName))
			{
				ExpressionEditor.Snippet eventArgumentsSnippet = new ExpressionEditor.Snippet("#EventArgs", this.eventImageIndex);
				e.Snippets.Add(eventArgumentsSnippet);

				ParameterInfo parameter = Talmerex.VisualGuard.Security.VGReflectionHelper.GetEventArgsParameter(this.action.RuntimeTargetType, this.action.EventName);
				if (parameter != null)
				{
					// create subitem for each property (with at least getter) of event argument parameter
					foreach (PropertyInfo propertyInfo in parameter.ParameterType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty))
					{
						if (propertyInfo.CanRead)
						{
							// Each readable public property becomes "Name (Type)" for display and
							// inserts "#EventArgs.Name", for example "#EventArgs.Cancel".
							eventArgumentsSnippet.SubSnippets.Add(new ExpressionEditor.Snippet(string.Format("{0} ({1})", propertyInfo.Name, propertyInfo.PropertyType.Name), string.Format("#{1}.{0}", propertyInfo.Name, "EventArgs")));
						}
					}
				}
			}

			ExpressionEditor.Snippet permissionSnippet = new ExpressionEditor.Snippet("#Permission", this.permissionImageIndex);
			e.Snippets.Add(permissionSnippet);

			foreach (VGIPermissionAttribute attribute in this.actionTransport.Permission.Attributes)
			{
				// Inserts an indexed lookup, for example "#Permission['Level']" for an attribute
				// named Level.
				permissionSnippet.SubSnippets.Add(new ExpressionEditor.Snippet(string.Format("{0} ({1})", attribute.Name, attribute.ValueType.Name), string.Format("#{0}['{1}']", "Permission", attribute.Name)));
			}
		}

		/// <summary>
		/// Handles the Click event of the variableButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void variableButton_Click(object sender, EventArgs e)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (VGIPermissionAttribute attribute in this.actionTransport.Permission.Attributes.GetAllAttributes())
			{
				// Inserts the attribute name in braces into the format text, for example
				// "{Level}".
				menu.Items.Add(new ExpressionEditor.HelperMenu(new ExpressionEditor.Snippet(attribute.Name, "{" + attribute.Name + "}"), this.formatTextBox));
			}
			foreach (VGIPermissionAttribute attribute in this.actionTransport.Permission.GetStandardAttributes())
			{
				menu.Items.Add(new ExpressionEditor.HelperMenu(new ExpressionEditor.Snippet(attribute.Name, "{" + attribute.Name + "}"), this.formatTextBox));
			}
			menu.Show(this.variableButton, 0, this.variableButton.Height);
		}

		private void expressionEditor_LinkClicked(object sender, EventArgs e)
		{
			HelpHelper.ShowHelp(this, "ModifyingPropertyWithExpression.htm");
		}

		private void EditParameterizedValueForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			VGApplicationStorageExtended.SavePositionAndSize(this);
		}

		private void EditParameterizedValueForm_Load(object sender, EventArgs e)
		{
			VGApplicationStorageExtended.RestorePositionAndSize(this);
			this.SelectEditor();
		}

		private void expressionEditor_ExpressionChanged(object sender, ExpressionEditor.ExpressionChangedEventArgs e)
		{
			// Errors are rebuilt from scratch on each change; blank text leaves the list empty
			// rather than reporting an error.
			e.Errors.Clear();

			string expressionText = this.scriptEditor.Expression;
			if (expressionText.Trim().Length == 0)
			{
				return;
			}
			EditParameterizedValueForm.ScriptHelper.ParseExpression(expressionText, this.actionTransport, this.Property, e.Errors);
		}

		private void EditParameterizedValueForm_Shown(object sender, EventArgs e)
		{
			if (this.ExpressionType == typeof(VGParameterizedValue))
			{
				this.argumentListBox.Focus();
			}
			else if (this.ExpressionType == typeof(VGExpression))
			{
				this.formatTextBox.Focus();
			}
			else
			{
				this.scriptEditor.Focus();
			}
		}

		#endregion // Event handlers

		/// <summary>
		/// Static helper for scripting.
		/// </summary>
		static class ScriptHelper
		{
			#region public Methods

			/// <summary>
			/// Create a VGValue based on script for the specified action transport and property.
			/// </summary>
			/// <param name="expression">The expression.</param>
			/// <param name="action">The action.</param>
			/// <param name="property">The property.</param>
			/// <returns></returns>
			public static VGIParameterizedValue Create(string expression, VGActionTransport action, PropertyDescriptor property)
			{
				return new VGValueBasedOnScript(expression, action.Permission);
			}

			/// <summary>
			/// Parses the script.
			/// </summary>
			/// <param name="expressionText">The expression text.</param>
			/// <param name="action">The action transport.</param>
			/// <param name="property">The property.</param>
			/// <param name="errors">The CompilerErrorCollection to fill.</param>
			/// <returns>
			///   <c>true</c> if the script could be parsed without any errors, otherwise, <c>false</c>.
			/// </returns>
			public static bool ParseExpression(string expressionText, VGActionTransport action, PropertyDescriptor property, CompilerErrorCollection errors)
			{
				VGRuntimeExpression expression = new VGRuntimeExpression(expressionText);

				Type returnType;

				ParameterInfo eventArgsParameter = Talmerex.VisualGuard.Security.VGReflectionHelper.GetEventArgsParameter(action.Action.RuntimeTargetType, action.Action.EventName);

				expression.Check(action.Action.RuntimeTargetType, eventArgsParameter == null? null : eventArgsParameter.ParameterType, action.Permission, out returnType, errors, property.PropertyType);
				// UndeterminedType means the type cannot be known before run time, so no
				// compatibility warning is raised for it.
				if (returnType != typeof(UndeterminedType) && !property.PropertyType.IsAssignableFrom(returnType))
				{
					ExpressionErrorHelper.AddWarning(errors, SR.ReturnTypeIncompatibleWithPropertyType(returnType.FullName, property.PropertyType.FullName));
				}
				// Warnings count as errors here, so any warning makes the parse report failure.
				return (errors.Count == 0);
			}
			#endregion // public Methods
		}

		#region Private variables

		private VGIParameterizedValue parameterizedValue;

		private VGGrantedAction action;

		private VGActionTransport actionTransport;

		private PropertyDescriptor property;
		private string initialTitle;
		private string valueExpressionText;
		private string formatExpressionText;
		private string scriptExpressionText;

		private string permissionKeyPrefix;
		private string principalKeyPrefix;
		private string currentValueKeyPrefix;

		private string userIdKeyPrefix;
		private string userNameKeyPrefix;

		private int eventImageIndex;
		private int permissionImageIndex;
		private int principalImageIndex;

		#endregion // Private variables
	}
}
