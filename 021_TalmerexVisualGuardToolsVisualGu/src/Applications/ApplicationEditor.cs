/*
 * Shows an application node in a property grid under a header, and keeps both in step with the
 * node. The constructor subscribes to the node's change, attribute-change and disposal events and
 * to its repository's disconnect event. Change handlers refresh the grid or header; disconnect and
 * disposal lead to DisposeNode, which detaches the grid, unsubscribes and clears the node field.
 * Later handlers check that field for null or a disposed node before touching the UI.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.Editor;
using System.Drawing;
using System.ComponentModel;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
	///<summary>
	/// ApplicationEditor.
	/// </summary>
	public class ApplicationEditor : VGEditor
	{
		private string initialHeaderTitle;
		private string initialHeaderDescription;
		private ApplicationNode node;
		private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header header;
		private System.Windows.Forms.PropertyGrid propertyGrid;

		/// <summary>
		/// Create a new ApplicationEditor
		/// </summary>
		///<param name="node">the application</param>
		public ApplicationEditor(ApplicationNode node)
			: base(node)
		{
			InitializeComponent();
			this.node = node;
			node.Changed += new NodeChangedEventHandler(this.OnChanged);
			node.PropertyAttributesChanged += new NodeChangedEventHandler(this.OnPropertyChanged);
			node.Repository.Disconnecting += new NodeChangedEventHandler(this.OnDisconnecting);
			node.Disposed += new EventHandler(this.OnNodeDisposed);

			// The designer-set title and description are captured before SetHeaderText overwrites
			// them; the saved description is then used as a format template, so a {0} in it
			// receives the node's description.
			initialHeaderTitle = header.Title;
			initialHeaderDescription = header.Description;
			SetHeaderText();

			this.propertyGrid.Site = new PropertyGridSite(this.propertyGrid);
			this.propertyGrid.SelectedObject = node;
		}

		private void OnDisconnecting(object sender, NodeChangedEventArgs e)
		{
			this.DisposeNode();
		}

		private void OnNodeDisposed(object sender, EventArgs e)
		{
			this.DisposeNode();
		}

		/// <summary>
		/// Reached from disconnect, node disposal and Dispose; because the first call sets node to
		/// null, any repeat call returns at once. Removing freshly created delegates still works,
		/// since delegate removal matches on target and method.
		/// </summary>
		private void DisposeNode()
		{
			if (node == null)
			{
				return;
			}
			propertyGrid.SelectedObject = null;
			node.Changed -= new NodeChangedEventHandler(this.OnChanged);
			node.PropertyAttributesChanged -= new NodeChangedEventHandler(this.OnPropertyChanged);
			// When the node no longer has a repository, the disconnect unsubscribe is skipped.
			if (node.Repository != null)
			{
				node.Repository.Disconnecting -= new NodeChangedEventHandler(this.OnDisconnecting);
			}
			node.Disposed -= new EventHandler(this.OnNodeDisposed);
			node = null;
		}

		/// <summary>
		/// Refreshs this editor.
		/// </summary>
		public override void Refresh()
		{
			if ((node == null) || (node.IsDisposed))
			{
				return;
			}

			base.Refresh();
			this.SetHeaderText();
			propertyGrid.Refresh();
		}

		/// <summary>
		/// Releases the resources used by the editor if it is disposing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Node events are released only on explicit disposal and only once, before the base
			// class disposes the controls.
			if (disposing && !IsDisposed)
			{
				DisposeNode();
			}

			base.Dispose(disposing);
		}

		#region InitializeComponent

		/// <summary>
		/// This method is required for Window Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationEditor));
			this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.SuspendLayout();
			// 
			// header
			// 
			this.header.BackColor = System.Drawing.SystemColors.Control;
			this.header.CausesValidation = false;
			resources.ApplyResources(this.header, "header");
			this.header.Name = "header";
			this.header.TabStop = false;
			// 
			// propertyGrid
			// 
			resources.ApplyResources(this.propertyGrid, "propertyGrid");
			this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.ToolbarVisible = false;
			this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
			//
			// Controls
			//
			this.Controls.Add(this.propertyGrid);
			this.Controls.Add(this.header);
			//
			// $this
			//
			resources.ApplyResources(this, "$this");
			this.Name = "ApplicationEditor";
			this.ResumeLayout(false);
		}

		#endregion

		private void OnChanged(object sender, NodeChangedEventArgs e)
		{
			if (node == null || node.IsDisposed)
			{
				return;
			}

			// Off the UI thread, only the grid refresh is marshalled through Invoke, which waits
			// for the UI thread to run it; the header is not updated on that path.
			if (propertyGrid.InvokeRequired)
			{
				propertyGrid.Invoke(new MethodInvoker(propertyGrid.Refresh));
				return;
			}
			SetHeaderText();
			propertyGrid.Refresh();
		}

		private void SetHeaderText()
		{
			if (node == null || node.IsDisposed)
			{
				return;
			}
			header.Title = CommonUIHelperFunctions.GetEntityEditorHeaderTitle(VGUIEntityTypes.Application, node.DisplayName);
			header.Description = string.Format(initialHeaderDescription, node.Description);
		}

		//Check to see wether the property attributes changed
		private void OnPropertyChanged(object sender, NodeChangedEventArgs e)
		{
			if (node == null || node.IsDisposed)
			{
				return;
			}
			propertyGrid.Refresh();
		}

		private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			if (this.IsDisposed)
			{
				return;
			}
			// After an edit in the grid, the node reloads itself only when it reports
			// MustBeRefreshed.
			if (node.MustBeRefreshed)
			{
				node.Refresh();
			}
		}

		private void lnkManageAppAttributes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{

		}

	}
}
