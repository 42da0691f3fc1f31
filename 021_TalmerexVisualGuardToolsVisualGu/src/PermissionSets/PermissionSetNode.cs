namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Security.Permissions;
    using System.Text;
    using System.Windows.Forms;
    using Keys = System.Windows.Forms.Keys;
    using System.ComponentModel;
    using Talmerex.VisualGuard.Common.UI;
    using Talmerex.VisualGuard.Common.UI.Nodes;
    using Talmerex.VisualGuard.Common.UI.Editor;
    using Talmerex.VisualGuard.Security;
    using Talmerex.VisualGuard.Security.Membership;
    using Talmerex.VisualGuard.Security.Scripting.Expressions.Util.TypeConversion;
    using Talmerex.VisualGuard.Security.Common;
    using Talmerex.VisualGuard.Common.UI.PropertyGrid;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
    using System.ComponentModel.Design;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
    using Talmerex.VisualGuard.Security.Tools.Documentation;

    /// <summary>
    /// This class defines a node representing a Permission Set in the repository
    /// </summary>
    public class PermissionSetNode : SRNode
    {
        private PermissionSetRolesArray permSetRoles;
        private SubPermissionSetsArray subPermSets;
        private GrantedPermissionsArray grantedPerms;
        private RepositoryItemId internalId;
        private bool doNotSave;
        private bool canBeGranted;
        private bool removingPSNode;
        private VGSecurityRuntime Runtime;
        private RepositoryNode _RepoNode;

        private string Msg_PermissionSetCorrupted = "This permissionset is corrupted somehow, you need to remove and re create it";

        /// <summary>
        /// True while the current VGPermissionSet has just been refreshed
        /// </summary>
        internal bool IsobjVGPermissionSetRefreshed { get; set; }

        internal VGPermissionSet objVGPermissionSet { get; set; }

        /// <summary>
        /// Get/Set true if we can edit permission
        /// </summary>
        internal bool CanEditPermission { get; set; }

        /// <summary>
        /// Get/Set the Repository
        /// </summary>
        [Browsable(false)]
        public RepositoryNode Repository
        {
            get
            {
                // The application's repository takes precedence. The stored repository is used
                // only while the node is not under an application.
                if (this.Application != null)
                {
                    return this.Application.Repository;
                }
                else if (this._RepoNode != null)
                {
                    return this._RepoNode;
                }
                else
                {
                    return null;
                }
            }
            set { this._RepoNode = value; }
        }
        /// <summary>
        /// Get/Set false if we can not edit subpermission set
        /// </summary>
        internal bool CanEditSubPermissionSet { get; set; }

        /// <summary>
        /// Get the Permission set last modification date time
        /// </summary>
        [SRProperty("LastModificationPropertyName", Description = "LastModificationPropertyDescription", SortPrefix = 95)]
        public DateTime LastModification
        {
            get
            {
                // A disposed node has no permission set, so MaxValue is returned to avoid a null
                // dereference.
                if (this.IsDisposed)
                {
                    return DateTime.MaxValue;
                }

                return this.Repository.ConvertTimeStampToLocalTime(this.objVGPermissionSet.LastModification);
            }
        }

        /// <summary>
        /// This property is set to true if the permission set can be attached to roles.
        /// </summary>
        [VGEditorBrowsable(VGEditorBrowsableState.Never)]
        public bool CanBeGranted
        {
            // A readonly permission set should be grantable to any role
            get { return this.canBeGranted; }
            set
            {
                if (value == this.canBeGranted)
                {
                    return;
                }
                this.canBeGranted = value;
            }
        }

        /// <summary>
        /// Get the full name for the Permission Set
        /// </summary>
        [Browsable(false)]
        public string FullName
        {
            // Throws when the node has no folder parent, because Application is then null.
            get { return this.Application.DisplayName + "." + this.DisplayName; }
        }

        /// <summary>
        /// Get/Set the permissionset roles
        /// </summary>
        [Editor(typeof(PermissionSetRolesPropertyEditor), typeof(UITypeEditor))]
        [SRProperty("PermissionSetRolesPropertyName", Description = "PermissionSetRolesPropertyDescription", SortPrefix = 2, IsVisibleInDoc = false)]
        public PermissionSetRolesArray Roles
        {
            // A readonly permission set should be grantable to any role
            get
            {
                if (this.permSetRoles == null)
                {                    
                    this.permSetRoles = new PermissionSetRolesArray(this, this.GetRefreshedRolesForPermissionSet());
                }
                return this.permSetRoles;
            }
            set
            {
                if (value == null)
                {
                    throw VGTrace.TraceException(new ArgumentNullException("Roles"));
                }

                List<RoleNode> rolesToRemove = new List<RoleNode>();
                List<RoleNode> rolesToAdd = new List<RoleNode>();
                RoleNode[] oldRoles = this.GetRoles();

                // detect all roles to add
                foreach (RoleNode role in value.Roles)
                {
                    bool exist = false;
                    foreach (RoleNode oldRole in oldRoles)
                    {
                        if (oldRole == role)
                        {
                            exist = true;
                            break;
                        }
                    }
                    if (!exist)
                    {
                        rolesToAdd.Add(role);
                    }
                }

                // detect all roles to remove
                foreach (RoleNode oldRole in oldRoles)
                {
                    bool exist = false;
                    foreach (RoleNode role in value.Roles)
                    {
                        if (role == oldRole)
                        {
                            exist = true;
                            break;
                        }
                    }
                    if (!exist)
                    {
                        rolesToRemove.Add(oldRole);
                    }
                }

                // When the edited list equals the current one, nothing is written and permSetRoles
                // keeps its old value.
                if (rolesToAdd.Count == 0 && rolesToRemove.Count == 0)
                {
                    return;
                }

                // update roles
                foreach (RoleNode role in rolesToRemove)
                {
                    PermissionSetNode[] psn = role.PermissionSets.PermissionSets;
                    // psn.Length - 1 assumes this set appears exactly once in the role's list. For
                    // example, 3 sets shrink to 2.
                    PermissionSetNode[] newArray = new PermissionSetNode[psn.Length - 1];
                    int i = 0;

                    foreach (PermissionSetNode p in psn)
                    {
                        if (p != this)
                        {
                            newArray[i] = p;
                            i++;
                        }
                    }
                    // Assigning a new RolePermissionSet is what commits the role change; the
                    // role's setter does the work.
                    role.PermissionSets = new RolePermissionSet(role, newArray);
                }

                foreach (RoleNode role in rolesToAdd)
                {
                    PermissionSetNode[] psn = role.PermissionSets.PermissionSets;
                    // Appends this set as the last entry; for example, a role with 2 sets ends up
                    // with 3.
                    PermissionSetNode[] newArray = new PermissionSetNode[psn.Length + 1];
                    psn.CopyTo(newArray, 0);
                    newArray[psn.Length] = this;
                    role.PermissionSets = new RolePermissionSet(role, newArray);
                }

                this.permSetRoles = value;
            }
        }

        /// <summary>
        /// Get/Set the list of Permission
        /// </summary>
        [Editor(typeof(GrantedPermissionsPropertyEditor), typeof(UITypeEditor))]
        [SRProperty("GrantedPermissionsPropertyName", Description = "GrantedPermissionsPropertyDescription", SortPrefix = 3, IsVisibleInDoc = false)]
        internal GrantedPermissionsArray GrantedPermissions
        {
            get
            {
                // The array is not rebuilt while the node is being removed, so the getter may
                // return null then.
                if (this.grantedPerms == null && !this.IsRemoving)
                {
                    this.grantedPerms = new GrantedPermissionsArray(this, this.GetGrantedPermissionNodes());
                }
                return this.grantedPerms;
            }
            set
            {
                if (value == null)
                {
                    throw VGTrace.TraceException(new ArgumentNullException("GrantedPermissions"));
                }

                if (value == this.grantedPerms)
                {
                    return;
                }

                // Reading GrantedPermissions refreshes from the store when the cache is empty, so
                // the old list is current before the diff.
                GrantedPermissionNode[] oldPerms = new List<GrantedPermissionNode>(this.GrantedPermissions.GrantedPermissions).ToArray();
                List<GrantedPermissionNode> permsToAdd = new List<GrantedPermissionNode>();
                List<GrantedPermissionNode> permsToRemove = new List<GrantedPermissionNode>();

                // Permissions are compared by Id, not by node reference, because the editor
                // returns new node instances.
                IEnumerable<Guid> oldPermsId = this.GrantedPermissions.GrantedPermissions.Select(p => p.Id);
                IEnumerable<Guid> newPermsId = value.GrantedPermissions.Select(p => p.Id);

                foreach (GrantedPermissionNode node in value.GrantedPermissions)
                {
                    if (!oldPermsId.Contains<Guid>(node.Id))
                    {
                        permsToAdd.Add(node);
                    }
                }

                foreach (GrantedPermissionNode node in this.GrantedPermissions.GrantedPermissions)
                {
                    if (!newPermsId.Contains<Guid>(node.Id))
                    {
                        permsToRemove.Add(node);
                    }
                }

                foreach (GrantedPermissionNode node in permsToAdd)
                {
                    // Each grant is written to the store before its node is added to the tree.
                    this.Runtime.PermissionSets.GrantPermissionToPermissionSet(node.GrantedPermission.objVGPermission, this.objVGPermissionSet);
                    this.AddNode(node, false);
                }

                foreach (GrantedPermissionNode node in permsToRemove)
                {
                    // A node to remove must belong to this set; otherwise this throws and any
                    // grants already applied above stay in place.
                    if (node.PermissionSet != this)
                    {
                        throw new ArgumentException("the permission is not granted to the permission set");
                    }
                    this.Runtime.PermissionSets.RevokePermissionToPermissionSet(node.GrantedPermission.objVGPermission, this.objVGPermissionSet);
                    this.Nodes.Remove(node, false);
                }

                this.grantedPerms = value;
            }
        }

        private GrantedPermissionNode[] GetGrantedPermissionNodes()
        {
            this.RefreshPermissionLinkNodeForPermSet();

            return this.Nodes.OfType<GrantedPermissionNode>().ToArray();
        }

        /// <summary>
        /// Get/Set a permission set composed of Permission Set 
        /// </summary>
        [Editor(typeof(SubPermissionSetsPropertyEditor), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [SRProperty("SubPermissionSetsPropertyName", Description = "SubPermissionSetsPropertyDescription", SortPrefix = 3, IsVisibleInDoc = false)]
        internal SubPermissionSetsArray SubPermissionSets
        {
            get
            {
                if (this.subPermSets == null)
                {
                    this.subPermSets = new SubPermissionSetsArray(this, this.GetSubPermissionSets());
                }
                return this.subPermSets;
            }
            set
            {
                if (value == null)
                {
                    throw VGTrace.TraceException(new ArgumentNullException("SubPermissionSets"));
                }
                if (value == this.subPermSets)
                {
                    return;
                }

                List<PermissionSetNode> permToBeAdded = new List<PermissionSetNode>();
                List<SubPermissionSetLinkNode> permToBeRemoved = new List<SubPermissionSetLinkNode>();

                PermissionSetNode[] oldPerms = this.SubPermissionSets.PermissionSets;

                IEnumerable<Guid> oldPermsId = this.SubPermissionSets.PermissionSets.Select(p => p.Id);
                IEnumerable<Guid> newPermsId = value.PermissionSets.Select(p => p.Id);

                foreach (PermissionSetNode node in value.PermissionSets)
                {
                    // ToList is rebuilt on every iteration because the Select over the old array
                    // is lazy.
                    if (!oldPermsId.ToList<Guid>().Contains(node.Id))
                    {
                        permToBeAdded.Add(node);
                    }
                }

                // GetSubPermissionSetLinks refreshes from the store again, so removal is decided
                // against the current store state.
                foreach (SubPermissionSetLinkNode node in this.GetSubPermissionSetLinks())
                {
                    if (!newPermsId.ToList<Guid>().Contains(node.LinkedNode.Id))
                    {
                        permToBeRemoved.Add(node);
                    }
                }

                foreach (PermissionSetNode node in permToBeAdded)
                {
                    this.GrantSubPermissionSetAndAddLinkNode(node);
                }

                foreach (SubPermissionSetLinkNode node in permToBeRemoved)
                {
                    this.RevokeSubPermissionSetAndRemoveLinkNode(node);
                }

                this.subPermSets = value;
            }
        }

        /// <summary>
        /// Get/Set the parent application node
        /// </summary>
        [Browsable(false)]
        public ApplicationNode Application
        {
            get
            {
                if (this.PermissionSetFolder == null)
                {
                    return null;
                }
                return this.PermissionSetFolder.Application;
            }
        }

        /// <summary>
        /// Get the Permission Set Folder parent Node
        /// </summary>
        [Browsable(false)]
        public PermissionSetFolderNode PermissionSetFolder
        {
            // The parent is assumed to be a folder node; any other parent makes this cast throw.
            get { return (PermissionSetFolderNode)this.Parent; }
        }

        private PermissionSetNode(RepositoryNode rep, VGPermissionSet permissionSet, string internalPrefix)
            : base(internalPrefix)
        {
            // ReloadData runs before Runtime is set, so with resolveNode false it must not reach
            // the runtime.
            this.AutoExpand = false;
            this.DefaultAction = PermissionSetAction.ChangePermissionsAction.ToString();
            this.ReloadData(permissionSet, false);
            this.Runtime = rep.Runtime;
            this.Repository = rep;
            this.InitializeAuthorizationVariables();
        }

        /// <summary>
        /// Get the Permission Set ID
        /// </summary>
        public override Guid Id
        {
            get
            {
                return base.Id;
            }
        }

        /// <summary>
        /// Get/Set the Permission Set name
        /// </summary>
        [SRProperty("NamePropertyName", Description = "PermissionSetNamePropertyDescription", SortPrefix = 0)]
        public override string Name
        {
            get
            {
                return base.Name;
            }

            set
            {
                if (this.IsDisposed)
                {
                    return;
                }

                if (this.Name == value)
                {
                    return;
                }

                // The equality check above uses the untrimmed value, so a name that differs only
                // by surrounding spaces still goes through.
                value = value.Trim();

                base.Name = value;

                // Writes to the store only outside ReloadData or ResolveNodeReferences, and only
                // once the node is attached to a repository.
                if (!this.doNotSave && this.Repository != null)
                {
                    this.objVGPermissionSet.Name = value;
                    this.Runtime.PermissionSets.UpdatePermissionSet(this.objVGPermissionSet);
                    this.OnChanged(new NodeChangedEventArgs(NodeChangedAction.Rename, this, this.Parent));
                }
            }
        }

        /// <summary>
        /// Get/Set the Permission Set description
        /// </summary>
        [SRProperty("DescriptionPropertyName", Description = "PermissionSetDescriptionPropertyDrescription", SortPrefix = 1)]
        public override string Description
        {
            get
            {
                return base.Description;
            }
            set
            {
                if (value != base.Description)
                {
                    base.Description = value;
                    // token for corrupted permission set
                    if (value == this.Msg_PermissionSetCorrupted)
                    {
                        return;
                    }
                    this.objVGPermissionSet.Comment = value;
                    this.Runtime.PermissionSets.UpdatePermissionSet(this.objVGPermissionSet);
                }
            }
        }

        /// <summary>
        /// Get a value indicating if the Permission Set is Built-In
        /// </summary>
        [SRProperty("IsBuiltInPermissionSetPropertyName", Description = "IsBuiltInPropertyDescription", SortPrefix = 10)]
        public override bool IsBuiltIn
        {
            get
            {
                return this.objVGPermissionSet.IsBuiltin;
            }
        }

        /// <summary>
        /// Remove the current node from the tree
        /// </summary>
        public override void RemoveFromMenuAction()
        {
            base.RemoveFromMenuAction();
        }

        /// <summary>
        /// Get/Set if the node can be modified.
        /// </summary>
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
        /// Flag to say whether the node needs to be refreshed
        /// </summary>
        public override bool MustBeRefreshed
        {
            get
            {
                RepositoryNode repository = this.Repository;
                if (repository == null)
                {
                    return false;
                }
                return repository.MustBeRefreshed;
            }
        }

        /// <summary>
        /// Provide Editor for node
        /// </summary>
        /// <returns>Control</returns>
        public override VGEditor GetEditor()
        {
            // A disposed node gets a new editor; otherwise the cached editor is only refreshed.
            if (this._editor == null || this.IsDisposed)
            {
                this._editor = new PermissionSetEditor(this);
            }
            else
            {
                this._editor.Refresh();
            }
            return this._editor;
        }

        private VGEditor _editor;

        /// <summary>
        /// Save the node in the help file
        /// </summary>
        public override void Save()
        {
            // Not Used
        }

        /// <summary>
        /// Add actions to the context-menu
        /// </summary>
        /// <param name="allowsToRename">True if we can Rename the node</param>
        /// <param name="enablesGotoDefinition">True if the node has goto definition capabilities</param>
        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            // Rights are read again on every menu build, so enabled items follow the current
            // administration rights.
            this.InitializeAuthorizationVariables();

            // menu sommaire
            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);
            this.MenuItems.Add(new NodeMenuItem(SR.RefreshMenuText, PermissionSetAction.RefreshAction.ToString(), this, Keys.F5, SR.RefreshStatusBarText, InsertionPoint.NotDefined, true, NamedImage.CreateImage(new Bitmap(ImageResource.Refresh), "Refresh")));
            this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.NotDefined));
            // Throws if the node has no Application, because CanCreatePermissionSet is read
            // unguarded.
            this.MenuItems.Add(new NodeMenuItem(SR.DuplicateActionMenuText, PermissionSetAction.DuplicateAction.ToString(), this, Keys.D | Keys.Control, SR.DuplicateActionStatusBarText, InsertionPoint.NotDefined, this.Application.CanCreatePermissionSet));
            this.MenuItems.Add(new NodeMenuItem(SR.ChangeGrantedPermissionsMenuText, PermissionSetAction.ChangePermissionsAction.ToString(), this, Keys.G | Keys.Control, SR.ChangeGrantedPermissionsStatusBarText, InsertionPoint.NotDefined, this.CanEditPermission, NamedImage.CreateImage(typeof(PermissionNode))));
            this.MenuItems.Add(new NodeMenuItem(SR.ChangeSubPermissionSetsMenuText, PermissionSetAction.ChangeSubPermissionSetsAction.ToString(), this, Keys.S | Keys.Control, SR.ChangeSubPermissionSetsStatusBarText, InsertionPoint.NotDefined, this.CanEditSubPermissionSet, NamedImage.CreateImage(typeof(PermissionSetNode))));
        }

        internal enum PermissionSetAction
        {
            RefreshAction = 0,
            ChangePermissionsAction = 1,
            ChangeSubPermissionSetsAction = 2,
            DuplicateAction = 3,
        }

        /// <summary>
        /// Add actions to the context-menu
        /// </summary>
        /// <param name="command">The Permission Set command</param>
        public override void MenuAction(string command)
        {
            // Refresh is empty here. If the node was already disposed, the action is skipped.
            this.Refresh();
            if (this.IsDisposed)
            {
                return;
            }

            PermissionSetAction action;

            // Case-insensitive parsing; commands that are not names of PermissionSetAction go to
            // the base class.
            if (Enum.TryParse<PermissionSetAction>(command, true, out action))
            {
                switch (action)
                {
                    case PermissionSetAction.ChangePermissionsAction:
                        this.ChangeGrantedPermissions();
                        this.GetEditor();
                        break;
                    case PermissionSetAction.ChangeSubPermissionSetsAction:
                        this.ChangeSubPermissionSets();
                        break;
                    case PermissionSetAction.DuplicateAction:
                        // A successful duplicate is put straight into rename mode.
                        PermissionSetNode newPermSet = this.Duplicate();
                        if (newPermSet != null)
                        {
                            newPermSet.BeginEditName();
                        }
                        break;
                    case PermissionSetAction.RefreshAction:
                        this.RefreshPermissionSet();
                        break;
                    default:
                        base.MenuAction(command);
                        break;
                }
            }
            else
            {
                base.MenuAction(command);
            }
        }

        /// <summary>
        /// Check If the current node can receive the drag item.
        /// </summary>
        /// <param name="dragItem">Drag item</param>
        /// <param name="e">Drag and drop args</param>
        /// <returns>True if the node can receive drag drop</returns>
        public override bool CanReceiveDragDrop(DraggedItem dragItem, DragEventArgs e)
        {
            Node node = null;
            // A readonly permission set should be grantable to any role
            if (this.Repository != null)
            {
                // Drag checks reset IsReadOnly from the current update right each time, and
                // CanBeGranted is then set true.
                this.IsReadOnly = !this.Repository.Runtime.Administration.CanUpdatePermissionSet(this.objVGPermissionSet);
                // If admin.CanUpdatePermissionSet is true we can receive a drag and drop a role or subpermissionset but we
                // must verify if
                //          We have the manage grant
                //          All the authorization needed for this role or subpermissionset : 
                //  For the source :
                //      1/ Can update role(or update subpermissionset) (Will not grant more than it has) (done in admin.CanUpdatePermissionSet)
                //  For the destination :
                //      2/ Can manage grant (Will not grant more than it has)
                //      3/ Can update permission set
                //          4/ Can read the permission
                //          5/ Can read the application
                //          6/ Can read the store

                // The console has no need to deny access using CanReadApplication or CanReadStore
                // They will not crash since when resolving the links

                //******** HERE ********
                // STEP 1-3
                // there is no need to call CanGrantRevokePermissionSet since if we can update the permission set we can grant to it / revoke from it any role (done by the tree viewing since cannot update permissionset make read only tree)
                // step 2 is applicable (it is a verification made in step 1)
                this.CanBeGranted = true;
            }

            if (dragItem.Node is LinkNode)
            {
                node = ((LinkNode)dragItem.Node).LinkedNode;
            }
            else
            {
                node = dragItem.Node;
            }

            // Copy is the default effect; it is set back to None only when the dragged node type
            // is not handled.
            e.Effect = DragDropEffects.Copy;

            if (node is RoleNode)
            {
                RoleNode roleNode = (RoleNode)node;

                if (!this.CanGrantRole(roleNode))
                {
                    // do nothing if we do not have the right to grant roles
                    return false;
                }

                // A role that already holds this set is rejected.
                foreach (PermissionSetNode psn in roleNode.PermissionSets.PermissionSets)
                {
                    if (psn == this)
                    {
                        return false;
                    }
                }

                // Only shared roles or roles of the same application are accepted.
                return roleNode.IsSharedRole || roleNode.Application == this.Application;
            }
            else if (node is PermissionSetNode)
            {
                if (this.IsReadOnly)
                {
                    return false;
                }

                // add a sub permission set
                PermissionSetNode permset = (PermissionSetNode)node;

                foreach (PermissionSetNode psn in this.GetSubPermissionSets())
                {
                    if (psn == permset)
                    {
                        return false;
                    }
                }

                // Only sets from the same application that would not close a cycle are accepted.
                if (permset.Application == this.Application && permset.CanBeContainedBy(this))
                {
                    return true;
                }
            }
            else if (node is PermissionNode || node is GrantedPermissionNode)
            {
                if (this.IsReadOnly)
                {
                    return false;
                }

                // add a permission
                PermissionNode pn;
                if (node is GrantedPermissionNode)
                {
                    pn = ((GrantedPermissionNode)node).GrantedPermission;
                }
                else
                {
                    pn = (PermissionNode)node;
                }

                // This refreshes the permission links from the store, then rejects a permission
                // that is already granted.
                foreach (GrantedPermissionNode perm in this.GetGrantedPermissionNodes())
                {
                    if (perm.GrantedPermission == pn)
                    {
                        return false;
                    }
                }

                return pn.Application == this.Application;
            }

            e.Effect = DragDropEffects.None;
            return false;
        }

        /// <summary>
        /// Add the node in the repository and update the tree.
        /// </summary>
        /// <param name="dragItem">Drag item</param>
        /// <param name="effect">Drag drop effect</param>
        public override void DragDropAction(DraggedItem dragItem, DragDropEffects effect)
        {
            if (effect == DragDropEffects.None)
            {
                return;
            }

            Node node = null;

            if (dragItem.Node is LinkNode)
            {
                node = ((LinkNode)dragItem.Node).LinkedNode;
            }
            else
            {
                node = dragItem.Node;
            }

            if (node is RoleNode)
            {
                RoleNode roleNode = (RoleNode)node;

                // Checked again at drop time because the tree may have changed since the drag
                // check.
                foreach (PermissionSetNode psn in roleNode.PermissionSets.PermissionSets)
                {
                    if (psn == this)
                    {
                        return;
                    }
                }

                List<PermissionSetNode> newPsns = new List<PermissionSetNode>(roleNode.PermissionSets.PermissionSets);
                newPsns.Add(this);

                roleNode.PermissionSets = new RolePermissionSet(roleNode, newPsns.ToArray());
            }
            else if (node is PermissionSetNode)
            {
                // add a sub permission set
                PermissionSetNode permset = (PermissionSetNode)node;

                // Cycles are checked again at drop time; the application and read-only checks are
                // not repeated.
                if (permset.CanBeContainedBy(this))
                {
                    this.GrantSubPermissionSetAndAddLinkNode(permset);
                }
            }
            else if (node is PermissionNode || node is GrantedPermissionNode)
            {
                if (this.IsReadOnly)
                {
                    return;
                }

                // add a permission
                PermissionNode pn;
                if (node is GrantedPermissionNode)
                {
                    pn = ((GrantedPermissionNode)node).GrantedPermission;
                }
                else
                {
                    pn = (PermissionNode)node;
                }

                foreach (GrantedPermissionNode perm in this.GetGrantedPermissionNodes())
                {
                    if (perm.GrantedPermission == pn)
                    {
                        return;
                    }
                }

                // Both branches create a fresh granted node that links the same permission.
                if (node is GrantedPermissionNode)
                {
                    // permission node existing in another permission set
                    GrantedPermissionNode newNode = new GrantedPermissionNode(this.Repository, this, pn.objVGPermission);
                    this.GrantPermissionAndAddLinkNode(newNode);
                }
                else
                {
                    // add a new permission
                    GrantedPermissionNode newNode = new GrantedPermissionNode(this.Repository, this, pn.objVGPermission);
                    this.GrantPermissionAndAddLinkNode(newNode);
                }
            }
        }

        /// <summary>
        /// Allows to generate Permission Set documentation
        /// </summary>
        /// <param name="filepath">Name and Path of the document to generate</param>
        /// <param name="Pagesize">Size of the generated document</param>
        /// <param name="DocumentationOptions">Document Content Modifier</param>
        public override void GenerateDocumentationUsingAPI(string filepath, Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp.PageSize Pagesize, VGDocumentationItem DocumentationOptions)
        {
            if (this.IsPrintable)
            {
                // Type is always added to the caller's documentation options.
                DocumentationOptions |= VGDocumentationItem.Type;

                CommonUIHelperFunctions.GenerateDocumentation(this.Repository.Runtime, filepath, Pagesize, DocumentationOptions, this.objVGPermissionSet);
            }
        }

        /// <summary>
        /// Resolve the node references
        /// </summary>
        protected override void ResolveNodeReferences()
        {
            // Both flags are reset only on the normal path; an exception leaves them set.
            this.DoNotRefreshUI = true;
            this.doNotSave = true;

            this.RefreshPermissionLinkNodeForPermSet();
            this.RefreshSubPermissionSetLinkNodeForPermSet();
            this.RefreshRoleLinkNodesForPermSet();

            base.ResolveNodeReferences();

            this.doNotSave = false;
            this.DoNotRefreshUI = false;
        }

        /// <summary>
        /// Event raised when a child node is added
        /// </summary>
        /// <param name="sender">Sender node</param>
        /// <param name="e">Node event argument</param>
        protected override void OnLinkAdded(object sender, NodeChangedEventArgs e)
        {
            // A link to another permission set under a set or permission needs no role-based
            // rights, so the base handler is skipped.
            if (((LinkNode)e.Node).LinkedNode is PermissionSetNode)
            {
                if (e.Node.Parent is PermissionSetNode || e.Node.Parent is PermissionNode)
                {
                    return;
                }
            }
            // Any other link is assumed to be parented by a RoleNode; a different parent makes
            // this cast throw.
            e.blnIsAllowedToDelete = ((RoleNode)e.Node.Parent).CanGrantRevokePermissionSet;
            e.blnIsAllowedToGenerateDoc = ((RoleNode)e.Node.Parent).IsPrintable;
            base.OnLinkAdded(sender, e);
        }

        /// <summary>
        /// Event raised when a child node is removed
        /// </summary>
        /// <param name="sender">sender node</param>
        /// <param name="e">Node event argument</param>
        protected override void OnLinkRemoved(object sender, NodeChangedEventArgs e)
        {
            if (e.ParentNode is PermissionNode)
            {
                // if a permission node is modified then we force the permission list to refresh
                foreach (Node node in this.Nodes)
                {
                    if (node is GrantedPermissionNode && ((GrantedPermissionNode)node).GrantedPermission == e.ParentNode)
                    {
                        // SaveData decides whether the revoke reaches the store or only the tree
                        // node is dropped.
                        if (e.SaveData)
                        {
                            this.RevokePermissionAndRemoveLinkNode((GrantedPermissionNode)node);
                        }
                        else
                        {
                            node.RemoveNode(false);
                        }
                        break;
                    }
                }
                // The cache is cleared so the next read is rebuilt from the store.
                this.grantedPerms = null;
            }
            else if (e.ParentNode is RoleNode)
            {
                this.permSetRoles = null;
            }

            base.OnLinkRemoved(sender, e);
        }

        /// <summary>
        /// Event raised when a child node is added
        /// </summary>
        /// <param name="e">Node event argument</param>
        protected override void OnChildAdded(NodeChangedEventArgs e)
        {
            LinkNode link = e.Node as LinkNode;
            if (link != null)
            {
                if (link.LinkedNode is PermissionSetNode)
                {
                    // A new link invalidates the matching cache so its getter rebuilds it.
                    this.subPermSets = null;
                }
                else if (link.LinkedNode is RoleNode)
                {
                    this.permSetRoles = null;
                }
            }

            base.OnChildAdded(e);
        }

        /// <summary>
        /// Modify PropertyGrid Behaviors
        /// </summary>
        /// <param name="prop">Selected SRProperty</param>
        protected override void SetPropertyDescriptor(SRPropertyDescriptor prop)
        {
            base.SetPropertyDescriptor(prop);
            // A readonly permission set should be grantable to any role
            if (prop.Name == "Roles")
            {
                // Roles follows CanBeGranted alone and is set before the early return below, so it
                // is not affected by the built-in check.
                prop.SetReadOnly(!this.CanBeGranted);
            }

            if (prop.IsReadOnly)
            {
                return;
            }

            // Built-in sets keep their sub permission sets and permissions fixed.
            if (prop.Name == "SubPermissionSets" && this.IsBuiltIn)
            {
                prop.SetReadOnly(true);
            }

            if (prop.Name == "GrantedPermissions" && this.IsBuiltIn)
            {
                prop.SetReadOnly(true);
            }
        }

        /// <summary>
        /// Event raised when the node is removed
        /// </summary>
        /// <param name="e">Node event argument</param>
        protected override void OnRemoved(NodeChangedEventArgs e)
        {
            if (e.SaveData)
            {
                // Only a save-backed removal deletes the set from the store.
                this.Delete();
            }

            base.OnRemoved(e);
        }

        /// <summary>
        /// Remove node
        /// </summary>
        /// <param name="notifyParent">If true, tell the parent to remove the node</param>
        /// <param name="saveData">If true save data into the documentation file</param>
        protected override void RemoveNode(bool notifyParent, bool saveData)
        {
            // Flags the node's own removal so OnChildRemoved does not revoke role grants while
            // children go away with the subtree. The finally block always clears the flag.
            this.removingPSNode = true;
            try
            {
                base.RemoveNode(notifyParent, saveData);
            }
            finally
            {
                this.removingPSNode = false;
            }
        }

        /// <summary>
        /// Event raised when a child node is removed
        /// </summary>
        /// <param name="e">Node event argument</param>
        protected override void OnChildRemoved(NodeChangedEventArgs e)
        {
            if (!this.removingPSNode)
            {
                // when removing a permission set node, Node.Remove() is called for its children. 
                // Here we expect that children do not change. If the permission s et is remvoed, it 
                // is in order to remove the whole subtree
                if (e.Node is LinkNode && ((LinkNode)e.Node).LinkedNode is RoleNode)
                {
                    this.permSetRoles = null;
                    if (e.SaveData)
                    {
                        RoleNode rn = ((LinkNode)e.Node).LinkedNode as RoleNode;
                        // Revokes in the store only when the removal is to be saved.
                        this.Runtime.PermissionSets.RevokePermissionSetToRole(rn.objVGRole, this.objVGPermissionSet);
                    }
                }
            }

            base.OnChildRemoved(e);
        }

        /// <summary>
        /// Reset the UI Specific items
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// Refresh the Permission Set info
        /// </summary>
        internal void RefreshPermissionSet()
        {
            // objVGPermissionSet is replaced by a fresh copy. The refreshed flag then makes the
            // link refreshes inside ReloadData use this copy instead of fetching it again.
            this.objVGPermissionSet = this.Runtime.PermissionSets.GetPermissionSet(this.objVGPermissionSet.RepositoryId);
            this.IsobjVGPermissionSetRefreshed = true;
            
            this.GetEditor();
            this.ReloadData(this.objVGPermissionSet, true);
            // The flag is cleared only on the normal path; if ReloadData throws, it stays true.
            this.IsobjVGPermissionSetRefreshed = false;
        }
  
        
        /// <summary>
        /// Dispose the object
        /// </summary>
        /// <param name="disposing">If true, dispose the object</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clears the cached store object and arrays; LastModification and other getters
                // check IsDisposed first.
                lock (this)
                {
                    this.objVGPermissionSet = null;
                    this.permSetRoles = null;
                    this.subPermSets = null;
                    this.grantedPerms = null;
                }
            }  
            base.Dispose(disposing);
        }

        /// <summary>
        /// Create an instance of the Permission Set
        /// </summary>
        /// <param name="rep">Repository</param>
        /// <param name="permissionSet">Runtime Permission Set</param>
        /// <returns>Assigned Permission Set Node</returns>
		public static PermissionSetNode Create(RepositoryNode rep, VGPermissionSet permissionSet)
		{
            // Uses "2" as the node prefix.
            return Create(rep, permissionSet, "2");
		}

        /// <summary>
        /// Create an instance of the Permission Set
        /// </summary>
        /// <param name="rep">Repository</param>
        /// <param name="permissionSet">Runtime Permission Set</param>
        /// <param name="internalPrefix">prefix par node type (VGPermissionSet)</param>
        /// <returns>Assigned Permission Set Node</returns>
		public static PermissionSetNode Create(RepositoryNode rep, VGPermissionSet permissionSet, string internalPrefix)
		{
			RepositoryItemId internalId = new RepositoryItemId(rep.InternalId, permissionSet.RepositoryId);

            // Create returns the cached node for this repository item if one exists, so repeated
            // calls share one node and its children.
            PermissionSetNode psn = Find(internalId);
            if (psn != null)
            {
                return psn;
            }

            // The internalPrefix argument is not passed on here; every node created through this
            // overload gets the prefix "2".
            psn = new PermissionSetNode(rep, permissionSet, "2");
            psn.internalId = internalId;

            // Dictionary.Add throws on a duplicate key, so the Find call above must run first to
            // keep Add from seeing an id already cached.
            permissionSetList.Add(internalId.Id, psn);

            // These handlers take the node out of the cache again. Both unsubscribe themselves, so
            // whichever event fires first detaches both.
            psn.Removed += OnPermissionSetNodeRemoved;
            psn.Disposed += OnPermissionSetNodeDisposed;

            return psn;
        }

        private static void OnPermissionSetNodeDisposed(object sender, EventArgs e)
        {
            PermissionSetNode node = (PermissionSetNode)sender;

            permissionSetList.Remove(node.internalId.Id);

            node.Removed -= OnPermissionSetNodeRemoved;
            node.Disposed -= OnPermissionSetNodeDisposed;
        }

        /// <summary>
        /// Get the Runtime Permission Set
        /// </summary>
        /// <param name="rep">Repository</param>
        /// <param name="permSetID">Id of the Permission Set you are looking for</param>
        /// <returns>Runtime Permission Set</returns>
        public static PermissionSetNode Find(RepositoryNode rep, Guid permSetID)
        {
            return Find(new RepositoryItemId(rep.InternalId, permSetID));
        }

        private static PermissionSetNode Find(RepositoryItemId id)
        {
            PermissionSetNode psn = null;
            // A disposed node left in the cache is evicted here and reported as not found, so
            // Create builds a new node for it.
            if (permissionSetList.TryGetValue(id.Id, out psn) && psn.IsDisposed)
            {
                permissionSetList.Remove(id.Id);
                return null;
            }

            return psn;
        }

        private static void OnPermissionSetNodeRemoved(object sender, NodeChangedEventArgs e)
        {
            permissionSetList.Remove(((PermissionSetNode)e.Node).internalId.Id);
            e.Node.Removed -= OnPermissionSetNodeRemoved;
            e.Node.Disposed -= OnPermissionSetNodeDisposed;
        }

        /// <summary>
        /// Get all the Permission Set of the repository
        /// </summary>
        /// <param name="repository">Repository</param>
        /// <returns>The list of Permission Sets the Repository has</returns>
        public static PermissionSetNode[] GetAllPermissionSets(RepositoryNode repository)
        {
            List<PermissionSetNode> lstAllPermissionSets = new List<PermissionSetNode>();

            // This scans every cached node across all repositories and keeps only those whose
            // Repository matches by reference.
            foreach (PermissionSetNode permSet in permissionSetList.Values)
            {
                if (permSet.Repository == repository)
                {
                    lstAllPermissionSets.Add(permSet);
                }
            }
            return lstAllPermissionSets.ToArray();
        }

        //
        // internals
        //

        internal void PermissionNodeArraryRefreshNeeded()
        {
            this.grantedPerms = null;
        }

        /// <summary>
        /// Calculate the argument list of the granted permission
        /// For example (param type name,param2 type name2)
        /// </summary>
        /// <param name="attributes">Attributes list to retrieve information from</param>
        /// <param name="sb">String builder</param>
        private static void CalculateArgumentList(VGGrantedPermissionAttributeCollection attributes, StringBuilder sb)
        {
            foreach (VGGrantedPermissionAttribute attribute in attributes)
            {
                // Common types get their C# keyword; any other type uses its bare Type.Name.
                if (attribute.ValueType == typeof(System.Int32))
                {
                    sb.Append("int ");
                }
                else if (attribute.ValueType == typeof(System.Decimal))
                {
                    sb.Append("decimal ");
                }
                else if (attribute.ValueType == typeof(System.String))
                {
                    sb.Append("string ");
                }
                else if (attribute.ValueType == typeof(System.Boolean))
                {
                    sb.Append("bool ");
                }
                else
                {
                    sb.Append(attribute.ValueType.Name + " ");
                }
                sb.Append(attribute.Name);

                string value = null;
                if (attribute.Value == null)
                {
                    value = "null";
                }
                else
                {
                    // A value that fails to convert is shown by name only, without "=value".
                    try
                    {
                        // Fortify: ignore Unchecked Return Value issue, the exception is catched.
                        value = TypeConverterRegistry.GetConverter(attribute.ValueType).ConvertToString(attribute.Value);
                    }
                    catch
                    {
                    }
                }

                if (value != null)
                {
                    sb.Append('=');
                    sb.Append(value);
                }

                sb.Append(',');
            }

            // Removes the trailing comma. For example, "(" plus "int a=1," becomes "(int a=1". A
            // buffer already holding the name and "(" is always longer than 1.
            if (sb.Length > 1)
            {
                // remove last separator
                sb.Remove(sb.Length - 1, 1);
            }
        }

        /// <summary>
        /// Calculate the display name of a granted permission for use with SRTreeView
        /// For example permission(param:type)
        /// </summary>
        /// <param name="name">Permission name</param>
        /// <param name="attributes">Attribute list (permset path)</param>
        /// <returns>The permission name and its attributes</returns>
        internal static string CalculateDisplayName(string name, VGGrantedPermissionAttributeCollection attributes)
        {
            // For example, a name "Edit" with one int attribute "max" set to 5 gives "Edit(int
            // max=5)". Null or empty attributes give the name unchanged.
            if (attributes != null && attributes.Count > 0)
            {
                StringBuilder sb = new StringBuilder(name);
                sb.Append('(');
                CalculateArgumentList(attributes, sb);
                sb.Append(')');
                return sb.ToString();
            }
            else
            {
                return name;
            }
        }

        internal void RefreshSubPermissionSetLinkNodeForPermSet()
        {           
            Dictionary<Guid, SubPermissionSetLinkNode> permissionSets = new Dictionary<Guid, SubPermissionSetLinkNode>();            
            List<Guid> nodesId = new List<Guid>();
            List<SubPermissionSetLinkNode> nodesToRemove = new List<SubPermissionSetLinkNode>();

            // load current permissionsets link in dictionnary
            SubPermissionSetLinkNode[] subelem = this.Nodes.OfType<SubPermissionSetLinkNode>().ToArray();
            foreach (SubPermissionSetLinkNode node in subelem)
            {
                // Dictionary.Add throws if two link nodes point to the same permission set id.
                permissionSets.Add(node.LinkedNode.Id, node);
            }
            // Skip the store round trip when the caller has just fetched objVGPermissionSet
            // (RefreshPermissionSet) or while this node is being removed.
            if (! this.IsobjVGPermissionSetRefreshed && ! this.removingPSNode)
            {
                this.Runtime.PermissionSets.Refresh(this.objVGPermissionSet);
            }
            // iterate over collection of permissionset
            foreach (VGPermissionSet permSet in this.objVGPermissionSet.GrantedPermissionSets)
            {
                nodesId.Add(permSet.RepositoryId);

                // add nodes not present
                if (!permissionSets.ContainsKey(permSet.RepositoryId))
                {
                    PermissionSetNode permissionSetNode = PermissionSetNode.Create(this.Repository, permSet);

                    if (permissionSetNode != null)
                    {
                        // The try catch is added to prevent corruption of permission set that interfere with the creation
                        // of a new permission set based on it. 
                        try
                        {
                            SubPermissionSetLinkNode psln = new SubPermissionSetLinkNode(permissionSetNode);
                            this.AddNode(psln, false);
                        }
                        catch (Exception e)
                        {
                            IDisplayLogService log = this.ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;
                            if (log != null)
                            {
                                string errorMessage = e.Message;
                                LogNode lnode = new LogNode(this, errorMessage);
                                lnode.Description = this.Msg_PermissionSetCorrupted;
                                log.AddItem(lnode);
                            }
                        }
                    }
                }
                else
                {
                    // refresh existing node
                    SubPermissionSetLinkNode permissionSetLink = permissionSets[permSet.RepositoryId];
                    if (permissionSetLink.LinkedNode != null)
                    {
                        // The try catch is added to prevent corruption of permission set that interfere with the creation
                        // of a new permission set based on it. 
                        try
                        {
                            ((PermissionSetNode)permissionSetLink.LinkedNode).objVGPermissionSet = permSet;
                            ((PermissionSetNode)permissionSetLink.LinkedNode).ReloadData(permSet, false);
                        }
                        catch (Exception e)
                        {
                            IDisplayLogService log = this.ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;
                            if (log != null)
                            {
                                string errorMessage = e.Message;
                                LogNode lnode = new LogNode(this, errorMessage);
                                lnode.Description = this.Msg_PermissionSetCorrupted;
                                log.AddItem(lnode);
                            }
                        }
                    }
                }
            }

            // remove nodes missing           
            // identify all missing nodes and deletes them
            foreach (SubPermissionSetLinkNode node in this.Nodes.OfType<SubPermissionSetLinkNode>())
            {
                if (!nodesId.Contains(node.LinkedNode.Id))
                {
                    nodesToRemove.Add(node);
                }
            }

            // remove identified links
            foreach (SubPermissionSetLinkNode nodeToRemove in nodesToRemove)
            {
                this.Nodes.Remove(nodeToRemove, false);
            }
        }

        internal void RefreshPermissionLinkNodeForPermSet()
        {
            Dictionary<Guid, GrantedPermissionNode> permissions = new Dictionary<Guid, GrantedPermissionNode>();
            // permNodes is a lazy query over Nodes. The removal loop below enumerates it again
            // after AddNode, so it also sees nodes added during this pass, and those are kept
            // because their ids are in grantedPermsId.
            IEnumerable<GrantedPermissionNode> permNodes = this.Nodes.OfType<GrantedPermissionNode>();

            // load current permissions link in dictionnary
            foreach (GrantedPermissionNode node in permNodes)
            {
                permissions.Add(node.GrantedPermission.Id, node);
            }

            List<Guid> grantedPermsId = new List<Guid>();

            // This guard uses IsRemoving, while the sub permission set refresh uses
            // removingPSNode.
            if (!this.IsobjVGPermissionSetRefreshed && !this.IsRemoving)
            {
                this.Runtime.PermissionSets.Refresh(this.objVGPermissionSet);
            }
            // iterate over collection of permission           
            foreach (VGPermission perm in this.objVGPermissionSet.GrantedPermissions)
            {
                grantedPermsId.Add(perm.Id);

                // add nodes not present
                if (!permissions.ContainsKey(perm.Id))
                {
                    // The try catch is added to prevent corruption of permission set that interfere with the creation
                    // of a new permission set based on it. 
                    try
                    {
                        GrantedPermissionNode node = new GrantedPermissionNode(this.Repository, this, perm);
                        this.AddNode(node, false);
                    }
                    catch (Exception e)
                    {
                        IDisplayLogService log = this.ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;
                        if (log != null)
                        {
                            string errorMessage = e.Message;
                            LogNode lnode = new LogNode(this, errorMessage);
                            lnode.Description = this.Msg_PermissionSetCorrupted;
                            log.AddItem(lnode);
                        }
                    }
                }
                else
                {
                    // The try catch is added to prevent corruption of permission set that interfere with the creation
                    // of a new permission set based on it. 
                    try
                    {
                        permissions[perm.Id].GrantedPermission.ReloadData(false);
                    }
                    catch (Exception e)
                    {
                        IDisplayLogService log = this.ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;
                        if (log != null)
                        {
                            string errorMessage = e.Message;
                            LogNode lnode = new LogNode(this, errorMessage);
                            lnode.Description = this.Msg_PermissionSetCorrupted;
                            log.AddItem(lnode);
                        }
                    }
                }
            }

            // remove nodes missing
            // identify all missing nodes and deletes them
            List<GrantedPermissionNode> lstNodesToBeRemoved = new List<GrantedPermissionNode>();
            foreach (GrantedPermissionNode node in permNodes)
            {
                if (!grantedPermsId.Contains(node.GrantedPermission.Id))
                {
                    lstNodesToBeRemoved.Add(node);
                }
            }

            // remove indentified links
            foreach (GrantedPermissionNode nodeToRemove in lstNodesToBeRemoved)
            {
                this.Nodes.Remove(nodeToRemove, false);
            }
        }

        internal void RefreshRoleLinkNodesForPermSet(List<VGRole> lstAllRolesofApplication, List<VGRole> lstVGSharedRolesForApplication)
        {
            IEnumerable<VGRole> roles;
            // If both lists are null, the roles are fetched from the store. If that fails, role
            // links are left untouched. If exactly one list is null, the foreach over it throws
            // NullReferenceException.
            if (lstAllRolesofApplication == null && lstVGSharedRolesForApplication == null)
            {
                try
                {
                    roles = this.Runtime.Roles.GetRolesByPermissionSet(this.objVGPermissionSet);
                }
                catch
                {
                    return;
                }
            }
            else
            {
                roles = new VGRoleCollection();
                List<VGRole> roleslst = new List<VGRole>();
                foreach (VGRole roleInApp in lstAllRolesofApplication)
                {
                    // A role is matched when its PermissionSets contain this set's Id. Roles
                    // present in both lists are added twice.
                    if (roleInApp.PermissionSets.Contains(this.objVGPermissionSet.Id))
                    {
                        roleslst.Add(roleInApp);
                    }
                }
                foreach (VGRole sharedRoleInApp in lstVGSharedRolesForApplication)
                {
                    if (sharedRoleInApp.PermissionSets.Contains(this.objVGPermissionSet.Id))
                    {
                        roleslst.Add(sharedRoleInApp);
                    }
                }
                roles = roleslst;
            }

            foreach (VGRole role in roles)
            {
                // The try catch is added to prevent corruption of permission set that interfere with the creation
                // of a new permission set based on it. 
                try
                {
                    RoleNode roleNode = RoleNode.Find(this.Repository, role.RepositoryId);

                    if (roleNode != null)
                    {
                        // Hand the role object fetched here to the existing node, and raise
                        // IsobjVGRoleRefreshed so RefreshRole does not fetch it from the store
                        // again.
                        roleNode.objVGRole = role;
                        roleNode.IsobjVGRoleRefreshed = true;
                        roleNode.RefreshRole(false);
                        roleNode.IsobjVGRoleRefreshed = false;
                        continue;
                    }
                    else
                    {
                        // This role is unknown, we must add it to the application node and the repository
                        this.Application.AddNewRoleFromExternalEntity(role);
                        continue;
                    }
                }
                catch (Exception e)
                {
                    IDisplayLogService log = this.ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;
                    if (log != null)
                    {
                        string errorMessage = e.Message;
                        LogNode lnode = new LogNode(this, errorMessage);
                        lnode.Description = this.Msg_PermissionSetCorrupted;
                        log.AddItem(lnode);
                    }
                }
            }
        }

        /// <summary>
        /// Reload the Permission Set from the runtime runtime object.
        /// </summary>
        internal void RefreshRoleLinkNodesForPermSet()
        {
            this.RefreshRoleLinkNodesForPermSet(null, null);
        }

        /// <summary>
        /// Refresh Permission set information
        /// </summary>
        /// <param name="permissionSet">Runtime Permission Set</param>
        /// <param name="resolveNode">True if we resolve node reference</param>
        /// <param name="lstAllRolesForApplication">List of roles to check against for the permission set</param>
        /// <param name="lstVGSharedRolesForApplication">List of Shared roles to check against for the permission set</param>
        internal void ReloadData(VGPermissionSet permissionSet, bool resolveNode, VGRoleCollection lstAllRolesForApplication, VGRoleCollection lstVGSharedRolesForApplication)
        {
            // doNotSave suppresses writes to the store from the Name and Description setters while
            // fields are loaded from the store. The finally block always clears it again.
            this.doNotSave = true;
            try
            {
                this.objVGPermissionSet = permissionSet;

                this.RenameWithoutChecking(permissionSet.Name, false);
                base.Description = permissionSet.Comment;
                // The node id follows permissionSet.BeforeUpdate.Id, not permissionSet.Id.
                this.ChangeId(permissionSet.BeforeUpdate.Id);

                if (resolveNode)
                {
                    // DoNotRefreshUI is reset only on the normal path. If a refresh throws, it
                    // stays true, because only doNotSave sits in the finally block.
                    this.DoNotRefreshUI = true;
                    this.RefreshSubPermissionSetLinkNodeForPermSet();
                    this.RefreshPermissionLinkNodeForPermSet();
                    // A readonly permission set should be grantable to any role
                    this.RefreshRoleLinkNodesForPermSet(lstAllRolesForApplication, lstVGSharedRolesForApplication);
                    this.DoNotRefreshUI = false;
                }

                this.RefreshProperties(true);
                this.OnChanged(new NodeChangedEventArgs(NodeChangedAction.Refresh, this, this.Parent));
            }
            finally
            {
                this.doNotSave = false;
            }
        }

        /// <summary>
        /// Refresh Permission set information
        /// </summary>
        /// <param name="permissionSet">Runtime Permission Set</param>
        /// <param name="resolveNode">True if we resolve node reference</param>
        public void ReloadData(VGPermissionSet permissionSet, bool resolveNode)
        {
            this.ReloadData(permissionSet, resolveNode, null, null);
        }

        /// <summary>
        /// Allows to duplicate a Permission Set
        /// </summary>
        /// <returns>Duplicated Permission Set</returns>
		public PermissionSetNode Duplicate()
		{
            if (this.IsDisposed)
            {
                return null;
            }

            if (!this.Application.CanCreatePermissionSet)
            {
                return null;
            }

            // RefreshAll may dispose this node when the set no longer exists in the store, so
            // IsDisposed is checked again right after.
            this.Repository.RefreshAll();
            if (this.IsDisposed)
            {
                return null;
            }

            VGPermissionSet duplicatedPermissionSetVGObject =
                this.Runtime.PermissionSets.DuplicatePermissionSet(this.objVGPermissionSet);

            // create a unique name
            duplicatedPermissionSetVGObject.Name = this.PermissionSetFolder.GetDuplicatedName(this.Name, "2");

            this.Runtime.PermissionSets.UpdatePermissionSet(duplicatedPermissionSetVGObject);

			PermissionSetNode newPermSetNode = this.Application.AddPermissionNodeToApplication(duplicatedPermissionSetVGObject); 
			// Builds the new node's permission, sub permission set and role links from the store.
			newPermSetNode.ResolveNodeReferences();

			return newPermSetNode;
		}

        /// <summary>
        /// Set authorization variables
        /// </summary>
        internal void InitializeAuthorizationVariables()
        {
            // All edit rights come from one CanUpdatePermissionSet check. CanBeGranted always
            // starts true, and CanGrantRole narrows it for each role.
            bool canUpdatePermissionSetVGObject = this.Runtime.Administration.CanUpdatePermissionSet(this.objVGPermissionSet);
            this.IsRenamable = canUpdatePermissionSetVGObject;
            this.CanEditPermission = canUpdatePermissionSetVGObject;
            this.IsReadOnly = !canUpdatePermissionSetVGObject;
            this.CanEditSubPermissionSet = this.CanEditPermission;
            this.CanBeGranted = true;
            this.IsDeletable = this.Runtime.Administration.CanDeletePermissionSet(this.objVGPermissionSet);
            this.IsPrintable = this.Runtime.Administration.CanGenerateDocumentation();
        }

        /// <summary>
        /// Allows to add a role to the selected Permission Set
        /// </summary>
        /// <param name="role">Role node</param>
        public virtual void AddRole(RoleNode role)
        {
            // The role cache is cleared after adding so the next read rebuilds it.
            this.AddNode(new LinkNode(role));
            this.permSetRoles = null;
        }

        /// <summary>
        /// Allows to add a role link to the selected Permission Set
        /// </summary>
        /// <param name="roleLink">Role link node</param>
        public virtual void AddRole(LinkNode roleLink)
        {
            this.AddRole((RoleNode)roleLink.LinkedNode);
        }

        /// <summary>
        /// Allows to revoke or remove link node permission to a permission set
        /// </summary>
        /// <param name="node">Removed node</param>
        internal void RevokePermissionAndRemoveLinkNode(GrantedPermissionNode node)
        {
            // Only a node granted to this set can be revoked here. The store is changed before the
            // tree.
            if (node.PermissionSet != this)
            {
                throw new ArgumentException("the permission is not granted to the permission set");
            }
            this.Runtime.PermissionSets.RevokePermissionToPermissionSet(node.GrantedPermission.objVGPermission, this.objVGPermissionSet);
            this.grantedPerms = null;
            node.RemoveNode(false);
        }

        /// <summary>
        /// Allows to revoke or remove a sub permission set
        /// </summary>
        /// <param name="node">Removed subpermission set</param>
        internal void RevokeSubPermissionSetAndRemoveLinkNode(SubPermissionSetLinkNode node)
        {
            if (node.PermissionSet != this)
            {
                throw new ArgumentException("the sub permission set is not granted to the permission set");
            }
            // Events are detached before the link is removed, so this set no longer reacts to the
            // old sub set.
            this.Runtime.PermissionSets.RevokePermissionSetToPermissionSet(node.SubPermissionSet.objVGPermissionSet, this.objVGPermissionSet);
            this.UnWireSubPermSet(node.SubPermissionSet);
            this.subPermSets = null;
            node.RemoveNode(false);
        }

        /// <summary>
        /// Check if the Permission Set can be contained
        /// </summary>
        /// <param name="permSet">Permission Set node</param>
        /// <returns>True if the permission set can be contained by another</returns>
        public bool CanBeContainedBy(PermissionSetNode permSet)
        {
            // Rejects containing itself, then recurses into its own sub permission sets, so a drop
            // that would close a cycle is refused. Each level refreshes its links from the store.
            if (permSet == this)
            {
                return false;
            }

            foreach (PermissionSetNode psn in this.GetSubPermissionSets())
            {
                if (!psn.CanBeContainedBy(permSet))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Check if the Permission Set can be granted to a certain role
        /// </summary>
        /// <param name="role">Role node</param>
        /// <returns>True if the permission set can be granted to a role</returns>
        public bool CanGrantRole(RoleNode role)
        {
            // This call also overwrites CanBeGranted, which SetPropertyDescriptor reads to decide
            // whether Roles is read-only.
            this.CanBeGranted = this.Runtime.Administration.CanGrantRevokePermissionSetToRole(this.objVGPermissionSet, role.objVGRole);
            return this.CanBeGranted;
        }

        /// <summary>
        /// Delete the node from the repository.
        /// </summary>
        private void Delete()
        {
            // Nothing is deleted during a reload or while detached from a repository.
            if (this.doNotSave || this.Repository == null)
            {
                return;
            }

            this.Runtime.PermissionSets.DeletePermissionSet(this.objVGPermissionSet);
        }

        /// <summary>
        /// Add or Remove Permission of the Permission Set
        /// </summary>
        internal void ChangeGrantedPermissions()
        {
            if (this.IsReadOnly)
            {
            	return;
            }
            GrantedPermissionsPropertyEditor editor = new GrantedPermissionsPropertyEditor(); 
            // The result is assigned even when the dialog is cancelled. The setter then returns
            // early if the same array instance comes back.
            this.GrantedPermissions = (GrantedPermissionsArray)editor.EditValue(null, null, this.GrantedPermissions);
            if (editor.dialogResult == DialogResult.OK)
            {
                ((PermissionSetEditor)this.GetEditor()).Refresh();
            }
        }      

        /// <summary>
        /// Add or Remove a Permission Set linked
        /// </summary>
        internal void ChangeSubPermissionSets()
        {
            if (this.IsReadOnly)
            {
                return;
            }
            SubPermissionSetsPropertyEditor editor = new SubPermissionSetsPropertyEditor();
            // The result is assigned even on cancel; the setter returns early when the same
            // instance comes back.
            this.SubPermissionSets = (SubPermissionSetsArray)editor.EditValue(null, null, this.SubPermissionSets);
            if (editor.dialogResult == DialogResult.OK)
            {
                ((PermissionSetEditor)this.GetEditor()).Refresh();
            }
        }

        /// <summary>
        /// Grant a sub permission set and add a linked sub permission set node
        /// </summary>
        /// <param name="permSet">Adding permission set</param>
        private void GrantSubPermissionSetAndAddLinkNode(PermissionSetNode permSet)
        {
            // The grant is written to the store first, then the link is added and events are
            // wired.
            this.Runtime.PermissionSets.GrantPermissionSetToPermissionSet(permSet.objVGPermissionSet, this.objVGPermissionSet);
            this.AddSubPermissionSetLinkNode(permSet);
        }

        /// <summary>
        /// Grant a permission and add a linked permission node
        /// </summary>
        /// <param name="node">Adding granted permission node</param>
        private void GrantPermissionAndAddLinkNode(GrantedPermissionNode node)
        {
            this.Runtime.PermissionSets.GrantPermissionToPermissionSet(node.GrantedPermission.objVGPermission, this.objVGPermissionSet);
            this.grantedPerms = null;
            this.AddNode(node, false);
        }

        /// <summary>
        /// Add a linked sub permission set node
        /// </summary>
        /// <param name="permset">Adding sub permissionset node</param>
        private void AddSubPermissionSetLinkNode(PermissionSetNode permset)
        {
            this.AddNode(new SubPermissionSetLinkNode(permset), false);
            this.subPermSets = null;
            // The sub set's Changed and Disposed events are wired so this set unwires itself when
            // the sub set is removed or disposed.
            permset.Changed += this.OnPermissionSetChanged;
            permset.Disposed += this.OnPermissionSetDisposed;
        }

        private void OnPermissionSetDisposed(object sender, EventArgs e)
        {
            this.UnWireSubPermSet((PermissionSetNode)sender);
        }

        /// <summary>
        /// Remove a linked sub permission set
        /// </summary>
        /// <param name="permSet">Removing permission set</param>
        private void UnWireSubPermSet(PermissionSetNode permSet)
        {
            permSet.Changed -= this.OnPermissionSetChanged;
            permSet.Disposed -= this.OnPermissionSetDisposed;
        }

        /// <summary>
        /// Get Node sub permission set
        /// </summary>
        /// <returns>Array of permission set children node</returns>
        private PermissionSetNode[] GetSubPermissionSets()
        {
            LinkNode[] nodes = this.GetSubPermissionSetLinks();
            // GetSubPermissionSetLinks refreshes from the store first, so the result reflects the
            // store's current grants.
            PermissionSetNode[] psns = new PermissionSetNode[nodes.Length];

            int i = 0;
            foreach (LinkNode node in nodes)
            {
                psns[i] = (PermissionSetNode)node.LinkedNode;
                i++;
            }

            return psns;
        }

        /// <summary>
        /// Get Node sub permission set link
        /// </summary>
        /// <returns>Array of permission set children link node</returns>
        private SubPermissionSetLinkNode[] GetSubPermissionSetLinks()
        {
            this.RefreshSubPermissionSetLinkNodeForPermSet();

            return this.Nodes.OfType<SubPermissionSetLinkNode>().ToArray();
        }

        /// <summary>
        /// Get Node 
        /// </summary>
        /// <returns>Array of roles children node</returns>
        private RoleNode[] GetRoles()
        {
            // The array is sized for all children and then trimmed to the i role links found. For
            // example, 5 children with 2 role links give a result of length 2.
            RoleNode[] roles = new RoleNode[this.Nodes.Count];
            int i = 0;
            foreach (Node n in this.Nodes)
            {
                LinkNode link = n as LinkNode;
                if (link == null) continue;
                if (link.LinkedNode is RoleNode)
                {
                    roles[i] = (RoleNode)link.LinkedNode;
                    i++;
                }
            }

            RoleNode[] result = new RoleNode[i];
            System.Array.Copy(roles, result, i);

            return result;
        }

        private RoleNode[] GetRefreshedRolesForPermissionSet()
        {
            VGRoleCollection roles = this.Runtime.Roles.GetRolesByPermissionSet(this.objVGPermissionSet);
            List<RoleNode> nodes = new List<RoleNode>();
            foreach (VGRole role in roles)
            {
                // RoleNode.Create may return a cached node, so nodes are compared by reference in
                // the Roles setter.
                RoleNode roleNode = RoleNode.Create(this.Repository, role);
                nodes.Add(roleNode);
            }
            return nodes.ToArray();
        }

        /// <summary>
        /// Event raised when the permission set is changed
        /// </summary>
        /// <param name="sender">Sender node</param>
        /// <param name="e">Node event argument</param>
        private void OnPermissionSetChanged(object sender, NodeChangedEventArgs e)
        {
            // Only a Remove change detaches this set from the sub set's events.
            if (e.Action == NodeChangedAction.Remove)
            {
                this.UnWireSubPermSet((PermissionSetNode)e.Node);
            }
        }

        /// <summary>
        /// Per-process cache of permission set nodes keyed by RepositoryItemId.Id, so each
        /// repository item maps to at most one node. Entries leave the cache when the node is
        /// removed or disposed, or when Find sees a disposed node.
        /// </summary>
        private static Dictionary<int, PermissionSetNode> permissionSetList = new Dictionary<int, PermissionSetNode>();
    }
}
