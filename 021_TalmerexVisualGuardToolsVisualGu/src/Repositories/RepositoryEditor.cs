/*
 * Shows one RepositoryNode in an editor. While the node is disconnected it shows a connect prompt;
 * once connected it shows a tab control holding a property grid of the node and a list of its
 * application children. The constructor subscribes to the node's Changed, ChildAdded, connection
 * and PropertyAttributesChanged events, and Dispose removes those same handlers. Visibility is
 * switched only by ShowConnectedControl, which reads node.IsConnected. Disconnecting stores the
 * selected application's Id in VGApplicationStorage, and OnConnected reads it back to reselect it;
 * the list's sort order is stored and restored under a key built from the editor's Name.
 */
using DevExpress.XtraEditors;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    public class RepositoryEditor : VGEditor
    {
        /// <summary>
        /// Designer-set header title, captured once in the constructor and used as a format string
        /// whose {0} receives node.DisplayName. Formatting header.Title itself would lose the
        /// placeholder after the first call.
        /// </summary>
        private string initialHeaderTitle;
        private string initialHeaderDescription;
        /// <summary>
        /// Name of the header image last loaded. It starts null, so the first SetHeaderText with a
        /// non-null HeaderImageName loads a bitmap, and later calls reload only when the name
        /// changes.
        /// </summary>
        private string lastHeaderImage;
        private void connectLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            node.ConnectRepository();
        }

        private void OnConnecting(object sender, NodeChangedEventArgs e)
        {
            ShowConnectedControl();
            // Update repaints invalidated areas immediately rather than waiting for the message
            // loop, so the switched layout appears without delay.
            this.Update();
        }

        private void OnDisconnecting(object sender, NodeChangedEventArgs e)
        {
            // The selection must be saved before the list is cleared, because afterwards there is
            // no selected item left to store.
            SaveLastSelectedItem();
            this.appListView.Items.Clear();
        }

        public void OnChildAdded(object sender, NodeChangedEventArgs e)
        {
            if (e.Node is ApplicationNode)
                this.AddChild((ApplicationNode)e.Node);
        }

       
        public void OnConnected(object sender, NodeChangedEventArgs e)
        {
            this.propertyGrid.SelectedObject = node;
            ShowConnectedControl();

            // The key must match the one SaveLastSelectedItem writes: the node Id followed by
            // ".appListView.LastSelectedNode". A missing key or a non-Guid value leaves the
            // selection as it is.
            object lastApp = VGApplicationStorage.GetValue(this.node.Id.ToString() + "." + this.appListView.Name + ".LastSelectedNode");
            if (lastApp != null && lastApp is Guid)
            {
                Guid lastAppId = (Guid)lastApp;
                // Every item whose node Id matches is selected and scrolled into view; with
                // MultiSelect off, only one selection remains.
                foreach (VGListViewItem item in this.appListView.Items)
                {
                    if (item.Node.Id == lastAppId)
                    {
                        item.Selected = true;
                        item.EnsureVisible();
                    }
                }
            }

            RefreshRepositoryTab_ItemsData_ForSelectedTab();
        }

        private void RefreshRepositoryTab_ItemsData_ForSelectedTab()
        {
            try
            {
                using (new WaitCursor())
                {
                    if (this.tabControl.SelectedTab == this.tbPageRepository)
                    {
                    }
                    else if (this.tabControl.SelectedTab == this.tbPageApplication)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm f = new UnhandledExceptionForm(ex, true);
                f.MessageText = ex.StackTrace;
                f.ShowDialog();
            }
        }

        public void OnDisconnected(object sender, NodeChangedEventArgs e)
        {
            this.propertyGrid.SelectedObject = null;
            ShowConnectedControl();
        }

        private void OnChanged(object sender, NodeChangedEventArgs e)
        {
            SetHeaderText();
            propertyGrid.Refresh();
        }

        private void OnSortChanged(object sender, EventArgs e)
        {
            VGListView listView = (VGListView)sender;
            // The key uses the editor's Name, which InitializeComponent sets to
            // "RepositoryEditor", giving "RepositoryEditor.appListView.SortedColumn". The
            // constructor reads the same key, so editors keeping that Name share one stored order.
            VGApplicationStorage.SetValue(this.Name + "." + listView.Name + ".SortedColumn", listView.ListViewItemSorter);
        }

        private void OnPropertyAttributesChanged(object sender, NodeChangedEventArgs e)
        {
            propertyGrid.Refresh();
        }

        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The event can still arrive after disposal, when Dispose has already set node to
            // null, so the handler stops here.
            if (IsDisposed)
                return;

            // Only nodes flagged MustBeRefreshed are reloaded after a grid edit.
            if (this.node.MustBeRefreshed)
                this.node.Refresh();
        }

        private void SetHeaderText()
        {
            // For example, a title "Repository {0}" with DisplayName "Main" becomes "Repository
            // Main".
            header.Title = string.Format(initialHeaderTitle, node.DisplayName);
            header.Description = string.Format(initialHeaderDescription, node.Description);

            if (lastHeaderImage != node.HeaderImageName)
            {
                lastHeaderImage = node.HeaderImageName;
                // Bitmap(Type, string) loads an embedded resource from the node type's assembly,
                // with the name taken relative to that type's namespace.
                header.Image = new Bitmap(node.GetType(), lastHeaderImage);
            }
        }

        private void SaveLastSelectedItem()
        {
            // Returns without saving when the editor or the node is gone. Dispose calls this
            // before it clears node.
            if (this.IsDisposed || this.node == null || this.node.IsDisposed)
                return;

            // Only the first selected item is stored, since the list allows a single selection.
            if (this.appListView.SelectedItems.Count > 0 && ((VGListViewItem)this.appListView.SelectedItems[0]).Node != null)
            {
                VGApplicationStorage.SetValue(node.Id.ToString() + "." + this.appListView.Name + ".LastSelectedNode", ((VGListViewItem)this.appListView.SelectedItems[0]).Node.Id);
            }
        }

        private void ShowConnectedControl()
        {
            // The connect button, panel and label show only while disconnected, and the tabs only
            // while connected, so exactly one of the two views is visible.
            this.btnConnect.Visible = !node.IsConnected;
            this.tabControl.Visible = node.IsConnected;
            this.pnlConnect.Visible = !node.IsConnected;
            this.lblConnectRepo.Visible = !node.IsConnected;
        }

        //  Select item in listview.

        private void SelectNode(ListView listView, Node node, bool clearSelection)
        {
            // Empty lists are left alone. A null node selects and focuses the first item, but only
            // when nothing is selected. Otherwise the first item whose Node is the same instance
            // is selected and focused, after the old selection is cleared when clearSelection is
            // true.
            if (listView.Items.Count == 0)
                return;

            if (node == null)
            {
                if (listView.SelectedItems.Count == 0)
                {
                    listView.Items[0].Selected = true;
                    listView.Items[0].Focused = true;
                }
            }
            else
            {
                foreach (VGListViewItem item in listView.Items)
                {
                    if (item.Node == node)
                    {
                        if (clearSelection)
                            listView.SelectedItems.Clear();

                        item.Selected = true;
                        item.Focused = true;
                        break;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // IsDisposed keeps this cleanup from running a second time.
            if (disposing && !IsDisposed)
            {
                if (components != null)
                {
                    // The selection is saved here while node is still set, since node is nulled
                    // below.
                    SaveLastSelectedItem();
                    components.Dispose();
                }
                if (this.node != null)
                {
                    // Removing a newly created delegate works because delegate equality compares
                    // target and method. Unsubscribing keeps the node from calling into this
                    // editor after disposal.
                    this.node.Changed -= new NodeChangedEventHandler(OnChanged);
                    this.node.ChildAdded -= new NodeChangedEventHandler(OnChildAdded);
                    this.node.Connected -= new NodeChangedEventHandler(OnConnected);
                    this.node.Disconnected -= new NodeChangedEventHandler(OnDisconnected);
                    this.node.Connecting -= new NodeChangedEventHandler(OnConnecting);
                    this.node.Disconnecting -= new NodeChangedEventHandler(OnDisconnecting);
                    this.node.PropertyAttributesChanged -= new NodeChangedEventHandler(OnPropertyAttributesChanged);

                    this.propertyGrid.SelectedObject = null;

                    this.node = null;
                }
            }

            base.Dispose(disposing);
        }

        //  Called in response of the ChildAdded event of the manager.

        public void AddChild(ApplicationNode node)
        {
            // Hidden application nodes get no list item.
            if (!node.IsVisible)
                return;

            VGListViewItem item = UINodeFactory.CreateListViewItem(node);
            this.appListView.Items.Add(item);

            // With DoNotRefreshUI the item is still added, but the current selection is kept.
            // Otherwise the new item becomes the only selection.
            if (node.DoNotRefreshUI)
                return;

            SelectNode(this.appListView, node, true);
        }
        public override void Refresh()
        {
            base.Refresh();

            SetHeaderText();
            propertyGrid.Refresh();

            // The tab data is refreshed only while connected, since the tabs are hidden otherwise.
            if (this.node.IsConnected)
                RefreshRepositoryTab_ItemsData_ForSelectedTab();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(RepositoryEditor));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tbPageRepository = new System.Windows.Forms.TabPage();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.tbPageApplication = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelApplication = new System.Windows.Forms.TableLayoutPanel();
            this.appListView = new Talmerex.VisualGuard.Common.UI.Nodes.VGListView();
            this.appNamecolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.appDescriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.appAssemblyPathColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.lblConnectRepo = new System.Windows.Forms.Label();
            this.pnlConnect = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnConnect = new DevExpress.XtraEditors.SimpleButton();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlTabControl = new System.Windows.Forms.Panel();
            this.tabControl.SuspendLayout();
            this.tbPageRepository.SuspendLayout();
            this.tbPageApplication.SuspendLayout();
            this.tableLayoutPanelApplication.SuspendLayout();
            this.pnlConnect.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "User");
            this.imageList.Images.SetKeyName(1, "Application");
            this.imageList.Images.SetKeyName(2, "ConnectedFileRepositoryNode.ico");
            this.imageList.Images.SetKeyName(3, "WebPortal.ico");
            this.imageList.Images.SetKeyName(4, "adfs.png");
            this.imageList.Images.SetKeyName(5, "Module.ico");
            this.imageList.Images.SetKeyName(6, "Configure Module - 16x16 (2).png");
            this.imageList.Images.SetKeyName(7, "Delete Module - 16x16.png");
            this.imageList.Images.SetKeyName(8, "Mapping - 16x16.png");
            this.imageList.Images.SetKeyName(9, "Module_16x16 (1).png");
            this.imageList.Images.SetKeyName(10, "Refresh - 16x16.png");
            this.imageList.Images.SetKeyName(11, "Add User Attribute - 16x16.png");
            this.imageList.Images.SetKeyName(12, "Delete User Attribute - 16x16.png");
            this.imageList.Images.SetKeyName(13, "Down_16x16.png");
            this.imageList.Images.SetKeyName(14, "Edit User Attribute - 16x16.png");
            this.imageList.Images.SetKeyName(15, "Module_16x16.png");
            this.imageList.Images.SetKeyName(16, "Up_16x16.png");
            this.imageList.Images.SetKeyName(17, "User Attribute - 16x16.png");
            this.imageList.Images.SetKeyName(18, "Table.png");
            this.imageList.Images.SetKeyName(19, "features.gif");
            this.imageList.Images.SetKeyName(20, "add_user.png");
            this.imageList.Images.SetKeyName(21, "setup_delete_item.gif");
            this.imageList.Images.SetKeyName(22, "EncryptionKey.png");
            this.imageList.Images.SetKeyName(23, "GroupAttribute");
            this.imageList.Images.SetKeyName(24, "RoleAttribute");
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tbPageRepository);
            this.tabControl.Controls.Add(this.tbPageApplication);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tbPageRepository
            // 
            this.tbPageRepository.Controls.Add(this.propertyGrid);
            resources.ApplyResources(this.tbPageRepository, "tbPageRepository");
            this.tbPageRepository.Name = "tbPageRepository";
            this.tbPageRepository.UseVisualStyleBackColor = true;
            // 
            // propertyGrid
            // 
            resources.ApplyResources(this.propertyGrid, "propertyGrid");
            this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propertyGrid.ToolbarVisible = false;
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
            // 
            // tbPageApplication
            // 
            this.tbPageApplication.Controls.Add(this.tableLayoutPanelApplication);
            resources.ApplyResources(this.tbPageApplication, "tbPageApplication");
            this.tbPageApplication.Name = "tbPageApplication";
            this.tbPageApplication.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelApplication
            // 
            resources.ApplyResources(this.tableLayoutPanelApplication, "tableLayoutPanelApplication");
            this.tableLayoutPanelApplication.Controls.Add(this.appListView, 0, 0);
            this.tableLayoutPanelApplication.Name = "tableLayoutPanelApplication";
            // 
            // appListView
            // 
            this.appListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.appNamecolumnHeader,
            this.appDescriptionColumnHeader,
            this.appAssemblyPathColumnHeader});
            this.appListView.DefaultActionEnabled = true;
            this.appListView.DeleteActionEnabled = true;
            this.appListView.DisplayContextMenu = true;
            resources.ApplyResources(this.appListView, "appListView");
            this.appListView.FullRowSelect = true;
            this.appListView.HideSelection = false;
            this.appListView.LabelEdit = true;
            this.appListView.MultiSelect = false;
            this.appListView.Name = "appListView";
            this.appListView.ParentNode = null;
            this.appListView.UseCompatibleStateImageBehavior = false;
            this.appListView.View = System.Windows.Forms.View.Details;
            this.appListView.SortChanged += new System.EventHandler(this.OnSortChanged);
            // 
            // appNamecolumnHeader
            // 
            resources.ApplyResources(this.appNamecolumnHeader, "appNamecolumnHeader");
            // 
            // appDescriptionColumnHeader
            // 
            resources.ApplyResources(this.appDescriptionColumnHeader, "appDescriptionColumnHeader");
            // 
            // appAssemblyPathColumnHeader
            // 
            resources.ApplyResources(this.appAssemblyPathColumnHeader, "appAssemblyPathColumnHeader");
            // 
            // toolTipController1
            // 
            this.toolTipController1.ToolTipStyle = DevExpress.Utils.ToolTipStyle.Windows7;
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.SystemColors.Control;
            this.header.CausesValidation = false;
            resources.ApplyResources(this.header, "header");
            this.header.Name = "header";
            this.header.TabStop = false;
            this.toolTipController1.SetTitle(this.header, resources.GetString("header.Title"));
            // 
            // lblConnectRepo
            // 
            resources.ApplyResources(this.lblConnectRepo, "lblConnectRepo");
            this.lblConnectRepo.Name = "lblConnectRepo";
            // 
            // pnlConnect
            // 
            this.pnlConnect.BackColor = System.Drawing.Color.Transparent;
            this.pnlConnect.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.pnlConnect, "pnlConnect");
            this.pnlConnect.Name = "pnlConnect";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btnConnect);
            this.groupBox1.Controls.Add(this.lblConnectRepo);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnConnect
            // 
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnConnect.ImageOptions.Image")));
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "The Asphalt World";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.header, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlConnect);
            this.panel1.Controls.Add(this.pnlTabControl);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // pnlTabControl
            // 
            this.pnlTabControl.Controls.Add(this.tabControl);
            resources.ApplyResources(this.pnlTabControl, "pnlTabControl");
            this.pnlTabControl.Name = "pnlTabControl";
            // 
            // RepositoryEditor
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this, "$this");
            this.Name = "RepositoryEditor";
            this.tabControl.ResumeLayout(false);
            this.tbPageRepository.ResumeLayout(false);
            this.tbPageApplication.ResumeLayout(false);
            this.tableLayoutPanelApplication.ResumeLayout(false);
            this.pnlConnect.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Private member

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tbPageRepository;

        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header header;
        private System.Windows.Forms.ImageList imageList;

        private VGListView appListView;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private TabPage tbPageApplication;
        private ColumnHeader appNamecolumnHeader;
        private ColumnHeader appDescriptionColumnHeader;
        private ColumnHeader appAssemblyPathColumnHeader;
        private PropertyGrid propertyGrid;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private ErrorProvider errorProvider1;
        private TableLayoutPanel tableLayoutPanelApplication;
        private RepositoryNode node;

        #endregion

        private SimpleButton btnConnect;
        private Label lblConnectRepo;
        private Panel pnlConnect;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel pnlTabControl;
        private DevExpress.Utils.ToolTipController toolTipController1;

        public RepositoryEditor(RepositoryNode node) : base(node)
        {
            // InitializeComponent must run first, because every control field is null until it
            // does.
            InitializeComponent();

            this.appListView.SmallImageList = UINodeFactory.ImageList;

            this.node = node;

            this.node.Changed += new NodeChangedEventHandler(OnChanged);
            this.node.ChildAdded += new NodeChangedEventHandler(this.OnChildAdded);
            this.node.Connected += new NodeChangedEventHandler(this.OnConnected);
            this.node.Disconnected += new NodeChangedEventHandler(this.OnDisconnected);
            this.node.Connecting += new NodeChangedEventHandler(this.OnConnecting);
            this.node.Disconnecting += new NodeChangedEventHandler(this.OnDisconnecting);
            this.node.PropertyAttributesChanged += new NodeChangedEventHandler(this.OnPropertyAttributesChanged);

            string connectToRepository = SR.ClickHere;

            this.lblConnectRepo.Text = string.Format(ResourceFiles.RepositoryResources.NotyetConnectedToRepo, this.node.Name, this.node.Description);
            // The header's designer text is captured before SetHeaderText replaces it with
            // formatted text.
            this.initialHeaderTitle = this.header.Title;
            this.initialHeaderDescription = this.header.Description;

            SetHeaderText();

            this.propertyGrid.Site = new PropertyGridSite(this.propertyGrid);

            ShowConnectedControl();


            this.appListView.ParentNode = node;
            // `as` gives null for a missing key or a value of another type, which keeps the list's
            // default sort.
            ListViewItemSorter appListViewItemSorter = VGApplicationStorage.GetValue(Name + "." + appListView.Name + ".SortedColumn") as ListViewItemSorter;
            if (appListViewItemSorter != null)
            {
                this.appListView.ListViewItemSorter = appListViewItemSorter;
            }
        }
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs refreshes the data of the newly selected tab.
            RefreshRepositoryTab_ItemsData_ForSelectedTab();
        }

        private bool AskRemoveConfirmation(string strName, string strEntity)
        {
            using (DeleteNodeConfirmationForm form = new DeleteNodeConfirmationForm())
            {
                form.Text = strEntity + " " + form.Text;
                strName = strName + "  " + strEntity;

                form.WarningMessage = string.Format(form.WarningMessage, strName);
                return (form.ShowDialog() == DialogResult.OK);
            }

        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // The view changes only when the node raises Connecting and Connected, whose handlers
            // call ShowConnectedControl.
            node.ConnectRepository();
        }
    }
}
