using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.Scripting.Expressions;

namespace Talmerex.VisualGuard.Security.Action.Design
{
	partial class EditParameterizedValueForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditParameterizedValueForm));
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.argumentListBox = new System.Windows.Forms.ListBox();
			this.helpLabel = new System.Windows.Forms.Label();
			this.clearButton = new System.Windows.Forms.Button();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.simplePanel = new System.Windows.Forms.Panel();
			this.scriptPanel = new System.Windows.Forms.Panel();
			this.scriptEditor = new ExpressionEditor();
			this.formatPanel = new System.Windows.Forms.Panel();
			this.variableButton = new System.Windows.Forms.Button();
			this.evaluateTextBox = new System.Windows.Forms.TextBox();
			this.evaluatedExpressionLabel = new System.Windows.Forms.Label();
			this.formatTextBox = new System.Windows.Forms.TextBox();
			this.formatLabel = new System.Windows.Forms.Label();
			this.typeComboBox = new System.Windows.Forms.ComboBox();
			this.typeSelectionLabel = new System.Windows.Forms.Label();
			this.simplePanel.SuspendLayout();
			this.scriptPanel.SuspendLayout();
			this.formatPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Name = "okButton";
			this.helpProvider.SetShowHelp(this.okButton, ((bool)(resources.GetObject("okButton.ShowHelp"))));
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.helpProvider.SetShowHelp(this.cancelButton, ((bool)(resources.GetObject("cancelButton.ShowHelp"))));
			// 
			// argumentListBox
			// 
			resources.ApplyResources(this.argumentListBox, "argumentListBox");
			this.argumentListBox.FormattingEnabled = true;
			this.helpProvider.SetHelpString(this.argumentListBox, resources.GetString("argumentListBox.HelpString"));
			this.argumentListBox.Name = "argumentListBox";
			this.helpProvider.SetShowHelp(this.argumentListBox, ((bool)(resources.GetObject("argumentListBox.ShowHelp"))));
			this.argumentListBox.Sorted = true;
			this.argumentListBox.DoubleClick += new System.EventHandler(this.argumentListBox_DoubleClick);
			// 
			// helpLabel
			// 
			resources.ApplyResources(this.helpLabel, "helpLabel");
			this.helpLabel.Name = "helpLabel";
			this.helpProvider.SetShowHelp(this.helpLabel, ((bool)(resources.GetObject("helpLabel.ShowHelp"))));
			// 
			// clearButton
			// 
			resources.ApplyResources(this.clearButton, "clearButton");
			this.clearButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.helpProvider.SetHelpString(this.clearButton, resources.GetString("clearButton.HelpString"));
			this.clearButton.Name = "clearButton";
			this.helpProvider.SetShowHelp(this.clearButton, ((bool)(resources.GetObject("clearButton.ShowHelp"))));
			this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// simplePanel
			// 
			resources.ApplyResources(this.simplePanel, "simplePanel");
			this.simplePanel.Controls.Add(this.helpLabel);
			this.simplePanel.Controls.Add(this.argumentListBox);
			this.simplePanel.Name = "simplePanel";
			this.helpProvider.SetShowHelp(this.simplePanel, ((bool)(resources.GetObject("simplePanel.ShowHelp"))));
			// 
			// scriptPanel
			// 
			resources.ApplyResources(this.scriptPanel, "scriptPanel");
			this.scriptPanel.Controls.Add(this.scriptEditor);
			this.scriptPanel.Name = "scriptPanel";
			this.helpProvider.SetShowHelp(this.scriptPanel, ((bool)(resources.GetObject("scriptPanel.ShowHelp"))));
			// 
			// scriptEditor
			// 
			resources.ApplyResources(this.scriptEditor, "scriptEditor");
			this.scriptEditor.Name = "scriptEditor";
			this.helpProvider.SetShowHelp(this.scriptEditor, ((bool)(resources.GetObject("scriptEditor.ShowHelp"))));
			this.scriptEditor.SnippetsPopulating += new System.EventHandler<ExpressionEditor.SnippetPopulatingEventArgs>(this.expressionEditor_SnippetsPopulating);
			this.scriptEditor.LinkClicked += new System.EventHandler<System.EventArgs>(this.expressionEditor_LinkClicked);
			this.scriptEditor.ExpressionChanged += new System.EventHandler<ExpressionEditor.ExpressionChangedEventArgs>(this.expressionEditor_ExpressionChanged);
			// 
			// formatPanel
			// 
			resources.ApplyResources(this.formatPanel, "formatPanel");
			this.formatPanel.Controls.Add(this.variableButton);
			this.formatPanel.Controls.Add(this.evaluateTextBox);
			this.formatPanel.Controls.Add(this.evaluatedExpressionLabel);
			this.formatPanel.Controls.Add(this.formatTextBox);
			this.formatPanel.Controls.Add(this.formatLabel);
			this.formatPanel.Name = "formatPanel";
			this.helpProvider.SetShowHelp(this.formatPanel, ((bool)(resources.GetObject("formatPanel.ShowHelp"))));
			// 
			// variableButton
			// 
			resources.ApplyResources(this.variableButton, "variableButton");
			this.helpProvider.SetHelpString(this.variableButton, resources.GetString("variableButton.HelpString"));
			this.variableButton.Name = "variableButton";
			this.helpProvider.SetShowHelp(this.variableButton, ((bool)(resources.GetObject("variableButton.ShowHelp"))));
			this.variableButton.UseVisualStyleBackColor = true;
			this.variableButton.Click += new System.EventHandler(this.variableButton_Click);
			// 
			// evaluateTextBox
			// 
			resources.ApplyResources(this.evaluateTextBox, "evaluateTextBox");
			this.evaluateTextBox.BackColor = System.Drawing.SystemColors.Control;
			this.helpProvider.SetHelpString(this.evaluateTextBox, resources.GetString("evaluateTextBox.HelpString"));
			this.evaluateTextBox.Name = "evaluateTextBox";
			this.evaluateTextBox.ReadOnly = true;
			this.helpProvider.SetShowHelp(this.evaluateTextBox, ((bool)(resources.GetObject("evaluateTextBox.ShowHelp"))));
			// 
			// evaluatedExpressionLabel
			// 
			resources.ApplyResources(this.evaluatedExpressionLabel, "evaluatedExpressionLabel");
			this.evaluatedExpressionLabel.Name = "evaluatedExpressionLabel";
			this.helpProvider.SetShowHelp(this.evaluatedExpressionLabel, ((bool)(resources.GetObject("evaluatedExpressionLabel.ShowHelp"))));
			// 
			// formatTextBox
			// 
			resources.ApplyResources(this.formatTextBox, "formatTextBox");
			this.helpProvider.SetHelpString(this.formatTextBox, resources.GetString("formatTextBox.HelpString"));
			this.formatTextBox.Name = "formatTextBox";
			this.helpProvider.SetShowHelp(this.formatTextBox, ((bool)(resources.GetObject("formatTextBox.ShowHelp"))));
			this.formatTextBox.TextChanged += new System.EventHandler(this.expressionTextBox_TextChanged);
			// 
			// formatLabel
			// 
			resources.ApplyResources(this.formatLabel, "formatLabel");
			this.formatLabel.Name = "formatLabel";
			this.helpProvider.SetShowHelp(this.formatLabel, ((bool)(resources.GetObject("formatLabel.ShowHelp"))));
			// 
			// typeComboBox
			// 
			this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.typeComboBox.FormattingEnabled = true;
			this.helpProvider.SetHelpString(this.typeComboBox, resources.GetString("typeComboBox.HelpString"));
			resources.ApplyResources(this.typeComboBox, "typeComboBox");
			this.typeComboBox.Name = "typeComboBox";
			this.helpProvider.SetShowHelp(this.typeComboBox, ((bool)(resources.GetObject("typeComboBox.ShowHelp"))));
			this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
			// 
			// typeSelectionLabel
			// 
			resources.ApplyResources(this.typeSelectionLabel, "typeSelectionLabel");
			this.typeSelectionLabel.Name = "typeSelectionLabel";
			this.helpProvider.SetShowHelp(this.typeSelectionLabel, ((bool)(resources.GetObject("typeSelectionLabel.ShowHelp"))));
			// 
			// EditParameterizedValueForm
			// 
			this.AcceptButton = this.okButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.clearButton);
			this.Controls.Add(this.simplePanel);
			this.Controls.Add(this.formatPanel);
			this.Controls.Add(this.typeSelectionLabel);
			this.Controls.Add(this.scriptPanel);
			this.Controls.Add(this.typeComboBox);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditParameterizedValueForm";
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Load += new System.EventHandler(this.EditParameterizedValueForm_Load);
			this.Shown += new System.EventHandler(this.EditParameterizedValueForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditParameterizedValueForm_FormClosing);
			this.simplePanel.ResumeLayout(false);
			this.scriptPanel.ResumeLayout(false);
			this.formatPanel.ResumeLayout(false);
			this.formatPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.ListBox argumentListBox;
		private System.Windows.Forms.Label helpLabel;
		private System.Windows.Forms.Button clearButton;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.ComboBox typeComboBox;
		private System.Windows.Forms.Label typeSelectionLabel;
		private System.Windows.Forms.Panel scriptPanel;
		private System.Windows.Forms.Panel simplePanel;
		private System.Windows.Forms.Panel formatPanel;
		private System.Windows.Forms.TextBox evaluateTextBox;
		private System.Windows.Forms.Label formatLabel;
		private System.Windows.Forms.Label evaluatedExpressionLabel;
		private System.Windows.Forms.TextBox formatTextBox;
		private ExpressionEditor scriptEditor;
		private System.Windows.Forms.Button variableButton;
	}
}
