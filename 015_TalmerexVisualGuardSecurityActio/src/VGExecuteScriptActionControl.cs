/*
 * Edits the script of an execute-script action and turns it back into a granted action. The
 * ActionTransport setter loads the script stored in the action's arguments, or else builds a
 * skeleton class with CodeDom that derives from VGDynamicScript and overrides Execute. The getter
 * compiles the editor's source through InternalIsDataValid and, when it passes, packs the source
 * and class name into a new VGGrantedAction. The typeName and fullTypeName fields are filled by
 * the setter and read by validation and the getter, so a transport must be assigned before the
 * result is read.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Web.UI;
using System.Windows.Forms;
using System.Web.UI.WebControls;
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using Talmerex.VisualGuard.Security.Action.Design.Scripts;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Scripting;
using Talmerex.VisualGuard.Security;
namespace Talmerex.VisualGuard.Security.Action.Design
{
	/// <summary>
	/// Design control for the VGExecuteScriptAction.
	/// </summary>
	public sealed class VGExecuteScriptActionControl : VGActionControl
	{
		/// <summary>
		/// Class name of the script without its namespace; sent as the "TypeName" argument.
		/// </summary>
		private string typeName;
		/// <summary>
		/// Namespace-qualified class name that validation looks up in the compiled assembly, always
		/// built from GetDynamicScriptNameSpace plus "." plus typeName when generated here.
		/// </summary>
		private string fullTypeName;
		private Talmerex.VisualGuard.Security.Action.Design.Scripts.VGScriptEditor scriptEditor;
		private System.ComponentModel.IContainer components;

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public VGExecuteScriptActionControl()
		{
			InitializeComponent();
		}

		#endregion

		#region dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			// Runs after the designer container is disposed, so the child editor is released by
			// the base class.
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code. Overridden.

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VGExecuteScriptActionControl));
			this.scriptEditor = new VGScriptEditor();
			this.SuspendLayout();

			this.scriptEditor.AcceptsTab = true;
			this.scriptEditor.DetectUrls = false;
			resources.ApplyResources(this.scriptEditor, "scriptEditor");
			this.scriptEditor.HideSelection = false;
			this.scriptEditor.Name = "scriptEditor";
			this.Controls.Add(this.scriptEditor);
			resources.ApplyResources(this, "$this");
			this.DoubleBuffered = true;
			this.Name = "VGExecuteScriptActionControl";
			this.ResumeLayout(false);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The setter instantiates this type to read the stored arguments.
		/// </summary>
		public override System.Type SupportedActionType
		{
			get
			{
				return typeof(VGExecuteScriptAction);
			}
		}

		#endregion

		#region IsDataValid

		public override bool IsDataValid(bool showError)
		{
			// showError is inverted: showing errors means not running silently.
			return InternalIsDataValid(!showError);
		}

		private bool InternalIsDataValid(bool silentMode)
		{
			// Each validation compiles the current editor text anew; nothing is cached between
			// calls.
			CompilerResults results = VGScripting.CompileScript(this.scriptEditor.Source);

			if (results.Errors.HasErrors)
			{
				string message = string.Empty;
				// Flag meaning "an error has already been selected": only the first non-warning
				// error moves the editor selection, while every error is added to the message.
				bool firstError = false;

				foreach (CompilerError compilerError in results.Errors)
				{
					if (!compilerError.IsWarning)
					{
						if (!firstError)
						{
							firstError = true;
							SelectError(compilerError);
						}
					
						message = message + string.Format("(line {0}, col{1}) {2}", compilerError.Line, compilerError.Column, compilerError.ErrorText) + Environment.NewLine;
					}
				}

				// The selection made by SelectError stays even in silent mode, so the getter can
				// move the editor's selection.
				if (silentMode)
				{
					return false;
				}

				MessageBox.Show(message, SR.CompilationErrorCaption);
				this.scriptEditor.Focus();
				this.scriptEditor.ScrollToCaret();
				return false;
			}

			// Passing false makes a missing type return null instead of throwing.
			Type type = results.CompiledAssembly.GetType(this.fullTypeName, false);
			if (type == null)
			{
				// When the expected class is missing, the first compiled type tells which part was
				// edited: same namespace means the class was renamed, another namespace means the
				// namespace was changed.
				Type[] types = results.CompiledAssembly.GetTypes();
				if (types.Length > 0)
				{
					if (types[0].Namespace == VGExecuteScriptAction.GetDynamicScriptNameSpace())
					{
						if (silentMode)
						{
							return false;
						}

						// A match at index 0 or no match leaves the selection where it is.
						int typeNameLocation = scriptEditor.Text.IndexOf(types[0].Name);
						if (typeNameLocation > 0)
						{
							scriptEditor.Select(typeNameLocation, types[0].Name.Length);
						}

						MessageBox.Show(SR.TypeNameHasBeenChanged(typeName), SR.CompilationErrorCaption);
						// The expected class name goes to the clipboard so the user can paste it
						// back.
						Clipboard.SetDataObject(typeName);
					}
					else
					{
						if (silentMode)
						{
							return false;
						}

						if (types[0].Namespace != null)
						{
							int namespaceLocation = scriptEditor.Text.IndexOf(types[0].Namespace);
							if (namespaceLocation > 0)
							{
								scriptEditor.Select(namespaceLocation, types[0].Namespace.Length);
							}
						}

						MessageBox.Show(SR.NameSpaceHasBeenChanged(VGExecuteScriptAction.GetDynamicScriptNameSpace()), SR.CompilationErrorCaption);
						Clipboard.SetDataObject(VGExecuteScriptAction.GetDynamicScriptNameSpace());
					}
				}
				else
				{
					if (silentMode)
					{
						return false;
					}

					// With no types compiled at all, the full name is copied rather than the short
					// one.
					MessageBox.Show(SR.TypeNameHasBeenChanged(typeName), SR.CompilationErrorCaption);
					Clipboard.SetDataObject(fullTypeName);
				}
				scriptEditor.Focus();
				scriptEditor.ScrollToCaret();
				return false;
			}

			// Only the direct base is compared, and by full name: a class deriving from
			// VGDynamicScript through an intermediate class is rejected.
			if (type.BaseType.FullName != typeof(VGDynamicScript).FullName)
			{
				if (silentMode)
				{
					return false;
				}

                MessageBox.Show(SR.AncestorHasBeenChanged(typeof(VGDynamicScript).FullName), SR.CompilationErrorCaption);
                Clipboard.SetDataObject(typeof(VGDynamicScript).FullName);
				scriptEditor.Focus();
				scriptEditor.ScrollToCaret();
				return false;
			}

			return true;
		}

		#endregion

		#region ActionTransport accessors

		public override VGActionTransport ActionTransport
		{
			get
			{
				// A script that fails validation yields the base transport, so the editor's source
				// is not included.
				if (!InternalIsDataValid(true))
				{
					return base.ActionTransport;
				}

				// These two keys carry the script and class name in the action's arguments.
				VGHashtable hashtable = new VGHashtable(new Hashtable { { "SourceCode", scriptEditor.Source }, { "TypeName", this.typeName } });

				VGSecurityAction action = (VGSecurityAction) Activator.CreateInstance(typeof(VGExecuteScriptAction));

				string displayName = VGVersionHelper.GetDisplayName(action, this.TargetType, this.TargetType.Name, hashtable, base.ActionTransport.Permission);
				string description = VGVersionHelper.GetDescription(action, this.TargetType, this.TargetType.Name, hashtable, base.ActionTransport.Permission);

				VGGrantedAction newAction =
					new VGGrantedAction(typeof(VGExecuteScriptAction).AssemblyQualifiedName, hashtable, base.ActionTransport.Action.ConditionExpression, this.TargetType.AssemblyQualifiedName, base.ActionTransport.Action.EventName, displayName, description);
				// The action keeps its script and class name, as it is stored and run.
				newAction.SerializeArguments();
				return new VGActionTransport(newAction, base.ActionTransport.Permission,
					base.ActionTransport.ApplicationProcessorProvider);
			}
			set
			{
				// Reassigning the same transport does nothing.
				if (ReferenceEquals(base.ActionTransport, value))
				{
					return;
				}

				base.ActionTransport = value;

				// Once the editor holds text, later assignments only replace the base transport;
				// the script and names stay as they are.
				if (this.scriptEditor.Text.Length > 0)
				{
					return;
				}

				VGScript existingScript = null;
				this.typeName = null;
				this.fullTypeName = null;
				if (value.Action.IsComplete)
				{
					VGExecuteScriptAction existingAction = (VGExecuteScriptAction) Activator.CreateInstance(this.SupportedActionType);
					this.fullTypeName = existingAction.GetFullTypeNameFromArgs(base.ActionTransport.Action.Args);
					// A stored name outside the dynamic namespace gets a fresh name: with
					// namespace N, "N.Foo" keeps "Foo", while "Other.Foo" or no name is replaced
					// by a generated one.
					if (this.fullTypeName == null ||
						!this.fullTypeName.StartsWith(VGExecuteScriptAction.GetDynamicScriptNameSpace() + "."))
					{
						this.typeName = VGExecuteScriptAction.GenerateTypeName();
						this.fullTypeName = VGExecuteScriptAction.GetDynamicScriptNameSpace() + "." + this.typeName;
					}
					else
					{
						this.typeName = existingAction.GetTypeNameFromArgs(base.ActionTransport.Action.Args);
					}
					existingScript = existingAction.GetScriptFromArgs(base.ActionTransport.Action.Args);
				}

				// No stored script: a skeleton is generated, and a new class name is generated
				// again below, replacing any name chosen above.
				if (existingScript == null)
				{
					// Code Dom for the default code
					CodeCompileUnit compileUnit = new CodeCompileUnit();

					// Option for VBNet
					if (this.Language == VGLanguages.VBNet)
					{
						// VBCodeProvider reads these entries to emit Option Strict On and Option
						// Explicit On.
						compileUnit.UserData.Add("AllowLateBound", false);
						compileUnit.UserData.Add("RequireVariableDeclaration", true);
					}

					CodeNamespace sampleNamespace = new CodeNamespace(VGExecuteScriptAction.GetDynamicScriptNameSpace());
					sampleNamespace.Imports.Add(new CodeNamespaceImport(typeof(System.Object).Namespace));
					sampleNamespace.Imports.Add(new CodeNamespaceImport(typeof(System.Collections.Hashtable).Namespace));
					sampleNamespace.Imports.Add(new CodeNamespaceImport(typeof(VGSecurityManager).Namespace));
					sampleNamespace.Imports.Add(new CodeNamespaceImport(typeof(VGSecurityAction).Namespace));
					// The target's own namespace is imported only when it is non-empty.
					if (value.Action.RuntimeTargetType.Namespace != null && value.Action.RuntimeTargetType.Namespace.Length > 0)
					{
						sampleNamespace.Imports.Add(new CodeNamespaceImport(value.Action.RuntimeTargetType.Namespace));
					}

					// Web pages get the Web UI imports; otherwise Windows Forms targets get the
					// Forms import.
					if (typeof (Page).IsAssignableFrom(value.Action.RuntimeTargetType))
					{
						sampleNamespace.Imports.Add(new CodeNamespaceImport(typeof(Page).Namespace));
						sampleNamespace.Imports.Add(new CodeNamespaceImport(typeof(WebControl).Namespace));
					}
                    else if (typeof(Form).IsAssignableFrom(value.Action.RuntimeTargetType))
                    {
                        sampleNamespace.Imports.Add(new CodeNamespaceImport(typeof(Form).Namespace));
                    }
					
					compileUnit.Namespaces.Add(sampleNamespace);

					typeName = VGExecuteScriptAction.GenerateTypeName();
					this.fullTypeName = VGExecuteScriptAction.GetDynamicScriptNameSpace() + "." + this.typeName;
					CodeTypeDeclaration typeNode = new CodeTypeDeclaration(typeName);
					typeNode.BaseTypes.Add(typeof(VGDynamicScript));

					sampleNamespace.Types.Add(typeNode);

					CodeMemberMethod codeMemberMethod = new CodeMemberMethod();

					// The override is shaped from the base Execute method's signature by
					// reflection.
					MethodInfo methodInfo = typeof(VGDynamicScript).GetMethod("Execute");

					codeMemberMethod.Name = methodInfo.Name;
					codeMemberMethod.Attributes = MemberAttributes.Public | MemberAttributes.Override;
					// Set the method return type
					if (methodInfo.ReturnType != typeof(void))
					{
						// Only the short type name is written, so the generated code relies on the
						// imports above to resolve it.
						codeMemberMethod.ReturnType = new CodeTypeReference(methodInfo.ReturnType.Name);
					}

					// Create paramerters
					foreach (ParameterInfo param in methodInfo.GetParameters())
					{
						codeMemberMethod.Parameters.Add(new CodeParameterDeclarationExpression(param.ParameterType, param.Name));
					}

					// Create comments
					codeMemberMethod.Statements.Add(new CodeCommentStatement(SR.InsertYourCodeHere));

					typeNode.Members.Add(codeMemberMethod);

					// Generate the code
					CodeDomProvider codeDomProvider;
					if (Language == VGLanguages.CSharp)
					{
						codeDomProvider = new CSharpCodeProvider();
					}
					else
					{
						codeDomProvider = new VBCodeProvider();
					}

					using (StringWriter stringWriter = new StringWriter())
					{
						using (IndentedTextWriter indentedTextWriter = new IndentedTextWriter(stringWriter))
						{
							CodeGeneratorOptions options = new CodeGeneratorOptions();
							// "C" style puts each brace on its own line.
							options.BracingStyle = "C";
							options.BlankLinesBetweenMembers = false;
							codeDomProvider.GenerateCodeFromCompileUnit(compileUnit, stringWriter, options);

							string code = stringWriter.ToString();

							// Remove comment banner
							int bannerIndex = code.LastIndexOf("------------" + Environment.NewLine);
							if (bannerIndex > 0)
							{
								code = code.Substring(bannerIndex + ("------------" + Environment.NewLine).Length);
							}

							// Drops the single blank line left after the banner.
							if (code.StartsWith(Environment.NewLine))
							{
								code = code.Remove(0, Environment.NewLine.Length);
							}

							this.scriptEditor.Source = new VGScript(code, this.Language);
							// Set cursor position in the script.
							bannerIndex = scriptEditor.Text.IndexOf(SR.InsertYourCodeHere);
							if (bannerIndex > 0)
							{
								// Start of the placeholder's line: one past the previous newline.
								int stmtStart = scriptEditor.Text.LastIndexOf("\n", bannerIndex);
								stmtStart++;
								if (stmtStart > 0)
								{
									char commentChar;
									if (Language == VGLanguages.CSharp)
									{
										commentChar = '/';
									}
									else
									{
										commentChar = '\'';
									}
									// Starting at the comment sign instead of the line start skips
									// the indentation, so the indentation is kept when the comment
									// is overwritten.
									int stmtStartPos = scriptEditor.Text.IndexOf(commentChar, stmtStart);
									if (stmtStartPos == -1)
									{
										stmtStartPos = stmtStart;
									}
									int dual;
									// The selection ends at the newline closing the placeholder
									// line.
									int stmtEndPos = dual = scriptEditor.Text.IndexOf('\n', bannerIndex);
									if (dual > 0)
									{
										scriptEditor.Select(stmtStartPos, stmtEndPos - stmtStartPos);
									}
								}
							}
							// Returning here skips the code for an existing script.
							return;
						}
					}
				}
				
				// The editor gets a clone rather than the script object taken from the arguments.
				this.scriptEditor.Source = (VGScript) existingScript.Clone();
				// Places the caret at the start of the line after the first "Execute": if the
				// signature line ends with a newline at index 40, the caret goes to 41.
				int pos = scriptEditor.Text.IndexOf("Execute");
				if (pos > 0)
				{
					pos = scriptEditor.Text.IndexOf('\n', pos);
				}
				if (pos > 0)
				{
					pos = scriptEditor.Text.IndexOf('\n', pos);
				}
				// The caret is set only if a character follows the newline.
				if (pos > 0 && pos < scriptEditor.TextLength - 1)
				{
					scriptEditor.Select(pos + 1, 0);
				}
			}
		}

		#endregion

		// Select the first error line in VGScriptEditor
		private void SelectError(CompilerError error)
		{
			// CompilerError.Line is 1-based and counts the lines of the script's text, not the
			// lines the editor shows (long lines wrap on screen).
			string[] lines = scriptEditor.Text.Split('\n');

			// Line numbers outside 1 to the number of text lines leave the selection unchanged.
			if (error.Line > 0 && error.Line <= lines.Length)
			{
				int lineStart = 0;
				for (int i = 0; i < error.Line - 1; i++)
				{
					lineStart += lines[i].Length + 1;
				}

				scriptEditor.SelectionStart = lineStart;
				// Selects the whole error line without its newline.
				scriptEditor.SelectionLength = lines[error.Line - 1].Length;
			}
		}
	}
}
