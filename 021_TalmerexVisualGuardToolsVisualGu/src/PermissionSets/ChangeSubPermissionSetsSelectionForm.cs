/*
 * Shows a dialog in which the user moves permission sets between an "available" list and a
 * "contained" list for one owning permission set. Setting SubPermissionSets fills both lists. It
 * takes the permission sets of the owner's application that pass CanBeContainedBy, and puts each
 * in the selected list if it is already one of the current sub-sets. The buttons and double-clicks
 * move a node by removing its item from one view and adding a new item to the other. After the
 * dialog closes with OK, reading the property builds a new array from the selected list. Any other
 * result returns the array that was passed in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
	/// <summary>
	/// Summary description for ChangeSubPermissionSetsSelectionForm.
	/// </summary>
	public class ChangeSubPermissionSetsSelectionForm : Form
	{
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label unselectedLabel;
		private System.Windows.Forms.Label selectedLabel;
		private ImageButton selectImageButton;
		private ImageButton unselectImageButton;
		private System.Windows.Forms.ListView unselectedListView;
		private System.Windows.Forms.ListView selectedListView;
		private System.Windows.Forms.ColumnHeader nameColumnHeader;
		private System.Windows.Forms.ColumnHeader descriptionColumnHeader;
		private System.Windows.Forms.ColumnHeader selectedNameColumnHeader;
		private System.Windows.Forms.ColumnHeader selectedDescriptionColumnHeader;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Panel unselectedPanel;
		private System.Windows.Forms.Panel selectedPanel;
		private System.Windows.Forms.Panel buttonsPanel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private SubPermissionSetsArray subPermissionSets;
		/// <summary>
		/// Holds the designer-set title as a format string; the setter replaces its {0} with the
		/// owner's display name.
		/// </summary>
		private string initialTitle;
	
		public ChangeSubPermissionSetsSelectionForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Captured before the setter runs, so setting the property again formats from the
			// template and not from an already formatted title.
			this.initialTitle = this.Text;
			// Both lists use the shared image list so items from UINodeFactory.CreateListViewItem
			// can show their icons.
			unselectedListView.SmallImageList = UINodeFactory.ImageList;
			selectedListView.SmallImageList = UINodeFactory.ImageList;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Clearing the lists drops the items and their references to nodes before the base
				// disposal.
				this.subPermissionSets = null;
				this.unselectedListView.Items.Clear();
				this.selectedListView.Items.Clear();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeSubPermissionSetsSelectionForm));
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.unselectedLabel = new System.Windows.Forms.Label();
			this.selectedLabel = new System.Windows.Forms.Label();
			this.unselectedListView = new System.Windows.Forms.ListView();
			this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.descriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.selectedListView = new System.Windows.Forms.ListView();
			this.selectedNameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.selectedDescriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.unselectImageButton = new Talmerex.VisualGuard.Common.UI.ImageButton();
			this.selectImageButton = new Talmerex.VisualGuard.Common.UI.ImageButton();
			this.unselectedPanel = new System.Windows.Forms.Panel();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.selectedPanel = new System.Windows.Forms.Panel();
			this.buttonsPanel = new System.Windows.Forms.Panel();
			this.unselectedPanel.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.selectedPanel.SuspendLayout();
			this.buttonsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.helpProvider.SetShowHelp(this.cancelButton, ((bool)(resources.GetObject("cancelButton.ShowHelp"))));
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Name = "okButton";
			this.helpProvider.SetShowHelp(this.okButton, ((bool)(resources.GetObject("okButton.ShowHelp"))));
			// 
			// unselectedLabel
			// 
			resources.ApplyResources(this.unselectedLabel, "unselectedLabel");
			this.unselectedLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.unselectedLabel.Name = "unselectedLabel";
			this.helpProvider.SetShowHelp(this.unselectedLabel, ((bool)(resources.GetObject("unselectedLabel.ShowHelp"))));
			this.unselectedLabel.Enter += new System.EventHandler(this.unselectedLabel_Enter);
			// 
			// selectedLabel
			// 
			resources.ApplyResources(this.selectedLabel, "selectedLabel");
			this.selectedLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.selectedLabel.Name = "selectedLabel";
			this.helpProvider.SetShowHelp(this.selectedLabel, ((bool)(resources.GetObject("selectedLabel.ShowHelp"))));
			// 
			// unselectedListView
			// 
			resources.ApplyResources(this.unselectedListView, "unselectedListView");
			this.unselectedListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.descriptionColumnHeader});
			this.unselectedListView.FullRowSelect = true;
			this.helpProvider.SetHelpString(this.unselectedListView, resources.GetString("unselectedListView.HelpString"));
			this.unselectedListView.HideSelection = false;
			this.unselectedListView.Name = "unselectedListView";
			this.helpProvider.SetShowHelp(this.unselectedListView, ((bool)(resources.GetObject("unselectedListView.ShowHelp"))));
			this.unselectedListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.unselectedListView.UseCompatibleStateImageBehavior = false;
			this.unselectedListView.View = System.Windows.Forms.View.Details;
			this.unselectedListView.SelectedIndexChanged += new System.EventHandler(this.unselectedListView_SelectedIndexChanged);
			this.unselectedListView.DoubleClick += new System.EventHandler(this.unselectedListView_DoubleClick);
			// 
			// nameColumnHeader
			// 
			resources.ApplyResources(this.nameColumnHeader, "nameColumnHeader");
			// 
			// descriptionColumnHeader
			// 
			resources.ApplyResources(this.descriptionColumnHeader, "descriptionColumnHeader");
			// 
			// selectedListView
			// 
			resources.ApplyResources(this.selectedListView, "selectedListView");
			this.selectedListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.selectedNameColumnHeader,
            this.selectedDescriptionColumnHeader});
			this.selectedListView.FullRowSelect = true;
			this.helpProvider.SetHelpString(this.selectedListView, resources.GetString("selectedListView.HelpString"));
			this.selectedListView.HideSelection = false;
			this.selectedListView.Name = "selectedListView";
			this.helpProvider.SetShowHelp(this.selectedListView, ((bool)(resources.GetObject("selectedListView.ShowHelp"))));
			this.selectedListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.selectedListView.UseCompatibleStateImageBehavior = false;
			this.selectedListView.View = System.Windows.Forms.View.Details;
			this.selectedListView.SelectedIndexChanged += new System.EventHandler(this.selectedListView_SelectedIndexChanged);
			this.selectedListView.DoubleClick += new System.EventHandler(this.selectedListView_DoubleClick);
			// 
			// selectedNameColumnHeader
			// 
			resources.ApplyResources(this.selectedNameColumnHeader, "selectedNameColumnHeader");
			// 
			// selectedDescriptionColumnHeader
			// 
			resources.ApplyResources(this.selectedDescriptionColumnHeader, "selectedDescriptionColumnHeader");
			// 
			// unselectImageButton
			// 
			resources.ApplyResources(this.unselectImageButton, "unselectImageButton");
			this.helpProvider.SetHelpString(this.unselectImageButton, resources.GetString("unselectImageButton.HelpString"));
			this.unselectImageButton.Name = "unselectImageButton";
			this.helpProvider.SetShowHelp(this.unselectImageButton, ((bool)(resources.GetObject("unselectImageButton.ShowHelp"))));
			this.unselectImageButton.ThemedImage = ((System.Drawing.Bitmap)(resources.GetObject("unselectImageButton.ThemedImage")));
			this.unselectImageButton.Click += new System.EventHandler(this.unselectImageButton_Click);
			// 
			// selectImageButton
			// 
			resources.ApplyResources(this.selectImageButton, "selectImageButton");
			this.helpProvider.SetHelpString(this.selectImageButton, resources.GetString("selectImageButton.HelpString"));
			this.selectImageButton.Name = "selectImageButton";
			this.helpProvider.SetShowHelp(this.selectImageButton, ((bool)(resources.GetObject("selectImageButton.ShowHelp"))));
			this.selectImageButton.ThemedImage = ((System.Drawing.Bitmap)(resources.GetObject("selectImageButton.ThemedImage")));
			this.selectImageButton.Click += new System.EventHandler(this.selectImageButton_Click);
			// 
			// unselectedPanel
			// 
			this.unselectedPanel.Controls.Add(this.unselectedLabel);
			this.unselectedPanel.Controls.Add(this.unselectedListView);
			resources.ApplyResources(this.unselectedPanel, "unselectedPanel");
			this.unselectedPanel.Name = "unselectedPanel";
			this.helpProvider.SetShowHelp(this.unselectedPanel, ((bool)(resources.GetObject("unselectedPanel.ShowHelp"))));
			// 
			// tableLayoutPanel
			// 
			resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
			this.tableLayoutPanel.Controls.Add(this.unselectedPanel, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.selectedPanel, 2, 0);
			this.tableLayoutPanel.Controls.Add(this.buttonsPanel, 1, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.helpProvider.SetShowHelp(this.tableLayoutPanel, ((bool)(resources.GetObject("tableLayoutPanel.ShowHelp"))));
			// 
			// selectedPanel
			// 
			this.selectedPanel.Controls.Add(this.selectedLabel);
			this.selectedPanel.Controls.Add(this.selectedListView);
			resources.ApplyResources(this.selectedPanel, "selectedPanel");
			this.selectedPanel.Name = "selectedPanel";
			this.helpProvider.SetShowHelp(this.selectedPanel, ((bool)(resources.GetObject("selectedPanel.ShowHelp"))));
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.selectImageButton);
			this.buttonsPanel.Controls.Add(this.unselectImageButton);
			resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
			this.buttonsPanel.Name = "buttonsPanel";
			this.helpProvider.SetShowHelp(this.buttonsPanel, ((bool)(resources.GetObject("buttonsPanel.ShowHelp"))));
			// 
			// ChangeSubPermissionSetsSelectionForm
			// 
			this.AcceptButton = this.okButton;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.tableLayoutPanel);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChangeSubPermissionSetsSelectionForm";
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChangeSubPermissionSetsSelectionForm_FormClosing);
			this.Load += new System.EventHandler(this.SubPermissionSetsSelectionForm_Load);
			this.unselectedPanel.ResumeLayout(false);
			this.unselectedPanel.PerformLayout();
			this.tableLayoutPanel.ResumeLayout(false);
			this.selectedPanel.ResumeLayout(false);
			this.selectedPanel.PerformLayout();
			this.buttonsPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#region Private methods
		private void SubPermissionSetsSelectionForm_Load(object sender, System.EventArgs e)
		{
			// Restores the saved window placement; FormClosing saves it again.
			VGApplicationStorageExtended.RestorePositionAndSize(this);
			VGApplicationStorageExtended.GetValue(this);

			// AddNode selects every item it adds, so after the setter runs all items are selected.
			// This resets each list to only its first item, which also drives the button Enabled
			// state through SelectedIndexChanged.
			this.selectedListView.SelectedItems.Clear();
			this.unselectedListView.SelectedItems.Clear();

			if (this.selectedListView.Items.Count > 0) 			
				this.selectedListView.Items[0].Selected = true;

			if (this.unselectedListView.Items.Count > 0)
				this.unselectedListView.Items[0].Selected = true;
		}
		[Editor(typeof(Talmerex.VisualGuard.Common.UI.VGAssociationDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public 	SubPermissionSetsArray	SubPermissionSets
		{
			get
			{				
				// Only OK builds a new array from the selected list; Cancel or closing the window
				// hands back the original value unchanged.
				if (this.DialogResult == DialogResult.OK)
				{
					//collects
					PermissionSetNode[] 	nodes		= new PermissionSetNode[this.selectedListView.Items.Count];
					int						i			= 0;										
					foreach (VGListViewItem item in this.selectedListView.Items)
					{
						// The cast holds because AddNode is the only place items are added, and it
						// always receives a PermissionSetNode.
						nodes[i] = (PermissionSetNode)item.Node;
						i++;
					}
					return new SubPermissionSetsArray(this.subPermissionSets.PermissionSet, nodes);
				}
				else
					return this.subPermissionSets;
			}
			set
			{							
				this.subPermissionSets	= value;
				// The value and its PermissionSet must be non-null; both are dereferenced here and
				// in the loop below.
				this.Text = String.Format(this.initialTitle, this.subPermissionSets.PermissionSet.DisplayName);
				
				this.unselectedListView.Items.Clear();
				this.selectedListView.Items.Clear();				
				foreach (PermissionSetNode pset in this.subPermissionSets.PermissionSet.Application.PermissionSets)
				{
					// Sets that cannot be contained by the owner appear in neither list, so the
					// dialog can never select them.
					if (!pset.CanBeContainedBy(this.subPermissionSets.PermissionSet))
						continue;
					
					bool	contained	= false;
					// This is a linear search, so filling the lists costs the number of
					// application sets times the number of current sub-sets.
					foreach (PermissionSetNode subPSet in this.subPermissionSets.PermissionSets)
						if ((Node)subPSet == (Node)pset)
						{
							contained = true;
							break;
						}
					if (!contained)
						this.AddNode(this.unselectedListView, pset);							
					else
						this.AddNode(this.selectedListView, pset);							
				}
			}
		}
		/// <summary>
		/// A move builds a fresh item in the destination instead of reusing the old one, and
		/// AddNode leaves it selected there.
		/// </summary>
		private void UnSelectNode(PermissionSetNode node)
		{
			this.RemoveNode(this.selectedListView, node);
			this.AddNode(this.unselectedListView, node);
		}
		private void SelectNode(PermissionSetNode node)
		{
			this.RemoveNode(this.unselectedListView, node);
			this.AddNode(this.selectedListView, node);
		}
		private void RemoveNode(ListView target, PermissionSetNode node)
		{
			foreach (VGListViewItem item in target.Items)
			{
				if (item.Node == node)
				{
					item.Remove();
					// Removes only the first matching item and stops.
					return;
				}
			}
		}
		private void AddNode(ListView target, PermissionSetNode node)
		{		
			VGListViewItem	item	= UINodeFactory.CreateListViewItem(node);
			target.Items.Add(item);
			item.Selected	= true;
		}		
		#endregion
		#region Handlers
		private void unselectImageButton_Click(object sender, System.EventArgs e)
		{
			if (this.selectedListView.SelectedItems.Count > 0)
			{
				// Clears the destination's selection first, so afterwards only the items just
				// moved are selected there.
				this.unselectedListView.SelectedItems.Clear();
				foreach (VGListViewItem item in this.selectedListView.SelectedItems)
					this.UnSelectNode((PermissionSetNode)item.Node);				
			}				
		}
		private void selectImageButton_Click(object sender, System.EventArgs e)
		{
			if (this.unselectedListView.SelectedItems.Count > 0)
			{
				this.selectedListView.SelectedItems.Clear();
				foreach (VGListViewItem item in this.unselectedListView.SelectedItems)
					this.SelectNode((PermissionSetNode)item.Node);
			}				
		}
		private void selectedListView_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click moves the focused item only, not the whole selection.
			VGListViewItem	item	= this.selectedListView.FocusedItem as VGListViewItem;
			if (item != null)
			{
				this.unselectedListView.SelectedItems.Clear();
				this.UnSelectNode((PermissionSetNode)item.Node);				
			}
		}
		private void unselectedLabel_Enter(object sender, System.EventArgs e)
		{
			// Forwards focus from the label to the list, so focusing the label lands the user in
			// the list.
			this.unselectedListView.Focus();
		}
		private void unselectedListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The button is usable only while something in the source list is selected.
			this.selectImageButton.Enabled	= this.unselectedListView.SelectedItems.Count > 0;
		}
		private void selectedListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.unselectImageButton.Enabled	= this.selectedListView.SelectedItems.Count > 0;
		}

		private void ChangeSubPermissionSetsSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Placement is saved on every close, whatever the dialog result.
			VGApplicationStorageExtended.SavePositionAndSize(this);
		}
		private void unselectedListView_DoubleClick(object sender, System.EventArgs e)
		{
			VGListViewItem	item	= this.unselectedListView.FocusedItem as VGListViewItem;
			if (item != null)
			{
				this.selectedListView.SelectedItems.Clear();
				this.SelectNode((PermissionSetNode)item.Node);				
			}
		}
		#endregion
	}
}
