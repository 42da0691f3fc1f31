/*
 * Represents a permission folder inside an application's tree and keeps the repository in step
 * with edits made through the node. Name and description changes are written back through
 * Repository.Runtime.Permissions.UpdateFolder. New subfolders are created in the repository before
 * their nodes are added, and Delete removes the folder from the repository. Rights such as
 * renaming, printing and deleting are recomputed from the owning ApplicationNode, found by walking
 * up Parent, both at construction and whenever the context menu is built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.PropertyGrid;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Tools.Documentation;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    /// <summary>
    /// Permission folder node compatible with Repository doc generator
    /// </summary>
    class PermissionSubFolderNode : FolderNode
    {
        private const string AddFolderAction = "AddFolderAction";
        internal VGFolderUIInformationHolder folderInfo;
        private RepositoryNode Repository;
        private bool _isreadonly = false;
        /// <summary>
        /// The folder holder is stored both in folderInfo and in FolderInformation, so the two
        /// refer to the same holder.
        /// </summary>
        public PermissionSubFolderNode(RepositoryNode repository, VGFolderUIInformationHolder folderInfo, string internalPrefix) :
            base(folderInfo, internalPrefix)
        {
            this.folderInfo = folderInfo;
            this.FolderInformation = folderInfo;
            Repository = repository;
            // If the node has no ApplicationNode ancestor yet, Application is null and the rights
            // stay unset until OnAddMenuItems recomputes them.
            InitializeAuthorizationVariables();
        }

        [SRPropertyAttribute("NamePropertyName", Description = "PermissionFolderNamePropertyDescription", SortPrefix = 1)]
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {

                // An unchanged name returns early, so no rename, repository write or descendant
                // refresh happens.
                if (this.Name == value)
                {
                    return;
                }

                this.Rename(value, true, false);

                // Only a holder backed by a permission folder is saved to the repository; the node
                // itself is renamed either way.
                if (this.FolderInformation.IsPermissionFolder)
                {
                    this.FolderInformation.objVGPermissionFolder.Name = value;
                    Repository.Runtime.Permissions.UpdateFolder(this.FolderInformation.objVGPermissionFolder);
                }

                // This runs after the rename, so each PermissionNode below this folder, at any
                // depth, refreshes with the new name already in place.
                RefreshAllDescendantPermissionsToReflectFullName();
            }
        }

        internal void RefreshAllDescendantPermissionsToReflectFullName()
        {
            // Only direct children are visited, with a recursive call into each subfolder node;
            // nodes of any other type are skipped.
            foreach (Node node in this.Nodes)
            {
                if( node is PermissionNode)
                {
                    ((PermissionNode)node).RefreshPermission();
                }
                else if( node is PermissionSubFolderNode)
                {
                    ((PermissionSubFolderNode)node).RefreshAllDescendantPermissionsToReflectFullName();
                }
            }
        }

        protected override void SetPropertyDescriptor(SRPropertyDescriptor prop)
        {
            base.SetPropertyDescriptor(prop);
        }


        internal override VisualGuard.Tools.VisualGuardConsole.Folders.FolderNode CreateNewPermissionFolderAndAddNode()
        {
            // The folder is created in the repository first, under this folder's
            // VGPermissionFolder, with a name from GetNewName based on the default new-folder
            // text; the node is then built from the returned folder.
            VGPermissionFolder newSubFolder = Repository.Runtime.Permissions.CreateFolder(this.Application.objVGApplication, this.folderInfo.objVGPermissionFolder, this.GetNewName(SR.DefaultNewFolderName, " "), "");
            VGFolderUIInformationHolder Infoholder = new VGFolderUIInformationHolder(newSubFolder.Name, newSubFolder.Description, newSubFolder.Id, newSubFolder);
            FolderNode node = FolderNode.Create(this.Repository, Infoholder, typeof(PermissionSubFolderNode));
            this.AddNode(node);
            return node;
        }

        [SRPropertyAttribute("DescriptionPropertyName", Description = "PermissionFolderDescPropertyDescription", SortPrefix = 2)]
        public override string Description
        {
            get
            {
                return base.Description;
            }
            set
            {

                // An unchanged value returns early and avoids an UpdateFolder call.
                if (this.Description == value)
                    return;

                base.Description = value;

                if (this.FolderInformation.IsPermissionFolder)
                {
                    this.FolderInformation.objVGPermissionFolder.Description = value;
                    Repository.Runtime.Permissions.UpdateFolder(this.FolderInformation.objVGPermissionFolder);
                }
            }
        }

        [SRPropertyAttribute("IdPropertyName", Description = "IdPropertyDescription", SortPrefix = 0)]
        public string Id
        {
            get
            {
                // The value is read through folderInfo, so the holder must carry a
                // VGPermissionFolder.
                return folderInfo.objVGPermissionFolder.Id.ToString();
            }
        }

        internal ApplicationNode Application
        {
            get
            {
                // Climbs the parent chain to the nearest ApplicationNode and returns null when
                // there is none, for example before the node is attached.
                Node app = this.Parent;
                while (app != null && !(app is ApplicationNode))
                {
                    app = app.Parent;
                }
                return (ApplicationNode)app;
            }
        }

        public override void Save()
        {
        }

        internal List<PermissionNode> GetAllPermissions()
        {
            List<PermissionNode> permissionNodes = new List<PermissionNode>();
            // The walk is depth-first: a subfolder's permissions are inserted at the subfolder's
            // position among this folder's children, and nodes that are neither permissions nor
            // folders are ignored.
            foreach (Node tagFolderNode in this.Nodes)
            {
                if (tagFolderNode is PermissionNode)
                {
                    permissionNodes.Add((PermissionNode)tagFolderNode);
                }
                else if (tagFolderNode is PermissionSubFolderNode)
                {
                    permissionNodes.AddRange(((PermissionSubFolderNode)tagFolderNode).GetAllPermissions());
                }
            }

            return permissionNodes;
        }
        internal List<PermissionSubFolderNode> GetAllFolders()
        {
            List<PermissionSubFolderNode> permissionNodes = new List<PermissionSubFolderNode>();
            foreach (Node tagFolderNode in this.Nodes)
            {
                // The walk is pre-order: each subfolder is listed before its own descendants, and
                // permission nodes are skipped.
                if (tagFolderNode is PermissionSubFolderNode)
                {
                    permissionNodes.Add((PermissionSubFolderNode)tagFolderNode);
                    permissionNodes.AddRange(((PermissionSubFolderNode)tagFolderNode).GetAllFolders());
                }
            }

            return permissionNodes;
        }
        private void RefreshPermissionSubFolderForFolders()
        {
        }

        public override void Refresh()
        {
        }

        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            if (this.IsDisposed)
                return;

            // Rights are recomputed here so the menu reflects current rights and folder contents;
            // for example, IsDeletable becomes true once the last permission and subfolder are
            // gone.
            InitializeAuthorizationVariables();

            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);
            if (Application.ApplicationType != VGApplicationType.Web)
            {
                Application.GetAssemblyLoader(true, false, true);
            }
        }

        public override void GenerateDocumentationUsingAPI(string filepath, Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp.PageSize Pagesize, VGDocumentationItem DocumentationOptions)
        {
            if (this.IsPrintable)
            {
                // MenuPermissionDetails is added to whatever options the caller passed before
                // documentation is generated for this folder.
                DocumentationOptions |= VGDocumentationItem.MenuPermissionDetails;
                CommonUIHelperFunctions.GenerateDocumentation(Repository.Runtime, filepath, Pagesize, DocumentationOptions, this.FolderInformation.objVGPermissionFolder);
            }
        }

        public override void MenuAction(string command)
        {
            if (command == "AddPermissionAction")
            {
                // The context menu is marked for refresh and the node is selected before the base
                // class handles the add command.
                IsRefreshContextMenuOnDemand = true;
                this.SelectNode();
            }

            base.MenuAction(command);
        }

        [VGEditorBrowsable(VGEditorBrowsableState.Never)]
        public override bool IsReadOnly
        {
            get
            {
                // The node is read-only if that was set explicitly, if there is no repository, or
                // if the application cannot be edited; setting false does not override the other
                // two conditions.
                return _isreadonly || this.Repository == null || !Application.CanEditApplication;
            }
            set
            {
                _isreadonly = value;
            }
        }

        public override void Delete()
        {
            // Only the repository folder is deleted here, and only when IsDeletable, as last
            // computed, allows it.
            if (Repository != null && IsDeletable)
            {
                Repository.Runtime.Permissions.DeleteFolder(this.FolderInformation.objVGPermissionFolder);
            }
        }

        private void InitializeAuthorizationVariables()
        {
            if (Repository != null && Application != null)
            {
                this.IsRenamable = Application.CanCreatePermission;
                this.IsPrintable = Repository.Runtime.Administration.CanGenerateDocumentation();
                // The folder is deletable only when the user may create folders for this
                // application and it holds no permissions at any depth and no subfolders.
                this.IsDeletable = Repository.Runtime.Administration.CanCreatePermissionFolderForAppId(Application.Id) && GetAllPermissions().Count <= 0 && this.Folders.Length <= 0;
                // This follows the permission-creation right; the IsReadOnly getter still adds the
                // repository and edit checks on top.
                this.IsReadOnly = !Application.CanCreatePermission;
            }
        }

        protected override bool AskRemoveConfirmation()
        {
            // Any child node, folder or permission, switches to the message that warns about the
            // folder's contents.
            string message = this.Nodes.Count == 0 ? SR.DoYouWantToDeleteMessage(this.DisplayName) : SR.DoYouWantToDeleteFolderWithPermissionMessage(this.DisplayName);
            DialogResult result = ShowMessage(message, SR.DoYouWantToDeleteCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only an explicit Yes confirms the removal.
            return result == DialogResult.Yes;
        }
    }
}
