/*
 * Presents an application's roles as a read-only folder of role child nodes and keeps those
 * children in step with the repository. A refresh either reads the application's roles or takes a
 * list from the caller. It then reloads nodes whose role id already exists, creates and wires
 * nodes for new roles, and removes nodes whose role is gone. The folder's editor is created lazily
 * and reused, and Refresh repaints it after the children are updated. Documentation output is
 * offered only when the administration allows both documentation generation and reading this
 * application's roles.
 */
using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;

using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Tools.Documentation;

using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;
using Talmerex.VisualGuard.Common.UI.Editor;
using System.Linq;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Node representing a role folder.
    /// </summary>
    internal sealed class RoleFolderNode : FolderNode
	{
        /// <summary>
        /// Application whose roles this folder lists; RefreshRoleFolder fetches by its
        /// ApplicationId, whereas RefreshRoleFolder1 uses the parent node's Id instead.
        /// </summary>
        private VGApplication _VGApp;

        /// <summary>
        /// Gets the associated application node.
        /// </summary>
        /// <value>The associated application node.</value>
        public ApplicationNode Application
        {
            // Casts the parent node, so this throws InvalidCastException if the folder sits under
            // anything other than an ApplicationNode.
            get { return (ApplicationNode)(object)Parent; }
        }

        /// <summary>
        /// Created on the first GetEditor call and reused for the life of the node.
        /// </summary>
        VGEditor _editor;

        /// <summary>
        /// Initializes a new instance of the <see cref="RoleFolderNode"/> class.
        /// </summary>
        public RoleFolderNode(RepositoryNode Repository, VGApplication app)
            : base(new VGFolderUIInformationHolder(SR.RoleFolderName, "", Guid.Empty, null), "4")
        {
            this.Description = SR.RoleFolderDescription;
            this.IsReadOnly = true;
            this.IsDeletable = false;
            this.IsRenamable = false;
            this.Repository = Repository;
            _VGApp = app;
            // Without a repository the permission checks are skipped and IsPrintable is not set
            // here.
            if (Repository != null)
            {
                this.IsPrintable = Repository.Runtime.Administration.CanGenerateDocumentation() &&
                                   Repository.Runtime.Administration.CanReadApplicationRoleForApplication(app);
            }
        }

        /// <summary>
        /// Gets the roles.
        /// </summary>
        internal List<RoleNode> GetRoles()
        {
            // Filters by type, so any non-role children are left out; the child count is only a
            // capacity upper bound.
            List<RoleNode> roles = new List<RoleNode>(Nodes.Count);
            foreach (Node node in Nodes)
            {
                if (node is RoleNode)
                {
                    roles.Add((RoleNode)node);
                }
            }
            return roles;
        }

        public override void GenerateDocumentationUsingAPI(string filepath, PageSize Pagesize, VGDocumentationItem DocumentationOptions)
        {
            if (IsPrintable)
            {
                // ORs the roles item into the caller's flags, so role documentation is included
                // whatever options were passed; when the folder is not printable, nothing is
                // generated.
                DocumentationOptions |= VGDocumentationItem.ApplicationRoles;
                CommonUIHelper.CommonUIHelperFunctions.GenerateDocumentation(Repository.Runtime, filepath, Pagesize, DocumentationOptions, this.Application.objVGApplication);
            }
        }
        

        /// <summary>
        /// Refreshes the data the node.
        /// </summary>
        public override void Refresh()
        {
            // The application's roles are loaded as child nodes first. Calling GetEditor here
            // creates the editor if it does not exist yet, so a refresh also instantiates it.
            if (!IsDisposed && Repository != null)
            {
                RefreshRoleFolder();
                ((System.Windows.Forms.Control)GetEditor()).Refresh();
            }

        }

        internal void RefreshRoleFolder()
        {
            // Passing null makes the overload fetch the roles from the repository.
            RefreshRoleFolder(null);
        }

        internal void RefreshRoleFolder(List<VGRole> lstAllRolesForApplication)
        {

            VGRoleCollection roles = null;
            if (lstAllRolesForApplication != null)
            {
                // The caller's list must actually be a VGRoleCollection for this cast to succeed.
                roles = (VGRoleCollection)lstAllRolesForApplication;
            }
            else
            {
                roles = Repository.Runtime.Roles.GetAllRolesAsCollection(_VGApp.ApplicationId);
            }

            List<Guid> NodeIds = new List<Guid>();
            List<Guid> RoleIds = new List<Guid>();

            // Snapshot of the current child ids; ids matched to a role are removed from it below,
            // leaving only candidates for deletion. The cast in this loop requires every child to
            // be a RoleNode.
            foreach (RoleNode node in Nodes)
            {
                NodeIds.Add(node.Id);
            }

            foreach (VGRole role in roles)
            {
                RoleIds.Add(role.RepositoryId);
                RoleNode node1 = null;
                if (!NodeIds.Contains(role.RepositoryId))
                {
                    if (role.IsMembershipManagerRole)
                    {
                        node1 = RoleNode.Create(Repository, role, "4");
                    }
                    else
                    {
                        node1 = RoleNode.Create(Repository, role, "4");
                    }
                    node1.Repository = Repository;
                    // The flag stays true only while the new node builds its permission-set and
                    // permission link children, and it is reset once the role is handled.
                    node1.IsobjVGRoleRefreshed = true;
                    node1.RefreshGrantedPermissionSetLinkNodesForRole();
                    node1.RefreshGrantedPermissionsLinkNodesForRole();
                    Nodes.Add(node1);
                }
                else
                {
                    // Looks the node up by role id through the repository, not through this
                    // folder's children. If none is found, the id stays in NodeIds but is spared
                    // below because RoleIds contains it.
                    node1 = RoleNode.Find(Repository, role.RepositoryId);
                    if (node1 != null)
                    {
                        node1.objVGRole = role;
                        node1.IsobjVGRoleRefreshed = true;
                        node1.ReloadData(role, true);
                        NodeIds.Remove(role.RepositoryId);
                    }
                }
                if (node1 != null)
                {
                    // Cleared for every role that got a node, whether that node was new or
                    // existing.
                    node1.IsobjVGRoleRefreshed = false;
                }
            }

            // Example: children A and B, roles B and C. B is reloaded and dropped from NodeIds,
            // and C is created. RoleIds is then B,C, so only A is removed.
            foreach (Guid nodeId in NodeIds)
            {
                if (RoleIds.Contains(nodeId) == false)
                {
                    RoleNode node = RoleNode.Find(Repository, nodeId);
                    if (node != null)
                    {
                        Nodes.Remove(node, false);
                    }
                }
            }
        }


        internal void RefreshRoleFolder1()
        {

            // Same reconciliation as RefreshRoleFolder, with three differences. It always fetches
            // using the parent application node's Id and leaves IsobjVGRoleRefreshed untouched.
            // New nodes get only their permission-set links, via
            // RefreshGrantedPermissionSetLinkNodesForRole1.
            List<VGRole> roles = Repository.Runtime.Roles.GetAllRolesAsCollection(Application.Id).ToList();

            List<Guid> NodeIds = new List<Guid>();
            List<Guid> RoleIds = new List<Guid>();

            foreach (RoleNode node in Nodes)
            {
                NodeIds.Add(node.Id);
            }

            foreach (VGRole role in roles)
            {
                RoleIds.Add(role.RepositoryId);
                RoleNode node1 = null;
                if (!NodeIds.Contains(role.RepositoryId))
                {
                    if (role.IsMembershipManagerRole)
                    {
                        node1 = RoleNode.Create(Repository, role, "4");
                    }
                    else
                    {
                        node1 = RoleNode.Create(Repository, role, "4");
                    }
                    node1.Repository = Repository;
                    node1.RefreshGrantedPermissionSetLinkNodesForRole1();
                    Nodes.Add(node1);
                }
                else
                {
                    node1 = RoleNode.Find(Repository, role.RepositoryId);
                    if (node1 != null)
                    {
                        node1.objVGRole = role;
                        node1.ReloadData(role, true);
                        NodeIds.Remove(role.RepositoryId);
                    }
                }
            }

            foreach (Guid nodeId in NodeIds)
            {
                if (RoleIds.Contains(nodeId) == false)
                {
                    RoleNode node = RoleNode.Find(Repository, nodeId);
                    if (node != null)
                    {
                        Nodes.Remove(node, false);
                    }
                }
            }
        }
        /// <summary>
        /// Lazily creates one RoleFolderEditor bound to this folder; Refresh casts the result to a
        /// Windows Forms Control before repainting it.
        /// </summary>
        public override VGEditor GetEditor()
        {
            if (_editor == null)
            {
                _editor = new RoleFolderEditor(this);
            }
            return _editor;
        }

	}
}
