/*
 * Provides a user control for editing an expression. It combines a script text box, a button that
 * opens a menu of snippets to insert, and a list of compiler errors. Each ScriptChanged from the
 * text box calls ReparseExpression, which raises ExpressionChanged so handlers can fill the
 * event's Errors collection, then rebuilds the error list from it. Every click on the snippet
 * button builds a new menu, lets SnippetsPopulating handlers edit the list, and wraps each snippet
 * in a HelperMenu that pastes its code at the caret. Double-clicking an error moves the selection
 * to the reported column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.CodeDom.Compiler;
using Talmerex.VisualGuard.Security.Action.Design.Scripts;
using Talmerex.VisualGuard.Security.Action.Design.Properties;

namespace Talmerex.VisualGuard.Security.Action.Design
{
	public class ExpressionEditor : UserControl
	{
		/// <summary>
		/// Describes one menu entry; a snippet with SubSnippets becomes a submenu, and only its
		/// leaves insert text.
		/// </summary>
		public class Snippet
		{
			List<Snippet> subSnippets = new List<Snippet>();
			string displayText;
			string codeSnippet;
			int imageIndex = -1;

			public int ImageIndex
			{
				get { return this.imageIndex; }
				set { this.imageIndex = value; }
			}

			public Snippet(string displayText, string codeSnippet)
				: this(displayText, codeSnippet, -1)
			{
			}

			public string DisplayText
			{
				get { return this.displayText; }
				set { this.displayText = value; }
			}

			public string CodeSnippet
			{
				// Falls back to DisplayText when no code was given, so operators such as "and"
				// insert their own label.
				get
				{
					if (this.codeSnippet != null)
						return this.codeSnippet;

					else
						return this.displayText;
				}

				set { this.codeSnippet = value; }
			}

			public Snippet(string displayText, string codeSnippet, int imageIndex)
			{
				this.displayText = displayText;
				this.codeSnippet = codeSnippet;
				this.imageIndex = imageIndex;
			}



			public Snippet(string displayText)
				: this(displayText, null, -1)
			{
			}

			public Snippet(string displayText, int imageIndex)
				: this(displayText, null, imageIndex)
			{
			}

			public List<Snippet> SubSnippets
			{
				get { return this.subSnippets; }
			}
		}

		/// <summary>
		/// Menu item bound to one snippet and the target text box; the constructor recurses so
		/// nested SubSnippets become nested drop-downs.
		/// </summary>
		internal class HelperMenu : ToolStripMenuItem
		{
			Snippet snippet;
			TextBoxBase textBox;

			internal HelperMenu(Snippet snippet, TextBoxBase textBox)
				: base(snippet.DisplayText)
			{
				this.snippet = snippet;
				this.textBox = textBox;

				if (snippet.SubSnippets.Count > 0)
				{
					foreach (Snippet subSnippet in snippet.SubSnippets)
						this.DropDownItems.Add(new HelperMenu(subSnippet, textBox));
				}


				this.ImageIndex = snippet.ImageIndex;
			}

			protected override void OnClick(EventArgs e)
			{
				base.OnClick(e);

				// Items with children only open their drop-down and insert nothing.
				if (this.DropDownItems.Count > 0)
					return;

				if (textBox == null)
					return;

				string codeSnippet = this.snippet.CodeSnippet;

				// Pads the snippet so it doesn't run into neighbouring text: with "a==b" and the
				// caret at 1, "and" gets a leading space because 'a' precedes it and a trailing
				// one because '=' follows, giving "a and ==b".
				int selectionStart = textBox.SelectionStart;
				if (selectionStart > 0)
				{
					if (!Char.IsWhiteSpace(textBox.Text[selectionStart - 1]) && !codeSnippet.StartsWith(" "))
						codeSnippet = " " + codeSnippet;
				}
				selectionStart += textBox.SelectionLength;
				// The trailing check runs only when at least two characters follow the end of the
				// selection; the character right after it decides.
				if (textBox.Text.Length > selectionStart + 1)
				{
					if (!Char.IsWhiteSpace(textBox.Text[selectionStart]) && !codeSnippet.EndsWith(" "))
						codeSnippet += " ";
				}

				// Insertion goes through the clipboard so that Paste replaces any selected text;
				// the clipboard still holds the snippet afterwards.
				Clipboard.SetDataObject(codeSnippet);
				textBox.Paste();

				// After Paste the caret sits at the end of the inserted text, so subtracting its
				// length finds its start. For "like '<myvalue>'" (16 chars) ending at 26, '<' is
				// at 6 and '>' at 14, so 9 chars from 16 are selected: "<myvalue>". The endSelect
				// > startSelect test stops the bare "<" and "<=" operators from selecting
				// anything.
				int startSelect = codeSnippet.IndexOf('<');
				if (startSelect >= 0)
				{
					int endSelect = codeSnippet.LastIndexOf('>');
					if (endSelect > startSelect)
					{
						textBox.Select(textBox.SelectionStart - codeSnippet.Length + startSelect, endSelect - startSelect + 1);
					}
				}

				textBox.ScrollToCaret();
				textBox.Focus();
			}

			protected override void Dispose(bool disposing)
			{
				base.Dispose(disposing);
				textBox = null;
				snippet = null;
			}
		}

		/// <summary>
		/// Carries the expression to ExpressionChanged handlers, which report problems by adding to
		/// Errors; ReparseExpression reads the collection after they return.
		/// </summary>
		public class ExpressionChangedEventArgs : EventArgs
		{
			string expression;
			CompilerErrorCollection errors;

			internal ExpressionChangedEventArgs(string expression)
			{
				this.expression = expression;
				this.errors = new CompilerErrorCollection();
			}

			public string Expression
			{
				get { return this.expression; }
			}

			public CompilerErrorCollection Errors
			{
				get
				{
					return this.errors;
				}
			}
		}

		/// <summary>
		/// Hands handlers the same list the menu is built from, so their changes show up in the
		/// menu.
		/// </summary>
		public class SnippetPopulatingEventArgs : EventArgs
		{
			List<Snippet> snippets;

			internal SnippetPopulatingEventArgs(List<Snippet> snippets)
			{
				this.snippets = snippets;
			}

			public List<Snippet> Snippets
			{
				get { return this.snippets; }
			}
		}

		private System.ComponentModel.IContainer components;

		private VGScriptEditor expressionTextBox;
		private Button variableButton;
		private ListView errorListView;
		private ColumnHeader columnColumnHeader;
		private ColumnHeader textColumnHeader;
		private ErrorProvider errorProvider;

		public event EventHandler<ExpressionChangedEventArgs> ExpressionChanged;

		public event EventHandler<SnippetPopulatingEventArgs> SnippetsPopulating;

		public event EventHandler<EventArgs> LinkClicked;
		
		private ImageList imageList;

		private HelpProvider helpProvider;
		private ToolTip toolTip;

		public ExpressionEditor()
		{
			this.InitializeComponent();
			// Order matters: index 0 is the warning icon and index 1 the error icon, matching the
			// ImageIndex chosen in ReparseExpression.
			this.imageList.Images.AddRange(new Image[] {Resources.Warning.ToBitmap(), Resources.Error.ToBitmap()});
		}

		internal string Expression
		{
			get { return this.expressionTextBox.Expression; }
			set { this.expressionTextBox.Expression = value; }
		}

		public void ReparseExpression()
		{
			ExpressionChangedEventArgs e = new ExpressionChangedEventArgs(this.Expression);
			if (this.ExpressionChanged != null)
				this.ExpressionChanged(this, e);

			this.errorListView.BeginUpdate();
			this.errorListView.Items.Clear();

			if (e.Errors.Count > 0)
			{
				foreach (CompilerError error in e.Errors)
				{
					// Tag keeps the CompilerError so that a double-click can read its column back.
					ListViewItem item = new ListViewItem(new string[] { error.Column.ToString(), error.ErrorText });
					item.ImageIndex = error.IsWarning ? 0 : 1;
					item.Tag = error;


					this.errorListView.Items.Add(item);
				}
			}

			this.errorListView.EndUpdate();
		}

		private void variableButton_Click(object sender, EventArgs e)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			List<Snippet> snippets = new List<Snippet>();

			snippets.Add(new Snippet("and"));
			snippets.Add(new Snippet("or"));
			snippets.Add(new Snippet("=="));
			snippets.Add(new Snippet("!="));
			snippets.Add(new Snippet(">="));
			snippets.Add(new Snippet("<="));
			snippets.Add(new Snippet(">"));
			snippets.Add(new Snippet("<"));
			snippets.Add(new Snippet("is", "is <MyType>"));
			snippets.Add(new Snippet("like", "like '<myvalue>'"));
			snippets.Add(new Snippet("between", "between {<n1>,<n2>}"));
			snippets.Add(new Snippet("typeof", "T(<MyType>, <MyAssembly>)"));
			snippets.Add(new Snippet("Current Username", "#UserName"));
			snippets.Add(new Snippet("Current User Id", "#UserId"));

			if (this.SnippetsPopulating != null)
				this.SnippetsPopulating(this, new SnippetPopulatingEventArgs(snippets));

			foreach (Snippet snippet in snippets)
			{
				menu.Items.Add(new HelperMenu(snippet, this.expressionTextBox));
			}

			menu.Show(this.variableButton, 0, variableButton.Height);
		}

		public ImageList SnippetImages
		{
			get { return this.imageList; }
		}

		public override string Text
		{
			get
			{
				return this.Expression;
			}
			set
			{
				this.Expression = value;
			}
		}

		void errorListView_DoubleClick(object sender, EventArgs e)
		{
			if (this.errorListView.FocusedItem != null)
			{
				CompilerError error = this.errorListView.FocusedItem.Tag as CompilerError;
				// Column is treated as one-based: only positive values are used, passed on as
				// Column - 1.
				if (error != null && error.Column > 0)
					this.expressionTextBox.SelectWord(0, error.Column - 1);
			}
		}

		void OnExpressionChanged(object sender, EventArgs e)
		{
			this.ReparseExpression();
		}

		public void SelectText(int index, int length)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpressionEditor));
			this.variableButton = new Button();
			this.errorListView = new ListView();
			this.columnColumnHeader = new ColumnHeader();
			this.textColumnHeader = new ColumnHeader();
			this.imageList = new ImageList(this.components);
			this.errorProvider = new ErrorProvider(this.components);
			this.expressionTextBox = new VGScriptEditor();
			this.helpProvider = new HelpProvider();
			this.toolTip = new ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// variableButton
			// 
			resources.ApplyResources(this.variableButton, "variableButton");
			this.helpProvider.SetHelpString(this.variableButton, resources.GetString("variableButton.HelpString"));
			this.variableButton.Name = "variableButton";
			this.helpProvider.SetShowHelp(this.variableButton, ((bool)(resources.GetObject("variableButton.ShowHelp"))));
			this.variableButton.UseVisualStyleBackColor = true;
			this.variableButton.Click += new EventHandler(this.variableButton_Click);
			// 
			// errorListView
			// 
			resources.ApplyResources(this.errorListView, "errorListView");
			this.errorListView.Columns.AddRange(new ColumnHeader[] {
				this.columnColumnHeader,
				this.textColumnHeader});
			this.errorListView.FullRowSelect = true;
			this.errorListView.GridLines = true;
			this.errorListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.helpProvider.SetHelpString(this.errorListView, resources.GetString("errorListView.HelpString"));
			this.errorListView.HideSelection = false;
			this.errorListView.MultiSelect = false;
			this.errorListView.Name = "errorListView";
			this.errorListView.ShowGroups = false;
			this.helpProvider.SetShowHelp(this.errorListView, ((bool)(resources.GetObject("errorListView.ShowHelp"))));
			this.errorListView.ShowItemToolTips = true;
			this.errorListView.SmallImageList = this.imageList;
			this.errorListView.UseCompatibleStateImageBehavior = false;
			this.errorListView.View = View.Details;
			this.errorListView.DoubleClick += new EventHandler(this.errorListView_DoubleClick);
			// 
			// columnColumnHeader
			// 
			resources.ApplyResources(this.columnColumnHeader, "columnColumnHeader");
			// 
			// textColumnHeader
			// 
			resources.ApplyResources(this.textColumnHeader, "textColumnHeader");
			// 
			// imageList
			// 
			this.imageList.ColorDepth = ColorDepth.Depth8Bit;
			resources.ApplyResources(this.imageList, "imageList");
			this.imageList.TransparentColor = Color.Transparent;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// expressionTextBox
			// 
			this.expressionTextBox.AcceptsTab = true;
			resources.ApplyResources(this.expressionTextBox, "expressionTextBox");
			this.expressionTextBox.DetectUrls = false;
			this.helpProvider.SetHelpString(this.expressionTextBox, resources.GetString("expressionTextBox.HelpString"));
			this.expressionTextBox.Name = "expressionTextBox";
			this.helpProvider.SetShowHelp(this.expressionTextBox, ((bool)(resources.GetObject("expressionTextBox.ShowHelp"))));
			this.toolTip.SetToolTip(this.expressionTextBox, resources.GetString("expressionTextBox.ToolTip"));
			this.expressionTextBox.ScriptChanged += new EventHandler<EventArgs>(this.OnExpressionChanged);
			// 
			// toolTip
			// 
			this.toolTip.IsBalloon = true;
			this.toolTip.ToolTipIcon = ToolTipIcon.Info;
			this.toolTip.ToolTipTitle = "Information";
			// 
			// ExpressionEditor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.expressionTextBox);
			this.Controls.Add(this.variableButton);
			this.Controls.Add(this.errorListView);
			this.Name = "ExpressionEditor";
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
