/*
 * Builds a two-tree dialog that splits an application's permissions between those granted to a
 * role (tvSelected) and those not granted (tvUnselected). The constructor fills the image list,
 * then RefreshBothTreeview builds the trees. For a shared role it makes one root node per
 * application, otherwise the nodes sit at tree root. GenerateTree lays out the folders in
 * tvUnselected and sends each permission to one tree, creating folder nodes in tvSelected on
 * demand through CreateFolderChain. The grant and revoke buttons and double-clicks move a node
 * between trees through MovePermissionForGrantRevokeOperation, which records the net pending
 * change per permission in lstPermissionsToGrantRevoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    public partial class ChangePermissionSelectionForm : Form
    {
        /// <summary>
        /// Positions in imageList1 set by FillImagesToImageList, which must run before any tree
        /// node is built because every node's ImageIndex reads these fields.
        /// </summary>
        private int AppBuiltInImageIndex;
        private int AppCustomImageIndex;
        private int PermissionBuiltInImageIndex;
        private int PermissionCustomImageIndex;
        private int FolderImageIndex;

        /// <summary>
        /// Pending changes keyed by permission Id. An entry is never removed once added: granting
        /// then revoking the same permission leaves it in the dictionary with status None rather
        /// than deleting it.
        /// </summary>
        private Dictionary<Guid, PermissionEntity> _lstPermissionsToGrantRevoke = new Dictionary<Guid, PermissionEntity>();
        internal Dictionary<Guid, PermissionEntity> lstPermissionsToGrantRevoke
        {
            get { return _lstPermissionsToGrantRevoke; }
            private set { _lstPermissionsToGrantRevoke = value; }
        }

        /// <summary>
        /// Source of the runtime queries (applications, folders, permissions, grant/revoke rights)
        /// and of the ApplicationNodes list that GenerateTree searches.
        /// </summary>
        private RepositoryNode Repository;

        internal VGRole SelectedRole { get; private set; }
        private string initialTitle;

        public ChangePermissionSelectionForm(RepositoryNode repository, VGRole selectedRole)
        {
            this.InitializeComponent();

            // The resource-loaded caption is used as a format string, with {0} replaced by the
            // role name, so this must come after InitializeComponent has applied the resources.
            this.initialTitle = string.Format(this.Text, selectedRole.Name);
            this.Text = this.initialTitle;

            // Images are appended here before the trees get the list, and before
            // RefreshBothTreeview, whose nodes take their ImageIndex from the fields this sets.
            FillImagesToImageList();

            this.tvUnselected.ImageList = this.imageList1;
            this.tvSelected.ImageList = this.imageList1;

            // Both fields must be set before RefreshBothTreeview, which reads SelectedRole and
            // queries Repository.
            this.Repository = repository;
            this.SelectedRole = selectedRole;

            RefreshBothTreeview();
        }

        /// <summary>
        /// Recursively adds to tvUnselected every folder whose Parent equals parentFolderId, sorted
        /// by name, then that folder's children. For example, folders A (Parent = application id)
        /// and B (Parent = A) called with the application id give A under treeNode and B under A.
        /// Each node's Name is the folder Id string so Nodes.Find can locate it later by id.
        /// </summary>
        private void AddFolderToTreeView(TreeNode treeNode, List<VGPermissionFolder> lstFolders, Guid parentFolderId)
        {
            List<VGPermissionFolder> lstFolderToProcess = lstFolders.FindAll(x => x.Parent == parentFolderId).OrderBy(x => x.Name).ToList();
            foreach (var folder in lstFolderToProcess)
            {
                TreeNode folderTreeNode = new TreeNode(folder.Name);

                folderTreeNode.Tag = folder;
                folderTreeNode.Name = folder.Id.ToString();
                folderTreeNode.ToolTipText = folder.Description;

                folderTreeNode.SelectedImageIndex = this.FolderImageIndex;
                folderTreeNode.ImageIndex = this.FolderImageIndex;

                // A null treeNode means the non-shared layout, where folders sit directly at the
                // root of tvUnselected.
                if (null == treeNode)
                {
                    this.tvUnselected.Nodes.Add(folderTreeNode);
                }
                else
                {
                    treeNode.Nodes.Add(folderTreeNode);
                }
                AddFolderToTreeView(folderTreeNode, lstFolders, folder.Id);
            } 
        }


        /// <summary>
        /// Builds folder nodes from a console folder hierarchy rather than from a flat folder list,
        /// adding only folders that contain at least one child node.
        /// </summary>
        private void AddFolder(TreeNode treeNode, IContainerFolder node, List<VGPermissionFolder> lstFolders)
        {
            FolderNode[] folders = node.Folders;
            // Array covariance lets the FolderNode[] be sorted with the Node comparer; the cast
            // back succeeds because the array's real type is still FolderNode[].
            Node[] arrayNode = folders;
            Array.Sort(arrayNode, Node.NodeComparer);
            folders = (FolderNode[])arrayNode;

            // The foreach casts each element to PermissionSubFolderNode, so any other FolderNode
            // type in the array throws InvalidCastException.
            foreach (PermissionSubFolderNode folderNode in folders)
            {
                if (0 != folderNode.Nodes.Count)
                {
                    TreeNode folderTreeNode = new TreeNode(folderNode.Name);

                    folderTreeNode.Tag = folderNode;
                    folderTreeNode.Name = folderNode.Id.ToString();

                    folderTreeNode.SelectedImageIndex = this.FolderImageIndex;
                    folderTreeNode.ImageIndex = this.FolderImageIndex;

                    if (null == treeNode)
                    {
                        this.tvUnselected.Nodes.Add(folderTreeNode);
                    }
                    else
                    {
                        treeNode.Nodes.Add(folderTreeNode);
                    }
                    AddFolder(folderTreeNode, folderNode, lstFolders);
                }
            }
        }

        private void RefreshBothTreeview()
        {
            // Lookup of the role's currently granted permissions by Id; Dictionary.Add throws if
            // GrantedPermissions lists the same Id twice.
            Dictionary<Guid, VGPermission> lstSelectedPermissionForRole = new Dictionary<Guid, VGPermission>();

            tvSelected.Nodes.Clear();
            tvUnselected.Nodes.Clear();

            foreach (var oPermission in SelectedRole.GrantedPermissions.OrderBy(x => x.Name))
            {
                lstSelectedPermissionForRole.Add(oPermission.Id, oPermission);
            }

            // A shared role can hold permissions of every application, so each application gets
            // its own root in both trees. A non-shared role shows only its own application with no
            // root node.
            if (SelectedRole.IsSharedRole == true)
            {
                // Get all VG APP presents in the DB
                var lstVGApps = this.Repository.Runtime.Application.GetAllApplications().OrderBy(x => x.Name);

                foreach (VGApplication currentApp in lstVGApps)
                {
                    // Add Node to Unassigned tvwith root application node ...
                    TreeNode unSelectedapplicationNodes = new TreeNode(currentApp.Name);

                    // The application Id string as Name is what later Nodes.Find(appID) calls in
                    // the grant and revoke paths match on.
                    unSelectedapplicationNodes.Name = currentApp.ApplicationId.ToString();
                    unSelectedapplicationNodes.ToolTipText = currentApp.Comment;
                    unSelectedapplicationNodes.Tag = currentApp;

                    // The console's own application gets the locked (built-in) icon and every
                    // other application the plain one.
                    if (currentApp.ApplicationId == CommonUIHelperFunctions.VisualGuardConsoleAppId)
                    {
                        unSelectedapplicationNodes.SelectedImageIndex = this.AppBuiltInImageIndex;
                        unSelectedapplicationNodes.ImageIndex = this.AppBuiltInImageIndex;
                    }
                    else
                    {
                        unSelectedapplicationNodes.SelectedImageIndex = this.AppCustomImageIndex;
                        unSelectedapplicationNodes.ImageIndex = this.AppCustomImageIndex;
                    }

                    // Cloned before GenerateTree adds any folders, so the selected tree's root
                    // starts with no children while keeping the same Name, Tag and icons.
                    TreeNode selectedapplicationNodes = unSelectedapplicationNodes.Clone() as TreeNode;

                    // add the root nodes into both the tree view...
                    tvUnselected.Nodes.Add(unSelectedapplicationNodes);
                    tvSelected.Nodes.Add(selectedapplicationNodes);

                    // Assume that all root node is already added in both the tree...
                    this.GenerateTree(currentApp,
                        selectedapplicationNodes,
                        unSelectedapplicationNodes,
                        lstSelectedPermissionForRole);
                }
            }
            else
            {
                // If the role's application cannot be found, both trees stay empty.
                var vgApp = this.Repository.Runtime.Application.GetApplication(SelectedRole.ApplicationId);
                if (vgApp != null)
                {
                    this.GenerateTree(vgApp,
                        null,
                        null,
                        lstSelectedPermissionForRole);
                }
            }

            // Both trees are rebuilt fully expanded; the move handlers expand them again after
            // each change.
            this.tvSelected.ExpandAll();
            this.tvUnselected.ExpandAll();
        }

        /// <summary>
        /// Places the folders and permissions of one application. The two node arguments are the
        /// application roots for a shared role, or null to place at tree root. Unselected folders
        /// are all created up front, while selected folders are created only along the path of a
        /// granted permission.
        /// </summary>
        private void GenerateTree(VGApplication objCurrentVGApp, TreeNode SelectedTv_appNodeIfAny, TreeNode UnSelectedTv_appNodeIfAny,
                   Dictionary<Guid, VGPermission> lstSelectedPermissionForRole)
        {
            var folders = this.Repository.Runtime.Permissions.GetAllFolderByAppId(objCurrentVGApp.ApplicationId);

            // Cache shared by every CreateFolderChain call for this application, so each folder is
            // taken from the list at most once.
            Dictionary<Guid, VGPermissionFolder> folderLookup = new Dictionary<Guid, VGPermissionFolder>();

            // The folder tree is only built when the repository knows this application. Otherwise
            // permissions in folders fall back to the application root or tree root, because the
            // lookup below finds no folder node.
            ApplicationNode applicationNode = this.Repository.ApplicationNodes.Find(x => x.Id == objCurrentVGApp.ApplicationId);
            if (null != applicationNode)
            {
                AddFolderToTreeView(UnSelectedTv_appNodeIfAny, folders, applicationNode.Id);
            }

            // Finally add the permissions from all Application...
            var lstPermissions = this.Repository.Runtime.Permissions.GetAllPermissionByApp(objCurrentVGApp).OrderBy(x => x.Name);

            foreach (VGPermission oPermission in lstPermissions)
            {
                TreeNode nodePermission = new TreeNode(oPermission.Name);
                nodePermission.Tag = oPermission;
                // Falls back to FullName as tooltip when the permission has no description.
                nodePermission.ToolTipText = string.IsNullOrEmpty(oPermission.Description) ? oPermission.FullName : oPermission.Description;

                TreeNode[] folderNodes = null;

                // find the parent for the This Permission in UnSelected Tv...
                TreeNode ParentTreeNode = null;

                // Permissions with an empty FolderId belong directly under the application. For
                // the rest, the folder is located in tvUnselected by its Id string across the
                // whole tree, and the first match is used.
                if (Guid.Empty != oPermission.FolderId)
                {
                    folderNodes = this.tvUnselected.Nodes.Find(oPermission.FolderId.ToString(), searchAllChildren: true);
                    if (0 < folderNodes.Count())
                    {
                        ParentTreeNode = folderNodes[0];
                    }
                }

                if (oPermission.IsBuiltIn == true)
                {
                    nodePermission.SelectedImageIndex = PermissionBuiltInImageIndex;
                    nodePermission.ImageIndex = PermissionBuiltInImageIndex;
                }
                else
                {
                    nodePermission.SelectedImageIndex = PermissionCustomImageIndex;
                    nodePermission.ImageIndex = PermissionCustomImageIndex;
                }

                // If selected from server, add to selected Tv and move from unselected Tv...
                if (lstSelectedPermissionForRole.ContainsKey(oPermission.Id))
                {
                    // For a granted permission the parent found in tvUnselected is discarded and
                    // replaced by a folder node in tvSelected. A null result (no folder, unknown
                    // folder, or an exception) puts the permission at the application or tree
                    // root.
                    ParentTreeNode = CreateFolderChain(this.tvSelected, SelectedTv_appNodeIfAny, folders, folderLookup, objCurrentVGApp.ApplicationId, oPermission.FolderId);

                    if (SelectedTv_appNodeIfAny != null)
                    {
                        if (ParentTreeNode == null)
                        {
                            SelectedTv_appNodeIfAny.Nodes.Add(nodePermission);
                        }
                        else
                        {
                            ParentTreeNode.Nodes.Add(nodePermission);
                        }
                    }
                    else
                    {
                        if (ParentTreeNode == null)
                        {
                            this.tvSelected.Nodes.Add(nodePermission);
                        }
                        else
                        {
                            ParentTreeNode.Nodes.Add(nodePermission);
                        }
                    }
                }
                else
                {
                    // Not granted: the permission goes under the folder found in tvUnselected if
                    // any, else under the application root for a shared role or the tree root
                    // otherwise.
                    if (ParentTreeNode == null)
                    {
                        if (UnSelectedTv_appNodeIfAny != null)
                        {
                            UnSelectedTv_appNodeIfAny.Nodes.Add(nodePermission);
                        }
                        else
                        {
                            this.tvUnselected.Nodes.Add(nodePermission);
                        }
                    }
                    else
                    {
                        ParentTreeNode.Nodes.Add(nodePermission);
                    }
                }
            }
        }

        /// <summary>
        /// Each index is Count - 1 read right after an Add, so it is the position of the image just
        /// appended, whatever images the resource stream already loaded. If the stream holds one
        /// image, AppBuiltInImageIndex becomes 1, AppCustomImageIndex 2 and so on, up to
        /// FolderImageIndex 5.
        /// </summary>
        private void FillImagesToImageList()
        {
            this.imageList1.Images.Add(NamedImage.CreateImage(typeof(ApplicationNode), NamedImage.SubIcons.Locked).Bitmap);
            this.AppBuiltInImageIndex = imageList1.Images.Count - 1;

            this.imageList1.Images.Add(NamedImage.CreateImage(typeof(ApplicationNode), NamedImage.SubIcons.Empty).Bitmap);
            this.AppCustomImageIndex = imageList1.Images.Count - 1;

            this.imageList1.Images.Add(NamedImage.CreateImage(typeof(PermissionNode), NamedImage.SubIcons.Locked).Bitmap);
            this.PermissionBuiltInImageIndex = imageList1.Images.Count - 1;

            this.imageList1.Images.Add(NamedImage.CreateImage(typeof(PermissionNode), NamedImage.SubIcons.Empty).Bitmap);
            this.PermissionCustomImageIndex = imageList1.Images.Count - 1;

            this.imageList1.Images.Add(NamedImage.CreateImage(typeof(FolderNode), NamedImage.SubIcons.Empty).Bitmap);
            this.FolderImageIndex = imageList1.Images.Count - 1;
        }


        /// <summary>
        /// Returns false for null, folder or application nodes. For a permission node it defers to
        /// the runtime's rule on whether this role may have it granted or revoked.
        /// </summary>
        private bool IsEnableGrantRevokeButton(TreeNode treeNode)
        {
            bool isbuttonenable = false;
            if (null != treeNode && treeNode.Tag is VGPermission)
            {
                VGPermission oPermission = (VGPermission)treeNode.Tag;
                if (null != oPermission)
                {
                    isbuttonenable = this.Repository.Runtime.Administration.CanGrantRevokePermissionToRole(oPermission, SelectedRole);
                }
            }
            return isbuttonenable;
        }

        /// <summary>
        /// Moves one permission node to the other tree, rebuilding its folder path there, and
        /// updates the pending status. Grant copies the folder path of the node in tvUnselected.
        /// Revoke places the clone under the existing folder in tvUnselected found by the
        /// permission's FolderId. appID is only used for a shared role.
        /// </summary>
        private void MovePermissionForGrantRevokeOperation(bool IsGrantOperation, TreeNode NodeToMove, TreeView tvMoveFrom, TreeView tvMoveTo, string appID)
        {
            if (null != NodeToMove && NodeToMove.Tag is VGPermission)
            {
                if (IsGrantOperation == true)
                {
                    // create the clone of node to move...
                    TreeNode clonedTreeNode = NodeToMove.Clone() as TreeNode;

                    VGPermission objPermission = (VGPermission)NodeToMove.Tag;

                    // For a shared role the clone must go under the matching application root in
                    // tvSelected. GetFolderChainFromNode recreates there the folder path the node
                    // has in tvUnselected, returning null when the node sits directly under the
                    // application.
                    if (SelectedRole.IsSharedRole == true)
                    {
                        TreeNode[] applicationNode = tvMoveTo.Nodes.Find(appID, searchAllChildren: true);

                        if (applicationNode.Count() > 0)
                        {
                            TreeNode oFolderTreeNode = GetFolderChainFromNode(tvMoveTo, NodeToMove, applicationNode[0]);
                            if (oFolderTreeNode != null)
                            {
                                oFolderTreeNode.Nodes.Add(clonedTreeNode);
                            }
                            else
                            {
                                applicationNode[0].Nodes.Add(clonedTreeNode);
                            }
                        }
                    }
                    else
                    {
                        // Non-shared layout: the folder path is rebuilt from the tree root, and a
                        // permission with no folder goes to the root itself.
                        TreeNode oFolderTreeNode = GetFolderChainFromNode(tvMoveTo, NodeToMove, null);
                        if (oFolderTreeNode != null)
                        {
                            oFolderTreeNode.Nodes.Add(clonedTreeNode);
                        }
                        else
                        {
                            tvMoveTo.Nodes.Add(clonedTreeNode);
                        }
                    }
                    // Only the permission node leaves tvUnselected; its folders stay, so a later
                    // revoke can still find them by FolderId.
                    NodeToMove.Remove();
                }
                else
                {
                    // create the clone of node to move, and remove this node with its folder from source tree...
                    TreeNode clonedTreeNode = NodeToMove.Clone() as TreeNode;

                    // The clone is taken first because removal detaches the node.
                    // RemoveNodesWithFolder also deletes any folder nodes in tvSelected left empty
                    // by the move.
                    RemoveNodesWithFolder(tvMoveFrom, NodeToMove);

                    // clear the text of cloned node so that it does not have extra info after moving to different tree.
                    VGPermission objPermission = (VGPermission)NodeToMove.Tag;
                    clonedTreeNode.Text = objPermission.Name;

                    if (SelectedRole.IsSharedRole == true)
                    {
                        if (objPermission.FolderId != Guid.Empty)
                        {
                            // tvUnselected keeps every folder node, each named with its Id, so the
                            // revoked permission returns under its original folder.
                            TreeNode[] searchFolder = tvMoveTo.Nodes.Find(objPermission.FolderId.ToString(), true);
                            if (searchFolder.Count() > 0)
                            {
                                searchFolder[0].Nodes.Add(clonedTreeNode);
                            }
                        }
                        else
                        {
                            // it directly under root node...
                            TreeNode[] lstpermissions = tvMoveTo.Nodes.Find(objPermission.ApplicationId.ToString(), searchAllChildren: true);
                            if (lstpermissions.Count() > 0)
                            {
                                lstpermissions[0].Nodes.Add(clonedTreeNode);
                            }
                        }
                    }
                    else
                    {
                        if (objPermission.FolderId != Guid.Empty)
                        {
                            TreeNode[] searchFolder = tvMoveTo.Nodes.Find(objPermission.FolderId.ToString(), true);
                            if (searchFolder.Count() > 0)
                            {
                                searchFolder[0].Nodes.Add(clonedTreeNode);
                            }
                        }
                        else
                        {
                            // it directly under root node...
                            tvMoveTo.Nodes.Add(clonedTreeNode);
                        }
                    }
                }

                // now its time to Grant or Revoke this permission...
                VGPermission objPerm = NodeToMove.Tag as VGPermission;

                // First change to this permission records a plain Granted or Revoked; later
                // changes combine with the recorded status. Tag survives Remove, so objPerm is
                // still the moved permission.
                if (!this.lstPermissionsToGrantRevoke.ContainsKey(objPerm.Id))
                {
                    GrantRevokeStatus status = (IsGrantOperation == true) ? GrantRevokeStatus.Granted : GrantRevokeStatus.Revoked;

                    this.lstPermissionsToGrantRevoke.Add(objPerm.Id, new PermissionEntity(objPerm, status));
                }
                else
                {
                    // Example: a permission granted on the server is revoked (new entry, Revoked)
                    // and then granted again. GetPermissionNewStatus turns Revoked into None,
                    // meaning no change against the server.
                    PermissionEntity objpermtogrant = this.lstPermissionsToGrantRevoke[objPerm.Id];
                    objpermtogrant.permissionStatus = GetPermissionNewStatus(IsGrantOperation, objpermtogrant);
                }

                this.tvSelected.ExpandAll();
                this.tvUnselected.ExpandAll();
            }
        }

        /// <summary>
        /// Combines a pending status with a new move. A move opposite to the pending one cancels it
        /// to None, a repeat keeps it, and None takes the move's direction. Any other status value
        /// yields None.
        /// </summary>
        private GrantRevokeStatus GetPermissionNewStatus(bool IsForGrantOperation, PermissionEntity permEntity)
        {
            GrantRevokeStatus oStatus = GrantRevokeStatus.None;
            if (IsForGrantOperation == true)
            {
                switch (permEntity.permissionStatus)
                {
                    case GrantRevokeStatus.Granted:
                        oStatus = GrantRevokeStatus.Granted;
                        break;
                    case GrantRevokeStatus.Revoked:
                        oStatus = GrantRevokeStatus.None;
                        break;
                    case GrantRevokeStatus.None:
                        oStatus = GrantRevokeStatus.Granted;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (permEntity.permissionStatus)
                {
                    case GrantRevokeStatus.Granted:
                        oStatus = GrantRevokeStatus.None;
                        break;
                    case GrantRevokeStatus.Revoked:
                        oStatus = GrantRevokeStatus.Revoked;
                        break;
                    case GrantRevokeStatus.None:
                        oStatus = GrantRevokeStatus.Revoked;
                        break;
                    default:
                        break;
                }
            }

            return oStatus;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The designer also assigns DialogResult to both buttons; setting it on a modally
            // shown form closes the form.
            this.DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void selectImageButton_Click(object sender, EventArgs e)
        {
            // After any click the selection is cleared. Since IsEnableGrantRevokeButton returns
            // false for a null node, the button stays disabled until the next AfterSelect.
            if (this.tvUnselected.SelectedNode != null)
            {
                if (this.tvUnselected.SelectedNode.Tag is VGPermission)
                {
                    TreeNode selectedNode = this.tvUnselected.SelectedNode;

                    if (SelectedRole.IsSharedRole == true)
                    {
                        VGPermission objPermission = (VGPermission)this.tvUnselected.SelectedNode.Tag;
                        string appID = objPermission.ApplicationId.ToString();

                        // For a shared role the grant only happens if the permission's application
                        // root exists among tvSelected's top-level nodes; searchAllChildren is
                        // false, so only roots are checked.
                        if (this.tvSelected.Nodes.Find(appID, false).Count() > 0)
                        {
                            MovePermissionForGrantRevokeOperation(IsGrantOperation: true, NodeToMove: selectedNode, tvMoveFrom: this.tvUnselected, tvMoveTo: this.tvSelected, appID: appID);
                        }
                    }
                    else
                    {
                        MovePermissionForGrantRevokeOperation(IsGrantOperation: true, NodeToMove: selectedNode, tvMoveFrom: this.tvUnselected, tvMoveTo: this.tvSelected, appID: string.Empty);
                    }
                }
                this.tvUnselected.SelectedNode = null;
                this.btnGrant.Enabled = this.IsEnableGrantRevokeButton(this.tvUnselected.SelectedNode);
            }
        }

        private void unselectImageButton_Click(object sender, EventArgs e)
        {
            if (tvSelected.SelectedNode != null)
            {
                if (tvSelected.SelectedNode.Tag is VGPermission)
                {
                    TreeNode selectedNode = this.tvSelected.SelectedNode;

                    if (SelectedRole.IsSharedRole == true)
                    {
                        VGPermission objPermission = (VGPermission)this.tvSelected.SelectedNode.Tag;
                        string appID = objPermission.ApplicationId.ToString();

                        // No root check is needed here because tvUnselected's application roots
                        // were created for every application.
                        MovePermissionForGrantRevokeOperation(false, selectedNode, this.tvSelected, this.tvUnselected, appID);
                    }
                    else
                    {
                        MovePermissionForGrantRevokeOperation(false, selectedNode, this.tvSelected, this.tvUnselected, string.Empty);
                    }
                }
                this.tvSelected.SelectedNode = null;
                this.btnRevoke.Enabled = this.IsEnableGrantRevokeButton(this.tvSelected.SelectedNode);
            }
        }

        /// <summary>
        /// Each tree's selection only controls its own button: tvUnselected drives grant and
        /// tvSelected drives revoke.
        /// </summary>
        private void tvUnselected_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.tvUnselected.SelectedNode != null)
            {
                this.btnGrant.Enabled = this.IsEnableGrantRevokeButton(tvUnselected.SelectedNode);
            }
        }

        private void tvSelected_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.tvSelected.SelectedNode != null)
            {
                this.btnRevoke.Enabled = this.IsEnableGrantRevokeButton(this.tvSelected.SelectedNode);
            }
        }

        private void tvUnselected_DoubleClick(object sender, EventArgs e)
        {
            if (this.tvUnselected.SelectedNode != null)
            {
                // Applies the same rule that enables the button, then reuses the click handler;
                // the handlers ignore their sender and event arguments, so null is passed.
                if (this.IsEnableGrantRevokeButton(this.tvUnselected.SelectedNode) == true)
                {
                    this.selectImageButton_Click(null, null);
                }
            }
        }

        private void tvSelected_DoubleClick(object sender, EventArgs e)
        {
            if (this.tvSelected.SelectedNode != null)
            {
                if (this.IsEnableGrantRevokeButton(this.tvSelected.SelectedNode) == true)
                {
                    this.unselectImageButton_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Returns the deepest folder node for folderId under applicationNode (or the tree root
        /// when null), creating missing folder nodes. Example: C has Parent B, B has Parent A, and
        /// A has Parent the application id. The walk collects C, B, A and stops when the
        /// application id is not in the list. It reverses this to A, B, C, then finds or creates A,
        /// B under A, and C under B, and returns C. It returns null if the chain is empty or an
        /// exception is traced.
        /// </summary>
        private TreeNode CreateFolderChain(TreeView tree, TreeNode applicationNode, List<VGPermissionFolder> lstFolders, Dictionary<Guid, VGPermissionFolder> folderLookup, Guid applicationId, Guid folderId)
        {
            try
            {
                List<VGPermissionFolder> folderChain = new List<VGPermissionFolder>();
                while (folderId != Guid.Empty)
                {
                    VGPermissionFolder tempFolderStructure = null;

                    // Read folder details
                    if (folderLookup.TryGetValue(folderId, out tempFolderStructure) == false)
                    {
                        tempFolderStructure = lstFolders.FirstOrDefault(x => x.Id == folderId);

                        if (null == tempFolderStructure)
                        {
                            // A top-level folder's Parent is the application id, which is not
                            // itself a folder, so reaching it ends the walk with the chain intact.
                            if (applicationId == folderId)
                            {
                                // There is no parent... its the root folder...
                                break;
                            }

                            // Now the data is corrupted.. or something wrong...
                            VGTrace.WriteVerbose(String.Format("Folder not found for Id: {0} in the folder list", folderId), "ChangePermissionSelectionForm", "CreateFolderChain");

                            // empty the list so no folder chain will return...
                            folderChain.Clear();
                            // An id that is neither a folder nor the application empties the
                            // chain, so the caller places the permission at its root instead of
                            // under a partial path.
                            break;
                        }
                        // Save folder in lookup dictionary
                        folderLookup.Add(tempFolderStructure.Id, tempFolderStructure);

                    }
                    folderChain.Add(tempFolderStructure);

                    // An empty Parent also ends the walk, for folders not linked to the
                    // application id.
                    if (Guid.Empty == tempFolderStructure.Parent)
                    {
                        break;
                    }

                    // Process next parent
                    folderId = tempFolderStructure.Parent;
                }

                // Merge the folder chain...
                if (1 < folderChain.Count)
                {
                    // The chain was collected leaf-first and must be walked root-first.
                    folderChain.Reverse();
                }

                TreeNodeCollection runningNode = (applicationNode != null) ? applicationNode.Nodes : tree.Nodes;

                // Merge with existing nodes
                TreeNode targetNode = null;

                foreach (VGPermissionFolder folder in folderChain)
                {
                    // Find with searchAllChildren matches by Name anywhere below the current
                    // collection, so a folder node already present deeper is reused rather than
                    // duplicated.
                    targetNode = (runningNode.Find(folder.Id.ToString(), searchAllChildren: true)).FirstOrDefault();

                    // Create a new node if it doesn't exist yet
                    if (targetNode == null)
                    {
                        targetNode = new TreeNode(folder.Name)
                        {
                            Name = folder.Id.ToString(),
                            Tag = folder,
                            ToolTipText = folder.Description,
                            ImageIndex = FolderImageIndex,
                            SelectedImageIndex = FolderImageIndex,
                        };

                        runningNode.Add(targetNode);
                    }

                    // Set target node as running node
                    runningNode = targetNode.Nodes;
                }
                return targetNode;
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// Rebuilds in tree, under applicationNode or the root, the chain of folder nodes above
        /// permissionNode in its own tree, and returns the deepest one. It returns null when the
        /// node has no parent or sits directly under a non-folder node such as an application root.
        /// </summary>
        private TreeNode GetFolderChainFromNode(TreeView tree, TreeNode permissionNode, TreeNode applicationNode)
        {
            try
            {
                List<VGPermissionFolder> folderChain = new List<VGPermissionFolder>();

                var permissionParentnode = permissionNode.Parent;

                if (null == permissionParentnode)
                {
                    VGTrace.WriteVerbose("Node: " + permissionNode.Name + " doesnot have any Parent present", "ChangePermissionSelectionForm", "GetFolderChainFromNode");
                    return null;
                }

                while (true)
                {
                    // Climbing stops at the first ancestor whose Tag is not a folder, or past the
                    // top of the tree when the parent becomes null.
                    VGPermissionFolder oFolder = permissionParentnode?.Tag as VGPermissionFolder;

                    if(null == oFolder)
                    {
                        break;
                    }

                    folderChain.Add(oFolder);
                    permissionParentnode = permissionParentnode.Parent;
                }
                // Merge the folder chain...
                if (1 < folderChain.Count)
                {
                    folderChain.Reverse();
                }

                TreeNodeCollection runningNode;

                if (applicationNode != null)
                {
                    runningNode = applicationNode.Nodes;
                }
                else
                {
                    runningNode = tree.Nodes;
                }

                // Merge with existing nodes
                TreeNode targetNode = null;

                foreach (VGPermissionFolder Folder in folderChain)
                {
                    targetNode = null;

                    // Unlike CreateFolderChain, this matches only direct children and compares Tag
                    // Ids rather than node Names.
                    foreach (TreeNode node in runningNode)
                    {
                        VGPermissionFolder permissionFolder = node.Tag as VGPermissionFolder;

                        if (permissionFolder != null && permissionFolder.Id == Folder.Id)
                        {
                            targetNode = node;
                            break;
                        }
                    }

                    // Create a new node if it doesn't exist yet
                    if (targetNode == null)
                    {
                        // Nodes created here carry only Text and Tag: no Name, tooltip or image
                        // index. Nodes.Find by folder id therefore does not locate them.
                        targetNode = new TreeNode(Folder.Name)
                        {
                            Tag = Folder,
                        };

                        runningNode.Add(targetNode);
                    }

                    // Set target node as running node
                    runningNode = targetNode.Nodes;
                }
                return targetNode;
            }
            catch(Exception ex)
            {
                VGTrace.TraceException(ex);
                return null;
            }
        }

        private void RemoveNodesWithFolder(TreeView tree, TreeNode node)
        {
            // The parent must be read before Remove, which detaches the node and clears its
            // Parent.
            TreeNode folderNode = node.Parent;

            node.Remove(); // Remove node

            // Deletes folder ancestors emptied by the removal, bottom-up. Example: A > B >
            // permission, with B holding only the permission. Removing it empties B, which is
            // taken out of A. If A is now empty, it is taken out of its parent, or out of
            // tree.Nodes when it is top-level. The climb stops at a non-empty folder or at an
            // application root, whose Tag is not a folder.
            while (folderNode != null && folderNode.Tag is VGPermissionFolder && folderNode.Nodes.Count == 0)
            {
                TreeNode emptyFolderNode = folderNode;
                folderNode = folderNode.Parent; // Climb up a level

                if (folderNode != null)
                {
                    folderNode.Nodes.Remove(emptyFolderNode);
                }
                else
                {
                    tree.Nodes.Remove(emptyFolderNode); //remove after root node
                }
            }
        }
    }
}
