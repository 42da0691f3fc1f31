/*
 * Lets a user move permissions of one application between an available tree and a granted tree for
 * a single permission set or role. Setting GrantedPermissions fills the left tree with the
 * application's non-empty folders and ungranted permissions, and the right tree with the granted
 * ones, creating folders there on demand. Buttons and double-clicks move one permission node at a
 * time between the trees, pruning emptied folders on the granted side, and each move or selection
 * change re-evaluates which move button is enabled. After the dialog closes with OK, reading
 * GrantedPermissions rebuilds the grant list from the right tree, reusing existing grant entries
 * and creating new ones only for newly granted permissions. The window's position and size are
 * restored on load and saved on closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    /// <summary>
    /// Both tree views hold VGTreeNode items whose Node is a LinkNode pointing at either a folder
    /// or a PermissionNode; the lookups and casts throughout the class rely on that shape.
    /// </summary>
    public class ChangeGrantedPermissionsForm : Form
    {
        /// <summary>
        /// Grant list passed in through the setter; the getter replaces it with a rebuilt array
        /// when the selection changed, and otherwise hands back this same object.
        /// </summary>
        private GrantedPermissionsArray grantedPermissions;
        /// <summary>
        /// Designer title kept as a format string, so each assignment of GrantedPermissions formats
        /// it afresh with the owner's name instead of reformatting an already formatted title.
        /// </summary>
        private string initialTitle;
        private Button cancelButton;
        private Button okButton;
        private Label unselectedLabel;
        private Label selectedLabel;
        private ImageButton selectImageButton;
        private ImageButton unselectImageButton;
        private TreeView unselectedTreeView;
        private HelpProvider helpProvider;
        private TableLayoutPanel tableLayoutPanel;
        private Panel buttonsPanel;
        private Panel panel1;
        private Panel panel2;
        private Talmerex.VisualGuard.Common.UI.TreeNodes.VGTreeViewActionMenu unselectedTreeViewActionMenu;
        private TreeView selectedTreeView;
        private Talmerex.VisualGuard.Common.UI.TreeNodes.VGTreeViewActionMenu selectedTreeViewActionMenu;
        private System.ComponentModel.IContainer components;

        public ChangeGrantedPermissionsForm()
        {
            this.InitializeComponent();
            this.initialTitle = this.Text;
            this.unselectedTreeView.ImageList = UINodeFactory.ImageList;
            this.selectedTreeView.ImageList = UINodeFactory.ImageList;
        }

        /// <summary>
        /// When disposing, drops the grant list and both trees' nodes before the components; with
        /// disposing false only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.grantedPermissions = null;
                this.selectedTreeView.Nodes.Clear();
                this.unselectedTreeView.Nodes.Clear();
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a three-column table holds the available tree panel, the move buttons
        /// and the granted tree panel. Text, sizes and help strings come from the form's resources,
        /// and tree selection, double-click, button click, Load and FormClosing events are wired to
        /// the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeGrantedPermissionsForm));
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.unselectedLabel = new System.Windows.Forms.Label();
            this.selectedLabel = new System.Windows.Forms.Label();
            this.unselectedTreeView = new System.Windows.Forms.TreeView();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonsPanel = new System.Windows.Forms.Panel();
            this.selectImageButton = new Talmerex.VisualGuard.Common.UI.ImageButton();
            this.unselectImageButton = new Talmerex.VisualGuard.Common.UI.ImageButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.unselectedTreeViewActionMenu = new Talmerex.VisualGuard.Common.UI.TreeNodes.VGTreeViewActionMenu();
            this.panel2 = new System.Windows.Forms.Panel();
            this.selectedTreeViewActionMenu = new Talmerex.VisualGuard.Common.UI.TreeNodes.VGTreeViewActionMenu();
            this.selectedTreeView = new System.Windows.Forms.TreeView();
            this.tableLayoutPanel.SuspendLayout();
            this.buttonsPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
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
            // 
            // selectedLabel
            // 
            resources.ApplyResources(this.selectedLabel, "selectedLabel");
            this.selectedLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.selectedLabel.Name = "selectedLabel";
            this.helpProvider.SetShowHelp(this.selectedLabel, ((bool)(resources.GetObject("selectedLabel.ShowHelp"))));
            // 
            // unselectedTreeView
            // 
            resources.ApplyResources(this.unselectedTreeView, "unselectedTreeView");
            this.helpProvider.SetHelpString(this.unselectedTreeView, resources.GetString("unselectedTreeView.HelpString"));
            this.unselectedTreeView.HideSelection = false;
            this.unselectedTreeView.ItemHeight = 16;
            this.unselectedTreeView.Name = "unselectedTreeView";
            this.helpProvider.SetShowHelp(this.unselectedTreeView, ((bool)(resources.GetObject("unselectedTreeView.ShowHelp"))));
            this.unselectedTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.unselectedTreeView_AfterSelect);
            this.unselectedTreeView.DoubleClick += new System.EventHandler(this.unselectedTreeView_DoubleClick);
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.buttonsPanel, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panel2, 2, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.helpProvider.SetShowHelp(this.tableLayoutPanel, ((bool)(resources.GetObject("tableLayoutPanel.ShowHelp"))));
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.Controls.Add(this.selectImageButton);
            this.buttonsPanel.Controls.Add(this.unselectImageButton);
            resources.ApplyResources(this.buttonsPanel, "buttonsPanel");
            this.buttonsPanel.Name = "buttonsPanel";
            this.helpProvider.SetShowHelp(this.buttonsPanel, ((bool)(resources.GetObject("buttonsPanel.ShowHelp"))));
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
            // unselectImageButton
            // 
            resources.ApplyResources(this.unselectImageButton, "unselectImageButton");
            this.helpProvider.SetHelpString(this.unselectImageButton, resources.GetString("unselectImageButton.HelpString"));
            this.unselectImageButton.Name = "unselectImageButton";
            this.helpProvider.SetShowHelp(this.unselectImageButton, ((bool)(resources.GetObject("unselectImageButton.ShowHelp"))));
            this.unselectImageButton.ThemedImage = ((System.Drawing.Bitmap)(resources.GetObject("unselectImageButton.ThemedImage")));
            this.unselectImageButton.Click += new System.EventHandler(this.unselectImageButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.unselectedTreeViewActionMenu);
            this.panel1.Controls.Add(this.unselectedTreeView);
            this.panel1.Controls.Add(this.unselectedLabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.helpProvider.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            // 
            // unselectedTreeViewActionMenu
            // 
            resources.ApplyResources(this.unselectedTreeViewActionMenu, "unselectedTreeViewActionMenu");
            this.unselectedTreeViewActionMenu.AssignedTreeView = this.unselectedTreeView;
            this.unselectedTreeViewActionMenu.BackColor = System.Drawing.SystemColors.Control;
            this.unselectedTreeViewActionMenu.CollapseTillLevelOne = false;
            this.unselectedTreeViewActionMenu.FlatAppearance.BorderSize = 0;
            this.unselectedTreeViewActionMenu.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.unselectedTreeViewActionMenu.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.unselectedTreeViewActionMenu.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.unselectedTreeViewActionMenu.Name = "unselectedTreeViewActionMenu";
            this.helpProvider.SetShowHelp(this.unselectedTreeViewActionMenu, ((bool)(resources.GetObject("unselectedTreeViewActionMenu.ShowHelp"))));
            this.unselectedTreeViewActionMenu.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.selectedTreeViewActionMenu);
            this.panel2.Controls.Add(this.selectedTreeView);
            this.panel2.Controls.Add(this.selectedLabel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.helpProvider.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            // 
            // selectedTreeViewActionMenu
            // 
            resources.ApplyResources(this.selectedTreeViewActionMenu, "selectedTreeViewActionMenu");
            this.selectedTreeViewActionMenu.AssignedTreeView = this.selectedTreeView;
            this.selectedTreeViewActionMenu.BackColor = System.Drawing.SystemColors.Control;
            this.selectedTreeViewActionMenu.CollapseTillLevelOne = false;
            this.selectedTreeViewActionMenu.FlatAppearance.BorderSize = 0;
            this.selectedTreeViewActionMenu.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.selectedTreeViewActionMenu.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.selectedTreeViewActionMenu.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.selectedTreeViewActionMenu.Name = "selectedTreeViewActionMenu";
            this.helpProvider.SetShowHelp(this.selectedTreeViewActionMenu, ((bool)(resources.GetObject("selectedTreeViewActionMenu.ShowHelp"))));
            this.selectedTreeViewActionMenu.UseVisualStyleBackColor = false;
            // 
            // selectedTreeView
            // 
            resources.ApplyResources(this.selectedTreeView, "selectedTreeView");
            this.helpProvider.SetHelpString(this.selectedTreeView, resources.GetString("selectedTreeView.HelpString"));
            this.selectedTreeView.HideSelection = false;
            this.selectedTreeView.ItemHeight = 16;
            this.selectedTreeView.Name = "selectedTreeView";
            this.helpProvider.SetShowHelp(this.selectedTreeView, ((bool)(resources.GetObject("selectedTreeView.ShowHelp"))));
            this.selectedTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.selectedTreeView_AfterSelect);
            this.selectedTreeView.DoubleClick += new System.EventHandler(this.selectedTreeView_DoubleClick);
            // 
            // ChangeGrantedPermissionsForm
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
            this.Name = "ChangeGrantedPermissionsForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChangeGrantedPermissionsForm_FormClosing);
            this.Load += new System.EventHandler(this.ChangePermissionForm_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.buttonsPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private void ChangePermissionForm_Load(object sender, EventArgs e)
        {
            this.unselectedTreeView.SelectedNode = null;
            this.selectedTreeView.SelectedNode = null;

            VGApplicationStorageExtended.RestorePositionAndSize(this);
        }

        /// <summary>
        /// Depth-first walk that appends the PermissionNode behind each tree node in display order;
        /// folder nodes add nothing themselves but are descended into. Example: root folder F
        /// holding P1 and P2, followed by root permission P3, yields [P1, P2, P3].
        /// </summary>
        private void FindPermissionNodes(TreeNodeCollection nodes, List<PermissionNode> result)
        {
            // Collect the permissions found in the tree, including its sub-folders
            foreach (VGTreeNode tn in nodes)
            {
                // Every tree node's Node must be a LinkNode, otherwise this cast throws.
                PermissionNode pn = ((LinkNode)tn.Node).LinkedNode as PermissionNode;

                if (pn != null)
                {
                    result.Add(pn);
                }

                if (tn.Nodes.Count > 0)
                {
                    this.FindPermissionNodes(tn.Nodes, result);
                }
            }
        }

        public GrantedPermissionsArray GrantedPermissions
        {
            // Without an OK result the field is returned untouched; with OK it is recomputed from
            // the current right-hand tree on every read.
            get
            {
                // Fill the granted permissions only when the dialog was confirmed
                if (this.DialogResult == DialogResult.OK)
                {
                    List<PermissionNode> newList = new List<PermissionNode>();
                    this.FindPermissionNodes(this.selectedTreeView.Nodes, newList);

                    GrantedPermissionNode[] newGP = new GrantedPermissionNode[newList.Count];

                    // A count difference already proves a change, but equal counts can still hide
                    // one, which the lookup below detects. Example: granted {A, B}, tree {A, C}:
                    // both counts are 2, but C has no existing entry, so changed becomes true.
                    // Tree {B, A} finds both entries and leaves changed false, so a different
                    // order alone does not produce a new array.
                    bool changed = grantedPermissions.GrantedPermissions.Count != newList.Count;

                    for (int gpCounter = 0; gpCounter < newList.Count; gpCounter++)
                    {
                        PermissionNode pn = newList[gpCounter];

                        // There is no break, so if two existing entries match the same permission,
                        // the later one is kept.
                        foreach (GrantedPermissionNode item in this.grantedPermissions.GrantedPermissions)
                        {
                            if (item.GrantedPermission == pn)
                            {
                                newGP[gpCounter] = item;
                            }
                        }

                        // If not, then for whatever reason, the node couldn't be found, just add a new one.
                        if (newGP[gpCounter] == null)
                        {
                            // A new entry is built against the same owner as the original list, a
                            // permission set or a role, using that owner's repository.
                            if (this.grantedPermissions.PermissionGrantedToType == PermissionGrantedToEntityType.PermissionSet)
                            {
                                newGP[gpCounter] = new GrantedPermissionNode(this.grantedPermissions.PermissionSet.Repository, this.grantedPermissions.PermissionSet, pn.objVGPermission);
                                changed = true;
                            }
                            else if (this.grantedPermissions.PermissionGrantedToType == PermissionGrantedToEntityType.Role)
                            {
                                newGP[gpCounter] = new GrantedPermissionNode(this.grantedPermissions.RoleNode.Repository, this.grantedPermissions.RoleNode, pn.objVGPermission);
                                changed = true;
                            }
                        }
                    }

                    // When nothing changed, the original array object is returned rather than an
                    // equal copy.
                    if (changed)
                    {
                        if (this.grantedPermissions.PermissionGrantedToType == PermissionGrantedToEntityType.PermissionSet)
                        {
                            // The rebuilt array replaces the field, so later reads compare against
                            // it rather than the original list.
                            this.grantedPermissions = new GrantedPermissionsArray(this.grantedPermissions.PermissionSet, newGP);
                        }
                        else if (this.grantedPermissions.PermissionGrantedToType == PermissionGrantedToEntityType.Role)
                        {
                            this.grantedPermissions = new GrantedPermissionsArray(this.grantedPermissions.RoleNode, newGP);
                        }
                    }
                }

                return this.grantedPermissions;
            }

            set
            {
                this.grantedPermissions = value;

                string title = string.Empty;
                ApplicationNode application = null;

                // Only permission-set and role owners supply a title and an application; that
                // application's root permission folder drives both trees.
                if (this.grantedPermissions.PermissionGrantedToType == PermissionGrantedToEntityType.PermissionSet)
                {
                    title = this.grantedPermissions.PermissionSet.Name;
                    application = this.grantedPermissions.PermissionSet.Application;
                }
                else if (this.grantedPermissions.PermissionGrantedToType == PermissionGrantedToEntityType.Role)
                {
                    title = this.grantedPermissions.RoleNode.Name;
                    application = this.grantedPermissions.RoleNode.Application;
                }

                // initialTitle is used as a format string with the owner's name as its argument; a
                // title without a placeholder is shown unchanged.
                this.Text = string.Format(initialTitle, title);

                // Both trees are cleared so assigning the property again rebuilds them from
                // scratch.
                this.unselectedTreeView.Nodes.Clear();
                this.selectedTreeView.Nodes.Clear();
                // Folders go in first so AddPermission finds the available side's folder nodes
                // already present; the granted side starts empty and gets its folders through
                // EnsureFolderHierarchy.
                this.AddFolder(this.unselectedTreeView.Nodes, application.PermissionFolder);

                this.AddPermission(application.PermissionFolder);

                // Each AddNode call selected its new node, so the buttons here reflect the last
                // permission placed in each tree; the Load handler later clears those selections.
                this.RefreshButtonState();
            }
        }

        /// <summary>
        /// Add a permission node and category
        /// </summary>
        private void AddPermission(Node parent)
        {
            // Walks the folder's contents in the order GetNodesByName returns and recurses into
            // sub-folders, placing each permission it finds into one of the two trees.
            foreach (Node node in parent.GetNodesByName())
            {
                if (node is PermissionNode)
                {
                    // Search for an existing permission
                    PermissionNode pn = null;

                    // A permission counts as granted when an existing grant entry's
                    // GrantedPermission equals it; the granted tree then shows that entry's
                    // permission object.
                    foreach (GrantedPermissionNode sgpn in this.grantedPermissions.GrantedPermissions)
                    {
                        if (sgpn.GrantedPermission == node)
                        {
                            pn = sgpn.GrantedPermission;
                            break;
                        }
                    }

                    if (pn == null)
                    {
                        // AddNode places it under its folder's tree node, which AddFolder has
                        // already created on this side.
                        this.AddNode(this.unselectedTreeView, new LinkNode(node, false));
                    }
                    else
                    {
                        this.AddNode(this.selectedTreeView, new LinkNode(pn, false));
                    }
                }
                else if (node is FolderNode)
                {
                    this.AddPermission(node);
                }
            }
        }

        /// <summary>
        /// Add the non-empty sub-folders of a folder
        /// </summary>
        private void AddFolder(TreeNodeCollection treeNodes, IContainerFolder node)
        {
            // Sort
            FolderNode[] folders = node.Folders;
            // sortList refers to the same array as folders, so sorting it reorders the loop below
            // by Node.NodeComparer.
            Node[] sortList = folders;
            Array.Sort(sortList, Node.NodeComparer);

            // add element
            foreach (PermissionSubFolderNode item in folders)
            {
                // Only folders with at least one child get a tree node; a folder whose only
                // children are empty sub-folders is still added, but stays childless in the tree.
                if (item.Nodes.Count > 0)
                {
                    // Add the node
                    VGTreeNode newTreeNode = UINodeFactory.CreateTreeNode(null, new LinkNode(item, false));
                    // The branch below is filled before the node is attached to its parent
                    // collection.
                    AddFolder(newTreeNode.Nodes, item);
                    treeNodes.Add(newTreeNode);
                }
            }
        }

        /// <summary>
        /// Move a node from permission set to repository unselected list
        /// </summary>
        private void UnSelectNode(LinkNode node)
        {
            // Folder links are ignored, so only permissions move; the removal prunes any folders
            // the move leaves empty on the granted side.
            if (node.LinkedNode is PermissionNode)
            {
                this.RemoveNode(this.selectedTreeView, node, true);
                this.AddNode(this.unselectedTreeView, node);
            }
        }

        /// <summary>
        /// Move a node from repository to permission set selected list
        /// </summary>
        private void SelectNode(LinkNode node)
        {
            if (node.LinkedNode is PermissionNode)
            {
                // No pruning on the available side, so the folder structure AddFolder built there
                // stays in place after moves.
                this.RemoveNode(this.unselectedTreeView, node);
                this.AddNode(this.selectedTreeView, node);
            }
        }

        /// <summary>
        /// Remove node from selected nodes
        /// </summary>
        private void RemoveNode(ListView target, LinkNode node)
        {
            // Removes every list item bound to the given link.
            foreach (VGListViewItem item in target.Items)
            {
                if (item.Node == node)
                {
                    item.Remove();
                }
            }
        }

        /// <summary>
        /// Remove node from selected nodes
        /// </summary>
        private void RemoveNode(TreeView target, LinkNode node, bool removeParent = false)
        {
            // Searches from each root node in turn and stops after the first match, so at most one
            // tree node for the link is removed.
            foreach (VGTreeNode item in target.Nodes)
            {
                VGTreeNode tn = item.FindTreeNode(node);
                if (tn != null)
                {
                    // The parent is read before Remove, which detaches the node and clears its
                    // Parent; for a top-level node it is null and no pruning happens.
                    TreeNode formerParent = tn.Parent;
                    tn.Remove();

                    if (removeParent)
                    {
                        RemoveEmptyFolders(formerParent);
                    }

                    return;
                }
            }
        }

        /// <summary>
        /// Add a node to be displayed in selected state
        /// </summary>
        private void AddNode(ListView target, LinkNode node)
        {
            // Create node
            VGListViewItem lvi = UINodeFactory.CreateListViewItem(node);
            // The cast requires a permission link; the item shows the permission's full name and
            // becomes the only selected item.
            lvi.Text = ((PermissionNode)node.LinkedNode).FullName;
            target.Items.Add(lvi);
            target.SelectedItems.Clear();
            lvi.Selected = true;
        }

        /// <summary>
        /// Add a node to be displayed in selected state
        /// </summary>
        private void AddNode(TreeView target, LinkNode node)
        {
            // Create node
            VGTreeNode newNode = UINodeFactory.CreateTreeNode(null, node);

            // The cast requires a permission link, which is why SelectNode and UnSelectNode check
            // for PermissionNode before calling here.
            PermissionNode linkedNode = (PermissionNode)node.LinkedNode;

            // A permission directly inside the application's root permission folder has no folder
            // node and goes at the top level.
            if (linkedNode.Application.PermissionFolder == linkedNode.Folder)
            {
                // Add the node at the root level
                target.Nodes.Add(newNode);
                target.SelectedNode = newNode;
            }
            else
            {
                // Try to find an existing TreeNode for the permission's folder
                VGTreeNode folderNode = this.FindFolderTreeNode(target.Nodes, linkedNode.Folder);
                
                // If folder doesn't exist in the target TreeView, create the parent folder structure
                if (folderNode == null)
                {
                    // On the available side AddFolder has already built nodes for folders that
                    // hold something, so creation here happens mostly on the granted side.
                    folderNode = this.EnsureFolderHierarchy(target, linkedNode.Folder, linkedNode.Application.PermissionFolder);
                }
                
                // EnsureFolderHierarchy returns null when its folder path is empty, in which case
                // the node falls back to the top level.
                if (folderNode != null)
                {
                    // Add the node in its sub-folder
                    folderNode.Nodes.Add(newNode);
                    target.SelectedNode = newNode;
                }
                else
                {
                    // Fallback: Add at root level if we couldn't create the folder structure
                    target.Nodes.Add(newNode);
                    target.SelectedNode = newNode;
                }
            }
        }
        
        /// <summary>
        /// Find a TreeNode that corresponds to the specified folder in the target TreeView
        /// </summary>
        private VGTreeNode FindFolderTreeNode(TreeNodeCollection nodes, IContainerFolder folder)
        {
            // The cast throws if the folder is not a Node.
            Node folderNode = (Node)folder;
            
            // Search the nodes of this level for one whose linked node is our folder
            foreach (VGTreeNode treeNode in nodes)
            {
                if (((LinkNode)treeNode.Node).LinkedNode == folderNode)
                {
                    return treeNode;
                }
            }

            // Recursively search child nodes
            foreach (VGTreeNode treeNode in nodes)
            {
                // All nodes of a level are checked before any subtree, and subtrees are searched
                // in display order; the first match wins, so the whole subtree under the given
                // collection is covered.
                VGTreeNode child = this.FindFolderTreeNode(treeNode.Nodes, folder);
                if (child != null)
                {
                    return child;
                }
            }
            
            return null;
        }

        /// <summary>
        /// UnSelectImage button click
        /// </summary>
        private void unselectImageButton_Click(object sender, EventArgs e)
        {
            // Acts on the granted tree's current selection; a selected folder is passed along but
            // UnSelectNode ignores it.
            VGTreeNode tn = (VGTreeNode)this.selectedTreeView.SelectedNode;

            if (tn != null)
            {
                this.UnSelectNode((LinkNode)tn.Node);
            }

            this.RefreshButtonState();
        }

        /// <summary>
        /// SelectImage button click
        /// </summary>
        private void selectImageButton_Click(object sender, EventArgs e)
        {
            // Acts on the available tree's current selection; a selected folder is passed along
            // but SelectNode ignores it.
            VGTreeNode tn = (VGTreeNode)this.unselectedTreeView.SelectedNode;

            if (tn != null)
            {
                this.SelectNode((LinkNode)tn.Node);
            }

            this.RefreshButtonState();
        }

        /// <summary>
        /// Move node to granted permission
        /// </summary>
        private void unselectedTreeView_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a folder moves nothing because SelectNode ignores non-permission
            // links; the tree's own expand or collapse still takes place.
            VGTreeNode tn = this.unselectedTreeView.SelectedNode as VGTreeNode;
            if (tn != null)
            {
                this.SelectNode((LinkNode)tn.Node);
            }

            this.RefreshButtonState();
        }

        /// <summary>
        /// Move item to ungranted permission
        /// </summary>
        private void selectedListView_DoubleClick(object sender, EventArgs e)
        {
            // Same steps as selectedTreeView_DoubleClick, acting on the granted tree's selection.
            VGTreeNode tn = this.selectedTreeView.SelectedNode as VGTreeNode;
            if (tn != null)
            {
                this.UnSelectNode((LinkNode)tn.Node);
            }

            this.RefreshButtonState();
        }

        private void unselectedTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.RefreshButtonState();
        }

        private void selectedListView_AfterSelect(object sender, EventArgs e)
        {
            this.RefreshButtonState();
        }

        private void RefreshButtonState()
        {
            // The move-to-granted button is enabled only while the available tree has a permission
            // selected. Example: selecting a folder node makes LinkedNode a folder, so the is
            // PermissionNode test fails and the button turns off; no selection disables it too.
            if (this.unselectedTreeView.SelectedNode != null && ((LinkNode)((VGTreeNode)this.unselectedTreeView.SelectedNode).Node).LinkedNode is PermissionNode)
            {
                this.selectImageButton.Enabled = true;
            }
            else
            {
                this.selectImageButton.Enabled = false;
            }

            // The same rule, mirrored for the granted tree and the move-back button.
            if (this.selectedTreeView.SelectedNode != null && ((LinkNode)((VGTreeNode)this.selectedTreeView.SelectedNode).Node).LinkedNode is PermissionNode)
            {
                this.unselectImageButton.Enabled = true;
            }
            else
            {
                this.unselectImageButton.Enabled = false;
            }
        }

        /// <summary>
        /// Save the settings when closing the form
        /// </summary>
        private void ChangeGrantedPermissionsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the window placement that the Load handler restores the next time the dialog
            // opens.
            VGApplicationStorageExtended.SavePositionAndSize(this);
        }
        
        /// <summary>
        /// Ensures the folder hierarchy exists in the target TreeView by creating missing parent folders
        /// </summary>
        /// <param name="treeView">The target TreeView</param>
        /// <param name="folder">The folder that needs to exist</param>
        /// <param name="rootFolder">The root permission folder</param>
        /// <returns>The TreeNode for the folder, or null if it couldn't be created</returns>
        private VGTreeNode EnsureFolderHierarchy(TreeView treeView, FolderNode folder, FolderNode rootFolder)
        {
            // First, build a path from the target folder up to root
            List<FolderNode> folderPath = new List<FolderNode>();
            // Climbs the parents from the target folder and stops at the root permission folder,
            // which is left out, or at a null parent.
            FolderNode currentFolder = folder;
            
            while (currentFolder != null && currentFolder != rootFolder)
            {
                folderPath.Add(currentFolder);
                // The cast throws if a parent on the way is not a FolderNode.
                currentFolder = (FolderNode)currentFolder.Parent;
            }
            
            // Reverse to start from root and go down to target folder
            folderPath.Reverse();
            
            // Start creating folders from root level
            TreeNodeCollection currentLevel = treeView.Nodes;
            VGTreeNode result = null;
            
            // Example: target C inside B inside A inside root R gives the path [C, B, A], reversed
            // to [A, B, C]; A is found or created at the top level, B under A, then C under B, and
            // C's node is returned. If the folder is the root itself, the path is empty and null
            // comes back.
            foreach (FolderNode folderInPath in folderPath)
            {
                // Look for existing folder node at current level
                VGTreeNode existingFolder = this.FindFolderTreeNode(currentLevel, folderInPath);
                
                // FindFolderTreeNode also searches below currentLevel, so a matching node found
                // deeper down is reused instead of being created again.
                if (existingFolder == null)
                {
                    // Create new folder node
                    VGTreeNode newFolderNode = UINodeFactory.CreateTreeNode(null, new LinkNode(folderInPath, false));
                    currentLevel.Add(newFolderNode);
                    result = newFolderNode;
                }
                else
                {
                    result = existingFolder;
                }
                
                // Move to next level for the next iteration
                currentLevel = result.Nodes;
            }
            
            return result;
        }
        
        /// <summary>
        /// Removes empty folders up the tree hierarchy from the specified node
        /// </summary>
        /// <param name="node">The node to start removing from</param>
        private void RemoveEmptyFolders(TreeNode node)
        {
            // Continue up the tree while nodes exist and are empty
            while (node != null && node.Nodes.Count == 0)
            {
                // The parent is captured before Remove detaches the node. Example: after the last
                // permission leaves folder B, whose parent A holds only B, B is removed, then A,
                // and the loop stops at a null parent or at the first ancestor that still has
                // children.
                TreeNode parent = node.Parent;
                node.Remove();
                node = parent;
            }
        }

        private void selectedTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.RefreshButtonState();
        }

        /// <summary>
        /// Move item to ungranted permission
        /// </summary>
        private void selectedTreeView_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a granted permission moves it back to the available tree; folders
            // are ignored by UnSelectNode.
            VGTreeNode tn = this.selectedTreeView.SelectedNode as VGTreeNode;
            if (tn != null)
            {
                this.UnSelectNode((LinkNode)tn.Node);
            }

            this.RefreshButtonState();
        }
    }
}
