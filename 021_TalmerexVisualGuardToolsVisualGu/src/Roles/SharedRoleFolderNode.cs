using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Tools.Documentation;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Provides properties and methods to work with a shared role folder node.
    /// </summary>
    internal sealed class SharedRoleFolderNode : FolderNode
    {

        /// <summary>
        /// List of Shared Role.
        /// </summary>
        internal VGRoleCollection lstSharedRoles;

        /// <summary>Initializes a new instance of the SharedRoleFolderNode class.</summary>
        /// <param name="repository">The repository node.</param>
        /// <param name="Runtime">The security runtime.</param>
        public SharedRoleFolderNode(RepositoryNode repository, VGSecurityRuntime Runtime) : base(new VGFolderUIInformationHolder(SR.SharedRoleFolderName, "", Guid.Empty, null), sharedRolePrefix)
        {
            // The folder cannot be edited, deleted or renamed. Shared roles are added through its
            // menu instead.
            Description = SR.SharedRoleFolderDescription;
            IsReadOnly = true;
            IsDeletable = false;
            IsRenamable = false;
            Repository = repository;
            // Without a runtime, IsPrintable keeps its default. Otherwise it needs both the
            // documentation right and the shared-role read right.
            if (Runtime != null)
                IsPrintable = Runtime.Administration.CanGenerateDocumentation() && Runtime.Administration.CanReadSharedRole();
            // This reads Repository.Runtime, so Repository must be assigned above before this
            // call.
            RefreshSharedRoles();
        }


        /// <summary>
        /// Called when [add menu items].
        /// </summary>
        /// <param name="allowsToRename">if set to <c>true</c> [allows to rename].</param>
        /// <param name="enablesGotoDefinition">if set to <c>true</c> [enables goto definition].</param>
        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);
            // Refresh is always enabled and bound to F5. Adding a shared role is enabled only when
            // the repository allows creating one.
            this.MenuItems.Add(new NodeMenuItem(SR.RefreshMenuText, SharedRoleActionCommands.RefreshAction.ToString(), this, Keys.F5, SR.RefreshStatusBarText, InsertionPoint.Actions, true, NamedImage.CreateImage(new Bitmap(ImageResource.Refresh), "Refresh")));
            this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Actions));
            this.MenuItems.Add(new NodeMenuItem(SR.AddSharedRoleMenuText, SharedRoleActionCommands.AddSharedRoleAction.ToString(), this, Keys.None, SR.AddSharedRoleStatusBarText, InsertionPoint.Actions, Repository.CanCreateSharedRole, NamedImage.CreateImage(typeof(SharedRoleFolderNode), NamedImage.SubIcons.Create)));
        }

        /// <summary>
        /// Called when [menu action].
        /// </summary>
        /// <param name="command">The command.</param>
        public override void MenuAction(string command)
        {
            SharedRoleActionCommands com;
            // Command strings are the enum names produced by ToString above, parsed back ignoring
            // case. Unknown commands go to the base class.
            if (!Enum.TryParse(command, true, out com))
            {
                base.MenuAction(command);
            }
            else if (com == SharedRoleActionCommands.RefreshAction)
            {
                RefreshSharedRoles();
            }
            else if (com == SharedRoleActionCommands.AddSharedRoleAction)
            {
                AddSharedRole();
            }
            else
            {
                base.MenuAction(command);
            }
        }

        /// <summary>
        /// Method used to add a new role with a default name.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">Exception to be sent to the UnhandledExceptionManager.</exception>
        private void AddSharedRole()
        {
            // No shared role is created unless the license is valid at the repository's current
            // UTC time.
            if (!CommonUIHelper.CommonUIHelperFunctions.IsLicenseValid(Repository.License, Repository.UtcNow))
            {
                return;
            }

            // The role is created in the runtime first with a generated default name. Its node is
            // then added, and name editing starts so the administrator can rename it at once.
            VGRole higherRole = Repository.Runtime.Roles.CreateSharedRole(RoleNode.GetNewRoleName(SR.DefaultNewSharedRoleName, this), "");
            RoleNode node = null;
            node = RoleNode.Create(Repository, higherRole);
            Nodes.Add(node);

            if(node != null)
                node.BeginEditName();
        }
        /// <summary>
        /// Gets all the roles for this mode.
        /// </summary>
        /// <returns>A <see cref="List"/> of <see cref="RoleNode"/> corresponding to 
        /// the roles that we found at Node Level.</returns>
        internal List<RoleNode> GetAllSharedRoles()
        {
            // Only RoleNode children are returned. The capacity is the child count, which is an
            // upper bound.
            List<RoleNode> lstNodes = new List<RoleNode>(Nodes.Count);
            foreach (Node node in Nodes)
            {
                if (node is RoleNode)
                {
                    lstNodes.Add((RoleNode)node);
                }
            }

            return lstNodes;
        }

        /// <summary>Refreshes the shared roles.</summary>
        /// <exception cref="System.InvalidOperationException">Exception to be sent to the UnhandledExceptionManager.</exception>
        internal void RefreshSharedRoles()
        {
            // This reconciles the child nodes with the runtime's shared roles by RepositoryId:
            // missing nodes are added, existing ones reloaded, and stale ones removed. The foreach
            // casts every child, so every child must be a RoleNode.
            List<Guid> lstNodesId = new List<Guid>();
            List<Guid> lstRolesId = new List<Guid>();
            foreach (RoleNode node in this.Nodes)
                lstNodesId.Add(node.Id);

            // The collection is replaced with a fresh one on each refresh.
            lstSharedRoles = Repository.Runtime.Roles.GetAllSharedRolesAsCollection();
            foreach (VGRole role in lstSharedRoles)
            {
                lstRolesId.Add(role.RepositoryId);
                RoleNode newNode = null;
                if (!lstNodesId.Contains(role.RepositoryId))
                {
                    newNode = RoleNode.Create(Repository, role);
                    // The refreshed flag is raised while a node is built or reloaded from the
                    // fresh role. It is cleared again at the end of every iteration.
                    newNode.IsobjVGRoleRefreshed = true;
                    newNode.Repository = this.Repository;
                    this.Nodes.Add(newNode);
                    // Link nodes are built only after the node has joined the folder.
                    newNode.RefreshGrantedPermissionSetLinkNodesForRole();
                    newNode.RefreshGrantedPermissionsLinkNodesForRole();
                }
                else
                {
                    // An existing node is found by id across the repository. Its role object is
                    // swapped for the fresh one before it reloads.
                    newNode = RoleNode.Find(Repository, role.RepositoryId);
                    newNode.objVGRole = role;
                    newNode.IsobjVGRoleRefreshed = true;
                    newNode.ReloadData(role, true);
                }
                if (newNode != null)
                {
                    newNode.IsobjVGRoleRefreshed = false;
                }
            }

            // Removal uses only the ids captured before this refresh, so nodes added above are
            // never removed.
            foreach (Guid guid in lstNodesId)
            {
                if (!lstRolesId.Contains(guid))
                {
                    RoleNode roleNodeToRemove = RoleNode.Find(Repository, guid);
                    this.Nodes.Remove(roleNodeToRemove, false);
                }
            }
        }
        /// <summary>
        /// Creates role nodes for the shared roles of the given list, so that roles already loaded are not loaded again.
        /// </summary>
        /// <param name="lstRoles">The roles.</param>
        /// <param name="repository">The repository node.</param>
        /// <returns>The role nodes of the shared roles.</returns>
        static List<RoleNode> CreateRoleNodesFromRoleObjects(List<VGRole> lstRoles, RepositoryNode repository)
        {
            // Roles that are not shared are skipped. An empty list gives an empty result.
            List<RoleNode> lstRoleNode = new List<RoleNode>();
            foreach (VGRole role in lstRoles)
            {
                if (role.IsSharedRole)
                {
                    RoleNode roleNode = RoleNode.Create(repository, role);
                    lstRoleNode.Add(roleNode);
                }
            }
            return lstRoleNode;
        }
        /// <summary>
        /// GenerateDocumentationUsingAPI method
        /// </summary>
        /// <param name="filepath">The path of the documentation file.</param>
        /// <param name="Pagesize">The page size.</param>
        /// <param name="DocumentationOptions">The documentation options.</param>
        /// <exception cref="System.InvalidOperationException">Exception to be sent to the UnhandledExceptionManager.</exception>
        public override void GenerateDocumentationUsingAPI(string filepath, PageSize Pagesize, VGDocumentationItem DocumentationOptions)
        {
            // Nothing is generated unless both rights checked in the constructor were granted.
            if (IsPrintable)
            {
                CommonUIHelperFunctions.GenerateDocumentation(Repository.Runtime, filepath, Pagesize, DocumentationOptions);
            }
        }

        /// <summary>
        /// Gets the roles from the role nodes (or the view).
        /// </summary>
        /// <returns>A <see cref="List"/> of <see cref="RoleNode"/> corresponding to 
        /// the roles that we found at Node Level.</returns>
        internal List<RoleNode> GetSharedRoles()
        {
            List<RoleNode> lstNodes = new List<RoleNode>(Nodes.Count);
            foreach (Node node in Nodes)
            {
                if (node is RoleNode)
                {
                    lstNodes.Add((RoleNode)node);
                }
            }

            return lstNodes;
        }

        /// <summary>Refreshes this instance.</summary>
        /// <exception cref="System.InvalidOperationException">Exception to be sent to the UnhandledExceptionManager.</exception>
        public override void Refresh()
        {
            // A disposed folder, or one with no repository, is not refreshed.
            if (!IsDisposed )
            {
                if (Repository != null)
                    RefreshSharedRoles();
            }
        }

        /// <summary>Gets a value indicating whether this instance must be refreshed.</summary>
        /// <value><c>true</c> if this instance must be refreshed; otherwise, <c>false</c>.</value>
        /// <exception cref="System.InvalidOperationException">Exception to be sent to the UnhandledExceptionManager.</exception>
        public override bool MustBeRefreshed
        {
            get
            {
                // The folder needs a refresh exactly when its repository does. It never needs one
                // without a repository.
                Node tempNode = this.Repository;
                return tempNode != null && tempNode.MustBeRefreshed;
            }
        }
        /// <summary>
        /// Prefix for Shared Role Folder Node
        /// </summary>
        static string sharedRolePrefix = "2";
        /// <summary>
        /// These names are the command strings passed through the menu and parsed back, so renaming
        /// a member changes its command.
        /// </summary>
        internal enum SharedRoleActionCommands
        {
            RefreshAction,
            AddSharedRoleAction
        }
    }
}
