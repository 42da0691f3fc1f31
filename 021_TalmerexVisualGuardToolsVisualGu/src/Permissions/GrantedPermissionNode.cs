/*
 * A tree node that stands for one permission as granted to either a permission set or a role,
 * acting as a link to the shared PermissionNode for that permission. The constructor finds or
 * creates that PermissionNode, registers this link with it and subscribes to its Removed and
 * PathChanged events, and Dispose unsubscribes from those events. The owner kind is fixed by the
 * constructor overload and stored in permissionGrantedToEntity. Most members switch on it to hand
 * saving, refreshing, revoking and attribute access to the owning PermissionSetNode or RoleNode
 * through the repository runtime. Attribute values appear as Attribute0 to Attribute9, whose
 * descriptors are renamed, shown or hidden per attribute, and the label is cached in
 * NodeDisplayValue and rebuilt by ResetDisplayName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using NVG = Talmerex.VisualGuard.Tools.VisualGuardConsole;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.PropertyGrid;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    /// <SUMMARY>
    /// This class represents a permission node in a permission set, 
    /// </SUMMARY>
    public class GrantedPermissionNode : SRNode, Repositories.IRepositoryContainedNode
    {
        #region Attibutes

        /// <summary>
        /// The permission object that Name, Description, Id and Attributes read from; it is
        /// replaced when the target PermissionNode raises PathChanged with another permission
        /// object, and set to null on Dispose.
        /// </summary>
        private VGPermission permission = null;
        /// <summary>
        /// The shared PermissionNode this link points to; it is the go-to-definition target and the
        /// source of the Removed and PathChanged events.
        /// </summary>
        private PermissionNode grantedPermission = null;
        /// <summary>
        /// Repository passed to the constructor; Repository returns it first and falls back to the
        /// owner's repository only when it is null.
        /// </summary>
        private RepositoryNode repositoryNode = null;
        /// <summary>
        /// Owner stored by the PermissionSet setter; it is read only while the node has no parent,
        /// because PermissionSet otherwise casts Parent.
        /// </summary>
        private PermissionSetNode psNode = null;
        private RoleNode roleNode = null;
        /// <summary>
        /// Chooses which owner every branching member uses; it is set only by the public
        /// constructors, so the private one leaves it at its default value.
        /// </summary>
        private PermissionGrantedToEntityType permissionGrantedToEntity;
        /// <summary>
        /// Cached label text; DisplayName rebuilds it whenever it is empty.
        /// </summary>
        private string NodeDisplayValue;

        #endregion

        #region Ctor/Dtor and Init members

        //This private ctor should only be called by public ctor overloads.
        //GrantedPermissionNode specific to a repository or permissionset (internalPrefix)
        private GrantedPermissionNode(RepositoryNode repository, VGPermission permission, string internalPrefix)
                : base(internalPrefix)
        {
            DefaultAction = "GoToReferenceAction";

            this.repositoryNode = repository;
            this.permission = permission;
            //This cause child node to be created.
            this.grantedPermission = PermissionNode.Find(repository, permission.Id);

            // When the repository has no PermissionNode with this permission's Id yet, one is
            // created, so the link always has a target; many members below dereference
            // grantedPermission directly.
            if (this.grantedPermission == null)
            {
                this.grantedPermission = PermissionNode.Create(repository, permission, "3");
            }

            // These calls need grantedPermission to be resolved first; Dispose removes both
            // handlers again, so a disposed link stops reacting to the target.
            this.grantedPermission.AddGrantedPermissionNode(this);
            this.grantedPermission.Removed += this.OnPermissionRemoved;
            this.grantedPermission.PathChanged += this.OnPathChanged;

            IsRenamable = false;
            DisplayImageAsShortCut = true;
        }

        public GrantedPermissionNode(RepositoryNode repository, PermissionSetNode psNode, VGPermission permission)
            : this(repository, psNode, permission, null)
        {
        }

        /// <summary>
        /// The owner kind is assigned after the private constructor has run. Assigning Name copies
        /// the target's name into the permission object and rebuilds the label, which at this point
        /// finds the owner through psNode because there is no parent yet.
        /// </summary>
        public GrantedPermissionNode(RepositoryNode repository, PermissionSetNode psNode, VGPermission permission, string internalPrefix)
                : this(repository, permission, internalPrefix)
        {
            permissionGrantedToEntity = PermissionGrantedToEntityType.PermissionSet;
            PermissionSet = psNode;
            Name = grantedPermission.Name;
            Description = grantedPermission.Description;
        }

        public GrantedPermissionNode(RepositoryNode repository, RoleNode roleNode, VGPermission permission)
            : this(repository, roleNode, permission, null)
        {
        }

        /// <summary>
        /// Unlike the permission set overload, only the description is copied from the target; Name
        /// keeps the permission object's own value.
        /// </summary>
        public GrantedPermissionNode(RepositoryNode repository, RoleNode roleNode, VGPermission permission, string internalPrefix)
                : this(repository, permission, internalPrefix)
        {
            permissionGrantedToEntity = PermissionGrantedToEntityType.Role;
            Role = roleNode;
            Description = grantedPermission.Description;           
        }
        
        #endregion

        internal PermissionGrantedToEntityType PermissionGrantedToType
        {
            get { return permissionGrantedToEntity; }
        }

        [Browsable(false)]
        public PermissionNode GrantedPermission
        {
            get { return this.grantedPermission; }
        }

        [ReadOnly(true)]
        [SRPropertyAttribute("DescriptionPropertyName", Description = "PermissionDescriptionPropertyDrescription", SortPrefix = 1)]
        public override string Description
        {
            // Both accessors go straight to the permission object, so the constructors' assignment
            // writes the target's description into that object.
            get
            {               
                    return this.permission.Description;             
            }
            set
            {
                this.permission.Description = value;
            }
        }

        public IContainerFolder Folder
        {
            get
            {
                // grantedPermission is null only after Dispose, so this returns null only for a
                // disposed node.
                if (this.GrantedPermission != null)
                {
                    return this.GrantedPermission.Folder;
                }
                return null;
            }
        }

        public override bool IsRenamable
        {
            get
            {
                return false;
            }
        }

        public override bool IsDeletable
        {
            
            get
            {
                // Deletable only when the base flag allows it and the owner allows it: a role that
                // is itself deletable, or a permission set that is not read-only. With no owner,
                // or any other owner kind, the result is false. The setter only writes the base
                // flag, which OnAddMenuItems sets before building the menu.
                if (permissionGrantedToEntity == PermissionGrantedToEntityType.Role)
                    return base.IsDeletable && this.Role != null && this.Role.IsDeletable;
                else if (permissionGrantedToEntity == PermissionGrantedToEntityType.PermissionSet)
                    return base.IsDeletable && this.PermissionSet != null && this.PermissionSet.IsReadOnly == false;
                return false;
                
            }
            set
            {
                base.IsDeletable = value;
            }
        }
        
        [Browsable(false)]
        public PermissionSetNode PermissionSet
        {
            get
            {
                // Once the node is in the tree, its parent is cast to PermissionSetNode; before
                // that, the value given to the setter is returned.
                if (this.Parent == null)
                    return this.psNode;

                return (PermissionSetNode)this.Parent;
            }
            set
            {
                this.psNode = value;
            }
        }

        [Browsable(false)]
        public RoleNode Role
        {
            get
            {
                return this.roleNode;
            }
            set
            {
                this.roleNode = value;
            }
        }
        
        [Browsable(true)]
        public string FullName
        {
            get
            {
                // Falls back to the permission object's full name when there is no target node,
                // for example after Dispose.
                if (this.GrantedPermission == null)
                {
                    return this.permission.FullName;
                }
                else
                {
                    return this.GrantedPermission.FullName;
                }

            }
        }
        [Browsable(false)]
        public RepositoryNode Repository
        {
            get
            {
                // The constructor's repository wins. Otherwise the owner's repository is used, or
                // null when the owner is missing.
                if (repositoryNode != null)
                    return repositoryNode;

                switch (PermissionGrantedToType)
                {
                    case PermissionGrantedToEntityType.PermissionSet:
                        if (this.PermissionSet != null)
                            return this.PermissionSet.Repository;
                        break;
                    case PermissionGrantedToEntityType.Role:
                        if (this.Role != null)
                            return this.Role.Repository;
                        break;
                    default:
                        return null;
                }
                return null;
            }
        }

        [ReadOnly(true)]
        [SRPropertyAttribute("NamePropertyName", Description = "PermissionNamePropertyDescription", SortPrefix = 0)]
        public override string Name
        {
            get
            {
                return this.permission.Name;
            }
            set
            {
             
                // Setting the name also rebuilds the cached label, so DisplayName follows the
                // change at once.
                this.permission.Name = value;
                ResetDisplayName();
            }
        }

        public override string DisplayName
        {
            get
            {
                // The label is built lazily. The first read, and any read while the cache is
                // empty, runs ResetDisplayName(false).
                if (String.IsNullOrEmpty(this.NodeDisplayValue))
                    this.ResetDisplayName();

                return this.NodeDisplayValue;
            }
        }

        public override int MaxLengthForName
        {
            // Always reports 2048; the setter only changes the base value, which this getter
            // ignores.
            get { return 2048; }
            set { base.MaxLengthForName = value; }
        }

        public override Guid Id
        {
            get
            {
                return this.permission.Id;
            }
        }
      
        public override bool MustBeRefreshed
        {
            get
            {
                // The node needs refreshing exactly when its owner does; with no owner, or any
                // other owner kind, it reports false.
                Node owner = null;
                switch (this.PermissionGrantedToType)
                {
                    case PermissionGrantedToEntityType.PermissionSet:
                        owner = this.PermissionSet;
                        break;
                    case PermissionGrantedToEntityType.Role:
                        owner = this.Role;
                        break;
                }
                return owner != null && owner.MustBeRefreshed;
            }
        }

        public override char[] InvalidCharsForName
        {
            // A new empty array on each read, so this override rejects no character; the setter
            // only affects the base value.
            get { return new char[] { }; }
            set { base.InvalidCharsForName = value; }
        }

        /// <summary>
        /// Application names keyed by application Id, filled by GetApplicationName so that
        /// shared-role labels query the runtime once per application.
        /// </summary>
        Dictionary<Guid, string> lstAppNames = new Dictionary<Guid, string>();

        //------------Editor section-------
        GrantedPermissionEditor _editor = null;

        public override VGEditor GetEditor()
        {
            // A disposed node returns no editor. Otherwise one editor per node is created on the
            // first call and refreshed on later calls.
            if (IsDisposed)
                return null;

            if (_editor == null)
            {
                _editor = new GrantedPermissionEditor(this);
            }
            else
            {
                _editor.Refresh();
            }

            return _editor;
        }

        #region save, refresh, update, remove methods

        public override void Save()
        {
            // Saving persists the owner rather than the permission itself. An Updated event then
            // names the owner and sets SaveData to true.
            if (permissionGrantedToEntity == PermissionGrantedToEntityType.PermissionSet)
            {
                if (PermissionSet == null)
                    return;

                PermissionSet.Save();

                // The display name is recomputed from the permission set's stored attribute values
                // after the save.
                ResetDisplayName();

                OnChanged(new NodeChangedEventArgs(NodeChangedAction.Updated, this, this.PermissionSet, true));
                return;
            }
            else if (permissionGrantedToEntity == PermissionGrantedToEntityType.Role)
            {
                if (this.Role == null)
                    return;

                this.Role.Save();

                // This branch builds the label straight from the permission's own attributes with
                // PermissionNode.CalculateDisplayName. It does not add the application prefix that
                // ResetDisplayName adds for shared roles.
                NodeDisplayValue = PermissionNode.CalculateDisplayName(Name, permission.Attributes);
                
                OnChanged(new NodeChangedEventArgs(NodeChangedAction.Updated, this, this.Role, true));
            }
        }

        private void OnPermissionRemoved(object sender, NodeChangedEventArgs e)
        {
            if (this.IsDisposed)
                return;

            // When the target is removed with SaveData set, the owner revokes the grant and
            // removes this link; otherwise only this node leaves the tree. The revoke calls expect
            // the owner to be set.
            if (e.SaveData)
            {
                if (permissionGrantedToEntity == PermissionGrantedToEntityType.PermissionSet)
                {
                    this.PermissionSet.RevokePermissionAndRemoveLinkNode(this);
                    return;
                }
                else if (permissionGrantedToEntity == PermissionGrantedToEntityType.Role)
                {
                    this.Role.RevokePermissionAndRemoveLinkNode(this);

                    return;
                }
            }
            else
            {
                this.RemoveNode(false);
            }
        }

        private void OnPathChanged(object sender, NodeChangedEventArgs e)
        {
            if (e == null)
                return;

            if (this.IsDisposed)
                return;

            // If the event carries a PermissionNode with a permission object, this link switches
            // to that object, so Name, Id and Attributes then come from it.
            if (e.Node != null && e.Node is PermissionNode)
            {
                PermissionNode perm = (PermissionNode)e.Node;
                if (perm.objVGPermission != null)
                {
                    this.permission = perm.objVGPermission;
                }
            }
           // The label is rebuilt without reloading the owner, then an Updated event naming the
           // owner tells listeners to redraw.
           ResetDisplayName(false);

            if (this.permissionGrantedToEntity == PermissionGrantedToEntityType.PermissionSet)
                OnChanged(new NodeChangedEventArgs(NodeChangedAction.Updated, this, this.PermissionSet, true));
            else if (this.permissionGrantedToEntity == PermissionGrantedToEntityType.Role)
                OnChanged(new NodeChangedEventArgs(NodeChangedAction.Updated, this, this.Role, true));
        }
        #endregion

        #region methods dealing with the contextual menu

        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            bool canDeleteRole = false;

            // Deletability is recomputed each time the menu is built, from the permission set's
            // CanEditPermission or the role's CanDeleteRole. The IsDeletable getter then combines
            // that base flag with its own owner checks.
            if (this.permissionGrantedToEntity == PermissionGrantedToEntityType.PermissionSet)
                canDeleteRole = this.PermissionSet.CanEditPermission;
            else if (this.permissionGrantedToEntity == PermissionGrantedToEntityType.Role)
                canDeleteRole = this.Role.CanDeleteRole;

            IsDeletable = canDeleteRole;
            IsPrintable = GrantedPermission.IsPrintable;

            // Four commands are added in this order: rename, remove, go to definition and report.
            this.AddMenuItem(NodeMenuItem.CreateRenameNodeCommand(this, allowsToRename));
            this.AddMenuItem(NodeMenuItem.CreateRemoveNodeCommand(this));
            this.AddMenuItem(NodeMenuItem.CreateGoToDefinitionCommand(this, enablesGotoDefinition));            
            this.AddMenuItem(NodeMenuItem.CreateGenerateReportCommand(this));
        }

        #endregion

        #region methods to override

        public GrantedPermissionNode Clone()
        {
            // The copy shares this node's permission object, repository and owner and has no
            // internal prefix. Because it goes through the public constructors, it registers with
            // the shared PermissionNode and subscribes to its events like any new link. Any owner
            // kind other than PermissionSet gets the role overload.
            VGPermission objPermission = permission;

            GrantedPermissionNode toReturn = null;

            if (permissionGrantedToEntity == PermissionGrantedToEntityType.PermissionSet)
            {
                toReturn = new GrantedPermissionNode(Repository, PermissionSet, objPermission);
            }
            else
            {
                toReturn = new GrantedPermissionNode(Repository, Role, objPermission);
            }

            return toReturn;
        }

        public override Node GetReferencedNode()
        {
            return this.grantedPermission;
        }

        public override bool CanReceiveDragDrop(DraggedItem dragItem, DragEventArgs e)
        {
            // Granted-permission links never accept drops, whether of a single item or of a list.
            return false;
        }

        public override bool CanReceiveDragDrop(DraggedItemList dragItems, DragEventArgs e)
        {
            return false;
        }

        public override bool IsBuiltIn
        {
            get
            {
                // Built-in status follows the owner, and the setter discards the value, so it
                // cannot be overridden on the link.
                if (permissionGrantedToEntity == PermissionGrantedToEntityType.PermissionSet)
                    return this.PermissionSet != null && this.PermissionSet.IsBuiltIn;
                else if (permissionGrantedToEntity == PermissionGrantedToEntityType.Role)
                    return this.Role != null && this.Role.IsBuiltIn;
                return false;
            }
            set
            {

            }
        }

        protected override void ResolveNodeReferences()
        {
        }

        public override void Refresh()
        {
            if (IsDisposed)
                return;

            // The owner is refreshed first so that the attributes read next are current. GetEditor
            // then refreshes the editor, or creates it if missing, before the label and property
            // grid are rebuilt.
            if (this.permissionGrantedToEntity == PermissionGrantedToEntityType.PermissionSet &&
             this.PermissionSet != null)
            {
                this.PermissionSet.RefreshPermissionSet();
            }
            else if (this.permissionGrantedToEntity == PermissionGrantedToEntityType.Role &&
             this.Role != null)
            {
                this.Role.RefreshRole(true);
            }

            this.GetEditor();

            this.ResetDisplayName();
            this.RefreshProperties(true);
        }

        #endregion

        #region Custom PropertyValues
        /// <summary>
        /// Writes one attribute value of this grant into the collection the runtime returns for the
        /// owner and this permission. It then persists the whole permission set or role through the
        /// runtime's update call.
        /// </summary>
        private void ChangeArgValue(int index, object value)
        {
            VGGrantedPermissionAttributeCollection attrs;

            switch (PermissionGrantedToType)
            {
                case PermissionGrantedToEntityType.PermissionSet:
                    
                    attrs = Repository.Runtime.PermissionSets.GetAttributes(PermissionSet.objVGPermissionSet, permission);

                    if (attrs.Count >= index)
                    {
                        attrs[index].Value = value;

                        Repository.Runtime.PermissionSets.UpdatePermissionSet(this.PermissionSet.objVGPermissionSet);
                        return;
                    }
                    break;
                case PermissionGrantedToEntityType.Role:
                   
                    attrs = Repository.Runtime.Roles.GetAttributes(Role.objVGRole, permission);

                    if (attrs.Count >= index)
                    {
                        attrs[index].Value = value;
                        Repository.Runtime.Roles.UpdateRole(this.Role.objVGRole);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns null when the owner kind is neither case or the index is past the end; with two
        /// attributes, Attribute2 to Attribute9 read null.
        /// </summary>
        private object GetArgumentValue(int index)
        {
            VGGrantedPermissionAttributeCollection attributes = null;

            switch (PermissionGrantedToType)
            {
                case PermissionGrantedToEntityType.Role:
                    attributes = Repository.Runtime.Roles.GetAttributes(Role.objVGRole, permission);
                    break;
                case PermissionGrantedToEntityType.PermissionSet:
                    attributes = Repository.Runtime.PermissionSets.GetAttributes(PermissionSet.objVGPermissionSet, permission);
                    break;
                default:
                    attributes = null;
                    break;
            }

            if (attributes != null && attributes.Count > index)
            {
                return attributes[index].Value;
            }
            return null;
        }


        public object Attribute0
        {
            get
            {
                return GetArgumentValue(0);
            }
            // Writing a value stores it and reloads the owner from the runtime before rebuilding
            // the label (true). Refresh then refreshes the owner and the property grid.
            set
            {
                this.ChangeArgValue(0, value); 
                ResetDisplayName(true);  
                Refresh();           
            }
        }
        public object Attribute1
        {
            get
            {
                return GetArgumentValue(1);
            }
            set
            {
                this.ChangeArgValue(1, value);
                ResetDisplayName(true);
                Refresh();
            }
        }
        public object Attribute2
        {
            get
            {
                return GetArgumentValue(2);
            }
            // Unlike Attribute0 and Attribute1, this setter and those of Attribute3 to Attribute9
            // do not call Refresh, so only the stored value and the label change.
            set
            {
                this.ChangeArgValue(2, value);
                ResetDisplayName(true);

            }
        }
        public object Attribute3
        {
            get
            {
                return GetArgumentValue(3);
            }
            set
            {
                this.ChangeArgValue(3, value);
                ResetDisplayName(true);
            }
        }
        public object Attribute4
        {
            get
            {
                return GetArgumentValue(4);
            }
            set
            {
                this.ChangeArgValue(4, value);
                ResetDisplayName(true);
            }
        }
        public object Attribute5
        {
            get
            {
                return GetArgumentValue(5);
            }
            set
            {
                this.ChangeArgValue(5, value);
                ResetDisplayName(true);
            }
        }
        public object Attribute6
        {
            get
            {
                return GetArgumentValue(6);
            }
            set
            {
                this.ChangeArgValue(6, value);
                ResetDisplayName(true);
            }
        }
        public object Attribute7
        {
            get
            {
                return GetArgumentValue(7);
            }
            set
            {
                this.ChangeArgValue(7, value);
                ResetDisplayName(true);
            }
        }
        public object Attribute8
        {
            get
            {
                return GetArgumentValue(8);
            }
            set
            {
                this.ChangeArgValue(8, value);
                ResetDisplayName(true);
            }
        }
        public object Attribute9
        {
            get
            {
                return GetArgumentValue(9);
            }
            set
            {
                this.ChangeArgValue(9, value);
                ResetDisplayName(true);
            }
        }

        protected override void SetPropertyDescriptor(SRPropertyDescriptor prop)
        {
            base.SetPropertyDescriptor(prop);
            // The numeric suffix of the property name selects the attribute; for example,
            // "Attribute3" gives index 3.
            if (prop.Name.StartsWith("Attribute"))
            {
                int attrIndex = Convert.ToInt16(prop.Name.Substring("Attribute".Length));
                VGGrantedPermissionAttributeCollection attrs = null;

                switch (PermissionGrantedToType)
                {
                    case PermissionGrantedToEntityType.Role:
                        attrs = Repository.Runtime.Roles.GetAttributes(Role.objVGRole, permission);
                        break;
                    case PermissionGrantedToEntityType.PermissionSet:
                        attrs = Repository.Runtime.PermissionSets.GetAttributes(PermissionSet.objVGPermissionSet, permission);
                        break;
                    default:
                        attrs = null;
                        break;
                }

                // Only indexes the grant actually has become visible, so with two attributes only
                // Attribute0 and Attribute1 show. Each takes the attribute's name, description and
                // value-type converter, and SortPrefix index+10 places it after Name (0) and
                // Description (1).
                if (attrs != null && attrIndex < attrs.Count)
                {
                    prop.SetBrowsable(true);

                    VGGrantedPermissionAttribute attr = attrs[attrIndex];

                    prop.SetDisplayName(attr.Name);
                    prop.SetDescription(attr.Description);
                    prop.SetCategory(SR.PermissionAttributePropertyCategory);

                    prop.SortPrefix = attrIndex + 10;
                    prop.SetConverter(System.ComponentModel.TypeDescriptor.GetConverter(attr.ValueType));
                }
                else
                {
                    prop.SetBrowsable(false);
                }
            }
        }
        
        #endregion
        #region  ResetDisplayName()
        /// <summary>
        /// Rebuilds the label without reloading the owner from the runtime.
        /// </summary>
        internal void ResetDisplayName()
        {
            ResetDisplayName(false);
        }
        /// <summary>
        /// Combines the target's name with this grant's attributes. Passing true first reloads the
        /// owner through the runtime so the attributes read are current. With any other owner kind
        /// the label stays empty, so DisplayName rebuilds it on every read.
        /// </summary>
        internal void ResetDisplayName(bool isRefreshParentEntityNeeded)
        {
            string strDisplayName = String.Empty;
            VGGrantedPermissionAttributeCollection args = null;

            string permissionName = this.grantedPermission.Name;
            switch (PermissionGrantedToType)
            {
                case PermissionGrantedToEntityType.PermissionSet:
                    if (isRefreshParentEntityNeeded)
                        Repository.Runtime.PermissionSets.Refresh(this.PermissionSet.objVGPermissionSet);

                    args = Repository.Runtime.PermissionSets.GetAttributes(PermissionSet.objVGPermissionSet, permission);
                    strDisplayName = NVG.PermissionSets.PermissionSetNode.CalculateDisplayName(permissionName, args);
                    break;
                case PermissionGrantedToEntityType.Role:
                    if (isRefreshParentEntityNeeded)
                        Repository.Runtime.Roles.Refresh(this.roleNode.objVGRole);
                    args = Repository.Runtime.Roles.GetAttributes(Role.objVGRole, permission);
                    // For a shared role the name is prefixed with its application; for example,
                    // application "Sales" and permission "Edit" give "Sales.Edit" before the
                    // attributes are added.
                    if (Role.IsSharedRole )
                    {
                        if (this.grantedPermission.objVGPermission != null)
                        {
                            string appName = GetApplicationName(this.grantedPermission.objVGPermission);
                            if (!string.IsNullOrEmpty(appName))
                            {
                                permissionName = string.Format("{0}.{1}", appName, this.grantedPermission.Name);
                            }
                        }
                    }

                    // The role branch takes the attributes from permission.Attributes rather than
                    // from the collection fetched above.
                    strDisplayName = PermissionNode.CalculateDisplayName(permissionName, permission.Attributes);
                    break;
            }
            NodeDisplayValue = strDisplayName;
        }

        #endregion

        #region Gettting application name
        /// <summary>
        /// Returns an empty string for a null permission or when the runtime finds no application.
        /// Otherwise the name is cached, so later calls for the same application skip the runtime.
        /// The only caller passes grantedPermission.objVGPermission, so the key added is the Id
        /// that was just looked up.
        /// </summary>
        private string GetApplicationName(VGPermission objPermission)
        {
            string appName = string.Empty;
            if (objPermission == null)
                return appName;
            if (lstAppNames.ContainsKey(objPermission.ApplicationId))
                return lstAppNames[objPermission.ApplicationId];
            if (!lstAppNames.ContainsKey(objPermission.ApplicationId))
            {
                VGApplication objApp = Repository.Runtime.Application.GetApplication(objPermission.ApplicationId);
                if (objApp == null)
                    return String.Empty;
                else
                {
                    lstAppNames.Add(grantedPermission.objVGPermission.ApplicationId, objApp.Name);
                    return objApp.Name;
                }
            }


            return appName;

        }
        #endregion

        protected  override void Dispose(bool disposing)
        {
            // The handlers are removed before the references are cleared, and the IsDisposed check
            // makes a second call skip this block. Event handlers, GetEditor, Refresh and
            // RemoveFromMenuAction check IsDisposed before touching these fields.
            if (!this.IsDisposed && disposing)
            {
                this.grantedPermission.Removed -= this.OnPermissionRemoved;
                this.grantedPermission.PathChanged -= this.OnPathChanged;
                this.permission = null;
                this.grantedPermission = null;
            }
            base.Dispose(disposing);
        }

        public override void RemoveFromMenuAction()
        {
            // Does nothing for a disposed node or one without a repository. Refresh brings the
            // owner up to date before it revokes the grant and removes this link.
            if (this.IsDisposed)
                return;

            RepositoryNode repository = this.Repository;

            if (repository == null)
                return;

            this.Refresh();

            switch (this.PermissionGrantedToType)
            {
                case PermissionGrantedToEntityType.PermissionSet:
                    this.PermissionSet.RevokePermissionAndRemoveLinkNode(this);
                    break;
                case PermissionGrantedToEntityType.Role:
                    this.Role.RevokePermissionAndRemoveLinkNode(this);
                    break;
            }
        }

        protected override string GetDeleteConfirmationMsg()
        {
            // The message names this link's label and the owner's label; any other owner kind
            // yields an empty string.
            string msg = string.Empty;
            switch (this.PermissionGrantedToType)
            {
                case PermissionGrantedToEntityType.PermissionSet:
                     msg = SR.DoYouWantToRemovePermissionFromPermissionSet(this.DisplayName, this.PermissionSet.DisplayName);
                    break;
                case PermissionGrantedToEntityType.Role:
                    msg = SR.DoYouWantToRemovePermissionFromRole(this.DisplayName, this.Role.DisplayName);
                    break;
            }
            return msg;
        }
    }

}
