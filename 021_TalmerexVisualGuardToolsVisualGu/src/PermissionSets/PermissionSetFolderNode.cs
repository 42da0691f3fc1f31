/*
 * Holds the permission-set nodes of one application as a folder in the console tree.
 * RefreshPermissionSetFolder keeps the child nodes in step with the repository: it creates nodes
 * for new permission sets, reloads the ones that already exist and removes nodes whose sets are
 * gone. Role and permission-set collections can be passed in so one load serves many calls, or are
 * fetched when null. Printing is allowed only when the user may generate documentation and read
 * all of the application's permission sets, and documentation output is always limited to
 * permission sets.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Tools.Documentation;
using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
    public sealed class PermissionSetFolderNode : FolderNode
    {
        /// <summary>
        /// The application whose permission sets and roles this folder loads.
        /// </summary>
        private VGApplication _VGApp;


        /// <summary>
        /// Initializes a new instance of the <see cref="PermissionSetFolderNode"/> class.
        /// </summary>
        /// <param name="Repository">The repository.</param>
        /// <param name="_VGApplication">The VG application.</param>
        public PermissionSetFolderNode(RepositoryNode Repository, VGApplication _VGApplication)
            : base(new VGFolderUIInformationHolder(SR.PermissionSetFolderName, string.Empty, Guid.Empty, null), "2")
        {
            this.Description = SR.PermissionSetFolderDescription;
            this.IsReadOnly = true;
            this.IsDeletable = false;
            this.IsRenamable = false;
            this._VGApp = _VGApplication;

            // IsPrintable is computed once here; without a repository it keeps its default value.
            this.Repository = Repository;
            if (this.Repository != null)
            {
                this.IsPrintable = Repository.Runtime.Administration.CanGenerateDocumentation() && Repository.Runtime.Administration.CanReadAllPermissionSetForApplication(_VGApplication);
            }
        }

        /// <summary>
        /// Gets the application.
        /// </summary>
        /// <value>The application.</value>
        public ApplicationNode Application
        {
            // Direct cast, so this folder is expected to sit under an ApplicationNode.
            get { return (ApplicationNode)this.Parent; }
        }


        /// <summary>
        /// Returns a list of all the permission sets.
        /// </summary>
        /// <returns></returns>
        internal List<PermissionSetNode> GetAllPermissionSets()
        {
            // Filters by type, so children of any other node type are skipped.
            var list = new List<PermissionSetNode>(this.Nodes.Count);
            for (int index = 0; index < this.Nodes.Count; index++)
            {
                Node node = this.Nodes[index];
                if (node is PermissionSetNode)
                {
                    list.Add((PermissionSetNode)node);
                }
            }

            return list;
        }

        //Override
        #region public override void GenerateDocumentationUsingAPI(string filepath, PageSize pageSize, VGDocumentationItem documentationOptions)

        public override void GenerateDocumentationUsingAPI(string filepath, PageSize Pagesize, VGDocumentationItem DocumentationOptions)
        {
            if (this.IsPrintable == true)
            {
                // The caller's documentation option is replaced, so this folder always documents
                // permission sets only, scoped to its parent application.
                DocumentationOptions = VGDocumentationItem.PermissionSets;

                //faire la différence entre les applications et les recalculs des autorisations pour les jeux de permissions.
                CommonUIHelperFunctions.GenerateDocumentation(this.Repository.Runtime, filepath, Pagesize, DocumentationOptions, (VGIDocumentationMembershipObject)this.Application.objVGApplication);
            }
        }

        #endregion
        #region public override void Refresh()

        /// <summary>
        /// Does nothing; children are updated only through RefreshPermissionSetFolder.
        /// </summary>
        public override void Refresh()
        {
        }
        #endregion

        //Methodes
        #region internal void RefreshPermissionSetGrid()

        internal void RefreshPermissionSetGrid()
        {
            // Reloads this folder's editor through its own Refresh.
            this.GetEditor().Refresh();
        }

        #endregion
        #region internal void RefreshPermissionSetFolder(VGRoleCollection lstAllRolesForApplication, VGRoleCollection lstVGSharedRolesForApplication, VGPermissionSetCollection lstAllPermissionSetForApplication)

        // Ajout de paramètres pour ne pas avoir à recharger toutes les listes pour chaque jeu de permission filles.
        internal void RefreshPermissionSetFolder(VGRoleCollection lstAllRolesForApplication, VGRoleCollection lstVGSharedRolesForApplication, VGPermissionSetCollection lstAllPermissionSetForApplication)
        {
            // Ids of the current child nodes; matched ids are removed as they are found, so what
            // is left at the end are nodes with no matching set.
            List<Guid> PermissionSetNodeGuidList = new List<Guid>();
            List<Guid> VGPermissionSetGuidList = new List<Guid>();

            // The foreach casts each child to PermissionSetNode.
            foreach (PermissionSetNode psn in this.Nodes)
            {
                PermissionSetNodeGuidList.Add(psn.Id);
            }

            // Each list is loaded only when the caller passed null, so a caller refreshing many
            // folders can load them once and pass them in.
            if (lstAllPermissionSetForApplication == null)
            {
                lstAllPermissionSetForApplication = this.Repository.Runtime.PermissionSets.GetPermissionSetByApplication(this._VGApp);
            }

            if (lstAllRolesForApplication == null)
            {
                lstAllRolesForApplication = this.Repository.Runtime.Roles.GetAllRolesAsCollection(this._VGApp);
            }

            if (lstVGSharedRolesForApplication == null)
            {
                lstVGSharedRolesForApplication = this.Repository.Runtime.Roles.GetAllSharedRolesAsCollection(this._VGApp);
            }

            // Example: children {A, B} and fetched sets {B, C}. C has no node, so one is created
            // and added; B is found and reloaded, and its id is removed; {A} remains, A is not
            // among the fetched ids, so its node is removed.
            foreach (VGPermissionSet PermissionSet in lstAllPermissionSetForApplication)
            {
                VGPermissionSetGuidList.Add(PermissionSet.RepositoryId);
                PermissionSetNode PermissionSetNodeReference = null;

                if (!PermissionSetNodeGuidList.Contains(PermissionSet.RepositoryId))
                {
                    PermissionSetNodeReference = PermissionSetNode.Create(this.Repository, PermissionSet, "2");
                    PermissionSetNodeReference.Repository = this.Repository;
                    // The flag is set while the node's links are built or reloaded and cleared
                    // again after each set is handled.
                    PermissionSetNodeReference.IsobjVGPermissionSetRefreshed = true;

                    // A new node gets its permission, sub-permission-set and role link nodes
                    // before it is added to the folder.
                    PermissionSetNodeReference.RefreshPermissionLinkNodeForPermSet();
                    PermissionSetNodeReference.RefreshSubPermissionSetLinkNodeForPermSet();
                    PermissionSetNodeReference.RefreshRoleLinkNodesForPermSet(lstAllRolesForApplication, lstVGSharedRolesForApplication);

                    this.Nodes.Add(PermissionSetNodeReference);
                }
                else
                {
                    // The existing node is looked up by id and given the freshly fetched set
                    // object before ReloadData rebuilds it with the shared role lists.
                    PermissionSetNodeReference = PermissionSetNode.Find(this.Repository, PermissionSet.RepositoryId);
                    PermissionSetNodeReference.objVGPermissionSet = PermissionSet;
                    PermissionSetNodeReference.IsobjVGPermissionSetRefreshed = true;
                    PermissionSetNodeReference.ReloadData(PermissionSet, true, lstAllRolesForApplication, lstVGSharedRolesForApplication);
                    PermissionSetNodeGuidList.Remove(PermissionSet.RepositoryId);
                }

                if (PermissionSetNodeReference != null)
                {
                    PermissionSetNodeReference.IsobjVGPermissionSetRefreshed = false;
                }
            }

            // Removes nodes whose ids were not matched by any fetched permission set.
            foreach (Guid G in PermissionSetNodeGuidList)
            {
                if (!VGPermissionSetGuidList.Contains(G))
                {
                    PermissionSetNode Node = PermissionSetNode.Find(this.Repository, G);
                    this.Nodes.Remove(Node, false);
                }
            }
        }

        #endregion
    }
}
