/*
 * Hosts the console's main view: a tree of security nodes, an editor panel for the selected node,
 * and a log list below that stays collapsed until entries arrive. It also serves the service
 * interfaces that nodes call to select, rename, refresh, find, log and show dialogs, so nodes can
 * reach the UI without holding a form. The constructor builds the root node around a provider that
 * wraps this control, and InitializeData must then run to fill the tree. InitializeData finds or
 * creates a configuration file, loads the repositories from it and selects the default one. Tree
 * selection first refreshes the node (BeforeSelect), then swaps in its editor and raises
 * SelectNodeChanged (AfterSelect).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using DevExpress.XtraEditors;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Common.UI.Panel;
using Talmerex.VisualGuard.Security.EntLib.Configuration;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    internal class MainUserControl : UserControl, IDisplayLogService, ISelectNodeService, IRenameNodeService, IRefreshFormService, IShowHelpService, IGenerateReportService, IFindNodeService, IDisplayUnhandledExceptionService, IShowDialog
    {
        /// <summary>
        /// Shows the full text of the log row under the mouse; listView_MouseMove sets it.
        /// </summary>
        private ToolTip toolTip;
        /// <summary>
        /// Panel1 holds the tree and the editor, and Panel2 holds the log list. Panel2Collapsed is
        /// the only state behind LogViewVisible.
        /// </summary>
        private SplitContainer splitContainer;
        /// <summary>
        /// Splits the tree (Panel1) from the editor panel (Panel2).
        /// </summary>
        private SplitContainer horizontalSplitContainer;
        private VGTreeView treeView;
        private VGPanel editorPanel;
        /// <summary>
        /// Log rows have four cells that match the four column headers, built in AddItem in this
        /// order: name, description, error, parent.
        /// </summary>
        private VGListView listView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader descriptionColumnHeader;
        private System.Windows.Forms.ColumnHeader errorColumnHeader;
        private Label closeLogViewLabel;
        private Label titleLogViewLabel;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ColumnHeader parentColumnHeader;
        /// <summary>
        /// Raised from OnSelectedNodeChanged with only the node; the action and parent in the
        /// tree's event args are not passed on.
        /// </summary>
        public event UINodeEventHandler SelectNodeChanged;
        public event EventHandler LogViewVisibleChanged;
        public event ToolStripItemRegisteredEventHandler ToolStripItemRegistered;

        /// <summary>
        /// Top node of the tree. Its service provider wraps this control, so the services
        /// implemented below are what nodes reach when they ask for UI work.
        /// </summary>
        private RootNode root;

        public MainUserControl()
        {
            this.InitializeComponent();

            // Created after InitializeComponent, so the provider wraps a control whose child
            // controls already exist.
            this.root = new RootNode(new WinformServiceProvider(this));

            this.listView.SmallImageList = UINodeFactory.ImageList;
            // Panel2 is already collapsed by the designer code, so this setter returns early and
            // no LogViewVisibleChanged event fires during construction.
            LogViewVisible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: localized sizes and texts come from the resource manager, and layout is
        /// suspended until every control is placed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainUserControl));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.horizontalSplitContainer = new System.Windows.Forms.SplitContainer();
            this.treeView = new Talmerex.VisualGuard.Common.UI.Nodes.VGTreeView();
            this.editorPanel = new Talmerex.VisualGuard.Common.UI.Panel.VGPanel();
            this.listView = new Talmerex.VisualGuard.Common.UI.Nodes.VGListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.descriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.errorColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.parentColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.closeLogViewLabel = new System.Windows.Forms.Label();
            this.titleLogViewLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalSplitContainer)).BeginInit();
            this.horizontalSplitContainer.Panel1.SuspendLayout();
            this.horizontalSplitContainer.Panel2.SuspendLayout();
            this.horizontalSplitContainer.SuspendLayout();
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
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.closeLogViewLabel);
            this.splitContainer.Panel2.Controls.Add(this.listView);
            this.splitContainer.Panel2.Controls.Add(this.titleLogViewLabel);
            this.splitContainer.Panel2Collapsed = true;
            // 
            // horizontalSplitContainer
            // 
            resources.ApplyResources(this.horizontalSplitContainer, "horizontalSplitContainer");
            this.horizontalSplitContainer.Name = "horizontalSplitContainer";
            // 
            // horizontalSplitContainer.Panel1
            // 
            this.horizontalSplitContainer.Panel1.Controls.Add(this.treeView);
            // 
            // horizontalSplitContainer.Panel2
            // 
            this.horizontalSplitContainer.Panel2.Controls.Add(this.editorPanel);
            // 
            // treeView
            // 
            this.treeView.AllowDrop = true;
            this.treeView.DefaultActionEnabled = true;
            this.treeView.DeleteActionEnabled = true;
            this.treeView.DisplayContextMenu = true;
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.DoNotRefreshUI = false;
            this.treeView.GotoDefinitionEnabled = true;
            this.treeView.HideSelection = false;
            this.treeView.ItemHeight = 16;
            this.treeView.LabelEdit = true;
            this.treeView.Name = "treeView";
            this.treeView.SelectedNode = null;
            this.treeView.Sorted = true;
            this.treeView.ToolStripItemRegistered += new Talmerex.VisualGuard.Common.UI.Nodes.ToolStripItemRegisteredEventHandler(this.treeView_ToolStripItemRegistered);
            this.treeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeSelect);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_BeforeExpand);
            this.treeView.Enter += new System.EventHandler(this.treeView_Enter);
            this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyDown);
            this.treeView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeView_KeyPress);
            // 
            // editorPanel
            // 
            resources.ApplyResources(this.editorPanel, "editorPanel");
            this.editorPanel.Name = "editorPanel";
            // 
            // listView
            // 
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.descriptionColumnHeader,
            this.errorColumnHeader,
            this.parentColumnHeader});
            this.listView.DefaultActionEnabled = true;
            this.listView.DeleteActionEnabled = true;
            this.listView.DisplayContextMenu = true;
            resources.ApplyResources(this.listView, "listView");
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.ParentNode = null;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView_MouseMove);
            // 
            // nameColumnHeader
            // 
            resources.ApplyResources(this.nameColumnHeader, "nameColumnHeader");
            // 
            // descriptionColumnHeader
            // 
            resources.ApplyResources(this.descriptionColumnHeader, "descriptionColumnHeader");
            // 
            // errorColumnHeader
            // 
            resources.ApplyResources(this.errorColumnHeader, "errorColumnHeader");
            // 
            // parentColumnHeader
            // 
            resources.ApplyResources(this.parentColumnHeader, "parentColumnHeader");
            // 
            // closeLogViewLabel
            // 
            resources.ApplyResources(this.closeLogViewLabel, "closeLogViewLabel");
            this.closeLogViewLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.closeLogViewLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.closeLogViewLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.closeLogViewLabel.Name = "closeLogViewLabel";
            this.closeLogViewLabel.Click += new System.EventHandler(this.closeLogViewLabel_Click);
            this.closeLogViewLabel.MouseEnter += new System.EventHandler(this.closeLogViewLabel_MouseEnter);
            this.closeLogViewLabel.MouseLeave += new System.EventHandler(this.closeLogViewLabel_MouseLeave);
            // 
            // titleLogViewLabel
            // 
            this.titleLogViewLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.titleLogViewLabel, "titleLogViewLabel");
            this.titleLogViewLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.titleLogViewLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.titleLogViewLabel.Name = "titleLogViewLabel";
            // 
            // MainUserControl
            // 
            this.Controls.Add(this.splitContainer);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "MainUserControl";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.horizontalSplitContainer.Panel1.ResumeLayout(false);
            this.horizontalSplitContainer.Panel2.ResumeLayout(false);
            this.horizontalSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.horizontalSplitContainer)).EndInit();
            this.horizontalSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Turns a WinForms selection into an editor swap and a SelectNodeChanged event. A missing
        /// or disposed tree node raises the event with a null node, so listeners can clear their
        /// state.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            VGTreeNode treeNode = e.Node as VGTreeNode;
            if (treeNode == null || treeNode.IsDisposed)
            {
                this.OnSelectedNodeChanged(sender, new NodeChangedEventArgs(NodeChangedAction.SelectionChanged, null, null, false));
                return;
            }
            if (root == null)
            {
                return;
            }
            // When the default repository is disconnected, the event is raised before the editor
            // is loaded. Otherwise the editor is loaded first and the event follows.
            if (root.DefaultRepository != null && !root.DefaultRepository.IsConnected)
            {
                this.OnSelectedNodeChanged(sender, new NodeChangedEventArgs(NodeChangedAction.SelectionChanged, treeNode.Node, treeNode.Node.Parent, false));
                this.UpdateSelection(treeNode);
                return;
            }
            this.UpdateSelection(treeNode);

            // A tree entry with no backing node gets its editor step skipped (UpdateSelection
            // returns early) and raises no event.
            if (treeNode == null || treeNode.Node == null)
            {
                return;
            }

            OnSelectedNodeChanged(sender, new NodeChangedEventArgs(NodeChangedAction.SelectionChanged, treeNode.Node, treeNode.Node.Parent, false));
        }

        /// <summary>
        /// Replaces the editor panel's content with the node's editor under a wait cursor. A null
        /// editor leaves the previous editor showing, and a disposed node changes nothing.
        /// </summary>
        private void UpdateSelection(VGTreeNode treeNode)
        {
            Node node = treeNode.Node;
            if (node == null || node.IsDisposed)
            {
                return;
            }

            using (new WaitCursor())
            {
                Talmerex.VisualGuard.Common.UI.Editor.VGEditor editor = treeNode.GetEditor();
                if (editor != null)
                {
                    this.editorPanel.SetEditor(editor);
                }
            }
        }

        public virtual VGTreeView TreeView
        {
            get
            {
                return treeView;
            }
        }

        /// <summary>
        /// An item focused inside the editor panel takes precedence over the tree selection when
        /// building the menu.
        /// </summary>
        public List<NodeMenuItem> GetMenuItemsFromNode()
        {
            if (editorPanel.FocusedNode != null)
            {
                return editorPanel.GetMenuItemsFromNode();
            }
            else
            {
                return treeView.GetMenuItemsFromNode();
            }
        }

        /// <summary>
        /// Moves the first top-level tree node from another instance into this one and re-registers
        /// it with this tree. It then points the shared Node.CommonServiceProvider at this control,
        /// so later service calls from any node come here.
        /// </summary>
        public void InitializeData(MainUserControl control)
        {
            using (new WaitCursor())
            {
                // The selected node is captured before the move so it can be selected again once
                // it sits in this tree.
                Node selectedNode = control.treeView.SelectedNode;
                // Precondition: the other tree holds at least one node, otherwise the indexer
                // throws.
                VGTreeNode treeNode = (VGTreeNode)control.treeView.Nodes[0];
                control.treeView.Nodes.RemoveAt(0);
                treeView.Nodes.Add(treeNode);
                UINodeFactory.RegisterTreeNode(treeView, treeNode);
                Node.CommonServiceProvider = new WinformServiceProvider(this);
                if (selectedNode != null)
                {
                    selectedNode.SelectNode();
                }
            }
        }        

        public bool AllowsToEditRepository
        {
            get
            {
                return root.AllowsToEditRepository;
            }
        }

        /// <summary>
        /// Does nothing in the designer. It fills the tree, resolves one configuration file, loads
        /// the repositories from it and selects a starting node.
        /// </summary>
        public void InitializeData(bool readOnly)
        {
            if (!this.DesignMode)
            {
                using (new WaitCursor())
                {
                    // Set before the tree node is created and its children are loaded, so they are
                    // built with the right edit permission.
                    root.AllowsToEditRepository = !readOnly;

                    VGTreeNode node = UINodeFactory.CreateTreeNode(treeView, this.root);
                    this.treeView.Nodes.Add(node);
                    node.LoadChildNodes();

                    // Search order: the entry assembly's folder, then the per-user application
                    // data folder. Only when neither holds the file are the temp-folder and shared
                    // copies used to produce a per-user one.
                    string filename = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), VGSecuritySettingsHelper.GetDefaultConfigurationFileName());
                    if (!File.Exists(filename))
                    {
                        filename = Path.Combine(Path.Combine(VGProductInformation.ApplicationDataFolder, "VisualGuardConsole"), VGSecuritySettingsHelper.GetDefaultConfigurationFileName());
                        if (!File.Exists(filename))
                        {
                            // Two candidate sources: a copy in the temp folder (filename2) and one
                            // in the shared application data folder (filename3).
                            string filename2 = Path.Combine(Path.GetTempPath(), VGSecuritySettingsHelper.GetDefaultConfigurationFileName());
                            string filename3 = Path.Combine(Path.Combine(VGProductInformation.CommonApplicationDataFolder, "VisualGuardConsole"), VGSecuritySettingsHelper.GetDefaultConfigurationFileName());

                            // Cases: temp valid and shared newer and valid, then merge; temp valid
                            // otherwise, then copy the temp files; temp invalid but shared valid,
                            // then copy the shared files; neither valid, then nothing is copied.
                            if (IsValidConfigFile(filename2))
                            {
                                // For a missing file, File.GetLastWriteTime returns a fixed
                                // earliest time, so a missing shared file never counts as newer
                                // than the temp copy.
                                if (File.GetLastWriteTime(filename3) > File.GetLastWriteTime(filename2) && IsValidConfigFile(filename3))
                                {
                                    try
                                    {
                                        using (ConfigurationContext sourceContext = ConfigurationManager.CreateContext(filename3))
                                        {
                                            using (ConfigurationContext destinationContext = ConfigurationManager.CreateContext(filename2))
                                            {
                                                VGSecuritySettings source = (VGSecuritySettings)sourceContext.GetConfiguration("VisualGuardConfiguration");
                                                VGSecuritySettings destionation = (VGSecuritySettings)destinationContext.GetConfiguration("VisualGuardConfiguration");
                                                // Repositories are keyed by name, and shared entries
                                                // overwrite temp entries. Example: temp holds A and
                                                // B, shared holds B and C, and the result is A,
                                                // shared B and C.
                                                foreach (VGRepositoryData config in source.Repositories)
                                                {
                                                    destionation.Repositories[config.Name] = config;
                                                }

                                                // The merged settings go to the per-user file; the
                                                // temp file itself is left unchanged.
                                                VGSecuritySettingsHelper.SetSecuritySettings(filename, destionation);
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // skip copying security settings
                                    }
                                }
                                else
                                {
                                    // Copies every listed configuration file from the temp folder
                                    // into the per-user folder, overwriting any that exist.
                                    this.CopyConfigFilesFrom(Path.GetTempPath(), Path.GetDirectoryName(filename));
                                }
                            }
                            else
                            {
                                if (IsValidConfigFile(filename3))
                                {
                                    this.CopyConfigFilesFrom(Path.GetDirectoryName(filename3), Path.GetDirectoryName(filename));
                                }
                            }

                            // Guarantees a file exists before a context is created from it; it
                            // starts with empty default settings.
                            if (!File.Exists(filename))
                            {
                                VGSecuritySettingsHelper.SetSecuritySettings(filename, new VGSecuritySettings());
                            }
                        }
                    }

                    // The root builds its repository nodes from the resolved file, whichever
                    // branch produced it.
                    this.root.InitializeFromContext(ConfigurationManager.CreateContext(filename));
                    // Selecting runs the BeforeSelect and AfterSelect handlers, so the chosen node
                    // is refreshed and its editor is shown.
                    if (this.root.DefaultRepository == null)
                    {
                        this.treeView.SelectedNode = this.root;
                    }
                    else
                    {
                        this.treeView.SelectedNode = this.root.DefaultRepository;
                    }
                }

                // With no repository at all, adding one starts right away.
                if (root.Nodes.Count == 0)
                {
                    root.AddRepository(true);
                }
                else if (CommonUIHelperFunctions.IsVGExpressEdition && root.Nodes.Count == 1)
                {
                    RepositoryNode repositoryNode = root.Nodes[0] as RepositoryNode;
                    if (repositoryNode != null)
                    {
                        try
                        {
                            // Only file repositories are checked against the sample id. Reading
                            // the current repository can throw, which the catch below handles.
                            if (repositoryNode.Runtime.RepositoryData is VGFileRepositoryData)
                            {
                                Talmerex.VisualGuard.Security.Membership.VGRepository repository = repositoryNode.Runtime.Repository.GetCurrentRepository();
                                if (repositoryNode.IsSampleFileRepoId(repository.Id))
                                {
                                    root.AddRepository(true);
                                }
                            }
                        }
                        catch(Exception e)
                        {
                            // When the repository cannot be read, the display name is compared
                            // instead, case-insensitively by lowercasing both sides.
                            VGTrace.TraceException(e);
                            if (repositoryNode.Name.ToLower() == ("Visual Guard Sample Repository").ToLower())
                            {
                                root.AddRepository(true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A file is valid only if a context opens on it and it contains the
        /// VisualGuardConfiguration section. Any exception, such as from a missing file or a bad
        /// format, gives false.
        /// </summary>
        private static bool IsValidConfigFile(string path)
        {
            try
            {
                using (ConfigurationContext testContext = ConfigurationManager.CreateContext(path))
                {
                    return testContext.GetConfiguration("VisualGuardConfiguration") != null;
                }
            }
            catch
            {
                // condition: file not exist, file invalid format file
            }

            return false;
        }

        /// <summary>
        /// Copies each listed configuration file, overwriting existing ones. The catch is outside
        /// the loop, so the first failure stops the rest: if the second of three files is missing,
        /// only the first is copied.
        /// </summary>
        private void CopyConfigFilesFrom(string source, string destination)
        {
            try
            {
                foreach (string fileName in VGSecuritySettingsHelper.GetConfigurationFileNameList())
                {
                    System.IO.File.Copy(Path.Combine(source, fileName), Path.Combine(destination, fileName), true);
                }
            }
            catch
            {
                // skipped copying configuration file error
            }
        }

        /// <summary>
        /// Raised border while the pointer is over the label, so it reads as a button.
        /// </summary>
        private void closeLogViewLabel_MouseEnter(object sender, EventArgs e)
        {
            closeLogViewLabel.BorderStyle = BorderStyle.Fixed3D;
        }

        private void closeLogViewLabel_MouseLeave(object sender, EventArgs e)
        {
            closeLogViewLabel.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Collapses the log pane; existing rows stay in the list.
        /// </summary>
        private void closeLogViewLabel_Click(object sender, EventArgs e)
        {
            LogViewVisible = false;
        }

        #region IDisplayLogService Members

        /// <summary>
        /// Visible means Panel2 is expanded. The setter returns when the pane is already in the
        /// requested state, so LogViewVisibleChanged fires only on a real change.
        /// </summary>
        public bool LogViewVisible
        {
            get
            {
                return !splitContainer.Panel2Collapsed;
            }
            set
            {
                // Example: collapsed is true and value is true, so they are equal and the code
                // goes on to expand the pane and raise the event. With value false, they differ
                // and the setter returns.
                if (splitContainer.Panel2Collapsed != value)
                {
                    return;
                }
                splitContainer.Panel2Collapsed = !value;
                this.OnLogViewVisibleChanged(new EventArgs());
            }
        }

        protected virtual void OnLogViewVisibleChanged(EventArgs e)
        {
            if (this.LogViewVisibleChanged != null)
            {
                this.LogViewVisibleChanged(this, e);
            }
        }

        /// <summary>
        /// Removes the node behind each deletable row, so rows whose nodes are not deletable stay.
        /// Repainting is suspended for the whole batch.
        /// </summary>
        public void Clear()
        {
            listView.BeginUpdate();

            foreach (VGListViewItem viewItem in listView.Items)
            {
                if (viewItem.Node.IsDeletable)
                {
                    viewItem.Node.RemoveNode(false);
                }
            }

            listView.EndUpdate();
        }

        /// <summary>
        /// Used to run AddItem again on the UI thread.
        /// </summary>
        private delegate void DelegateAddItem(LogNode node);
        /// <summary>
        /// Called from any thread. Off the UI thread it calls itself again through Invoke, which
        /// blocks the caller until the row is added.
        /// </summary>
        public void AddItem(LogNode node)
        {
            if (this.InvokeRequired)
            {
                Invoke(new DelegateAddItem(AddItem), new object[] { node });
            }
            else
            {
                VGListViewItem item = UINodeFactory.CreateListViewItem(node);
                // The tag holds the node text that listView_MouseMove shows as the tooltip.
                item.Tag = node.Text;
                item.SubItems.Add(node.Description);
                item.SubItems.Add(node.Text);
                // The parent cell falls back to an empty subitem, so every row still has its
                // fourth cell.
                if (node.LinkedNode.Parent != null)
                {
                    item.SubItems.Add(node.LinkedNode.Parent.DisplayName);
                }
                else
                {
                    System.Windows.Forms.ListViewItem.ListViewSubItem subitem = new System.Windows.Forms.ListViewItem.ListViewSubItem(item, string.Empty);
                    item.SubItems.Add(subitem);
                }
                this.listView.Items.Add(item);
                // Every new entry expands the log pane. Only the first expansion raises
                // LogViewVisibleChanged.
                this.ShowLog();
            }
        }

        private delegate void DelegateAddRange(LogNode[] nodes);
        /// <summary>
        /// Marshals once for the whole array, so each AddItem call below already runs on the UI
        /// thread.
        /// </summary>
        public void AddRange(LogNode[] nodes)
        {
            if (this.InvokeRequired)
            {
                Invoke(new DelegateAddRange(AddRange), new object[] { nodes });
            }
            else
            {
                foreach (LogNode node in nodes)
                {
                    this.AddItem(node);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread, since it changes the split container's collapsed state.
        /// </summary>
        public void ShowLog()
        {
            if (this.InvokeRequired)
            {
                Invoke(new MethodInvoker(ShowLog));
            }
            else
            {
                LogViewVisible = true;
            }
        }

        public void HideLog()
        {
            if (this.InvokeRequired)
            {
                Invoke(new MethodInvoker(HideLog));
            }
            else
            {
                LogViewVisible = false;
            }
        }

        #endregion

        /// <summary>
        /// False when the root is missing, disposed or read-only.
        /// </summary>
        public bool CanAddRepository
        {
            get
            {
                return this.root != null && !this.root.IsDisposed && !this.root.IsReadOnly;
            }
        }

        /// <summary>
        /// Dispatches the named AddRepository action through the root's menu action handler.
        /// </summary>
        public void AddRepository()
        {
            if (this.root != null && !this.root.IsDisposed)
            {
                this.root.MenuAction("AddRepository");
            }
        }

        /// <summary>
        /// Updates the tooltip as the pointer moves: an empty string clears it between rows, and a
        /// row shows its tag text.
        /// </summary>
        private void listView_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Forms.ListViewItem item = listView.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                toolTip.SetToolTip(listView, "");
            }
            else
            {
                toolTip.SetToolTip(listView, item.Tag.ToString());
            }
        }

        #region ISelectNodeService Members

        public void Select(Node node)
        {
            this.Select(node, false);
        }

        /// <summary>
        /// A label edit in progress is committed first; EndEdit(false) means do not cancel. If the
        /// node is still editing afterwards, the edit was not accepted, so the selection is dropped
        /// and the user stays in the editor.
        /// </summary>
        public void Select(Node node, bool ensureVisible)
        {
            // Cast to the WinForms tree to reach TreeNode members such as IsEditing, EndEdit and
            // EnsureVisible.
            System.Windows.Forms.TreeView baseTreeView = treeView;
            if (baseTreeView.SelectedNode != null && baseTreeView.SelectedNode.IsEditing)
            {
                baseTreeView.SelectedNode.EndEdit(false);
                if (baseTreeView.SelectedNode.IsEditing)
                {
                    return;
                }
            }

            this.treeView.SelectedNode = node;
            if (ensureVisible && baseTreeView.SelectedNode != null)
            {
                baseTreeView.SelectedNode.EnsureVisible();
            }
        }

        #endregion

        /// <summary>
        /// Refreshes the node's data before it becomes selected, unless the default repository is
        /// disconnected. In that case the stale node is selected without a refresh.
        /// </summary>
        private void treeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            VGTreeNode treeNode = e.Node as VGTreeNode;
            if (treeNode == null || treeNode.Node == null)
            {
                return;
            }
            if (root == null)
            {
                return;
            }
            if (root.DefaultRepository != null && !root.DefaultRepository.IsConnected)
            {
                return;
            }

            treeNode.Node.Refresh();
            // When the editor panel holds a control named RoleEditor, it gets focus before the
            // selection changes.
            if (editorPanel.Controls.Count > 0 && editorPanel.Controls["RoleEditor"] != null)
            {
                editorPanel.Controls["RoleEditor"].Select();
            }
            // If the node has been disposed by the time the refresh returns, the selection is
            // cancelled.
            if (treeNode == null || treeNode.IsDisposed)
            {
                e.Cancel = true;
            }
        }

        // An application loads its roles, permission sets and permissions on its first refresh:
        // expanding it loads them as selecting it does, so its folders show their content.
        private void treeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            VGTreeNode treeNode = e.Node as VGTreeNode;
            Applications.ApplicationNode appNode = treeNode == null ? null : treeNode.Node as Applications.ApplicationNode;
            // The flag limits this to the first load; later expansions do not refresh.
            if (appNode != null && appNode.IsFirstTimeLoading)
            {
                appNode.Refresh();
            }
        }

        /// <summary>
        /// Finds the repository that owns the current selection and reloads all of it. Nothing
        /// happens when no repository is found.
        /// </summary>
        public void RefreshCurrentRepository()
        {
            if (treeView.SelectedNode != null)
            {
                RepositoryNode repositoryNode = null;
                if (treeView.SelectedNode is RepositoryNode)
                {
                    repositoryNode = (RepositoryNode)treeView.SelectedNode;
                }
                else if (treeView.SelectedNode is IRepositoryContainedNode)
                {
                    repositoryNode = ((IRepositoryContainedNode)treeView.SelectedNode).Repository;
                }
                else
                {
                    // Walks up the ancestors and stops at the first one that is a repository or
                    // contains one. Example: with a node selected inside a repository's folder,
                    // the walk reaches the folder first and then the repository.
                    Node parentNode = treeView.SelectedNode.Parent;
                    while (parentNode != null)
                    {
                        if (parentNode is RepositoryNode)
                        {
                            repositoryNode = (RepositoryNode)parentNode;
                            break;
                        }
                        else if (parentNode is IRepositoryContainedNode)
                        {
                            repositoryNode = ((IRepositoryContainedNode)parentNode).Repository;
                            break;
                        }
                        parentNode = parentNode.Parent;
                    }
                }

                if (repositoryNode != null)
                {
                    using (new WaitCursor())
                    {
                        repositoryNode.RefreshAll();
                    }
                }
            }
        }

        /// <summary>
        /// When the tree gains focus, the selected node's context menu is rebuilt and marked to be
        /// rebuilt on demand.
        /// </summary>
        private void treeView_Enter(object sender, EventArgs e)
        {
            Node node = treeView.SelectedNode;
            if (node == null || node.IsDisposed)
            {
                return;
            }

            node.IsRefreshContextMenuOnDemand = true;
            node.RefreshContextMenu();
        }

        #region IRenameNodeService Members

        /// <summary>
        /// Selects the node, then starts a label edit on whatever ends up selected. Nodes flagged
        /// DoNotRefreshUI are not edited.
        /// </summary>
        void IRenameNodeService.BeginEdit(Node node)
        {
            this.Select(node);

            VGTreeNode treeNode = (VGTreeNode)((System.Windows.Forms.TreeView)treeView).SelectedNode;
            if (treeNode != null && !treeNode.DoNotRefreshUI)
            {
                treeNode.BeginEdit();
            }
        }

        #endregion

        /// <summary>
        /// Forwards only the node. The sender is replaced by this control, and the action and
        /// parent are dropped.
        /// </summary>
        private void OnSelectedNodeChanged(object sender, NodeChangedEventArgs e)
        {
            if (this.SelectNodeChanged != null)
            {
                this.SelectNodeChanged(this, new UINodeEventArgs(e.Node));
            }
        }

        private delegate void DelegateRefresh();

        #region IRefreshFormService Members

        /// <summary>
        /// Marshals to the UI thread. It invalidates this control and all children, then Update
        /// paints them at once instead of waiting for the message loop.
        /// </summary>
        void IRefreshFormService.Refresh()
        {
            if (this.IsDisposed)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateRefresh(((IRefreshFormService)this).Refresh));
            }
            else
            {
                this.Invalidate(true);
                this.Update();
            }
        }


        void IRefreshFormService.RefreshMenu()
        {
            if (this.IsDisposed)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateRefresh(((IRefreshFormService)this).RefreshMenu));
            }
            else
            {
                // The context menu is rebuilt under a lock on this control.
                lock (this)
                {
                    this.treeView.RefreshContextMenu(this.treeView.SelectedNode);
                }
            }
        }

        #endregion

        /// <summary>
        /// Shell execution with the open verb lets the system choose the handler for a web address
        /// or a document path. A failure is traced and then rethrown to the caller.
        /// </summary>
        internal void BrowseUrl(string url)
        {
            try
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo(url);
                processStartInfo.UseShellExecute = true;
                processStartInfo.Verb = "open";
                Process.Start(processStartInfo);
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Resolves a path relative to the entry assembly's folder.
        /// </summary>
        private string CombineDocPath(string relativePath)
        {
            return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), relativePath);
        }

        #region IShowHelpService Members

        /// <summary>
        /// Opens the user guide path from the resources; the keyword is not used to pick a page.
        /// </summary>
        public void ShowHelp(System.Windows.Forms.Control control, string keyword)
        {
            if (control == null)
            {
                control = this;
            }

            this.BrowseUrl(SR.RelativeUserGuidePath);
        }

        #endregion

        #region IGenerateReportService Members

        /// <summary>
        /// Only printable nodes get the report dialog. The wait cursor stays while the modal dialog
        /// is open.
        /// </summary>
        public void GenerateReport(Node node)
        {
            using (new WaitCursor())
            {
                if (node.IsPrintable)
                {
                    GenerateReportForm form = new GenerateReportForm(node);
                    form.ShowDialog(this);
                }
            }
        }

        #endregion

        #region IFindNodeService Members

        /// <summary>
        /// Searches forward from the current selection. No selection gives null without a message.
        /// No match shows a message and returns null, and a match becomes the new selection.
        /// </summary>
        public Node FindNext(string value, FindOptions option)
        {
            Node selectedNode = treeView.SelectedNode;
            if (selectedNode == null || selectedNode.IsDisposed)
            {
                return null;
            }

            using (new WaitCursor())
            {
                selectedNode = selectedNode.FindNext(value, option);
            }

            if (selectedNode == null)
            {
                MessageBox.Show(this, SR.UnableToFindError, SR.UnableToFindCaption);
                return null;
            }
            else
            {
                selectedNode.SelectNode();
            }
            return selectedNode;
        }

        /// <summary>
        /// Same flow as FindNext, searching backward; on a match it also gives focus back to the
        /// tree.
        /// </summary>
        public Node FindPrevious(string value, FindOptions option)
        {
            Node selectedNode = treeView.SelectedNode;
            if (selectedNode == null || selectedNode.IsDisposed)
            {
                return null;
            }

            using (new WaitCursor())
            {
                selectedNode = selectedNode.FindPrevious(value, option);
            }

            if (selectedNode == null)
            {
                MessageBox.Show(this, SR.UnableToFindError, SR.UnableToFindCaption);
                return null;
            }
            else
            {
                selectedNode.SelectNode();
                this.TreeView.Focus();
            }
            return selectedNode;
        }

        /// <summary>
        /// Tests only the selected node; no selection gives false.
        /// </summary>
        public bool IsMatch(string value, FindOptions option)
        {
            Node selectedNode = treeView.SelectedNode;
            if (selectedNode == null || selectedNode.IsDisposed)
            {
                return false;
            }

            return selectedNode.IsMatch(value, option);
        }

        #endregion

        /// <summary>
        /// Passes the tree's event on with the original sender intact.
        /// </summary>
        private void treeView_ToolStripItemRegistered(object sender, ToolStripItemRegisteredEventArgs e)
        {
            if (this.ToolStripItemRegistered != null)
            {
                this.ToolStripItemRegistered(sender, e);
            }
        }

        #region IDisplayUnhandledExceptionService Members

        /// <summary>
        /// The shorter overloads fill in defaults (quit allowed, continue not allowed, no message,
        /// no caption) and all end at the five-argument form.
        /// </summary>
        DialogResult IDisplayUnhandledExceptionService.ShowException(Exception e)
        {
            return ((IDisplayUnhandledExceptionService)this).ShowException(e, true, false);
        }

        DialogResult IDisplayUnhandledExceptionService.ShowException(Exception e, bool allowsToQuit, bool allowsToContinue)
        {
            return ((IDisplayUnhandledExceptionService)this).ShowException(e, allowsToQuit, allowsToContinue, null);
        }

        DialogResult IDisplayUnhandledExceptionService.ShowException(Exception e, bool allowsToQuit, bool allowsToContinue, string message)
        {
            return ((IDisplayUnhandledExceptionService)this).ShowException(e, allowsToQuit, allowsToContinue, message, null);
        }

        DialogResult IDisplayUnhandledExceptionService.ShowException(Exception e, bool allowsToQuit, bool allowsToContinue, string message, string caption)
        {
            // The exception dialog is owned by this control.
            return UnhandledExceptionForm.ShowException(this, e, allowsToQuit, allowsToContinue, message, caption);
        }

        #endregion

        #region IShowDialog Members

        /// <summary>
        /// Dialogs are owned by this control, so they stay above it; a null form fails the
        /// validation check.
        /// </summary>
        DialogResult IShowDialog.ShowDialog(Form form)
        {
            VGArgumentValidation.CheckForNullReference(form, "form");

            return form.ShowDialog(this);
        }

        DialogResult IShowDialog.ShowDialog(CommonDialog form)
        {
            VGArgumentValidation.CheckForNullReference(form, "form");

            return form.ShowDialog(this);
        }

        /// <summary>
        /// Message boxes are owned by this control, like the dialogs above.
        /// </summary>
        DialogResult IShowDialog.ShowMessage(string text)
        {
            return MessageBox.Show(this, text);
        }

        DialogResult IShowDialog.ShowMessage(string text, string caption)
        {
            return MessageBox.Show(this, text, caption);
        }

        DialogResult IShowDialog.ShowMessage(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(this, text, caption, buttons);
        }

        DialogResult IShowDialog.ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, caption, buttons, icon);
        }

        DialogResult IShowDialog.ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(this, text, caption, buttons, icon, defaultButton);
        }

        IWin32Window IShowDialog.GetOwner()
        {
            return this;
        }

        #endregion

        #region IShowDialog Members


        /// <summary>
        /// The waiting form is shown modally with no owner passed.
        /// </summary>
        void IShowDialog.ShowWaitingFor(WaitingForDelegate start, string message)
        {
            new WaitForm(start, message).ShowDialog();
        }

        #endregion

        private void treeView_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Records the pressed key on the selected repository node, both as a key code and with
        /// modifiers as key data; other node types are ignored.
        /// </summary>
        private void treeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (treeView.SelectedNode is RepositoryNode)
            {
                ((RepositoryNode)treeView.SelectedNode).KeysPressed = e.KeyCode;
                ((RepositoryNode)treeView.SelectedNode).KeyData = e.KeyData;
            }
        }
    }
}
