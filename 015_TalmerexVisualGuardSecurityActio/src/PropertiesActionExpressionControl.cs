/*
 * Wraps an ExpressionEditor with remove, move-up and move-down links for one expression in a list
 * owned by the host. Link clicks are raised again as RemoveExpression, MoveUp and MoveDown, with
 * this control as sender. The host acts on them and uses SetExpressionContext to say whether
 * moving is allowed. Editor events are forwarded too. ExpressionChanged and SnippetPopulating pass
 * on the editor's own event args, so errors or snippets added by the host's handlers reach the
 * editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Action.Design.Scripts;
using System.CodeDom.Compiler;

namespace Talmerex.VisualGuard.Security.Action.Design
{
	internal class PropertiesActionExpressionControl : UserControl
	{
		private System.ComponentModel.IContainer components;

		public event EventHandler<EventArgs> RemoveExpression;
		public event EventHandler<EventArgs> MoveUp;
		public event EventHandler <EventArgs> MoveDown;

		private ExpressionEditor expressionEditor;
		private LinkLabel removeLinkLabel;
		private FlowLayoutPanel flowLayoutPanel;
		private LinkLabel upLinkLabel;
		private LinkLabel downLinkLabel;
		private ToolTip toolTip;

		public event EventHandler<ExpressionEditor.ExpressionChangedEventArgs> ExpressionChanged;

		public event EventHandler<ExpressionEditor.SnippetPopulatingEventArgs> SnippetPopulating;

		public event EventHandler<EventArgs> HelpOnExpressionResquested;

		public PropertiesActionExpressionControl()
		{
			this.InitializeComponent();
		}

		private void removeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (RemoveExpression != null)
				RemoveExpression(this, EventArgs.Empty);
		}

		/// <summary>
		/// Passes the same args object on, so errors added here are shown by ReparseExpression.
		/// </summary>
		private void expressionEditor_ExpressionChanged(object sender, ExpressionEditor.ExpressionChangedEventArgs e)
		{
			if (ExpressionChanged != null)
				ExpressionChanged(this, e);
		}

		/// <summary>
		/// Raised with EventArgs.Empty and this control as sender, not the editor's args.
		/// </summary>
		private void expressionEditor_LinkClicked(object sender, EventArgs e)
		{
			if (HelpOnExpressionResquested != null)
				HelpOnExpressionResquested(this, EventArgs.Empty);
		}

		private void expressionEditor_SnippetsPopulating(object sender, ExpressionEditor.SnippetPopulatingEventArgs e)
		{
			if (SnippetPopulating != null)
				SnippetPopulating(this, e);
		}

		public string Expresssion
		{
			get { return this.expressionEditor.Expression; }
		}

		/// <summary>
		/// The move flags only enable or disable the links; the control keeps no position of its
		/// own.
		/// </summary>
		public void SetExpressionContext(string expression, bool moveUpAllowed, bool moveDownAllowed)
		{
			this.expressionEditor.Expression = expression;
			this.upLinkLabel.Enabled = moveUpAllowed;
			this.downLinkLabel.Enabled = moveDownAllowed;
		}	   

		public ImageList SnippetImages
		{
			get { return this.expressionEditor.SnippetImages; }
		}

		public void ReparseExpression()
		{
			this.expressionEditor.ReparseExpression();
		}

		private void upLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (MoveUp != null)
				MoveUp(this, EventArgs.Empty);
		}

		private void downLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (MoveDown != null)
				MoveDown(this, EventArgs.Empty);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesActionExpressionControl));
			this.removeLinkLabel = new LinkLabel();
			this.flowLayoutPanel = new FlowLayoutPanel();
			this.upLinkLabel = new LinkLabel();
			this.downLinkLabel = new LinkLabel();
			this.toolTip = new ToolTip(this.components);
			this.expressionEditor = new ExpressionEditor();
			this.flowLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// removeLinkLabel
			// 
			resources.ApplyResources(this.removeLinkLabel, "removeLinkLabel");
			this.removeLinkLabel.Name = "removeLinkLabel";
			this.removeLinkLabel.TabStop = true;
			this.toolTip.SetToolTip(this.removeLinkLabel, resources.GetString("removeLinkLabel.ToolTip"));
			this.removeLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.removeLinkLabel_LinkClicked);
			// 
			// flowLayoutPanel
			// 
			resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
			this.flowLayoutPanel.Controls.Add(this.removeLinkLabel);
			this.flowLayoutPanel.Controls.Add(this.upLinkLabel);
			this.flowLayoutPanel.Controls.Add(this.downLinkLabel);
			this.flowLayoutPanel.Name = "flowLayoutPanel";
			// 
			// upLinkLabel
			// 
			resources.ApplyResources(this.upLinkLabel, "upLinkLabel");
			this.upLinkLabel.Name = "upLinkLabel";
			this.upLinkLabel.TabStop = true;
			this.toolTip.SetToolTip(this.upLinkLabel, resources.GetString("upLinkLabel.ToolTip"));
			this.upLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.upLinkLabel_LinkClicked);
			// 
			// downLinkLabel
			// 
			resources.ApplyResources(this.downLinkLabel, "downLinkLabel");
			this.downLinkLabel.Name = "downLinkLabel";
			this.downLinkLabel.TabStop = true;
			this.toolTip.SetToolTip(this.downLinkLabel, resources.GetString("downLinkLabel.ToolTip"));
			this.downLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.downLinkLabel_LinkClicked);
			// 
			// expressionEditor
			// 
			resources.ApplyResources(this.expressionEditor, "expressionEditor");
			this.expressionEditor.Name = "expressionEditor";
			this.expressionEditor.ExpressionChanged += new EventHandler<ExpressionEditor.ExpressionChangedEventArgs>(this.expressionEditor_ExpressionChanged);
			this.expressionEditor.SnippetsPopulating += new EventHandler<ExpressionEditor.SnippetPopulatingEventArgs>(this.expressionEditor_SnippetsPopulating);
			this.expressionEditor.LinkClicked += new EventHandler<EventArgs>(this.expressionEditor_LinkClicked);
			// 
			// PropertiesActionExpressionControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.flowLayoutPanel);
			this.Controls.Add(this.expressionEditor);
			this.MinimumSize = new Size(368, 388);
			this.Name = "PropertiesActionExpressionControl";
			this.flowLayoutPanel.ResumeLayout(false);
			this.flowLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
