/*
 * Folder node under an application node that holds that application's permissions and permission
 * subfolders, and keeps this subtree in step with the repository. `RefreshPermissionFolderNodes`
 * rebuilds the subfolders recursively from a flat folder list and drops those no longer returned.
 * `RefreshPermissionNodes` places each permission under the folder whose id matches its
 * `FolderId`, or directly here when that id is empty. It then removes permission nodes whose id
 * and parent pair the repository no longer reports. A permission whose folder node cannot be found
 * is not placed, so folders need to exist before permissions are refreshed. Other members flatten
 * the subtree, create folders, generate documentation and build the context menu.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    using System;
    using Talmerex.VisualGuard.Common.UI.Editor;
    using Talmerex.VisualGuard.Common.UI.Nodes;
    using Talmerex.VisualGuard.Common.UI.PropertyGrid;
    using Talmerex.VisualGuard.Security.Action.Design;
    using Talmerex.VisualGuard.Security.Membership;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
    using Talmerex.VisualGuard.Security.Tools.Documentation;
    using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
    using System.Collections.Generic;

    /// <summary>
    /// Represents a <see cref="IPermission"/> folder node.
    /// </summary>
    internal class PermissionFolderNode : FolderNode
    {
        /// <summary>
        /// The application whose permissions and folders this node lists; every repository query
        /// here is made for it.
        /// </summary>
        private VGApplication _VGApp = null;

        #region Properties

        internal ApplicationNode Application
        {
            get
            {
                // The cast assumes this node sits directly under an `ApplicationNode`; any other
                // parent makes it throw.
                return (ApplicationNode)this.Parent;
            }
        }
        #endregion

        #region Constructors, destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PermissionFolderNode"/> class.
        /// </summary>
        public PermissionFolderNode(RepositoryNode Repository, VGApplication _VGApplication)
            :base(new VGFolderUIInformationHolder(SR.PermissionFolderName, "", Guid.Empty, null), "3")
        {
            this.Description = SR.PermissionFolderDescription;
            this.IsReadOnly = true;
            this.IsDeletable = false;
            this.IsRenamable = false;
            this._VGApp = _VGApplication;
            this.Repository = Repository;
            if (Repository != null)
            {
                // Printing needs both the documentation right and read access to this
                // application's permissions; with no repository, `IsPrintable` keeps its default.
                this.IsPrintable = Repository.Runtime.Administration.CanGenerateDocumentation() && Repository.Runtime.Administration.CanReadPermissionForApplication(_VGApplication);
            }
        }
        #endregion

        #region PermissionFolderNode internal method

        internal void RefreshPermissionNodes()
        {
            // Keys of the form "permissionId;folderId". A permission P in folder F gives "P;F", so
            // a UI node is kept only when its parent's Id equals the folder the repository
            // reports.
            List<string> permissionids = new List<string>();
            List<Node> lstPermissionsNodesNotInDB;
            foreach (VGPermission vgPermission in this.Repository.Runtime.Permissions.GetAllPermissionByApp(this._VGApp))
            {
                permissionids.Add(vgPermission.Id.ToString() + ";" + vgPermission.FolderId.ToString());
                // Search and update existing ones
                PermissionNode permissionNode = null;
                // The lookup is repository-wide, so an existing node is reused wherever it
                // currently sits in the tree.
                permissionNode = PermissionNode.Find(this.Repository, vgPermission.Id);
                if (permissionNode == null)
                {
                    // A new node whose `FolderId` matches no folder node is created but not
                    // attached anywhere.
                    permissionNode = PermissionNode.Create(this.Repository, vgPermission, "3");
                    // if it has any folder first locate the permissionsubfoldrenode and only then add the permisson node
                    if (vgPermission.FolderId != Guid.Empty)
                    {
                        FolderNode permissionsubFolderNode = FolderNode.Find(this.Repository, vgPermission.FolderId);
                        if (permissionsubFolderNode != null && permissionNode != null)
                        {
                            permissionsubFolderNode.AddNode(permissionNode,false);
                        }
                    }
                    else
                        this.AddNode(permissionNode, false);
                    // Granted actions and server security are loaded only for newly created nodes;
                    // existing ones go through `ReloadData` instead.
                    permissionNode.RefreshGrantedActionsForPermission();
                    permissionNode.RefreshPowerServerSecurityForPermission();
                }
                else
                {
                    // handling move of permissions from one node to another.

                    // check if permissionnode needs moving
                    if (vgPermission.FolderId == Guid.Empty)
                    {
                        // A permission with no folder belongs directly here. It is added when it
                        // has no parent, or when its parent's Id differs from the empty folder id.
                        if (permissionNode.Parent == null)
                            this.AddNode(permissionNode, false);
                        else
                        {
                            if (vgPermission.FolderId != permissionNode.Parent.Id)
                                this.AddNode(permissionNode, false);
                        }
                    }
                    else
                    {
                        // Added to the matching subfolder when the node is detached or sits
                        // elsewhere; if that folder is not found, the node stays where it is.
                        if (permissionNode.Parent == null || vgPermission.FolderId != permissionNode.Parent.Id)
                        {
                            FolderNode permissionsubFolderNode = FolderNode.Find(this.Repository, vgPermission.FolderId);
                            if (permissionsubFolderNode != null && permissionNode != null)
                            {
                                permissionsubFolderNode.AddNode(permissionNode, false);
                            }
                        }
                    }
                    // Data is reloaded for every existing node, whether or not it was moved.
                    permissionNode.ReloadData(vgPermission, true);
                }

            }

            // Nodes are collected first and removed afterwards, because removing them while the
            // folder collections are enumerated would change the collections during the loop.
            lstPermissionsNodesNotInDB = new List<Node>();
            this.RemovePermissionsFromUI(this, permissionids, ref lstPermissionsNodesNotInDB);

            foreach (Node nd in lstPermissionsNodesNotInDB)
            {
                // Each node is removed from the collection of the folder that holds it.
                nd.Parent.Nodes.Remove(nd, false);
            }
        }

        /// <summary>
        /// Checks permission nodes directly under `foldernode` and under each of its subfolders,
        /// recursing into deeper subfolders. Stale nodes are appended to `lstNodesToRemove` without
        /// changing the tree.
        /// </summary>
        private void RemovePermissionsFromUI(Node foldernode, List<string> lstPermissionsFromDB, ref List<Node> lstNodesToRemove)
        {
            if (foldernode.Nodes.Count == 0) return;

            foreach (Node childnode in foldernode.Nodes)
            {
                string PermissionAndFolderId = string.Empty;
                // Built for every child, but only compared for permission nodes.
                PermissionAndFolderId = childnode.Id.ToString() + ";" + childnode.Parent.Id.ToString();
                if (childnode is PermissionNode && (!lstPermissionsFromDB.Contains(PermissionAndFolderId)))
                {
                    lstNodesToRemove.Add(childnode);
                }
                if (childnode is PermissionSubFolderNode)
                {
                    PermissionSubFolderNode pflnode = childnode as PermissionSubFolderNode;
                    foreach (Node node in pflnode.Nodes)
                    {
                        if (node is PermissionNode)
                        {
                            // Skips a permission node that has no parent, since its key cannot be
                            // built.
                            if (node.Parent != null) 
                            {
                                PermissionAndFolderId = node.Id.ToString() + ";" + node.Parent.Id.ToString();
                                if (!lstPermissionsFromDB.Contains(PermissionAndFolderId))
                                {
                                    lstNodesToRemove.Add(node);
                                }
                            }
                        }
                        else if (node is PermissionSubFolderNode)
                        {
                            // The nested call checks this subfolder's own children, continuing the
                            // walk one level down.
                            RemovePermissionsFromUI(node, lstPermissionsFromDB, ref lstNodesToRemove);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Refresh permissions folder information from persistent repository.
        /// </summary>
        internal void RefreshPermissionFolderNodes()
        {
            // A flat list of every folder of the application; each folder names its parent through
            // `Origin.Parent`.
            List<VGPermissionFolder> lstPermissionFolders = this.Repository.Runtime.Permissions.GetAllFolderByAppId(this._VGApp.RepositoryId);
            
            if (this.Parent != null)
            {
                // Top-level folders are those whose parent is the application node's Id; nothing
                // is built while this node has no parent.
                this.GeneratePermissionFolderTree(this, lstPermissionFolders, this.Parent.Id);
            }
        }
        /// <summary>
        /// Generates the tree starting from the permissionfolder root node.
        /// </summary>
        private void GeneratePermissionFolderTree(FolderNode node, List<VGPermissionFolder> lst, Guid parentGUID)
        {
            // With folders A (parent = app id) and B (parent = A), the first call picks A and the
            // recursion with A's Id picks B.
            List<VGPermissionFolder> subPF = lst.FindAll(p => p.Origin.Parent == parentGUID);
            List<Node> staleNodes = new List<Node>();
           
            foreach (Node childNode in node.Nodes)
            {
                // Only subfolders are compared here; permission nodes are left for
                // `RefreshPermissionNodes`.
                if (childNode is PermissionSubFolderNode && subPF.Find(pf => pf.Id == childNode.Id) == null)
                {

                        staleNodes.Add(childNode);

                }
            }
            // Removed after the loop so `node.Nodes` is not changed while it is enumerated.
            foreach (Node staleNode in staleNodes)
            {
                node.Nodes.Remove(staleNode, false);
            }
            if (subPF.Count > 0)
            {
                // Generate new ones for each one, based on the parent
                foreach (VGPermissionFolder vgFolder in subPF)
                {
                    FolderNode pfNode = null;

                    // Search and update existing ones
                    pfNode = FolderNode.Find(this.Repository, vgFolder.Id);


                    if (pfNode == null)
                    {
                        // Create
                        VGFolderUIInformationHolder folderInfo = new VGFolderUIInformationHolder(vgFolder.Name, vgFolder.Description, vgFolder.Id, vgFolder);

                        pfNode = FolderNode.Create(this.Repository, folderInfo, typeof(PermissionSubFolderNode));
                        node.Nodes.Add(pfNode);
                    }
                    else
                    {
                        // An existing folder node takes the fresh folder data before it reloads.
                        pfNode.FolderInformation.SetVGPermissionFolder(vgFolder);
                        pfNode.ReloadData(pfNode.FolderInformation, false);
                        // Re-parented only when found under a different node.
                        if (pfNode.Parent != node)
                            node.AddNode(pfNode, false);
                    }

                    // Recursion follows the folder nesting, so each level rebuilds its own
                    // children.
                    GeneratePermissionFolderTree(pfNode, lst, vgFolder.Id);
                }
            }
        }

        /// <summary>
        /// Depth-first list: a subfolder's permissions appear at that subfolder's position among
        /// this node's children.
        /// </summary>
        internal List<PermissionNode> GetAllPermissions()
        {
            List<PermissionNode> permissions = new List<PermissionNode>();
            foreach (Node node in Nodes)
            {
                if (node is PermissionNode)
                {
                    permissions.Add((PermissionNode)node);
                }
                else if (node is PermissionSubFolderNode)
                {
                    permissions.AddRange(((PermissionSubFolderNode)node).GetAllPermissions());
                }
            }
            return permissions;
        }
        /// <summary>
        /// Pre-order list: each subfolder comes before the folders nested inside it.
        /// </summary>
        internal List<PermissionSubFolderNode> GetAllFolders()
        {
            List<PermissionSubFolderNode> folders = new List<PermissionSubFolderNode>();
            foreach (Node node in Nodes)
            {
                if (node is PermissionSubFolderNode)
                {
                    folders.Add((PermissionSubFolderNode)node);
                    folders.AddRange(((PermissionSubFolderNode)node).GetAllFolders());
                }
            }
            return folders;
        }

        /// <summary>
        /// Creates a new permission folder in permission folder.
        /// </summary>
        internal override FolderNode CreateNewPermissionFolderAndAddNode()
        {
           

            // The folder is created in the repository first, with no parent folder, then wrapped
            // in a node built from the returned object. Its name comes from `GetNewName` using the
            // default folder name and a space.
            VGPermissionFolder objVGPF =  this.Repository.Runtime.Permissions.CreateFolder(this._VGApp,null,this.GetNewName(SR.DefaultNewFolderName," "),"");
            VGFolderUIInformationHolder folderInfo = new VGFolderUIInformationHolder(objVGPF.Name, objVGPF.Description, objVGPF.Id, objVGPF);

            FolderNode newNode = FolderNode.Create(this.Repository, folderInfo, typeof(PermissionSubFolderNode));

            this.AddNode(newNode);
            return newNode;
        }
        #endregion

        #region Node Overrides

        /// <summary>
        /// Intentionally empty; this node's contents are refreshed only through the `Refresh*`
        /// methods above.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Refreshes the permission folder grid.
        /// </summary>
        internal void RefreshPermissionFolderGrid()
        {
            GetEditor().Refresh();
        }

        /// <summary>
        /// Generates a Documentation using VisualGuard API.
        /// </summary>
        public override void GenerateDocumentationUsingAPI(string filepath, PageSize Pagesize,
            VGDocumentationItem DocumentationOptions)
        {
            if (this.IsPrintable)
            {
                // The permission section flag is added to whatever the caller asked for, so it is
                // always included.
                DocumentationOptions = DocumentationOptions | VGDocumentationItem.DOC_PERMISSION;
                // Uses the parent application node's application object, not `_VGApp`.
                CommonUIHelperFunctions.GenerateDocumentation(this.Repository.Runtime, filepath, Pagesize, DocumentationOptions, this.Application.objVGApplication);
                
            }
        }
        #endregion

        #region Node Overrides

        /// <summary>
        /// Displayed name of the node in the tree view.
        /// </summary>
        [SRProperty("NamePropertyName", Description = "PermissionFolderNamePropertyDescription", SortPrefix = 0)]
        public override string Name => base.Name;

        /// <summary>
        /// Description of the permission folder in the tab of the <see cref="VGEditorForm"/>.
        /// </summary>
        [SRProperty("DescriptionPropertyName", Description = "PermissionFolderDescPropertyDescription", SortPrefix = 1)]
        public override string Description => base.Description;

        /// <summary>
        /// Called whenever the context menu strip of the node is shown.
        /// </summary>
        /// <param name="allowsToRename">Whether or not the renaming of the node is permitted at the moment of the method's invocation.</param>
        /// <param name="enablesGotoDefinition">Whether or not the "go to definition" operation is allowed at the moment of the method's invocation.</param>
        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            if (IsDisposed)
            {
                return;
            }

            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);

            // After the base menu items, a non-web application is asked for its assembly loader.
            if (this.Application.ApplicationType != Talmerex.VisualGuard.Security.VGApplicationType.WebApplication)
            {
                this.Application.GetAssemblyLoader(true, false, true);
            }
        }
        #endregion
    }
}
