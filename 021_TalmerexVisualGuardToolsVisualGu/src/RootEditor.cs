using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.Panel;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
	/// <summary>
	/// This class represents an editor for a VGRoot node
	/// </summary>
	public class RootEditor : VGEditor
	{
		private System.ComponentModel.IContainer components;
		private Button connectButton;
		private VGListView repositoryListView;
		private ColumnHeader nameColumnHeader;
		private ColumnHeader descriptionColumnHeader;
		private Button deleteRepositoryButton;
		private Talmerex.VisualGuard.Common.UI.ImageButton addRepositoryImageButton;
		private Button removeRepositoryButton;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private RootNode node;

		/// <summary>
		/// Initializes a new instance of the <see cref="RootEditor"/> class.
		/// </summary>
		public RootEditor(RootNode node) : base(node)
		{
			InitializeComponent();

			// The Connect caption is set after InitializeComponent so it replaces the designer
			// resource text; RedrawButton later switches it to Disconnect as needed.
			this.connectButton.Text = SR.ConnectMenuItemText;
			this.repositoryListView.SmallImageList = UINodeFactory.ImageList;

			this.node = node;

			// Handle changes in repository list.
			this.node.ChildAdded += this.OnRepositoryAdded;
			// Changed covers property changes such as connection state, so button states stay
			// current without reselecting.
			this.node.Changed += this.OnRepositoryChanged;
			// Display the repository list.
			this.DisplayRepositories( node.Nodes );
			// Select node.
			this.SelectNode( node.DefaultRepository, true );
			// Redraw Connect button.
			this.RedrawButton();
		}

		/// <summary>
		///  Handle changes in Repository properties (for example : Connection).
		/// </summary>
		private void OnRepositoryChanged(object sender, NodeChangedEventArgs e)
		{
			this.RedrawButton();
		}

		/// <summary>
		///  Selects in the repository list the node <paramref name="repository"/>. 
		///  Repository not yet displayed in the list ( i.e. new ) are ignored
		///  and the selection does not change.
		/// </summary>
		/// <param name="repository">The VGRepository node to be selected</param>
		/// <param name="clearSelection">
		///  If true previous selected items are unselected, otherwise,
		///  the new Repository add to the list of selected items ( Ctrl+ selection )
		///  If <paramref name="repository"/> is null then clearSelection parameter is 
		///  not used and the first repository is selected.
		/// </param>
		private void SelectNode(Talmerex.VisualGuard.Common.UI.Nodes.Node repository, bool clearSelection)
		{
			// No repositories.
			if ( repositoryListView.Items.Count == 0 )
			{
				// With no items, neither the first-item fallback nor a search can select anything.
				return;
			}

			// No node selected to select.
			if ( repository == null )
			{
				// Selection list empty ?
				if ( repositoryListView.SelectedItems.Count == 0 )
				{
					// Select first item.
					repositoryListView.Items[0].Selected = true;
					repositoryListView.Items[0].Focused  = true;
					repositoryListView.Items[0].EnsureVisible();
				}
			}
			else // look for specific node.
			{
				foreach ( VGListViewItem item in repositoryListView.Items )
				{
					// Items are matched by reference; a repository not yet listed leaves the
					// selection unchanged.
					if ( item.Node == repository )
					{ 
						// Clear previous selection if needed.
						if ( clearSelection == true )
						{
							// The selection is cleared only after a match is found, so an unknown
							// repository never loses the current selection.
							repositoryListView.SelectedItems.Clear();
						}

						// Select. 
						item.Selected = true;
						item.Focused  = true;
						item.EnsureVisible();

						break;
					}
				}
			}
		}

        /// <summary>
		/// Called when a Repository is created, added into parent ( i.e. DefaultRepository )
		/// </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments</param>
		public void OnRepositoryAdded(object sender, NodeChangedEventArgs e)
        {
			// The cast assumes every child added to the root is a RepositoryNode; any other child
			// type throws InvalidCastException here, unlike DisplayRepositories, which skips
			// non-repository nodes.
			RepositoryNode repository = (RepositoryNode) e.Node;
			// Display node in the repository list.
			this.AddRepository( repository );
			
			// If node is new, wait that node is fully connected
			// (i.e. EditProperties correctly performed) to select the item.
			if ( ! e.Node.DoNotRefreshUI )
			{
				SelectNode( e.Node, true );
			}
		}

		/// <summary>
		/// Add all repositories in the editor.
		/// </summary>
		/// <param name="nodes">The node collection</param>
		public void DisplayRepositories(NodeCollection nodes)
		{
			// Clearing first lets this method be called again with the full collection without
			// listing any repository twice.
			this.repositoryListView.Items.Clear();
			foreach (Node node in nodes)
			{
				RepositoryNode repository = node as RepositoryNode;
				if (repository != null)
				{
					this.AddRepository(repository);
				}
			}
			// Sort the list.
			this.repositoryListView.Sort();
		}

		/// <summary>
		/// Adds the node to the repository list.
		/// </summary>
		/// <param name="repository">The node</param>
		private void AddRepository(RepositoryNode repository)
		{
			// Handlers are attached each time a repository is added to the list, so a repository
			// passed here twice raises RedrawButton twice per connect or disconnect.
			repository.Connected    += this.OnConnected;
            repository.Disconnected += this.OnDisconnected;

			VGListViewItem repositoryItem = UINodeFactory.CreateListViewItem(repository);
			// Add the node description.
			repositoryItem.SubItems.Add(repository.Description);
			// Add the item to the list.
			this.repositoryListView.Items.Add(repositoryItem);
		}


        /// <summary>
		/// Repository connected
		/// </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments</param>
		private void OnConnected(object sender, NodeChangedEventArgs e)
		{
			this.RedrawButton();
		}

		/// <summary>
		/// Repository disconnected
		/// </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments</param>
		private void OnDisconnected(object sender, NodeChangedEventArgs e)
		{
			this.RedrawButton();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RootEditor));
			this.repositoryListView = new Talmerex.VisualGuard.Common.UI.Nodes.VGListView();
			this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.descriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.connectButton = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.deleteRepositoryButton = new System.Windows.Forms.Button();
			this.addRepositoryImageButton = new Talmerex.VisualGuard.Common.UI.ImageButton();
			this.removeRepositoryButton = new System.Windows.Forms.Button();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// repositoryListView
			// 
			resources.ApplyResources(this.repositoryListView, "repositoryListView");
			this.repositoryListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.descriptionColumnHeader});
			this.repositoryListView.DefaultActionEnabled = true;
			this.repositoryListView.DeleteActionEnabled = true;
			this.repositoryListView.DisplayContextMenu = true;
			this.repositoryListView.FullRowSelect = true;
			this.repositoryListView.HideSelection = false;
			this.repositoryListView.LabelEdit = true;
			this.repositoryListView.MultiSelect = false;
			this.repositoryListView.Name = "repositoryListView";
			this.repositoryListView.ParentNode = null;
			this.repositoryListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.repositoryListView.UseCompatibleStateImageBehavior = false;
			this.repositoryListView.View = System.Windows.Forms.View.Details;
			this.repositoryListView.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.repositoryListView_BeforeLabelEdit);
			this.repositoryListView.SelectedIndexChanged += new System.EventHandler(this.repositoryListView_SelectedIndexChanged);
			// 
			// nameColumnHeader
			// 
			resources.ApplyResources(this.nameColumnHeader, "nameColumnHeader");
			// 
			// descriptionColumnHeader
			// 
			resources.ApplyResources(this.descriptionColumnHeader, "descriptionColumnHeader");
			// 
			// connectButton
			// 
			resources.ApplyResources(this.connectButton, "connectButton");
			this.connectButton.ImageList = this.imageList1;
			this.connectButton.Name = "connectButton";
			this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "connect.png");
			this.imageList1.Images.SetKeyName(1, "delete_Repository.ico");
			this.imageList1.Images.SetKeyName(2, "disconnect.png");
			this.imageList1.Images.SetKeyName(3, "remove.png");
			// 
			// deleteRepositoryButton
			// 
			resources.ApplyResources(this.deleteRepositoryButton, "deleteRepositoryButton");
			this.deleteRepositoryButton.ImageList = this.imageList1;
			this.deleteRepositoryButton.Name = "deleteRepositoryButton";
			this.deleteRepositoryButton.Click += new System.EventHandler(this.deleteRepositoryButton_Click);
			// 
			// addRepositoryImageButton
			// 
			resources.ApplyResources(this.addRepositoryImageButton, "addRepositoryImageButton");
			this.addRepositoryImageButton.GenerateDisabledImage = true;
			this.addRepositoryImageButton.Name = "addRepositoryImageButton";
			this.addRepositoryImageButton.ThemedImage = ((System.Drawing.Bitmap)(resources.GetObject("addRepositoryImageButton.ThemedImage")));
			this.addRepositoryImageButton.Click += new System.EventHandler(this.addRepositoryButton_Click);
			// 
			// removeRepositoryButton
			// 
			resources.ApplyResources(this.removeRepositoryButton, "removeRepositoryButton");
			this.removeRepositoryButton.ImageList = this.imageList1;
			this.removeRepositoryButton.Name = "removeRepositoryButton";
			this.removeRepositoryButton.Click += new System.EventHandler(this.removeRepositoryButton_Click);
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.repositoryListView, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.addRepositoryImageButton);
			this.panel1.Controls.Add(this.removeRepositoryButton);
			this.panel1.Controls.Add(this.connectButton);
			this.panel1.Controls.Add(this.deleteRepositoryButton);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// RootEditor
			// 
			this.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this, "$this");
			this.Name = "RootEditor";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Called when clicking on the add button.
		/// </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments</param>
		private void addRepositoryButton_Click(object sender, System.EventArgs e)
		{
			// Add new repository.
			this.node.AddRepository(false);
		}

		/// <summary>
		/// Called when the selection has changed.
		/// </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments</param>
		private void repositoryListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.RedrawButton();
		}

		/// <summary>
		/// Redraw the connect/disconnect button.
		/// </summary>
		private void RedrawButton()
		{
			this.addRepositoryImageButton.Enabled = this.node.AllowsToEditRepository;

			// Is something selected ?
			bool isItemSelected = this.repositoryListView.SelectedItems.Count > 0;
			// If something is selected, but there is no focus...
			if ( isItemSelected && this.repositoryListView.FocusedItem == null )
			{
				// ...lets focus on the first item selected.
				this.repositoryListView.SelectedItems[0].Focused = true;
			}

			// If an item is focused...
			if ( isItemSelected && this.repositoryListView.FocusedItem != null )
			{
				// ...then update the buttons for it.
				RepositoryNode selectedNode = (RepositoryNode) ((VGListViewItem)this.repositoryListView.FocusedItem).Node;
				// Connect stays available whatever the rights, because it only toggles the
				// selected repository's connection state.
				connectButton.Enabled = true;
				deleteRepositoryButton.Enabled = this.node.AllowsToEditRepository;
				// Remove needs both IsDeletable and a master-admin connection on the focused
				// repository, while Delete only follows the root's edit right; the two buttons
				// deliberately use different rules.
				removeRepositoryButton.Enabled = selectedNode.IsDeletable && selectedNode.IsConnectedAsMasterAdmin;
				int imageNumber =  -1;
				// The button label and image flip together; IndexOfKey returns -1 if the key is
				// missing from imageList1, which shows no image rather than failing.
				if ( selectedNode.IsConnected )
				{
					connectButton.Text = SR.DisconnectMenuItemText;
					imageNumber = this.imageList1.Images.IndexOfKey("disconnect.png");
					connectButton.ImageIndex = imageNumber;
				}
				else
				{
					connectButton.Text = SR.ConnectMenuItemText;
					imageNumber = this.imageList1.Images.IndexOfKey("connect.png");
					connectButton.ImageIndex = imageNumber;
				}
			}
			else
			{
				// With nothing selected the button text reverts to Connect so it never shows
				// Disconnect for a stale item.
				connectButton.Enabled = false;
				deleteRepositoryButton.Enabled = false;
				removeRepositoryButton.Enabled = false;
				connectButton.Text = SR.ConnectMenuItemText;
			}
		}

		/// <summary>
		/// Called when clicking on the delete repository button.
		/// </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments</param>
		private void deleteRepositoryButton_Click(object sender, EventArgs e)
		{
			// SelectedItems holds at most one item here, but looping keeps the handler valid if
			// multi-selection is enabled.
			foreach ( VGListViewItem item in this.repositoryListView.SelectedItems )
			{
				RepositoryNode node = (RepositoryNode) item.Node;
				node.DeleteFromRepositoryList();
			}
		}

		/// <summary>
		/// Called when clicking on the connect/disconnect button.
		/// </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments</param>
		private void connectButton_Click(object sender, EventArgs e)
		{
			// If no item selected, ignore event.
			if ( this.repositoryListView.SelectedItems.Count <= 0 )
			{
				return;
			}
			// MultiSelect is off in the designer, so the first selected item is the only one.
			RepositoryNode selectedNode = (RepositoryNode) ((VGListViewItem)this.repositoryListView.SelectedItems[0]).Node;
			if ( selectedNode.IsConnected )
			{
				selectedNode.DisconnectRepository();
			}
			else
			{
				selectedNode.ConnectRepository();
			}
		}

		/// <summary>
		/// Connects to the repository.
		/// </summary>
		/// <param name="node">The node of the repository.</param>
		private void Connect(RepositoryNode node)
		{
			node.ConnectRepository();
		}

		/// <summary>
		/// Called when beginning to rename an item.
		/// </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The event arguments</param>
		private void repositoryListView_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
		{
			// Renaming is cancelled for nodes that are not renamable, overriding the list's
			// LabelEdit setting.
			VGListViewItem listViewItem= (VGListViewItem)this.repositoryListView.Items[e.Item];
			e.CancelEdit = !listViewItem.Node.IsRenamable;
		}

		private void removeRepositoryButton_Click(object sender, EventArgs e)
		{
			foreach ( VGListViewItem item in this.repositoryListView.SelectedItems )
			{
				RepositoryNode node = (RepositoryNode) item.Node;
				// Non-deletable repositories are silently skipped, even though the button is
				// normally disabled for them.
				if ( node.IsDeletable )
				{
					node.DeleteFromRepositoryList();
				}
			}
		}

		protected override void OnPanelChanged(VGPanel panel)
		{
			base.OnPanelChanged(panel);
			// On a panel change the first selected item is scrolled back into view; with no
			// selection nothing moves.
			if ( panel != null && this.repositoryListView.SelectedItems.Count > 0)
			{
				this.repositoryListView.SelectedItems[0].EnsureVisible();
			}
		}
	}
}
