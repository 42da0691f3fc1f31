namespace Talmerex.VisualGuard.Security.Action.Design
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Windows.Forms;

	using Talmerex.VisualGuard.Common.UI;

	using Talmerex.VisualGuard.Security;
	using Talmerex.VisualGuard.Security.Action.Design.Properties;
	using Talmerex.VisualGuard.Security.Common;
	using Talmerex.VisualGuard.Security.Design;
	using Talmerex.VisualGuard.Security.Permission;
	using Talmerex.VisualGuard.Security.Script;

	public partial class VGSetPropertiesActionControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VGSetPropertiesActionControl));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.horizontalSplitContainer = new System.Windows.Forms.SplitContainer();
            this.filterToolStrip = new System.Windows.Forms.ToolStrip();
            this.componentFilterDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.onlyComponentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.internalMembersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.privateMembersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fieldsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.defaultMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsDefaultMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addExpressionToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.propertyTreeView = new System.Windows.Forms.TreeView();
            this.expressionControl = new Talmerex.VisualGuard.Security.Action.Design.PropertiesActionExpressionControl();
            this.onlyModifedPropertiescheckBox = new System.Windows.Forms.CheckBox();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.bottomSplitContainer = new System.Windows.Forms.SplitContainer();
            this.descriptionListView = new System.Windows.Forms.ListView();
            this.propertyNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.propertyModificationColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.horizontalSplitContainer.Panel1.SuspendLayout();
            this.horizontalSplitContainer.Panel2.SuspendLayout();
            this.horizontalSplitContainer.SuspendLayout();
            this.filterToolStrip.SuspendLayout();
            this.bottomSplitContainer.Panel2.SuspendLayout();
            this.bottomSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.horizontalSplitContainer);
            this.helpProvider.SetShowHelp(this.splitContainer.Panel1, ((bool)(resources.GetObject("splitContainer.Panel1.ShowHelp"))));
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.bottomSplitContainer);
            this.helpProvider.SetShowHelp(this.splitContainer.Panel2, ((bool)(resources.GetObject("splitContainer.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.splitContainer, ((bool)(resources.GetObject("splitContainer.ShowHelp"))));
            // 
            // horizontalSplitContainer
            // 
            resources.ApplyResources(this.horizontalSplitContainer, "horizontalSplitContainer");
            this.horizontalSplitContainer.Name = "horizontalSplitContainer";
            // 
            // horizontalSplitContainer.Panel1
            // 
            this.horizontalSplitContainer.Panel1.Controls.Add(this.filterToolStrip);
            this.horizontalSplitContainer.Panel1.Controls.Add(this.propertyTreeView);
            this.helpProvider.SetShowHelp(this.horizontalSplitContainer.Panel1, ((bool)(resources.GetObject("horizontalSplitContainer.Panel1.ShowHelp"))));
            // 
            // horizontalSplitContainer.Panel2
            // 
            this.horizontalSplitContainer.Panel2.Controls.Add(this.expressionControl);
            this.horizontalSplitContainer.Panel2.Controls.Add(this.onlyModifedPropertiescheckBox);
            this.horizontalSplitContainer.Panel2.Controls.Add(this.propertyGrid);
            this.helpProvider.SetShowHelp(this.horizontalSplitContainer.Panel2, ((bool)(resources.GetObject("horizontalSplitContainer.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.horizontalSplitContainer, ((bool)(resources.GetObject("horizontalSplitContainer.ShowHelp"))));
            // 
            // filterToolStrip
            // 
            this.filterToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.filterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.componentFilterDropDownButton,
            this.addExpressionToolStripButton});
            resources.ApplyResources(this.filterToolStrip, "filterToolStrip");
            this.filterToolStrip.Name = "filterToolStrip";
            // 
            // componentFilterDropDownButton
            // 
            this.componentFilterDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onlyComponentMenuItem,
            this.toolStripSeparator1,
            this.internalMembersMenuItem,
            this.privateMembersMenuItem,
            this.toolStripSeparator2,
            this.propertiesMenuItem,
            this.fieldsMenuItem,
            this.toolStripSeparator3,
            this.defaultMenuItem,
            this.saveAsDefaultMenuItem});
            resources.ApplyResources(this.componentFilterDropDownButton, "componentFilterDropDownButton");
            this.componentFilterDropDownButton.Name = "componentFilterDropDownButton";
            // 
            // onlyComponentMenuItem
            // 
            this.onlyComponentMenuItem.AutoToolTip = true;
            this.onlyComponentMenuItem.CheckOnClick = true;
            this.onlyComponentMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.onlyComponentMenuItem.Name = "onlyComponentMenuItem";
            resources.ApplyResources(this.onlyComponentMenuItem, "onlyComponentMenuItem");
            this.onlyComponentMenuItem.CheckedChanged += new System.EventHandler(this.onlyComponentMenuItem_CheckedChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // internalMembersMenuItem
            // 
            this.internalMembersMenuItem.CheckOnClick = true;
            this.internalMembersMenuItem.Name = "internalMembersMenuItem";
            resources.ApplyResources(this.internalMembersMenuItem, "internalMembersMenuItem");
            this.internalMembersMenuItem.CheckedChanged += new System.EventHandler(this.internalMembersMenuItem_CheckedChanged);
            // 
            // privateMembersMenuItem
            // 
            this.privateMembersMenuItem.CheckOnClick = true;
            this.privateMembersMenuItem.Name = "privateMembersMenuItem";
            resources.ApplyResources(this.privateMembersMenuItem, "privateMembersMenuItem");
            this.privateMembersMenuItem.CheckedChanged += new System.EventHandler(this.privateMembersMenuItem_CheckedChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // propertiesMenuItem
            // 
            this.propertiesMenuItem.CheckOnClick = true;
            this.propertiesMenuItem.Name = "propertiesMenuItem";
            resources.ApplyResources(this.propertiesMenuItem, "propertiesMenuItem");
            this.propertiesMenuItem.CheckedChanged += new System.EventHandler(this.propertiesMenuItem_CheckedChanged);
            // 
            // fieldsMenuItem
            // 
            this.fieldsMenuItem.CheckOnClick = true;
            this.fieldsMenuItem.Name = "fieldsMenuItem";
            resources.ApplyResources(this.fieldsMenuItem, "fieldsMenuItem");
            this.fieldsMenuItem.CheckedChanged += new System.EventHandler(this.fieldsMenuItem_CheckedChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // defaultMenuItem
            // 
            this.defaultMenuItem.Name = "defaultMenuItem";
            resources.ApplyResources(this.defaultMenuItem, "defaultMenuItem");
            this.defaultMenuItem.Click += new System.EventHandler(this.defaultMenuItem_Click);
            // 
            // saveAsDefaultMenuItem
            // 
            this.saveAsDefaultMenuItem.Name = "saveAsDefaultMenuItem";
            resources.ApplyResources(this.saveAsDefaultMenuItem, "saveAsDefaultMenuItem");
            this.saveAsDefaultMenuItem.Click += new System.EventHandler(this.saveAsDefaultMenuItem_Click);
            // 
            // addExpressionToolStripButton
            // 
            this.addExpressionToolStripButton.Image = global::Talmerex.VisualGuard.Security.Action.Design.Properties.Resources._776_run_to_cursor;
            resources.ApplyResources(this.addExpressionToolStripButton, "addExpressionToolStripButton");
            this.addExpressionToolStripButton.Name = "addExpressionToolStripButton";
            this.addExpressionToolStripButton.Click += new System.EventHandler(this.addExpressionToolStripButton_Click);
            // 
            // propertyTreeView
            // 
            resources.ApplyResources(this.propertyTreeView, "propertyTreeView");
            this.helpProvider.SetHelpString(this.propertyTreeView, resources.GetString("propertyTreeView.HelpString"));
            this.propertyTreeView.HideSelection = false;
            this.propertyTreeView.ItemHeight = 16;
            this.propertyTreeView.Name = "propertyTreeView";
            this.helpProvider.SetShowHelp(this.propertyTreeView, ((bool)(resources.GetObject("propertyTreeView.ShowHelp"))));
            this.propertyTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.propertyTreeView_AfterSelect);
            // 
            // expressionControl
            // 
            resources.ApplyResources(this.expressionControl, "expressionControl");
            this.expressionControl.MinimumSize = new System.Drawing.Size(207, 227);
            this.expressionControl.Name = "expressionControl";
            this.expressionControl.MoveDown += new System.EventHandler<System.EventArgs>(this.expressionControl_MoveDown);
            this.expressionControl.SnippetPopulating += new System.EventHandler<ExpressionEditor.SnippetPopulatingEventArgs>(this.expressionControl_SnippetPopulating);
            this.expressionControl.MoveUp += new System.EventHandler<System.EventArgs>(this.expressionControl_MoveUp);
            this.expressionControl.RemoveExpression += new System.EventHandler<System.EventArgs>(this.expressionControl_RemoveExpression);
            this.expressionControl.HelpOnExpressionResquested += new System.EventHandler<System.EventArgs>(this.expressionControl_HelpOnExpressionResquested);
            this.expressionControl.ExpressionChanged += new System.EventHandler<ExpressionEditor.ExpressionChangedEventArgs>(this.expressionControl_ExpressionChanged);
            // 
            // onlyModifedPropertiescheckBox
            // 
            resources.ApplyResources(this.onlyModifedPropertiescheckBox, "onlyModifedPropertiescheckBox");
            this.helpProvider.SetHelpString(this.onlyModifedPropertiescheckBox, resources.GetString("onlyModifedPropertiescheckBox.HelpString"));
            this.onlyModifedPropertiescheckBox.Name = "onlyModifedPropertiescheckBox";
            this.helpProvider.SetShowHelp(this.onlyModifedPropertiescheckBox, ((bool)(resources.GetObject("onlyModifedPropertiescheckBox.ShowHelp"))));
            this.onlyModifedPropertiescheckBox.UseVisualStyleBackColor = true;
            this.onlyModifedPropertiescheckBox.CheckedChanged += new System.EventHandler(this.onlyModifedPropertiescheckBox_CheckedChanged);
            // 
            // propertyGrid
            // 
            this.helpProvider.SetHelpString(this.propertyGrid, resources.GetString("propertyGrid.HelpString"));
            resources.ApplyResources(this.propertyGrid, "propertyGrid");
            this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid.Name = "propertyGrid";
            this.helpProvider.SetShowHelp(this.propertyGrid, ((bool)(resources.GetObject("propertyGrid.ShowHelp"))));
            this.propertyGrid.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.propertyGrid_SelectedGridItemChanged);
            this.propertyGrid.SelectedObjectsChanged += new System.EventHandler(this.propertyGrid_SelectedObjectsChanged);
            this.propertyGrid.PropertySortChanged += new System.EventHandler(this.propertyGrid_PropertySortChanged);
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
            // 
            // bottomSplitContainer
            // 
            resources.ApplyResources(this.bottomSplitContainer, "bottomSplitContainer");
            this.bottomSplitContainer.Name = "bottomSplitContainer";
            // 
            // bottomSplitContainer.Panel1
            // 
            this.helpProvider.SetShowHelp(this.bottomSplitContainer.Panel1, ((bool)(resources.GetObject("bottomSplitContainer.Panel1.ShowHelp"))));
            this.bottomSplitContainer.Panel1Collapsed = true;
            // 
            // bottomSplitContainer.Panel2
            // 
            this.bottomSplitContainer.Panel2.Controls.Add(this.descriptionListView);
            this.helpProvider.SetShowHelp(this.bottomSplitContainer.Panel2, ((bool)(resources.GetObject("bottomSplitContainer.Panel2.ShowHelp"))));
            this.helpProvider.SetShowHelp(this.bottomSplitContainer, ((bool)(resources.GetObject("bottomSplitContainer.ShowHelp"))));
            // 
            // descriptionListView
            // 
            this.descriptionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.propertyNameColumnHeader,
            this.propertyModificationColumnHeader});
            resources.ApplyResources(this.descriptionListView, "descriptionListView");
            this.descriptionListView.FullRowSelect = true;
            this.descriptionListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.descriptionListView.HideSelection = false;
            this.descriptionListView.MultiSelect = false;
            this.descriptionListView.Name = "descriptionListView";
            this.descriptionListView.ShowGroups = false;
            this.descriptionListView.ShowItemToolTips = true;
            this.descriptionListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.descriptionListView.UseCompatibleStateImageBehavior = false;
            this.descriptionListView.View = System.Windows.Forms.View.Details;
            this.descriptionListView.SelectedIndexChanged += new System.EventHandler(this.descriptionListView_SelectedIndexChanged);
            this.descriptionListView.VisibleChanged += new System.EventHandler(this.descriptionListView_VisibleChanged);
            // 
            // propertyNameColumnHeader
            // 
            resources.ApplyResources(this.propertyNameColumnHeader, "propertyNameColumnHeader");
            // 
            // propertyModificationColumnHeader
            // 
            resources.ApplyResources(this.propertyModificationColumnHeader, "propertyModificationColumnHeader");
            // 
            // VGSetPropertiesActionControl
            // 
            this.Controls.Add(this.splitContainer);
            resources.ApplyResources(this, "$this");
            this.DoubleBuffered = true;
            this.Name = "VGSetPropertiesActionControl";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.horizontalSplitContainer.Panel1.ResumeLayout(false);
            this.horizontalSplitContainer.Panel1.PerformLayout();
            this.horizontalSplitContainer.Panel2.ResumeLayout(false);
            this.horizontalSplitContainer.Panel2.PerformLayout();
            this.horizontalSplitContainer.ResumeLayout(false);
            this.filterToolStrip.ResumeLayout(false);
            this.filterToolStrip.PerformLayout();
            this.bottomSplitContainer.Panel2.ResumeLayout(false);
            this.bottomSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
