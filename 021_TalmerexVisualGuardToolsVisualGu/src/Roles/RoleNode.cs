/*
 * Wraps one VisualGuard role as a console tree node. It exposes the role's flags, granted users,
 * permission sets and granted permissions as property-grid properties, and each setter or menu
 * action writes its change through the security runtime at once and then aligns the node's child
 * link nodes. ReloadData copies server data into the node with doNotSave set, so setters reached
 * during a reload do not write back. The rights computed by InitializeAuthorizationVariables gate
 * menu items, drag-and-drop and property editing. Nodes are built and reused through the static
 * Create/Find registry, keyed per repository and role, and their entries are dropped when a node
 * is removed or disposed.
 */
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.PropertyGrid;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;
using Talmerex.VisualGuard.Security.Tools.Documentation;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Tree node for a single role. objVGRole is the server-side role object that the properties
    /// read and the setters update. The children are GrantedPermissionSetLinkNode and
    /// GrantedPermissionNode entries that mirror the role's grants.
    /// </summary>
    public class RoleNode : SRNode, IRepositoryContainedNode
    {
        /// <summary>
        /// Command names handled by MenuAction. ChangeGrantedUsersAction is also the node's
        /// DefaultAction, which the constructor sets.
        /// </summary>
        internal const string ChangeGrantedUsersAction = "ChangeGrantedUsersAction";
        private const string ChangePermissionSetAction = "ChangePermissionSetAction";
        private const string ChangePermissionAction = "ChangePermissionAction";
        private const string RefreshAction = "RefreshAction";
        private const string DuplicateRoleAction = "DuplicateRoleAction";

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, Int32 wMsg, IntPtr wParam, Int32 lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, Int32 wMsg, IntPtr wParam, String lParam);

        /// <summary>
        /// Registry key assigned by Create. OnRoleNodeRemoved and OnRoleNodeDisposed use its Id to
        /// drop this node from roleNodes.
        /// </summary>
        private RepositoryItemId internalId;

        /// <summary>
        /// Set while ReloadData or ResolveNodeReferences copies server data into the node. The
        /// Name, Description and PermissionSets setters and Delete check it and skip writing to the
        /// server.
        /// </summary>
        private bool doNotSave;

        /// <summary>
        /// Raw grant/revoke rights stored by InitializeAuthorizationVariables. The CanBeRevoked
        /// getter applies the master-admin rule on top of canBeRevoked.
        /// </summary>
        private bool canBeGranted;
        private bool canBeRevoked;
        /// <summary>
        /// RefreshRole holds this true around ReloadData so that
        /// RefreshGrantedPermissionsLinkNodesForRole does not call Runtime.Roles.Refresh a second
        /// time.
        /// </summary>
        internal bool IsobjVGRoleRefreshed { get; set; }

        internal bool CanGrantRevokePermissionSet { get; set; }
        internal bool CanGrantRevokePermission { get; set; }
        internal bool CanDuplicateRole { get; set; }

        /// <summary>
        /// Server-side role object. ReloadData replaces it, and almost every property reads from
        /// it.
        /// </summary>
        internal VGRole objVGRole;

        /// <summary>
        /// Cache of the users holding the role. The GrantedUsers getter rebuilds it from the server
        /// on every read, and Dispose releases it.
        /// </summary>
        private GrantedUsersArray grantedUsers;
        private NamedImage image;

        /// <summary>
        /// Lazily built wrapper over the linked permission sets. It is set to null when a saved
        /// removal takes away a permission-set link child, so the getter rebuilds it.
        /// </summary>
        private RolePermissionSet permissionSets;

        /// <summary>
        /// Set in RemoveNode. Once it is true, GrantedUsers returns null.
        /// </summary>
        private bool deleted;
        internal bool Deleted
        {
            get
            {
                return this.deleted;
            }
        }

        private RepositoryNode repository;

        /// <summary>
        /// Resolved on first use and then cached. A shared role takes the repository of its role
        /// folder and any other role takes its application's repository. The value stays null until
        /// one of these can be reached. Create assigns it directly.
        /// </summary>
        [Browsable(false)]
        public RepositoryNode Repository
        {
            get
            {
                if (repository == null)
                {
                    if (IsSharedRole)
                    {
                        if (RoleFolder != null && RoleFolder.Repository != null)
                        {
                            repository = RoleFolder.Repository;
                        }
                    }
                    else
                    {
                        if (Application != null && Application.Repository != null)
                        {
                            repository = Application.Repository;
                        }
                    }

                }
                return repository;
            }
            set
            {
                this.repository = value;
            }
        }

        private ApplicationNode application;

        /// <summary>
        /// Found only when the parent is a RoleFolderNode, and cached after the first success.
        /// Under any other parent type it stays null.
        /// </summary>
        [Browsable(false)]
        public ApplicationNode Application
        {
            get
            {
                if (application == null && RoleFolder != null && RoleFolder is RoleFolderNode)
                {
                    application = ((RoleFolderNode)RoleFolder).Application;
                }
                return application;
            }
        }

        private bool doNotRaiseEvent;
        private NodeDesignerVerb changeGrantedUsersVerb;
        private VGSecurityRuntime Runtime;
        private VGEditor _editor;

        /// <summary>
        /// Casts Parent directly, so it is null while the node has no parent.
        /// </summary>
        [Browsable(false)]
        internal FolderNode RoleFolder
        {
            get
            {
                return ((FolderNode)Parent);
            }
        }

        [VGEditorBrowsable(VGEditorBrowsableState.Never)]
        public virtual bool CanBeGranted
        {
            get { return this.canBeGranted; }
            set { this.canBeGranted = value; }
        }

        /// <summary>
        /// When revoking is allowed, a non-built-in role, or a built-in role that is not the master
        /// admin role, is revocable. The built-in master admin role is revocable only while more
        /// than one user holds it. Without the revoke right the stored false is returned.
        /// </summary>
        [VGEditorBrowsable(VGEditorBrowsableState.Never)]
        public virtual bool CanBeRevoked
        {
            get
            {
                if (canBeRevoked)
                {
                    if (!IsBuiltIn)
                    {
                        return true;
                    }
                    

                    if (!this.objVGRole.RoleId.IsMasterAdminRole)
                    {
                        return true;
                    }

                    // Keeps the last holder of the master admin role. With one granted user this
                    // returns false; with two it returns true.
                    return GrantedUsers.Count > 1;                    
                }
                return canBeRevoked;
            }
            set { this.canBeRevoked = value; }
        }


        /// <summary>
        /// A disposed node reports DateTime.MaxValue. Otherwise the repository converts the role's
        /// server time stamp to local time.
        /// </summary>
        [SRProperty("LastModificationPropertyName", SortPrefix = 95,
         Description = "LastModificationPropertyDescription")]
        public virtual DateTime LastModification
        {
            get
            {
                if (IsDisposed)
                {
                    return DateTime.MaxValue;
                }
                return Repository.ConvertTimeStampToLocalTime(this.objVGRole.LastModification);

            }
        }

        [SRProperty("IdPropertyName", SortPrefix = 998, Description = "IdPropertyDescription")]
        internal virtual Guid OriginalId
        {
            get
            {
                return this.objVGRole.RepositoryId;
            }
        }


        /// <summary>
        /// Each read asks the server for every user in the role (start 0, size Int32.MaxValue) and
        /// fills a fresh GrantedUsersArray. Null entries are skipped, and AddGrantedUser drops
        /// duplicates. A disposed or deleted node returns null.
        /// </summary>
        [Browsable(false)]
        [Editor(typeof(GrantedUsersPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SRProperty("GrantedUsersPropertyName", SortPrefix = 5,
            Description = "GrantedUsersPropertyDescription", IsVisibleInDoc = false)]
        public virtual GrantedUsersArray GrantedUsers
        {
            get
            {
                if (IsDisposed)
                {
                    return null;
                }

                if (this.Deleted)
                {
                    return null;
                }

                int n;
                VGMembershipUserCollection userList = this.Runtime.Roles.GetUsersInRole(this.objVGRole, 0, Int32.MaxValue, out n);
                // The new array replaces the cache before it is filled, because AddGrantedUser
                // only adds when grantedUsers is non-null.
                this.grantedUsers = new GrantedUsersArray(this);
                foreach (VGMembershipUser item in userList)
                {
                    if (item != null)
                    {
                        this.AddGrantedUser(item);
                    }
                }
                return this.grantedUsers;
            }
            // A null value throws, and assigning the cached instance does nothing. Otherwise the
            // user folder is refreshed and the new array replaces the cache. doNotRaiseEvent stays
            // true for the whole step and is reset in finally.
            set
            {
                if (value == null)
                {
                    throw VGTrace.TraceException(new ArgumentNullException("GrantedUsers"));
                }
                if (value == this.grantedUsers)
                {
                    return;
                }

                try
                {
                    this.doNotRaiseEvent = true;

                    // refresh user folder to avoid duplicate user name if new users are granted
                    // refresh users to know the exact list of users already granted
                    this.Repository.UserFolder.Refresh();
                    // The folder refresh can dispose this node. If it does, the new value is not
                    // stored.
                    if (this.IsDisposed)
                    {
                        return;
                    }

                    string userNotFound = string.Empty;
                    int n;
                    this.Runtime.Roles.GetUsersInRole(this.objVGRole, 0, Int32.MaxValue, out n);

                    this.grantedUsers = value;
                }
                finally
                {
                    this.doNotRaiseEvent = false;
                }
            }
        }

        /// <summary>
        /// Switching this flag off is refused with a warning while any user holds the role. Every
        /// accepted value is written to the server through UpdateRole.
        /// </summary>
        [SRProperty("CanBeGrantedToUserDisplayName", SortPrefix = 5,
             Description = "CanBeGrantedToUserDescription")]
        public bool CanBeGrantedToUser
        {
            get { return this.objVGRole.CanBeGrantedToUser; }
            set
            {
                if (objVGRole.CanBeGrantedToUser && value == false)
                {
                    int n;
                    // Requests a page of a single user. n receives the total count, so n > 0 means
                    // at least one user holds the role.
                    Runtime.Roles.GetUsersInRole(objVGRole, 0, 1, out n);
                    if (n > 0)
                    {
                        MessageBox.Show(SR.Role_CanBeGrantedToUser_NotAllowed, SR.CanBeGrantedToUserDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                this.objVGRole.CanBeGrantedToUser = value;
                Runtime.Roles.UpdateRole(objVGRole);
            }
        }

        [SRProperty("CanBeGrantedToGroupDisplayName", SortPrefix = 5,
            Description = "CanBeGrantedToGroupDescription")]
        public bool CanBeGrantedToGroup
        {
            get { return this.objVGRole.CanBeGrantedToGroup; }
            set
            {
                // Same rule for groups: switching the flag off is refused while GetGroupsFromRole
                // returns any group for the role.
                if (objVGRole.CanBeGrantedToGroup && value == false)
                {
                    if (Repository.Runtime.Groups.GetGroupsFromRole(objVGRole).Count > 0)
                    {
                        MessageBox.Show(SR.Role_CanBeGrantedToGroup_NotAllowed, SR.CanBeGrantedToGroupDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }

                this.objVGRole.CanBeGrantedToGroup = value;
                Runtime.Roles.UpdateRole(objVGRole);
            }
        }

        /// <summary>
        /// True only for an application role whose RoleId matches the application's DefaultRole.
        /// Shared roles, and roles without an application node, never qualify. RemoveRoleNode uses
        /// this to block deletion.
        /// </summary>
        private bool IsDefaultRole
        {
            get
            {
                if (!IsSharedRole && Application != null &&
                    Application.objVGApplication.DefaultRole != null &&
                    Application.objVGApplication.DefaultRole.RoleId == this.Id )
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Matches the application's AnonymousSystemRole. It selects the system-role right in
        /// CanDuplicateRole and blocks deletion in RemoveRoleNode.
        /// </summary>
        private bool IsSystemRole
        {
            get
            {
                if (!IsSharedRole && Application != null &&
                    Application.objVGApplication.AnonymousSystemRole != null &&
                    Application.objVGApplication.AnonymousSystemRole.RoleId == this.Id)
                {
                   return true;                    
                }
                return false;
            }
        }

        /// <summary>
        /// Matches the application's AnonymousRole. Like the default role, this role cannot be
        /// deleted through RemoveRoleNode.
        /// </summary>
        private bool IsAnonymousRole
        {
            get
            {
                if (!IsSharedRole && Application != null &&
                    Application.objVGApplication.AnonymousRole != null &&
                    Application.objVGApplication.AnonymousRole.RoleId == this.Id)
                {
                    return true;
                }
                return false;
            }
        }

        [Browsable(false)]
        internal VGRoleId RoleId
        {
            get
            {
                return objVGRole.RoleId;
            }
        }

        [Browsable(false)]
        public bool IsSharedRole
        {
            get
            {
                return objVGRole.IsSharedRole;
            }
        }

        /// <summary>
        /// Both flags are set only by InitializeAuthorizationVariables. CanUpdateRole also drives
        /// IsReadOnly and IsRenamable there.
        /// </summary>
        internal bool CanUpdateRole
        {
            get;
            set;
        }
        internal bool CanDeleteRole
        {
            get;
            set;
        }

        /// <summary>
        /// Chains to the protected constructor with no runtime. InitializeAuthorizationVariables
        /// therefore takes its error branch and locks every right.
        /// </summary>
        private RoleNode(VGRole role)
            : this(null, role, null)
        {
        }

        private string Msg_RoleCorrupted = "This role is corrupted, you need to remove and re create it";

        /// <summary>
        /// ReloadData runs before Runtime is assigned. It is called with resolveNode false, and the
        /// Description setter returns on doNotSave before it touches Runtime. Rights are computed
        /// last, once both the role and the runtime are set.
        /// </summary>
        protected RoleNode(VGSecurityRuntime runtime, VGRole role, string internalPrefix)
            : base(internalPrefix)
        {
            this.AutoExpand = false;

            this.DefaultAction = ChangeGrantedUsersAction;
            this.objVGRole = role;
            this.ReloadData(role, false);
            this.Runtime = runtime;
            this.InitializeAuthorizationVariables();
           
        }

        /// <summary>
        /// Prefers the application object of the parent's ApplicationNode. Otherwise it asks the
        /// runtime for the application by the role's AppId, which covers a node that is not under a
        /// RoleFolderNode.
        /// </summary>
        private VGApplication GetApplication()
        {
            if (Application != null && Application.objVGApplication != null)
            {
                return Application.objVGApplication;
            }
            return Runtime.Application.GetApplication(objVGRole.RoleId.AppId);
        }

        /// <summary>
        /// Copies the current user's rights from Runtime.Administration into the node's flags. Any
        /// exception, or a missing runtime or role, sets error. The final block then turns off
        /// editing, renaming, granting, revoking, deletion, printing, permission-set changes and
        /// duplication.
        /// </summary>
        private void InitializeAuthorizationVariables()
        {
            bool error = false;
            if (Runtime != null)
            {
                if (objVGRole != null)
                {
                    try
                    {

                        VGAdministrationInstance adminInstance = Runtime.Administration;
                        // Duplication is never offered for the membership manager role. For any
                        // other role the right depends on its kind: shared role, system role, or
                        // application role, where the right is checked against the role's own
                        // application.
                        if ( objVGRole.IsMembershipManagerRole )
                        {
                            this.CanDuplicateRole = false;
                        }
                        else
                        {
                            this.CanDuplicateRole = adminInstance.CanCreateRoles();
                            if ( this.IsSharedRole )
                            {
                                this.CanDuplicateRole = adminInstance.CanCreateSharedRoles();
                            }
                            else if ( this.IsSystemRole )
                            {
                                this.CanDuplicateRole = adminInstance.CanCreateSystemRoles();
                            }
                            else
                            {
                                VGApplication vgApplication;
                                vgApplication = this.GetApplication();
                                this.CanDuplicateRole = adminInstance.CanCreateApplicationRoles(vgApplication);
                            }
                        }

                        CanGrantRevokePermissionSet = adminInstance.CanGrantRevokePermissionSetToRole(objVGRole);
                        CanGrantRevokePermission = adminInstance.CanGrantRevokePermissionToRole(objVGRole);
                        CanUpdateRole = adminInstance.CanUpdateRole(objVGRole);
                        CanDeleteRole = adminInstance.CanDeleteRole(objVGRole);
                        // The read-only state and renaming both follow the update right.
                        IsReadOnly = !CanUpdateRole;
                        IsRenamable = CanUpdateRole;

                        CanBeGranted = adminInstance.CanGrantRevokeRoleToUser(objVGRole);
                        // Revoking uses the same right as granting. The CanBeRevoked getter then
                        // adds the master-admin rule.
                        CanBeRevoked = CanBeGranted;

                        IsDeletable = adminInstance.CanDeleteRole(objVGRole);

                        // Printing needs both read access to the role and the right to generate
                        // documentation.
                        IsPrintable = adminInstance.CanReadRole(objVGRole) && adminInstance.CanGenerateDocumentation();

                    }
                    catch (NullReferenceException)
                    {
                        error = true;
                    }
                    catch (Exception)
                    {
                        error = true;
                    }
                }
                else
                {
                    error = true;
                }
            }
            else
            {
                error = true;
            }

            if (error)
            {
                IsReadOnly = true;
                IsRenamable = false;
                CanBeGranted = false;
                CanBeRevoked = false;
                IsDeletable = false;
                IsPrintable = false;
                CanGrantRevokePermissionSet = false;
                CanDuplicateRole = false;
            }
        }

        /// <summary>
        /// Collects the permission set behind each GrantedPermissionSetLinkNode child, in child
        /// order. With no such child the result is an empty array, not null.
        /// </summary>
        private PermissionSetNode[] GetPermissionSets()
        {

            GrantedPermissionSetLinkNode[] grantedPSetLinkNodes = GetPermissionSetLinkNodes();
            if (grantedPSetLinkNodes.Length == 0)
            {
                return new PermissionSetNode[0];
            }

            PermissionSetNode[] psNodes = new PermissionSetNode[grantedPSetLinkNodes.Length];
            for (int i = 0; i < grantedPSetLinkNodes.Length; i++)
            {
                psNodes[i] = grantedPSetLinkNodes[i].LinkedPermissionSet;
            }

            return psNodes;
        }

        /// <summary>
        /// Keeps only direct children that are GrantedPermissionSetLinkNode instances and copies
        /// them into a new array. Callers can therefore remove children while looping over the
        /// result.
        /// </summary>
        private GrantedPermissionSetLinkNode[] GetPermissionSetLinkNodes()
        {
            ArrayList returnNodes = new ArrayList();
            foreach (Node ndChild in Nodes)
            {
                var node = ndChild as GrantedPermissionSetLinkNode;
                if (node != null)
                {
                    returnNodes.Add(node);
                }
            }

            GrantedPermissionSetLinkNode[] arReturn = new GrantedPermissionSetLinkNode[returnNodes.Count];
            returnNodes.CopyTo(arReturn);

            return arReturn;
        }

        // used to format permission set edit box
        private string ConvertPSetListToString(PermissionSetNode[] currentPSets)
        {
            // Builds one 'Name (Id),' entry per set that has an application, prefixed with
            // 'AppName.' for a shared role. For example, set Read of application Sales in a shared
            // role gives 'Sales.Read (id)'. The trailing comma is cut off, and when there are no
            // entries the result is SR.NoneText.
            System.Text.StringBuilder lstPSetsString = new System.Text.StringBuilder();
            foreach (PermissionSetNode nd in currentPSets)
            {
                if (nd.Application != null)
                {
                    if (IsSharedRole)
                    {
                        lstPSetsString.Append(nd.Application.DisplayName);
                        lstPSetsString.Append('.');
                    }
                    lstPSetsString.Append(nd.DisplayName);
                    lstPSetsString.Append(" (");
                    lstPSetsString.Append(nd.Id);
                    lstPSetsString.Append("),");
                }
            }
            if (lstPSetsString.Length > 0)
            {
                return lstPSetsString.ToString(0, lstPSetsString.Length - 1);
            }
            return SR.NoneText;
        }

        /// <summary>
        /// Deletes the role on the server. Nothing is sent when no repository is known or while
        /// doNotSave is set.
        /// </summary>
        private void Delete()
        {
            if (Repository == null || doNotSave)
            {
                return;
            }
            Runtime.Roles.DeleteRole(objVGRole, true);
        }
      
        /// <summary>
        /// Default action of the node. When granting is allowed, it only refreshes the repository's
        /// user folder.
        /// </summary>
        private void ChangeGrantedUsers()
        {
            if ( !this.CanBeGranted )
            {
                return;
            }

            Repository.UserFolder.Refresh();
        }

        // Add or Remove PermissionSet form Definition on Role
        internal void ChangePermissionSet()
        {
            // Without the permission-set right the command is ignored. On OK the dialog's result
            // map goes to SetPermissionSetsForRole and the role editor is refreshed. The dialog is
            // disposed after either answer.
            if (!CanGrantRevokePermissionSet)
            {
                return;
            }

            ChangePermissionSetsSelectionForm dialog = new ChangePermissionSetsSelectionForm(Repository, objVGRole);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Dictionary<Guid, PermissionSetEntity> lstPSToGrantRevoke = dialog.lstPermissionSetsToGrantRevoke;
                this.SetPermissionSetsForRole(lstPSToGrantRevoke);
                ((RoleEditor)GetEditor()).Refresh();
            }
            dialog.Dispose();
        }
        
        /// <summary>
        /// Applies a map of permission-set choices. Each Granted entry is granted on the server and
        /// gets a link child at once. Revoked entries are collected by RepositoryId and then
        /// revoked against the link children whose linked set Id matches. Other statuses are
        /// ignored. The permissionSets field is rebuilt directly, not through the PermissionSets
        /// setter, so no second grant/revoke pass runs.
        /// </summary>
        internal void SetPermissionSetsForRole(Dictionary<Guid, PermissionSetEntity> lstPSToGrantRevoke)
        {
            var lstPSetToRemove = new List<PermissionSetNode>();
            var lstRevokePSet = new List<Guid>();

            foreach (PermissionSetEntity pSet in lstPSToGrantRevoke.Values)
            {
                switch (pSet.permissionSetStatus)
                {
                    case GrantRevokeStatus.Granted:

                        // PermissionSetNode.Create supplies the node that is used both for the
                        // server grant and as the link target.
                        PermissionSetNode pSetNode = PermissionSetNode.Create(Repository, pSet.objVgPermSet);
                        Runtime.PermissionSets.GrantPermissionSetToRole(objVGRole, pSetNode.objVGPermissionSet);
                        this.AddNode(new GrantedPermissionSetLinkNode(pSetNode), false);
                        break;

                    case GrantRevokeStatus.Revoked:
                        lstRevokePSet.Add(pSet.objVgPermSet.RepositoryId);
                        break;
                    default:
                        break;
                }
            }

            // taking all the unchecked on form and remove permission from applied role.
            foreach (GrantedPermissionSetLinkNode nod in GetPermissionSetLinkNodes())
            {
                // GetPermissionSetLinkNodes returns a copied array, so removing children inside
                // this loop does not disturb the iteration.
                if (lstRevokePSet.Contains(nod.LinkedPermissionSet.Id))
                {
                    Repository.Runtime.PermissionSets.RevokePermissionSetToRole(objVGRole, nod.LinkedPermissionSet.objVGPermissionSet);
                    Nodes.Remove(nod, false);
                }
            }

            // Saving the permission set in the role
            permissionSets = new RolePermissionSet(this, GetPermissionSets());

            // Refreshes the property grid so the new set list is shown.
            RefreshProperties();
        }

        /// <summary>
        /// Makes the link children match the permission sets the server reports for the role.
        /// Missing sets get a new link, existing links reload their set's server data, and links
        /// whose set is no longer reported are removed. Existing links are indexed by linked set
        /// Id; when two links share an Id, the first one is kept.
        /// </summary>
        internal void RefreshGrantedPermissionSetLinkNodesForRole()
        {
            List<Guid> psetIds = new List<Guid>();
            var lstPSetNToRemove = new List<Guid>();

            var permSetNodes = new Dictionary<Guid, GrantedPermissionSetLinkNode>();
            foreach (var nd in this.Nodes.OfType<GrantedPermissionSetLinkNode>())
            {
                if (!permSetNodes.ContainsKey(nd.LinkedPermissionSet.Id))
                {
                    permSetNodes.Add(nd.LinkedPermissionSet.Id, nd);
                }
            }

            // Each reported id is recorded in psetIds. The removal pass below keeps only links
            // whose set Id is in this list.
            foreach (VGPermissionSet pSet in Repository.Runtime.PermissionSets.GetPermissionSetInRole(objVGRole))
            {
                psetIds.Add(pSet.RepositoryId);

                if (!permSetNodes.ContainsKey(pSet.RepositoryId))
                { // not yet referenced in role
                    PermissionSetNode pSetNode = PermissionSetNode.Create(Repository, pSet);
                    // Create can return null. Such a set still counts as granted in psetIds but
                    // gets no link.
                    if (pSetNode != null)
                    {
                        GrantedPermissionSetLinkNode nd = new GrantedPermissionSetLinkNode(pSetNode);
                        this.AddNode(nd, false);
                    }
                }
                else
                { // already referenced in role, just need to update node
                    GrantedPermissionSetLinkNode n = permSetNodes[pSet.RepositoryId];
                    if (n != null)
                    {
                        n.LinkedPermissionSet.objVGPermissionSet = pSet;
                        n.LinkedPermissionSet.ReloadData(pSet, false);
                    }
                }
            }

            // taking all the un granted permission from the permission array
            var tmppNToRemove = new List<GrantedPermissionSetLinkNode>();
            // Stale links are collected first and removed in a second loop, so the OfType query is
            // not enumerated while the child collection changes.
            foreach (GrantedPermissionSetLinkNode nd in this.Nodes.OfType<GrantedPermissionSetLinkNode>())
            {
                if (!psetIds.Contains(nd.LinkedPermissionSet.Id))
                {
                    tmppNToRemove.Add(nd);
                }
            }

            //remove permission which are not contained in psetIds
            foreach (GrantedPermissionSetLinkNode nd in tmppNToRemove)
            {
                Nodes.Remove(nd, false);
            }

            // The wrapper is assigned through the PermissionSets setter. During ReloadData
            // doNotSave is set, so only the cache is replaced. At other times the setter compares
            // the wrapper with the current sets and grants or revokes the differences on the
            // server.
            this.PermissionSets = new RolePermissionSet(this, ConvertGrantedPermissionSetNodesToPSNodes(this.Nodes.OfType<GrantedPermissionSetLinkNode>()).ToArray());
        }

        /// <summary>
        /// Does nothing without the right to read permissions. Otherwise it fetches the role from
        /// the server, unless RefreshRole has just done so or the node is being removed. It then
        /// aligns the GrantedPermissionNode children with objVGRole.GrantedPermissions: missing
        /// ones are added, existing ones reloaded, and ones no longer granted removed.
        /// </summary>
        internal void RefreshGrantedPermissionsLinkNodesForRole()
        {
            if (!Runtime.Administration.CanReadPermission())
            {
                return;
            }

            // refreshing all children
            var permissionNodes = new Dictionary<Guid, GrantedPermissionNode>();
            var lstPNodes = this.Nodes.OfType<GrantedPermissionNode>();
            foreach (var nodes in lstPNodes)
            {
                // Indexed with Dictionary.Add by permission Id, so each permission is expected in
                // at most one child node.
                permissionNodes.Add(nodes.GrantedPermission.Id, nodes);
            }

            List<Guid> permIds = new List<Guid>();

            //adding all the un granted permission in the permission array
            if (!IsobjVGRoleRefreshed && !IsRemoving)
            {
                Runtime.Roles.Refresh(this.objVGRole);
            }

            foreach (VGPermission perm in objVGRole.GrantedPermissions)
            {
                permIds.Add(perm.Id);

                if (!permissionNodes.ContainsKey(perm.Id))
                {
                    // A failure while building or reloading a permission node becomes a log entry
                    // marked with Msg_RoleCorrupted, when a log service is available, and the
                    // remaining permissions are still processed. The Id is already in permIds, so
                    // an existing node for it is not removed.
                    try
                    {
                        GrantedPermissionNode node = new GrantedPermissionNode(Repository, this, perm);
                        this.AddNode(node, false);
                    }
                    catch (Exception e)
                    {
                        IDisplayLogService logService = ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;
                        if (logService != null)
                        {
                            String sMsg = e.Message;
                            LogNode log = new LogNode(this, sMsg);
                            log.Description = Msg_RoleCorrupted;
                            logService.AddItem(log);
                        }
                        continue;
                    }
                }
                else
                {
                    try
                    {
                        permissionNodes[perm.Id].GrantedPermission.ReloadData(false);
                    }
                    catch (Exception e)
                    {
                        IDisplayLogService logService = ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;
                        if (logService != null)
                        {
                            String sMsg = e.Message;
                            LogNode log = new LogNode(this, sMsg);
                            log.Description = Msg_RoleCorrupted;
                            logService.AddItem(log);
                        }
                    }
                }
            }

            // taking all the un granted permission from the permission array
            var lstPNodesToRemove = new List<GrantedPermissionNode>();
            // lstPNodes is a lazy OfType query, so it is evaluated again here and also sees the
            // nodes added above. Those nodes are in permIds, so they stay.
            foreach (GrantedPermissionNode nd in lstPNodes)
            {
                if (!permIds.Contains(nd.GrantedPermission.Id))
                {
                    lstPNodesToRemove.Add(nd);
                }
            }

            //remove permission which are not contained in permIds
            foreach (GrantedPermissionNode nd in lstPNodesToRemove)
            {
                Nodes.Remove(nd, false);
            }
        }

        /// <summary>
        /// Same alignment as RefreshGrantedPermissionSetLinkNodesForRole, but the granted ids come
        /// from the role object's own PermissionSets list and are looked up among the permission
        /// sets of the role's application. Ids not found there count as not granted, so their links
        /// are removed. An Application node is needed here.
        /// </summary>
        internal void RefreshGrantedPermissionSetLinkNodesForRole1()
        {
            List<Guid> lstPSetIds = new List<Guid>();
            List<Guid> lstPSId = new List<Guid>();

            var permSetNodes = new Dictionary<Guid, GrantedPermissionSetLinkNode>();
            foreach (var nd in this.Nodes.OfType<GrantedPermissionSetLinkNode>())
            {
                if (!permSetNodes.ContainsKey(nd.LinkedPermissionSet.Id))
                {
                    permSetNodes.Add(nd.LinkedPermissionSet.Id, nd);
                }
            }

            var rolePSets = objVGRole.PermissionSets;
            var lstAppPermissionSets = Repository.Runtime.PermissionSets.GetPermissionSetByApplication(Application.objVGApplication).ToList();

            var lstPermSetForRole = new List<VGPermissionSet>();

            foreach (var permSetId in rolePSets)
            {
                var pSet = lstAppPermissionSets.Find(x => x.Id == permSetId);
                if (pSet != null)
                {
                    lstPermSetForRole.Add(pSet);
                }
            }

            foreach (VGPermissionSet pSet in lstPermSetForRole)
            {
                lstPSetIds.Add(pSet.RepositoryId);

                if (!permSetNodes.ContainsKey(pSet.RepositoryId))
                { // not yet referenced in role
                    PermissionSetNode pSetNode = PermissionSetNode.Create(Repository, pSet);
                    if (pSetNode != null)
                    {
                        GrantedPermissionSetLinkNode nd = new GrantedPermissionSetLinkNode(pSetNode);
                        this.AddNode(nd, false);
                    }
                }
                else
                { // already referenced in role, just need to update node
                    GrantedPermissionSetLinkNode n = permSetNodes[pSet.RepositoryId];
                    if (n != null)
                    {
                        n.LinkedPermissionSet.objVGPermissionSet = pSet;
                        n.LinkedPermissionSet.ReloadData(pSet, false);
                    }
                }
            }

            // taking all the un granted permission from the permission array
            var lstPPSetNToRemove = new List<GrantedPermissionSetLinkNode>();
            foreach (GrantedPermissionSetLinkNode nd in this.Nodes.OfType<GrantedPermissionSetLinkNode>())
            {
                if (!lstPSetIds.Contains(nd.LinkedPermissionSet.Id))
                {
                    lstPPSetNToRemove.Add(nd);
                }
            }


            //remove permission which are not contained in lstPSetIds
            foreach (GrantedPermissionSetLinkNode nd in lstPPSetNToRemove)
            {
                Nodes.Remove(nd, false);
            }

            // update Private variable
            this.PermissionSets = new RolePermissionSet(this, ConvertGrantedPermissionSetNodesToPSNodes(this.Nodes.OfType<GrantedPermissionSetLinkNode>()).ToArray());
        }

        /// <summary>
        /// Unwraps each link to its linked permission set and keeps the order.
        /// </summary>
        private List<PermissionSetNode> ConvertGrantedPermissionSetNodesToPSNodes(IEnumerable<GrantedPermissionSetLinkNode> lstGrantedPermissionSetLinkNodes)
        {
            List<PermissionSetNode> returnNodes = new List<PermissionSetNode>();


            foreach (var ndChild in lstGrantedPermissionSetLinkNodes)
            {
                returnNodes.Add(((GrantedPermissionSetLinkNode)ndChild).LinkedPermissionSet);
            }

            return returnNodes;
        }

        /// <summary>
        /// Adds a user only when the cache exists and does not already contain that user, so a user
        /// returned twice by the server appears once.
        /// </summary>
        internal void AddGrantedUser(VGMembershipUser user)
        {
            if ( this.grantedUsers != null && ! this.grantedUsers.Contains( user ) )
            {
                this.grantedUsers.Add( user );
            }
        }

        /// <summary>
        /// Does nothing when the cache has not been built yet.
        /// </summary>
        internal void DeleteGrantedUser( VGMembershipUser user )
        {
            if ( this.grantedUsers != null )
            {
                this.grantedUsers.Delete( user );
            }
        }

        /// <summary>
        /// Copies the name, comment and id from role into the node with doNotSave and
        /// DoNotRefreshUI set. The setters reached here therefore do not write back, and the UI is
        /// not refreshed after each step. With resolveNode true it also rebuilds the permission-set
        /// links, the granted permission children and the wrappers over both. It ends by refreshing
        /// properties and raising a Reload change event, then clears doNotSave.
        /// </summary>
        internal void ReloadData(VGRole role, bool resolveNode)
        {
            this.doNotSave = true;
            DoNotRefreshUI = true;
            this.objVGRole = role;
            this.RenameWithoutChecking(role.Name, false); // do not do UT checking

            Description = role.Comment;
            ChangeId(role.RoleId.RoleId);

            if (resolveNode)
            {
                // Links are aligned first, so the PermissionSets wrapper below is built from the
                // current children.
                RefreshGrantedPermissionSetLinkNodesForRole();

                var lstPSets = new List<PermissionSetNode>();
                var lstGPNodes = new List<GrantedPermissionNode>();

                foreach (var nd in this.Nodes.OfType<GrantedPermissionSetLinkNode>())
                {
                    lstPSets.Add(nd.LinkedPermissionSet);
                }

                this.PermissionSets = new RolePermissionSet(this, lstPSets.ToArray());
                
                // When called from RefreshRole, IsobjVGRoleRefreshed is already true, so this call
                // does not fetch the role again.
                RefreshGrantedPermissionsLinkNodesForRole();

                foreach (var nd in this.Nodes.OfType<GrantedPermissionNode>())
                {
                    lstGPNodes.Add(nd);
                }

                this.GrantedPermissions = new GrantedPermissionsArray(this, lstGPNodes.ToArray());
            }

            DoNotRefreshUI = false;
            RefreshProperties( true );
            OnChanged(new NodeChangedEventArgs(NodeChangedAction.Reload, this, Parent, false));

            this.doNotSave = false;
        }

        /// <summary>
        /// Uses the same display-name rule as permission sets.
        /// </summary>
        internal static string CalculateDisplayName(string name, VGGrantedPermissionAttributeCollection attributes)
        {
            return PermissionSetNode.CalculateDisplayName(name, attributes);
        }

        /// <summary>
        /// A link child that points to a RoleNode and sits under a PermissionNode is not passed to
        /// the base handler. Every other link is.
        /// </summary>
        protected override void OnLinkAdded(object sender, NodeChangedEventArgs e)
        {
            if (((LinkNode)e.Node).LinkedNode is RoleNode)
            {
                if (e.Node.Parent is PermissionNode)
                {            //node added is a link towards a Role : grant permission to Role menu
                    return;
                }
            }
            base.OnLinkAdded(sender, e);
        }

        /// <summary>
        /// Keeps one RoleEditor per node. A new one is made when none exists or the node is
        /// disposed, and the editor is refreshed on every call.
        /// </summary>
        public override VGEditor GetEditor()
        {
            if (this._editor == null || IsDisposed)
                this._editor = new RoleEditor(this);
            ((RoleEditor)this._editor).Refresh();
            return this._editor;
        }

        /// <summary>
        /// For a shared role the candidate is checked with a leading '#', matching what the Name
        /// setter stores. For example, 'Audit' is validated as '#Audit'.
        /// </summary>
        public override bool IsNewNameValid(string newName, bool throwOnError)
        {
            if (IsSharedRole && !newName.StartsWith("#"))
            {
                newName = '#' + newName;
            }

            return base.IsNewNameValid(newName, throwOnError);
        }

        /// <summary>
        /// Nothing to do here: the setters send each change to the server at once through
        /// Runtime.Roles.
        /// </summary>
        public override void Save()
        {

        }

        /// <summary>
        /// Deletes the role on the server before the base removal runs.
        /// </summary>
        public override void RemoveFromMenuAction()
        {

            Delete();


            base.RemoveFromMenuAction();

        }

        /// <summary>
        /// Maps the permission set ids stored on the role to existing PermissionSetNode instances
        /// and skips ids that have no node. The result is cached as the PermissionSets wrapper.
        /// doNotSave is reset in finally even if building the wrapper throws.
        /// </summary>
        protected override void ResolveNodeReferences()
        {
            base.ResolveNodeReferences();
            if (objVGRole.PermissionSets.Length != 0)
            {
                ArrayList applicationList = new ArrayList();
                foreach (Guid appId in objVGRole.PermissionSets)
                {
                    PermissionSetNode node = PermissionSetNode.Find(Repository, appId);
                    if (node != null)
                    {
                        applicationList.Add(node);
                    }
                }

                PermissionSetNode[] nodes = new PermissionSetNode[applicationList.Count];
                applicationList.CopyTo(nodes);

                // do not save since data is already on server
                doNotSave = true;
                try
                {
                    PermissionSets = new RolePermissionSet(this, nodes);
                }
                finally
                {
                    doNotSave = false;
                }
            }
        }
        /// <summary>
        /// Writes a document only when IsPrintable is true, which needs both read and documentation
        /// rights. Otherwise filepath is left untouched.
        /// </summary>
        public override void GenerateDocumentationUsingAPI(string filepath, PageSize Pagesize, VGDocumentationItem DocumentationOptions)
        {
            if (IsPrintable)
            {
                CommonUIHelper.CommonUIHelperFunctions.GenerateDocumentation(Repository.Runtime, filepath, Pagesize, DocumentationOptions, this.objVGRole);
            }
        }

        #region Event management

        /// <summary>
        /// When a link to a permission set is removed with SaveData, the cached wrapper is dropped
        /// so the PermissionSets getter rebuilds it from the remaining children.
        /// </summary>
        protected override void OnChildRemoved(NodeChangedEventArgs e)
        {

            if (e.SaveData && e.Node is LinkNode &&
                ((LinkNode)e.Node).LinkedNode is PermissionSetNode)
            {
                permissionSets = null;
            }

            base.OnChildRemoved(e);
        }

        /// <summary>
        /// The role is deleted on the server only for removals that save data. Delete still checks
        /// Repository and doNotSave itself.
        /// </summary>
        protected override void OnRemoved(NodeChangedEventArgs e)
        {
            if (e.SaveData)
            {
                Delete();
            }
            base.OnRemoved(e);
        }
        #endregion



        /// <summary>
        /// Accepts dropped users as a copy when granting is allowed and at least one user is
        /// dragged. Otherwise the drop shows no effect.
        /// </summary>
        public override bool CanReceiveDragDrop(DraggedUsers draggedUsers, DragEventArgs e)
        {
            if ( this.CanBeGranted && draggedUsers.lstUsers.Count > 0 )
            {
                e.Effect = DragDropEffects.Copy;
                return true;
            }
            else
            {
                e.Effect = DragDropEffects.None;
                return false;
            }
        }

        /// <summary>
        /// Re-reads the update, permission-set and user-grant rights, then unwraps a dragged link
        /// to its target. A permission set is accepted when it allows this role, belongs to the
        /// role's application (a shared role takes any) and is not linked yet. A permission is
        /// accepted when it belongs to the application and is not granted yet. Any other node, or
        /// any exception, returns false.
        /// </summary>
        public override bool CanReceiveDragDrop(DraggedItem dragItem, DragEventArgs e)
        {
            try
            {
                Node extractedItem = null;
                if ( this.Repository != null )
                {
                    // Rights are read again on every drag-over, so a change in the user's rights
                    // takes effect without rebuilding the node.
                    this.IsReadOnly = ! this.Repository.Runtime.Administration.CanUpdateRole( this.objVGRole );
                    this.CanGrantRevokePermissionSet = Runtime.Administration.CanGrantRevokePermissionSetToRole(objVGRole);
                    this.CanBeGranted = Runtime.Administration.CanGrantRevokeRoleToUser(objVGRole);
                }

                if (dragItem.Node is LinkNode)
                {
                    extractedItem = ((LinkNode)dragItem.Node).LinkedNode;
                }
                else
                {
                    extractedItem = dragItem.Node;
                }

                //checking if node is a PermissionSetNode
                if ( ( extractedItem is PermissionSetNode ) && this.CanGrantRevokePermissionSet )
                {
                    e.Effect = DragDropEffects.Copy;
                    PermissionSetNode psetDragged = (PermissionSetNode)extractedItem;

                    // The dragged set can refuse the grant through CanGrantRole.
                    if (!psetDragged.CanGrantRole(this))
                    {
                        return false;
                    }

                    //check that the permission set has the good applicationId
                    if (!IsSharedRole && objVGRole.ApplicationId != psetDragged.Application.Application.ApplicationId)
                    {
                        return false;
                    }

                    //if drag and drope permission set is already present then 
                    foreach (PermissionSetNode pSetNode in PermissionSets.PermissionSets)
                    {
                        if (pSetNode == psetDragged)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else if ( ( extractedItem is PermissionNode ) && this.CanGrantRevokePermission )
                {
                    e.Effect = DragDropEffects.Copy;
                    PermissionNode permDragged = (PermissionNode)extractedItem;

                    //check that the permission set has the good applicationId
                    if (!IsSharedRole && objVGRole.ApplicationId != permDragged.Application.Application.ApplicationId)
                    {
                        return false;
                    }

                    // Reading GrantedPermissions can build the array, which first aligns the
                    // children with the role object.
                    foreach (GrantedPermissionNode nd in GrantedPermissions.GrantedPermissions)
                    {
                        if (nd.Id == permDragged.Id)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override void DragDropAction(DraggedItem dragItem, DragDropEffects effect)
        {
            // An effect of 0 is DragDropEffects.None, meaning the drop was refused.
            if ( effect == 0 )
            {
                return;
            }
            Node extractedItem = null;

            //checking if node is a LinkNode
            if (dragItem.Node is LinkNode)
            {
                extractedItem = ((LinkNode)dragItem.Node).LinkedNode;
            }
            else
            {
                extractedItem = dragItem.Node;
            }

            //checking if node is a PermissionSetNode
            if (extractedItem is PermissionSetNode)
            {
                PermissionSetNode permDragged = (PermissionSetNode)extractedItem;

                // check that the permission set has the good applicationId
                if (!IsSharedRole && objVGRole.ApplicationId != permDragged.Application.Application.ApplicationId)
                {
                    return;
                }

                // The dropped set is appended and the array is assigned through the PermissionSets
                // setter, which grants it on the server and adds its link. For example, two linked
                // sets become a three-element array and only the new set is granted.
                PermissionSetNode[] currentPSets = new PermissionSetNode[PermissionSets.PermissionSets.Length + 1];
                PermissionSets.PermissionSets.CopyTo(currentPSets, 0);

                currentPSets[currentPSets.Length - 1] = (PermissionSetNode)extractedItem;

                PermissionSets = new RolePermissionSet(this, currentPSets);
                
            }
            else if (extractedItem is PermissionNode || extractedItem is GrantedPermissionNode)
            {
                // Permissions are granted by drop only when the node is editable.
                if (IsReadOnly)
                {
                    return;
                }

                PermissionNode permDragged;
                // A GrantedPermissionNode dragged from another role is reduced to its permission
                // for the checks below.
                if (extractedItem is GrantedPermissionNode)
                {
                    permDragged = ((GrantedPermissionNode)extractedItem).GrantedPermission;
                }
                else
                {
                    permDragged = (PermissionNode)extractedItem;
                }

                // check that the permission set has the good applicationId
                if (!IsSharedRole && objVGRole.ApplicationId != permDragged.Application.Application.ApplicationId)
                {
                    return;
                }

                //if drag and drope permission set is already present then 
                foreach (GrantedPermissionNode nd in this.GetGrantedPermissionNodesForRole())
                {
                    // Compared by reference with the permission of each granted child.
                    // GetGrantedPermissionNodesForRole aligns the children before this comparison.
                    if (nd.GrantedPermission == permDragged)
                    {
                        return;
                    }
                }


                // A granted node from another role is cloned, not reused. A plain permission gets
                // a new GrantedPermissionNode.
                if (extractedItem is GrantedPermissionNode)
                {
                    //show permission attributes form here
                    GrantPermissionAndAddLinkNode(((GrantedPermissionNode)extractedItem).Clone());
                }
                else
                {
                    //show permission attributes form here
                    GrantedPermissionNode grantedNode = new GrantedPermissionNode(Repository,
                                                                        this, permDragged.objVGPermission);
                    GrantPermissionAndAddLinkNode(grantedNode);
                }
            }
        }

        //event fired when user are dropped on a roleNode in the treeview
        public override void DragDropAction(DraggedUsers users, DragDropEffects effect)
        {
            // Grants the role to all dropped users in a single AddUsersToRole call.
            if ( effect == 0 )
            {
                return;
            }
            IEnumerable<String> lstUserIds = from u in users.lstUsers select u.UserID;

            IEnumerable<VGMembershipUser> lstUsersFromWhichToGrantRevoke = from u in users.lstUsers select u.objUser;
            Runtime.Roles.AddUsersToRole(lstUsersFromWhichToGrantRevoke.ToList(), objVGRole);

        }

        #region properties

        [SRProperty("IdPropertyName", SortPrefix = 998, Description = "IdPropertyDescription")]
        public override Guid Id { get { return base.Id; } }

        protected override DesignerVerbCollection Verbs
        {
            get
            {
                return base.Verbs;
            }
        }

        [VGEditorBrowsable(VGEditorBrowsableState.Never)]
        public override bool IsReadOnly
        {
            get
            {
                return base.IsReadOnly;
            }
            set
            {
                base.IsReadOnly = value;
            }
        }

        /// <summary>
        /// A disposed node reports false.
        /// </summary>
        [ReadOnly(true)]
        [SRProperty("IsBuiltInRolePropertyName", SortPrefix = 10,
                Description = "IsBuiltInPropertyDescription")]
        public override bool IsBuiltIn
        {
            get
            {
                if (IsDisposed)
                {
                    return false;
                }
                return this.objVGRole.IsBuiltIn;
            }
        }

        /// <summary>
        /// Returns the same value as IsBuiltIn, including false once the node is disposed.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsRoleForConsole
        {
            get
            {
                if (IsDisposed)
                {
                    return false;
                }
                return this.objVGRole.IsBuiltIn;
            }
        }

        /// <summary>
        /// False in this class; a subclass can override it.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsSpecialRole
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// After the base setup, GrantedUsers is read-only unless granting is allowed.
        /// PermissionSets and GrantedPermissions follow CanGrantRevokePermissionSet and
        /// CanGrantRevokePermission, and their names are compared in lower case.
        /// </summary>
        protected override void SetPropertyDescriptor(SRPropertyDescriptor prop)
        {
            base.SetPropertyDescriptor(prop);

            if (prop.Name.CompareTo("GrantedUsers") == 0)
            {
                prop.SetReadOnly(!CanBeGranted);
                return;
            }

            if (IsBuiltIn && prop.IsReadOnly && prop.Name.CompareTo("PermissionSet") == 0)
            {
                prop.SetReadOnly(true);
            }
            else if (prop.Name.ToLower() == "permissionsets")
            {
                prop.SetReadOnly(!this.CanGrantRevokePermissionSet);
            }

            // On a built-in role, a GrantedPermissions descriptor that is already read-only stays
            // read-only and returns before the rights-based rule.
            if (IsBuiltIn && prop.IsReadOnly && prop.Name.CompareTo("GrantedPermissions") == 0)
            {
                prop.SetReadOnly(true);
                return;
            }
            else if (prop.Name.ToLower() == "grantedpermissions")
            {
                prop.SetReadOnly(!this.CanGrantRevokePermission);                
            }
        }

        /// <summary>
        /// Only shared roles do work here. Their permission sets and granted permissions can come
        /// from several applications, so the distinct application ids are gathered. Each matching
        /// application node still loading for the first time is then refreshed. Application roles
        /// skip this step.
        /// </summary>
        public override void Refresh()
        {
            if (this.IsSharedRole)
            {
                // check that organisation specific item are present
                var lstDistinctAppIds = new List<Guid>();

                VGPermissionSetCollection pSets = Runtime.PermissionSets.GetPermissionSetInRole(objVGRole);
                List<VGPermission> lstGrantedPermissions = objVGRole.GrantedPermissions;

                foreach (var objAppId in pSets.PermissionSets.Select(x => x.ApplicationId).Distinct())
                {
                    if (!lstDistinctAppIds.Contains(objAppId))
                    {
                        lstDistinctAppIds.Add(objAppId);
                    }
                }

                foreach (var objAppId in lstGrantedPermissions.Select(x => x.ApplicationId).Distinct())
                {
                    if (!lstDistinctAppIds.Contains(objAppId))
                    {
                        lstDistinctAppIds.Add(objAppId);
                    }
                }

                // Cross join of the repository's application nodes with the collected ids, kept
                // where the node Id equals an id. An id without an application node is skipped.
                var lstAppNode = (from AppNode in Repository.ApplicationNodes
                                  from AppId in lstDistinctAppIds
                                  select new { AppNode, AppId }).Where(a => a.AppNode.Id == a.AppId).Select(a => a.AppNode);

                foreach (var objAppNode in lstAppNode)
                {
                    if (objAppNode.IsFirstTimeLoading)
                    {
                        objAppNode.Refresh();
                    }
                }
            }
        }        

        #endregion

        protected override void OnRenamed(NodeChangedEventArgs e)
        {
            base.OnRenamed(e);
        }

        /// <summary>
        /// With isRefreshNeeded the role is fetched from the server first, and IsobjVGRoleRefreshed
        /// stays true during ReloadData so the permission refresh inside does not fetch it again.
        /// The flag is reset afterwards.
        /// </summary>
        internal void RefreshRole(bool isRefreshNeeded)
        {
            //refreshing obrole
            if (isRefreshNeeded)
            {
                Runtime.Roles.Refresh(this.objVGRole);
                this.IsobjVGRoleRefreshed = true;
            }

            this.ReloadData(objVGRole, true);
            //setting flag variable again to default
            if (isRefreshNeeded)
            {
                IsobjVGRoleRefreshed = false;
            }
        }

        /// <summary>
        /// Throws for a node that belongs to another role. Otherwise it revokes on the server,
        /// drops the GrantedPermissions cache so the next read rebuilds it, and removes the node.
        /// </summary>
        internal void RevokePermissionAndRemoveLinkNode(GrantedPermissionNode node)
        {
            if (node.Role != this)
            {
                throw new ArgumentException("the permission is not granted to the role");
            }

            Runtime.Roles.RevokePermissionFromRole(objVGRole, node.GrantedPermission.objVGPermission);
            grantedPerms = null;
            node.RemoveNode(false);
        }

        /// <summary>
        /// Rights are recomputed each time the menu is built, so the flags passed to the Duplicate,
        /// Change permission sets and Change permissions items match the user's current rights.
        /// Refresh is bound to F5.
        /// </summary>
        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            InitializeAuthorizationVariables();
            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);

            MenuItems.Add(new NodeMenuItem(SR.RefreshMenuText,
                                                RefreshAction.ToString(),
                                                this,
                                                Keys.F5,
                                                SR.RefreshStatusBarText,
                                                InsertionPoint.Main,
                                                true,
                                                NamedImage.CreateImage(new Bitmap(ImageResource.Refresh), "Refresh")));

            MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Main));

            NamedImage roleImage = null;
            if (IsSharedRole)
            {
                // The Duplicate item shows the shared-role icon for a shared role and the RoleNode
                // type image for any other role.
                roleImage = NamedImage.CreateImage(new Bitmap(ImageResource.SharedRoleNode.ToBitmap()), "SharedRoleNode");
            }
            else
            {
                roleImage = NamedImage.CreateImage(typeof(RoleNode));
            }

            MenuItems.Add(new NodeMenuItem(ResourceFiles.RoleResources.DuplicateRole,
                                               DuplicateRoleAction,
                                               this,
                                               Keys.None,
                                               ResourceFiles.RoleResources.DuplicateRoleStatusBarText,
                                               InsertionPoint.Main,
                                               this.CanDuplicateRole,
                                               roleImage));

            MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Main));

            MenuItems.Add(new NodeMenuItem(SR.ChangePermissionSetMenuText,
                                               ChangePermissionSetAction,
                                               this,
                                               Keys.None,
                                               SR.ChangePermissionSetStatusBarText,
                                               InsertionPoint.Main,
                                               CanGrantRevokePermissionSet,
                                               NamedImage.CreateImage(typeof(PermissionSetNode))));

            MenuItems.Add(new NodeMenuItem(SR.ChangeGrantedPermissionsMenuText,
                                               ChangePermissionAction,
                                               this,
                                               Keys.None,
                                               SR.ChangeGrantedPermissionsForRoleStatusBarText,
                                               InsertionPoint.Main,
                                               CanGrantRevokePermission,
                                               NamedImage.CreateImage(typeof(PermissionNode))));
        }

        public override void MenuAction(string command)
        {
            // Refresh runs first, which for a shared role loads the applications it references. If
            // that disposed the node, the command is dropped.
            this.Refresh();

            if (IsDisposed)
            {
                return;
            }

            switch (command)
            {
                case ChangeGrantedUsersAction:
                    ChangeGrantedUsers();
                    break;
                case ChangePermissionSetAction:
                    ChangePermissionSet();
                    break;
                case RefreshAction:
                    RefreshRole(true);
                    break;
                // RemoveNodeAction goes to RemoveRoleNode for its extra checks and confirmations.
                // Unknown commands fall through to the base.
                case "RemoveNodeAction":
                    RemoveRoleNode();
                    break;
                case "RenameAction":
                    base.MenuAction(command);
                    break;
                case ChangePermissionAction:
                    ChangePermissionForRole();
                    // The property grid is refreshed after the permission changes.
                    RefreshProperties(true);
                    break;
                case DuplicateRoleAction:
                    this.DuplicateRole();
                    break;
                default:
                    base.MenuAction(command);
                    break;
            }
        }

        /// <summary>
        /// The form does the copying. On OK the parent folder is refreshed so the new role appears,
        /// either as a shared-role folder or as an application role folder depending on the role's
        /// kind. Any exception is shown in an UnhandledExceptionForm rather than propagating.
        /// </summary>
        private void DuplicateRole()
        {
            try
            {
                using (new WaitCursor())
                {
                    DuplicateRoleForm form = new DuplicateRoleForm(this.objVGRole, this.Runtime);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        if (this.IsSharedRole)
                        {
                            ((SharedRoleFolderNode)(this.RoleFolder)).Refresh();
                        }
                        else
                        {
                            ((RoleFolderNode)(this.RoleFolder)).RefreshRoleFolder();
                        }

                    }
                }
            }
            catch (Exception ex)
            {                
                UnhandledExceptionForm _UnhandledExceptionForm = new UnhandledExceptionForm(ex, true);
                _UnhandledExceptionForm.MessageText = ex.Message;
                _UnhandledExceptionForm.ShowDialog();
            }
        }


        /// <summary>
        /// Needs the permission right. On OK the choices are applied, the GrantedPermissions cache
        /// is rebuilt from aligned children, and the editor is refreshed.
        /// </summary>
        internal void ChangePermissionForRole()
        {
            if (!CanGrantRevokePermission)
            {
                return;
            }

            ChangePermissionSelectionForm dialog = new ChangePermissionSelectionForm(Repository, objVGRole);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                SetPermissionsForRole(dialog.lstPermissionsToGrantRevoke);
                grantedPerms = new GrantedPermissionsArray(this, this.GetGrantedPermissionNodesForRole());
                ((RoleEditor)GetEditor()).Refresh();
            }
        }

        /// <summary>
        /// For each entry, Granted sends a grant and adds a new GrantedPermissionNode child.
        /// Revoked sends a revoke and passes a newly built GrantedPermissionNode for that
        /// permission to Nodes.Remove. Other statuses change nothing.
        /// </summary>
        private void SetPermissionsForRole(Dictionary<Guid, PermissionEntity> lstPermissionsToGrantRevoke)
        {
            // taking all the checked on form and add permission to the role.
            foreach (PermissionEntity pEntity in lstPermissionsToGrantRevoke.Values)
            {
                repository.Runtime.Permissions.GetPermission(pEntity.objVgPermission.Id);

                switch (pEntity.permissionStatus)
                {
                    case GrantRevokeStatus.Granted:
                        //granting the Permission To the Role
                        Runtime.Roles.GrantPermissionToRole(objVGRole, pEntity.objVgPermission);
                        this.AddNode(new GrantedPermissionNode(repository, this, pEntity.objVgPermission), false);
                        break;
                    case GrantRevokeStatus.Revoked:
                        //revoke the permission from Role
                        Runtime.Roles.RevokePermissionFromRole(objVGRole, pEntity.objVgPermission);
                        Nodes.Remove(new GrantedPermissionNode(repository, this, pEntity.objVgPermission), false);

                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Checks in this order: the deletion right, then the default or anonymous role, then the
        /// system role, each blocking with a message where shown. If users still hold the role, a
        /// Yes/No warning replaces the usual confirmation. Otherwise AskRemoveConfirmation asks.
        /// Only after that does Remove run.
        /// </summary>
        private void RemoveRoleNode()
        {
            if ( !this.IsDeletable )
            {
                return;
            }

            if ( this.IsDefaultRole || this.IsAnonymousRole )
            {
                this.ShowMessage( SR.UnableToDeleteDefaultOrAnonymousRole, SR.DoYouWantToDeleteCaption );
                return;
            }

            if ( this.IsSystemRole )
            {
                this.ShowMessage("This role is system role for an other application");
                return;
            }

            bool askForConfirmation = true;
            // GrantedUsers queries the server here, so the count is current.
            if (GrantedUsers.Count > 0)
            {
                if (ShowMessage(SR.UnableToDeleteGrantedRole,
                                                  SR.DoYouWantToDeleteCaption, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                askForConfirmation = false;
            }

            if (askForConfirmation)
            {
                if (!AskRemoveConfirmation())
                {
                    return;
                }
            }

            Remove();
        }

        /// <summary>
        /// Marks the node deleted before the base removal, so GrantedUsers returns null from then
        /// on.
        /// </summary>
        protected override void RemoveNode(bool notifyParent, bool saveData)
        {
            this.deleted = true;
            base.RemoveNode(notifyParent, saveData);
        }

        /// <summary>
        /// Follows the repository's flag, and is false when no repository is known.
        /// </summary>
        public override bool MustBeRefreshed
        {
            get
            {
                Node parentNode = Repository;
                return (parentNode != null && parentNode.MustBeRefreshed);
            }
        }

        /// <summary>
        /// The getter adds a leading '#' for a shared role whose stored name lacks it.
        /// </summary>
        [SRProperty("NamePropertyName", SortPrefix = 0, IsVisibleInDoc = false,
                Description = "RoleNamePropertyDescription")]
        public override string Name
        {
            get
            {
                String name = base.Name;
                if (IsSharedRole && !name.StartsWith("#"))
                {
                    name = '#' + name;
                }
                return name;
            }
            // Ignored when the node is disposed, during a reload, or when the value equals the
            // current Name. The value is trimmed; for a shared role every leading '#' is stripped
            // and exactly one is added, so ' ##Ops ' becomes '#Ops' and an empty value becomes
            // '#'. The name is stored on the node and the role, sent with UpdateRole, and a Rename
            // change is raised.
            set
            {
                if ( this.IsDisposed )
                {
                   return ;
                }

                if ( this.doNotSave )
                {
                    return;
                }

                if ( this.Name == value )
                {
                    return;
                }

                value = value.Trim();

                String name;
                name = value;
                if (IsSharedRole)
                {
                    if (!string.IsNullOrEmpty(name))
                    {
                        name = name.TrimStart(new[] { '#' });
                    }
                    if (!name.StartsWith("#"))
                    {
                        name = '#' + name;
                    }
                }

                base.Name = name;

                this.objVGRole.Name = name;
                Runtime.Roles.UpdateRole(objVGRole);

                OnChanged(new NodeChangedEventArgs(NodeChangedAction.Rename, this, Parent, false));

            }
        }

        /// <summary>
        /// A shared role gives '#' plus DisplayName. Any other role gives the application's
        /// DisplayName, a dot and its own DisplayName, for example 'Sales.Manager'.
        /// </summary>
        [ReadOnly(true)]
        [SRProperty("RoleFullNamePropertyName", SortPrefix = 0, IsVisibleInDoc = false,
                Description = "RoleNamePropertyDescription")]
        public virtual String FullName
        {
            get
            {
                if ( this.IsSharedRole )
                {
                    return "#" + this.DisplayName;
                }
                return this.Application.DisplayName + "." + this.DisplayName;
            }
        }

        [SRProperty("RoleDescriptionPropertyName", SortPrefix = 90, IsVisibleInDoc = false,
                Description = "RoleDescriptionPropertyDrescription")]
        public override String Description
        {
            get { return base.Description; }
            // An unchanged value returns early. Outside a reload the change needs the update right
            // and is dropped without a message when the right is missing. When allowed, it becomes
            // the role's Comment and is sent with UpdateRole.
            set
            {

                // check permission
                if ( this.Description == value )
                {
                    return;
                }

                // During a reload the description comes from the server and is not written back.
                if ( this.doNotSave )
                {
                    base.Description = value;
                    return;
                }

                if ( !Runtime.Administration.CanUpdateRole( objVGRole ) )
                {
                    return;
                }

                base.Description = value;
                objVGRole.Comment = value;
                Runtime.Roles.UpdateRole( objVGRole );
            }
        }

        /// <summary>
        /// Built once and cached in image. A shared role uses the shared-role icon, with flag
        /// overlays for a shortcut display and for a built-in role. Other roles take the base
        /// image.
        /// </summary>
        public override NamedImage Image
        {
            get
            {
                if ( this.image == null )
                {
                    if ( this.IsSharedRole )
                    {
                        String objVGRoleIcon = "SharedRoleNode.ico";
                        NamedImage.SubIcons iconCode = ( this.DisplayImageAsShortCut ? NamedImage.SubIcons.ShortCut : NamedImage.SubIcons.None );
                        if ( this.IsBuiltIn )
                        {
                            iconCode |= NamedImage.SubIcons.GreenDot;
                        }
                        this.image = NamedImage.CreateImage( this.GetType(), objVGRoleIcon, iconCode );
                    }
                    else
                    {
                        this.image = base.Image;
                    }
                }
                return this.image;
            }
        }

        /// <summary>
        /// Under a lock on the node, clears the cached image, permission-set wrapper and
        /// repository, and disposes the granted-users array. Base disposal follows.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (this)
                {
                    this.image = null;
                    if (grantedUsers != null)
                    {
                        grantedUsers.Dispose();
                        grantedUsers = null;
                    }

                    permissionSets = null;                    
                    repository = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The getter builds the wrapper from the link children when no cache exists.
        /// </summary>
        [Editor(typeof(RolePermissionSetPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SRProperty("RolePermissionSetNameProperty", SortPrefix = 1, IsVisibleInDoc = false,
            Description = "RolePermissionSetDescriptionProperty")]
        internal virtual RolePermissionSet PermissionSets
        {
            get
            {
                if (permissionSets == null)
                {
                    permissionSets = new RolePermissionSet(this, GetPermissionSets());
                }

                return permissionSets;
            }
            // A null value throws, the cached instance is a no-op, and a wrapper built for another
            // role throws. Outside a reload, the new sets are compared by reference with the
            // current ones and the differences are sent to the server.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("PermissionSets");
                }

                if (permissionSets == value)
                {
                    return;
                }

                if (value.Role != this)
                {
                    throw new ArgumentException("the role is not equal to the current role", "PermissionSets.Role");
                }

                // With doNotSave set only the cached wrapper is replaced; nothing is sent to the
                // server.
                if (doNotSave)
                {
                    // do not save data since it's already updated on server
                    this.permissionSets = value;
                    return;
                }


                // get added objvgpermissionSet
                ArrayList added = new ArrayList();

                // get removed objvgpermissionSet
                ArrayList removed = new ArrayList();

                // store current objvgpermissionSet
                PermissionSetNode[] current = this.PermissionSets.PermissionSets;

                // Sets in value but not in current go into removed, and sets in current but not in
                // value go into added. For example, current {A,B} and value {B,C} give removed {C}
                // and added {A}.
                foreach (PermissionSetNode node in value.PermissionSets)
                {
                    bool find = false;
                    foreach (PermissionSetNode role in current)
                    {
                        if (role == node)
                        {
                            find = true;
                            break;
                        }
                    }
                    if (!find)
                    {
                        removed.Add(node);
                    }
                }

                foreach (PermissionSetNode role in current)
                {
                    bool find = false;
                    foreach (PermissionSetNode node in value.PermissionSets)
                    {
                        if (node == role)
                        {
                            find = true;
                            break;
                        }
                    }
                    if (!find)
                    {
                        added.Add(role);
                    }
                }

                // For each set in added, its link child is found, the set is revoked on the server
                // and the link removed. A set without a link is skipped.
                if (added.Count > 0)
                {
                    GrantedPermissionSetLinkNode[] psetNodes = GetPermissionSetLinkNodes();
                    foreach (PermissionSetNode pSetNode in added)
                    {
                        foreach (GrantedPermissionSetLinkNode pNode in psetNodes)
                        {
                            if (pNode.LinkedPermissionSet == pSetNode)
                            {
                                Runtime.PermissionSets.RevokePermissionSetToRole(this.objVGRole, pSetNode.objVGPermissionSet);
                                Nodes.Remove(pNode, false);
                                break;
                            }
                        }
                    }
                }

                // Each set in removed gets a link child and is granted on the server. The new
                // wrapper then becomes the cache.
                foreach (PermissionSetNode pSet in removed)
                {
                    AddNode(new GrantedPermissionSetLinkNode(pSet), false);
                    Runtime.PermissionSets.GrantPermissionSetToRole(this.objVGRole, pSet.objVGPermissionSet);
                }

                this.permissionSets = value;
            }
        }
      
        /// <summary>
        /// Built lazily from children aligned with the role object, except while the node is being
        /// removed, when null can be returned. The grant and revoke paths clear grantedPerms so the
        /// next read rebuilds it.
        /// </summary>
        [Editor(typeof(Role_GrantedPermissionPropertyEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SRProperty("GrantedPermissionsPropertyName", SortPrefix = 3, IsVisibleInDoc = false,
                    Description = "GrantedPermissionsToRolePropertyDescription")]
        internal GrantedPermissionsArray GrantedPermissions
        {
            get
            {
                if ( grantedPerms == null && !this.IsRemoving )
                {                    
                    grantedPerms = new GrantedPermissionsArray( this, this.GetGrantedPermissionNodesForRole() );
                }
                return grantedPerms;
            }
            // A null value throws, and a value without a modification list changes nothing.
            // Otherwise the modifications go to the server and the cache is rebuilt.
            set
            {
                if ( value == null )
                {
                    throw VGTrace.TraceException( new ArgumentNullException( "GrantedPermissions" ) );
                }
                if ( value.lstPermissionsModifiedForRole == null )
                {
                    // the console is not openened in application or memership administration mode
                    return ;
                }

                this.SetPermissionsForRole(value.lstPermissionsModifiedForRole);

                grantedPerms = new GrantedPermissionsArray(this, this.GetGrantedPermissionNodesForRole());
            }
        }

        /// <summary>
        /// Clears the cache so the next GrantedPermissions read rebuilds it.
        /// </summary>
        internal void PermissionNodeArraryRefreshNeeded()
        {
            grantedPerms = null;
        }

        /// <summary>
        /// Aligns the children with the role object's permission list before returning them.
        /// </summary>
        private GrantedPermissionNode[] GetGrantedPermissionNodesForRole()
        {
            this.RefreshPermissionLinkNodeForRole();
            return this.Nodes.OfType<GrantedPermissionNode>().ToArray();
        }
        private GrantedPermissionsArray grantedPerms;

        /// <summary>
        /// Same alignment as RefreshGrantedPermissionsLinkNodesForRole, but it uses objVGRole as it
        /// is and never fetches the role from the server first.
        /// </summary>
        private void RefreshPermissionLinkNodeForRole()
        {
            if (!Runtime.Administration.CanReadPermission())
            {
                return;
            }

            // refreshing all children
            var permissionNodes = new Dictionary<Guid, GrantedPermissionNode>();

            var lstPNodes = this.Nodes.OfType<GrantedPermissionNode>();
            foreach (var nodes in lstPNodes)
            {
                permissionNodes.Add(nodes.GrantedPermission.Id, nodes);
            }

            var permIds = new List<Guid>();
            //adding all the un granted permission in the permission array

            foreach (VGPermission perm in objVGRole.GrantedPermissions)
            {
                permIds.Add(perm.Id);
                if (!permissionNodes.ContainsKey(perm.Id))
                {
                    try
                    {
                        var node = new GrantedPermissionNode(Repository, this, perm);
                        this.AddNode(node, false);
                    }
                    catch (Exception e)
                    {
                        IDisplayLogService logService = ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;
                        if (logService != null)
                        {
                            String sMsg = e.Message;
                            LogNode log = new LogNode(this, sMsg);
                            log.Description = Msg_RoleCorrupted;
                            logService.AddItem(log);
                        }
                        continue;
                    }
                }
                else
                {
                    try
                    {
                        permissionNodes[perm.Id].GrantedPermission.ReloadData(false);
                    }
                    catch (Exception e)
                    {
                        IDisplayLogService logService = ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;
                        if (logService != null)
                        {
                            String sMsg = e.Message;
                            LogNode log = new LogNode(this, sMsg);
                            log.Description = Msg_RoleCorrupted;
                            logService.AddItem(log);
                        }

                    }
                }

            }

            // taking all the un granted permission from the permission array
            var lstPermSet = new List<GrantedPermissionNode>();
            foreach (GrantedPermissionNode nd in lstPNodes)
            {
                if (!permIds.Contains(nd.GrantedPermission.Id))
                {
                    lstPermSet.Add(nd);
                }
            }

            //remove permission which are not contained in permIds
            foreach (GrantedPermissionNode nd in lstPermSet)
            {
                Nodes.Remove(nd, false);
            }
        }

        /// <summary>
        /// Grants on the server before adding the node, and clears the cache so GrantedPermissions
        /// picks up the new node.
        /// </summary>
        private void GrantPermissionAndAddLinkNode(GrantedPermissionNode node)
        {
            Runtime.Roles.GrantPermissionToRole(objVGRole, node.GrantedPermission.objVGPermission);
            grantedPerms = null;
            AddNode(node, false);
        }
      

#region manage instances in memory

        /// <summary>
        /// Static registry shared by all repositories and keyed by RepositoryItemId.Id, so each
        /// role of a repository has one node instance.
        /// </summary>
        private static Dictionary<int, RoleNode> roleNodes = new Dictionary<int, RoleNode>();


        public static RoleNode Create(RepositoryNode rep, VGRole role)
        {
            // Passes the internal prefix "4" to the full overload.
            return Create(rep, role, "4");
        }

        /// <summary>
        /// Returns the registered node for this repository and role when there is one. Otherwise it
        /// builds a node, assigns its repository and key, registers it, and hooks Removed and
        /// Disposed so the entry is dropped again. The membership manager role is keyed by its
        /// ApplicationId, any other role by its RoleId.
        /// </summary>
        public static RoleNode Create(RepositoryNode rep, VGRole role, string internalPrefix)
        {
            Guid roleId = Guid.Empty;

            // must distinct the per application role and the role manager role :
            // for role manager role 
            if ( role.IsMembershipManagerRole )
            {
                roleId = role.ApplicationId;
            }
            else
            {
                roleId = role.RoleId.RoleId;
            }

            RepositoryItemId newId = new RepositoryItemId( rep.InternalId, roleId );
            // Find removes the entry of a disposed node, so the lookup below then misses and a new
            // node is built.
            RoleNode rn = Find( newId );
            if ( roleNodes.TryGetValue( newId.Id, out rn ) )
            {
                return rn;
            }

            rn = new RoleNode( rep.Runtime, role, internalPrefix );
            rn.Repository = rep;
            rn.internalId = newId;
            roleNodes.Add( newId.Id, rn );
            rn.Removed += new NodeChangedEventHandler( OnRoleNodeRemoved );
            rn.Disposed += new EventHandler( OnRoleNodeDisposed );

            return rn;
        }

        public static RoleNode Find(RepositoryNode rep, Guid roleId)
        {
            return Find( new RepositoryItemId( rep.InternalId, roleId ) );
        }

        /// <summary>
        /// A disposed node found in the registry is removed and null is returned.
        /// </summary>
        private static RoleNode Find(RepositoryItemId roleId)
        {
            RoleNode rn = null;
            if ( roleNodes.TryGetValue( roleId.Id, out rn ) )
            {
                if ( rn.IsDisposed )
                {
                    roleNodes.Remove( roleId.Id );
                    return null;
                }
            }
            return rn;
        }

        /// <summary>
        /// Reads the registry directly, without the disposed check that Find performs.
        /// </summary>
        public static bool TryGetRole(RepositoryNode rep, Guid roleId, out RoleNode role)
        {
            RepositoryItemId objVGRoleId = new RepositoryItemId(rep.InternalId, roleId);
            return roleNodes.TryGetValue(objVGRoleId.Id, out role);
        }

        /// <summary>
        /// Drops the registry entry of a removed node and unsubscribes both handlers.
        /// </summary>
        private static void OnRoleNodeRemoved(object sender, NodeChangedEventArgs e)
        {
            roleNodes.Remove(((RoleNode)e.Node).internalId.Id);
            e.Node.Removed -= new NodeChangedEventHandler(OnRoleNodeRemoved);
            e.Node.Disposed -= new EventHandler(OnRoleNodeDisposed);
        }

        /// <summary>
        /// Same cleanup as OnRoleNodeRemoved, triggered by disposal.
        /// </summary>
        private static void OnRoleNodeDisposed(object sender, EventArgs e)
        {
            RoleNode rn = (RoleNode)sender;
            roleNodes.Remove(rn.internalId.Id);
            rn.Removed -= new NodeChangedEventHandler(OnRoleNodeRemoved);
            rn.Disposed -= new EventHandler(OnRoleNodeDisposed);
        }

        /// <summary>
        /// Copies the registry entries whose Repository is the given node (by reference) into an
        /// array trimmed to the number of matches. For example, five registered nodes with two
        /// matches give a two-element array.
        /// </summary>
        public static RoleNode[] GetAllRoles(RepositoryNode repository)
        {
            RoleNode[] nodes = new RoleNode[roleNodes.Count];
            int n = 0;
            foreach (var item in roleNodes.Values)
            {
                RoleNode node = (RoleNode)item;
                if (node.Repository== repository)
                {
                    nodes[n] = node;
                    n++;
                }

            }
            RoleNode[] result = new RoleNode[n];
            System.Array.Copy(nodes, result, n);
            return result;
        }

        /// <summary>
        /// Returns the default name when it is unused. Otherwise it appends (1), (2) and so on
        /// until a name is free: if 'New role' and 'New role(1)' exist, the result is 'New
        /// role(2)'. Numbers use the current UI culture.
        /// </summary>
        internal static String GetNewRoleName(String defaultNewName, Node appOrRepository)
        {
            VGArgumentValidation.CheckForNullReference(defaultNewName, "defaultNewName");

            if (!RoleNameExists(defaultNewName, appOrRepository))
            {
                return defaultNewName;
            }

            int count = 0;
            String objVGRoleName = null;

            do
            {
                count++;

                String suffix = "(" + count.ToString(CultureInfo.CurrentUICulture) + ")";
                objVGRoleName = defaultNewName + suffix;
            }
            while (RoleNameExists(objVGRoleName, appOrRepository));

            return objVGRoleName;
        }

        /// <summary>
        /// Case-insensitive check against the registered nodes of the repository. For a shared-role
        /// folder the name is compared with '#' added, matching the '#' the Name getter adds. An
        /// application node limits the check to its own roles, and a repository checks all roles.
        /// Any other node type throws.
        /// </summary>
        internal static bool RoleNameExists(String name, Node appOrRepository)
        {
            VGArgumentValidation.CheckForNullReference(appOrRepository, "appOrRepository");

            RoleNode[] nodes = null;
            ApplicationNode appNode = null;
            bool isSharedRole = false;
            if (appOrRepository is RepositoryNode)
            {
                nodes = GetAllRoles((RepositoryNode)appOrRepository);
            }
            else if (appOrRepository is ApplicationNode)
            {
                nodes = GetAllRoles(((ApplicationNode)appOrRepository).Repository);
                appNode = (ApplicationNode)appOrRepository;

            }
            else if (appOrRepository is SharedRoleFolderNode)
            {
                nodes = GetAllRoles(((SharedRoleFolderNode)appOrRepository).Repository);
                isSharedRole = true;
            }
            else
            {
                throw new ArgumentException("must be a repository or an application", "appOrRepository");
            }

            for (int i = 0; i < nodes.Length; i++)
            {
                if (isSharedRole)
                {
                    if ( String.Compare( nodes[i].Name, "#" + name, true ) == 0 )
                    {
                        return true;
                    }
                }
                else if (appNode == null || appNode == nodes[i].Application)
                {
                    if ( String.Compare( nodes[i].Name, name, true ) == 0 )
                    {
                        return true;
                    }
                }
            }
            return false;
        }

#endregion

    }
}
