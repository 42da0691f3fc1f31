using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using Talmerex.PACS.Runtime;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.PropertyGrid;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationLoader;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Scripting;
using Talmerex.VisualGuard.Security.Scripting.Expressions.Util.TypeConversion;
using Talmerex.VisualGuard.Security.Tools.Documentation;
using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;
using Talmerex.VisualGuard.Tools.AppDomainAssemblyLoader;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.PowerServer;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.VGApplicationLoader;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Security.Permission.Extension;
using Talmerex.VisualGuard.Security.Permission.Extension.PowerServer;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    /// <summary>
    /// Class that handle the representation of a <see cref="PermissionNode"/> in the object repository tree view.
    /// </summary>
    public class PermissionNode : SRNode, IContainedInFolder, IRepositoryContainedNode
    {
        /// <summary>
        /// Define the Prefix used to represent the index of the default permission attribute.
        /// </summary>
        public const int AttributeMax = 10;


        /// <summary>Allow to find a permission node from a permission id.</summary>
        private static Dictionary<int, PermissionNode> permissionList = new Dictionary<int, PermissionNode>();

        /// <summary>The fixed adding action action.</summary>
        protected const string AddActionAction = "AddActionAction=";

        /// <summary>
        /// Define the prefix used to represent permission actions (deprecated).
        /// </summary>
        protected const string ActionPrefix = "5";

        /// <summary>Has the permission been deleted.</summary>
        private bool deleted;

        /// <summary>Used to not save permission when we reload data.</summary>
        private bool doNotSave;

        /// <summary>Store the display name.</summary>
        private string displayName;

        /// <summary>The full name of the permission.</summary>
        private string fullName;

        /// <summary>can the action be created</summary>
        private bool canCreateAction = true;

        /// <summary>can the action pb security be created</summary>
        private bool canCreatePBServerSecurity;

        /// <summary>
        /// Id of the node store in the repository
        /// </summary>
        private RepositoryItemId internalId;

        /// <summary>Store the granted permission for the permission.</summary>
        private VGIGrantedPermission grantedPermission;

        /// <summary>The associated Actions.</summary>
        private List<ActionNode> grantedActions = new List<ActionNode>();

        /// <summary>The PermissionFolder containing the permission.</summary>
        private PermissionFolderNode permFolder;

        /// <summary>runtime reference</summary>
        private VGSecurityRuntime Runtime;

        /// <summary>Editing interface to the permission.</summary>
        private VGEditor _editor;

        /// <summary>
        /// The updating event.
        /// </summary>
        internal event NodeChangedEventHandler PermissionSaved;

        #region properties

        /// <summary>
        /// Gets the permission data.
        /// </summary>
        /// <value>The permission.</value>
        internal VGPermission objVGPermission { get; set; }

        /// <summary>
        /// Gets the notNull Id of the permission.
        /// </summary>
        /// <value>the id of the permission.</value>
        [SRProperty("IdPropertyName", Description = "IdPropertyDescription", SortPrefix = 998)]
        public override Guid Id
        {
            get { return base.Id; }
        }

        /// <summary>
        /// Gets the DisplayName of the Permission.
        /// </summary>
        /// <value>The display name.</value>
        /// <remarks>
        /// DisplayName of a permission is created by adding parentheses
        /// to the Permission Name and if the permission has
        /// attributes display them with parentheses separated by a comma.
        /// </remarks>
        public override string DisplayName => displayName = CalculateDisplayName(Name, objVGPermission.Attributes);

        /// <summary>
        /// Gets or sets a value specifying if the node is read-only.
        /// When a node is read-only, no modification is allowed on it.
        /// </summary>
        public override bool IsReadOnly
        {
            get { return base.IsReadOnly || Repository == null; }
            set { base.IsReadOnly = value; }
        }

        /// <summary>
        /// Gets the notNull Id of the permission.
        /// </summary>
        /// <value>the id of the permission.</value>
        [SRProperty("IdPropertyName", Description = "IdPropertyDescription", SortPrefix = 998)]
        internal Guid OriginalId => objVGPermission.Id;

        /// <summary>Gets the actions.</summary>
        [Browsable(false)]
        public List<ActionNode> Actions => grantedActions;

        /// <summary>Gets the folder.</summary>
        [Browsable(false)]
        public FolderNode Folder => (FolderNode)Parent;

        /// <summary>Gets the repository.</summary>
        [Browsable(false)]
        public RepositoryNode Repository
        {
            get
            {
                if (Application == null)
                {
                    return null;
                }

                return Application.Repository;
            }
        }

        [Browsable(false)]
        internal ApplicationNode Application
        {
            get
            {
                var Permissionfolder = PermissionFolder;
                if (Permissionfolder == null)
                {
                    return null;
                }

                return Permissionfolder.Application;
            }
        }

        [Browsable(false)]
        internal PermissionFolderNode PermissionFolder
        {
            get
            {
                if (permFolder == null)
                {
                    var node = Parent;
                    while (node is not null)
                    {
                        if (node is PermissionFolderNode)
                        {
                            permFolder = (PermissionFolderNode)node;
                            break;
                        }

                        node = node.Parent;
                    }
                }

                return permFolder;
            }
        }

        /// <summary>Gets a value indicating whether this instance is built in.</summary>
        /// <value>
        /// <c>true</c> if this instance is built in; otherwise, <c>false</c>.
        /// </value>
        [SRProperty("IsBuiltInPermissionPropertyName", Description = "IsBuiltInPropertyDescription", SortPrefix = 10)]
        [Browsable(false)]
        public override bool IsBuiltIn => objVGPermission.IsBuiltIn;

        /// <summary>
        /// Gets or set the Name of the Permission in the UI.
        /// </summary>
        /// <value>Permission Name.</value>
        /// <remarks>Setter calls the permission manager to change a permission's Name.</remarks>
        [SRProperty("NamePropertyName", Description = "PermissionNamePropertyDescription", SortPrefix = 0)]
        public override string Name
        {
            get
            {
                return base.Name;
            }

            set
            {
                if (IsDisposed)
                {
                    return;
                }

                if (doNotSave)
                {
                    return;
                }

                if (this.Name == value)
                {
                    return;
                }

                value = value.Trim();
                this.displayName = null;
                base.Name = value;

                this.objVGPermission.Name = value;
                this.Runtime.Permissions.UpdatePermission(this.objVGPermission);
                this.OnPathChanged(
                    new NodeChangedEventArgs(
                        NodeChangedAction.Update,
                        this,
                        this.Parent,
                        true),
                    false);
                this.OnChanged(
                    new NodeChangedEventArgs(
                        NodeChangedAction.Update,
                        this,
                        this.Parent,
                        false));
                this.RefreshPermissionSetLinkNodesForPermission();
            }
        }

        /// <summary>
        /// Gets or set the Description of the Permission in the UI.
        /// </summary>
        /// <value>Permission Description.</value>
        /// <remarks>Setter calls the permission manager to change the permission's Description.</remarks>
        [SRProperty("DescriptionPropertyName", Description = "PermissionDescriptionPropertyDrescription", SortPrefix = 1)]
        public override string Description
        {
            get
            {
                return base.Description;
            }

            set
            {
                if (this.Description == value)
                {
                    return;
                }

                base.Description = value;
                this.objVGPermission.Description = value;
                this.Runtime.Permissions.UpdatePermission(this.objVGPermission);
            }
        }

        /// <summary>
        /// Gets a value indicating whether [can create action].
        /// </summary>
        /// <value><c>true</c> if [can create action]; otherwise, <c>false</c>.</value>
        /// <remarks>Get the can create action. </remarks>
        [VGEditorBrowsable(VGEditorBrowsableState.Never)]
        public bool CanCreateAction
        {
            get { return canCreateAction && !IsReadOnly; }
            set { canCreateAction = value; RefreshProperties(); }
        }

        /// <summary>
        /// Gets a value to determine whether to create a PBSecurity.
        /// </summary>
        /// <value>
        /// The value indicating if we can create a PBSecurity .
        /// </value>
        [VGEditorBrowsable(VGEditorBrowsableState.Never)]
        public bool CanCreatePBServerSecurity
        {
            get { return canCreatePBServerSecurity && !this.IsReadOnly; }
            set { this.canCreatePBServerSecurity = value; this.RefreshProperties(); }
        }

        /// <summary>
        /// Gets the full name of the Permission in the UI.
        /// </summary>
        /// <value>Permission FullName.</value>
        [SRProperty("PermissionFullNamePropertyName", Description = "PermissionFullNamePropertyDescription", SortPrefix = 5)]
        [ReadOnly(true)]
        public string FullName
        {
            get
            {
                if (objVGPermission is not null)
                {
                    return objVGPermission.FullName;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the Last Modification TimeStamp of the Permission in the UI.
        /// </summary>
        /// <value>The last modification.</value>
        [SRProperty("LastModificationPropertyName", Description = "LastModificationPropertyDescription", SortPrefix = 98)]
        public DateTime LastModification
        {
            get
            {
                if (IsDisposed)
                {
                    // LAME : Use to format date for sortByDate...
                    return DateTime.MaxValue;
                }

                return Repository.ConvertTimeStampToLocalTime(objVGPermission.LastModification);
            }
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PermissionNode"/> class.
        /// </summary>
        /// <param name="runtime">The runtime.</param>
        /// <param name="permission">The permission.</param>
        /// <param name="internalPrefix">The internal prefix.</param>
        protected PermissionNode(VGSecurityRuntime runtime, VGPermission permission, string internalPrefix) : base(internalPrefix)
        {
            this.AutoExpand = false;
            this.DefaultAction = PermissionActionCommands.ChangeAttributesAction.ToString();
            this.MaxLengthForName = 256;

            // Load Data
            this.ReloadData(permission, false);
            this.Runtime = runtime;
            this.InitializeAuthorizationVariables();
        }

        /// <summary>
        /// Refreshes the PowerServer security nodes of the permission.
        /// </summary>
        internal void RefreshPowerServerSecurityForPermission()
        {
            if (this.Application == null)
            {
                return;
            }

            // Server security nodes exist only for PBApp applications; any other application type
            // leaves the children untouched.
            if (this.Application.ApplicationType != VGApplicationType.PBApp)
            {
                return;
            }

            var existingPBServers = this.objVGPermission.Extensions;
            var currentPowerServerSecurityNodes = this.Nodes.OfType<PowerServerSecurityNode>();

            // check if the permission is always on server
            var toRemove = new List<PowerServerSecurityNode>();
            // Server nodes whose name no longer matches any extension of the permission are
            // collected first and removed afterwards, because removing from Nodes while
            // enumerating it would invalidate the enumeration. Names are compared
            // case-insensitively.
            foreach (PowerServerSecurityNode existingNode in currentPowerServerSecurityNodes)
            {
                if (existingPBServers.FirstOrDefault(x => x.Name.ToLower() == existingNode.Name.ToLower()) == null)
                {
                    toRemove.Add(existingNode);
                }
            }

            foreach (var nodeToRemove in toRemove)
            {
                this.Nodes.Remove(nodeToRemove);
            }

            // The query is re-evaluated after the removals so the lookup below only sees the
            // surviving server nodes.
            currentPowerServerSecurityNodes = this.Nodes.OfType<PowerServerSecurityNode>();
            foreach (var extension in existingPBServers)
            {
                if (extension is VGPermissionExtPowerServerInformation powerServerInformation)
                {
                    var powerServerSecurityNode =
                        currentPowerServerSecurityNodes.FirstOrDefault(
                            x => x.Name.ToLower() == powerServerInformation.Name.ToLower());
                    if (powerServerSecurityNode != null)
                    {
                        // In this case we should refresh its values
                        powerServerSecurityNode.GetEditor().Refresh();
                        // A PowerServer node already present for this server name is kept and only
                        // its editor refreshed, so repeated reloads never duplicate server nodes.
                        continue;
                    }

                    var node = new PowerServerSecurityNode(this);
                    this.AddNode(node, false);

                    // This method will reload the values.
                    node.LoadExistingPowerServerSecurity(powerServerInformation);

                    // We refresh the copy editor in case that the user open it before we refresh the data
                    node.GetEditor().Refresh();
                }
            }
        }

        /// <summary>
        /// Creates a new instance of PermissionNode class.
        /// </summary>
        /// <param name="rep">The current repository.</param>
        /// <param name="permission">The VG permission object.</param>
        /// <returns>The new instance.</returns>
        /// <exception cref="System.ArgumentNullException">No argument can be null.</exception>
        public static PermissionNode Create(RepositoryNode rep, VGPermission permission)
        {
            return Create(rep, permission, "3");
        }

        /// <summary>
        /// Creates.
        /// </summary>
        /// <param name="rep">The current repository.</param>
        /// <param name="permission">The VG permission object.</param>
        /// <param name="internalPrefix">The internal prefix.</param>
        /// <returns>The new instance.</returns>
        /// <exception cref="System.ArgumentNullException">No argument can be null.</exception>
        public static PermissionNode Create(RepositoryNode rep, VGPermission permission, string internalPrefix)
        {
            // The cache key combines the repository id with the permission id, so the same
            // permission shown from two repositories yields two nodes, while a second Create for
            // the same pair returns the existing node and ignores the new permission object.
            var id = new RepositoryItemId(rep.InternalId, permission.Id);
            var node = Find(id);
            if (node != null)
            {
                return node;
            }

            node = new PermissionNode(rep.Runtime, permission, internalPrefix);
            // Find has already returned null for this id, so either the id is absent or the
            // disposed entry was just removed, and Add does not throw for a duplicate key here.
            permissionList.Add(id.Id, node);
            node.internalId = id;
            // Both handlers drop the cache entry; whichever of Removed or Disposed fires first
            // unhooks both, so the entry is removed once.
            node.Removed += OnPermissionNodeRemoved;
            node.Disposed += OnPermissionNodeDisposed;
            return node;
        }

        /// <summary>
        /// Finds.
        /// </summary>
        /// <param name="rep">The current repository.</param>
        /// <param name="permID">The perm guid.</param>
        /// <returns>the existing permission instance in the permission dictionary corresponding to the given data.</returns>
        public static PermissionNode Find(RepositoryNode rep, Guid permID)
        {
            return Find(new RepositoryItemId(rep.InternalId, permID));
        }

        /// <summary>
        /// Finds a permission node in the permission dictionary searching with an id object.
        /// </summary>
        /// <param name="id">The unique id.</param>
        /// <returns>the permission node corresponding to the given unique id.</returns>
        private static PermissionNode Find(RepositoryItemId id)
        {
            PermissionNode next;
            // A disposed node left in the cache is purged on lookup and reported as absent, which
            // lets Create build a fresh node for the same id.
            if (permissionList.TryGetValue(id.Id, out next) && next.IsDisposed)
            {
                permissionList.Remove(id.Id);
                return null;
            }

            return next;
        }

        /// <summary>
        /// Called when [permission node disposed].
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arg</param>
        private static void OnPermissionNodeDisposed(object sender, EventArgs e)
        {
            var node = (PermissionNode)sender;
            permissionList.Remove(node.internalId.Id);
            node.Removed -= OnPermissionNodeRemoved;
            node.Disposed -= OnPermissionNodeDisposed;
        }

        /// <summary>
        /// Called when [permission node removed]. Must dispose
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arg</param>
        private static void OnPermissionNodeRemoved(object sender, NodeChangedEventArgs e)
        {
            permissionList.Remove(((PermissionNode)e.Node).internalId.Id);
            var node = e.Node;
            node.Removed -= OnPermissionNodeRemoved;
            node.Disposed -= OnPermissionNodeDisposed;
        }

        /// <summary>
        /// Get all the permissions in the current console displaying the repository.
        /// </summary>
        /// <param name="repository">current repository node</param>
        /// <returns>the list containing all the permissions of the given repository.</returns>
        public static List<PermissionNode> GetAllPermissions(RepositoryNode repository)
        {
            var retour = new List<PermissionNode>();
            // Scans every cached node of every repository; nodes whose folder chain is not
            // resolved yield a null Repository and are skipped unless the repository passed in is
            // null.
            foreach (var item in permissionList.Values)
            {
                if (item.Repository == repository)
                {
                    retour.Add(item);
                }
            }

            return retour;
        }

        /// <summary>
        /// With attributes the result is the name followed by a parenthesised typed argument list,
        /// for example "Print(int copies=1,bool color=False)"; with no attributes it is the bare
        /// name.
        /// </summary>
        internal static string CalculateDisplayName(string name, VGPermissionAttributeCollection attributes)
        {
            if (attributes is not null && attributes.Count > 0)
            {
                var sb = new StringBuilder(name);
                sb.Append('(');
                CalculateArgumentList(attributes, sb);
                sb.Append(')');
                return sb.ToString();
            }

            return name;
        }

        private void InitializeAuthorizationVariables()
        {
            if (Application is not null)
            {
                CanCreateAction = Runtime.Administration.CanCreateAndReadAction(Application.objVGApplication);
                // Goes through the property setter, which refreshes the property grid.
                CanCreatePBServerSecurity = Application.ApplicationType == VGApplicationType.PBApp && CanCreateAction;
                var extensionProhibitPowerBuilder = objVGPermission.Extensions.FirstOrDefault(
                    x => x.Mode == VGPermissionExtensionMode.ProhibitPowerBuilder);
                // This narrows the value set just above, so the PowerServer flag also requires that
                // no ProhibitPowerBuilder extension exists, and RefreshProperties is not called for
                // this write.
                canCreatePBServerSecurity = canCreatePBServerSecurity && extensionProhibitPowerBuilder == null;
            }
            else
            {
                // test init
                CanCreateAction = false;
                CanCreatePBServerSecurity = false;
            }

            IsRenamable = Runtime.Administration.CanUpdatePermission(objVGPermission);
            IsDeletable = Runtime.Administration.CanDeletePermission(objVGPermission);
            // Read-only follows the update right: a permission that cannot be updated cannot be
            // edited through the node either. The right is asked again rather than read back from
            // IsRenamable, which is false while the node has no repository yet.
            IsReadOnly = !Runtime.Administration.CanUpdatePermission(objVGPermission);

            var permissionFolderReadable =
                Runtime.Administration.CanReadPermissionFolderForAppId(this.objVGPermission.ApplicationId);

            // Printing needs both the right to read the application's permission folders and the
            // documentation right.
            IsPrintable = permissionFolderReadable && Runtime.Administration.CanGenerateDocumentation();
        }

        /// <summary>Calculates the argument list.</summary>
        /// <param name="attributes">The attributes.</param>
        /// <param name="sb">The sb.</param>
        private static void CalculateArgumentList(VGPermissionAttributeCollection attributes, StringBuilder sb)
        {
            foreach (VGPermissionAttribute attribute in attributes)
            {
                // The four common types get C# keyword names; any other type falls back to its
                // short CLR name, for example DateTime.
                if (attribute.ValueType == typeof(int))
                {
                    sb.Append("int ");
                }
                else if (attribute.ValueType == typeof(decimal))
                {
                    sb.Append("decimal ");
                }
                else if (attribute.ValueType == typeof(string))
                {
                    sb.Append("string ");
                }
                else if (attribute.ValueType == typeof(bool))
                {
                    sb.Append("bool ");
                }
                else
                {
                    sb.Append(attribute.ValueType.Name + " ");
                }

                sb.Append(attribute.Name);

                string defaultValue = null;
                // A null default is written out as "null" so that it differs from a default that
                // could not be converted.
                if (attribute.DefaultValue is null)
                {
                    defaultValue = "null";
                }
                else
                {
                    // A converter failure is swallowed; defaultValue then stays null and the
                    // "=value" part is left out for that attribute.
                    try
                    {
                        defaultValue =
                            TypeConverterRegistry.GetConverter(attribute.ValueType)
                                .ConvertToString(attribute.DefaultValue);
                    }
                    catch
                    {
                    }
                }

                if (defaultValue is not null)
                {
                    sb.Append('=');
                    sb.Append(defaultValue);
                }

                // Every attribute ends with a comma, and the final one is trimmed after the loop;
                // this is reached only when the collection has at least one attribute, so Length
                // is never zero here.
                sb.Append(',');
            }

            sb.Remove(sb.Length - 1, 1);
        }

        /// <summary>
        /// Change one of the arguments of the permission
        /// </summary>
        /// <param name="index">the index of the argument to change.</param>
        /// <param name="value">the new argument.</param>
        private void ChangeArgValue(int index, object value)
        {
            // The index must be valid for Attributes; the change is written to the repository at
            // once.
            this.objVGPermission.Attributes[index].DefaultValue = value;
            this.Runtime.Permissions.UpdatePermission(this.objVGPermission);
        }

        /// <summary>Unwires the granted permission.</summary>
        /// <param name="node">The node.</param>
        private void UnWireGrantedPermission(GrantedPermissionNode node)
        {
            node.Removed -= OnGrantedPermissionNodeRemoved;
            node.AddedToParent -= OnGrantedPermissionAdded;
            node.Disposed -= OnGrantedPermissionDisposed;
        }

        /// <summary>Called when [granted permission disposed].</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnGrantedPermissionDisposed(object sender, EventArgs e)
        {
            this.UnWireGrantedPermission((GrantedPermissionNode)sender);
        }

        /// <summary>Called when [granted action disposed].</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void OnGrantedActionDisposed(object sender, EventArgs e)
        {
            // During this node's own disposal grantedActions is set to null, so later action
            // disposals must not touch it.
            if (IsDisposed)
            {
                return;
            }

            var node = (ActionNode)sender;
            // Unwires only when the node was still tracked, so a node already removed by
            // RemoveGrantedActionUINode is not unwired twice.
            if (this.grantedActions.Remove(node))
            {
                this.UnWireGrantedAction(node);
            }
        }

        /// <summary>Called when [granted permission node added].</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NodeChangedEventArgs" /> instance containing the event data.</param>
        private void OnGrantedPermissionAdded(object sender, NodeChangedEventArgs e)
        {
            var newPerm = ((GrantedPermissionNode)e.Node).PermissionGrantedToType;
            if (newPerm == PermissionGrantedToEntityType.Role)
            {
                this.AddNode(new RoleAssignedToPermission_LinkNode((GrantedPermissionNode)e.Node), false);
            }
            else if (newPerm == PermissionGrantedToEntityType.PermissionSet)
            {
                this.AddNode(
                    new PermissionSetToPermissionLinkNode((GrantedPermissionNode)e.Node));
            }
        }

        /// <summary>Called when [granted permission node removed].</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NodeChangedEventArgs" /> instance containing the event data.</param>
        private void OnGrantedPermissionNodeRemoved(object sender, NodeChangedEventArgs e)
        {
            var node = (GrantedPermissionNode)e.Node;
            var newPerm = node.PermissionGrantedToType;
            if (newPerm == PermissionGrantedToEntityType.Role)
            {
                // remove the link child
                for (var i = 0; i < this.ChildCount; i++)
                {
                    // Only the link node whose linked node is the parent of the removed granted
                    // permission is removed; the method returns after the first match.
                    if (this.ChildNodes[i] is RoleAssignedToPermission_LinkNode)
                    {
                        // test if it is the good links : do the assign node have the right parent
                        if (e.ParentNode == ((RoleAssignedToPermission_LinkNode)this.ChildNodes[i]).LinkedNode)
                        {
                            this.UnWireGrantedPermission(node);
                            this.ChildNodes[i].RemoveNode(false);
                            return;
                        }
                    }
                }
            }
            else if (newPerm == PermissionGrantedToEntityType.PermissionSet)
            {
                // remove the link child
                for (var i = 0; i < this.ChildCount; i++)
                {
                    if (this.ChildNodes[i] is PermissionSetToPermissionLinkNode)
                    {
                        // test if it is the good links : do the assign node have the right parent
                        if (e.ParentNode == ((PermissionSetToPermissionLinkNode)this.ChildNodes[i]).LinkedNode)
                        {
                            this.UnWireGrantedPermission(node);
                            this.ChildNodes[i].RemoveNode(false);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>Called when [granted action changed].</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NodeChangedEventArgs" /> instance containing the event data.</param>
        private void OnGrantedActionChanged(object sender, NodeChangedEventArgs e)
        {
            // The handler currently does nothing beyond this early return.
            if (!e.SaveData)
            {
                return;
            }
        }

        /// <summary>Called when [assembly loaded].</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NodeChangedEventArgs" /> instance containing the event data.</param>
        private void OnAssemblyLoaded(object sender, NodeChangedEventArgs e)
        {
            this.OnChanged(
                new NodeChangedEventArgs(
                    NodeChangedAction.Load,
                    this,
                    this.Parent,
                    false));
        }

        /// <summary>Unwires the granted action.</summary>
        /// <param name="node">The node.</param>
        private void UnWireGrantedAction(ActionNode node)
        {
            node.Changed -= OnGrantedActionChanged;

            // To help have display the action property
            node.Disposed -= OnGrantedActionDisposed;
        }

        /// <summary>Unwires the folder.</summary>
        /// <param name="node">The node.</param>
        private void UnWireFolder(FolderNode node)
        {
            if (node is null)
            {
                return;
            }

            node.PathChanged -= OnFolderPathChanged;
            node.Renamed -= OnFolderPathChanged;
        }

        /// <summary>Called when [add menu items].</summary>
        /// <param name="allowsToRename">if set to <c>true</c> [allows to rename].</param>
        /// <param name="enablesGotoDefinition">if set to <c>true</c> [enables goto definition].</param>
        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            // Rights are re-read each time the menu is built so menu items reflect current
            // administration rights; the IsDisposed check comes first because that call reads the
            // permission data.
            if (this.IsDisposed)
            {
                return;
            }

            this.InitializeAuthorizationVariables();

            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);
            var canChangeAttributeAction = false;
            var canDuplicateAction = false;
            var canAddAction = false;
            // WindevApp permissions get neither attribute editing, duplication nor adding of
            // actions.
            if (this.Application.ApplicationType != VGApplicationType.WindevApp)
            {
                canChangeAttributeAction = !this.IsReadOnly;
                canDuplicateAction = this.CanCreateAction;
                canAddAction = this.CanCreateAction;
            }

            // developped for pbapps and iso for resolver assembly loader
            if (this.Application.ApplicationType != VGApplicationType.WindevApp
                && this.Application.ApplicationType != VGApplicationType.PBApp
                && this.Application.Language == VGLanguages.CSharp)
            {
                canAddAction = false; // remove these functionality from permissions 5.3s
            }

            this.MenuItems.Add(
                new NodeMenuItem(
                    SR.RefreshMenuText,
                    PermissionActionCommands.RefreshAction.ToString(),
                    this,
                    Keys.F5,
                    SR.RefreshStatusBarText,
                    InsertionPoint.Command,
                    true,
                    NamedImage.CreateImage(
                        new Bitmap(ImageResource.Refresh),
                        "Refresh")));

            // action menu

            this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Command));

            this.MenuItems.Add(
                new NodeMenuItem(
                    SR.ChangeAttributesMenuText,
                    PermissionActionCommands.ChangeAttributesAction.ToString(),
                    this,
                    Keys.None,
                    SR.ChangeAttributesStatusBarText,
                    InsertionPoint.Command,
                    canChangeAttributeAction));

            this.MenuItems.Add(
                new NodeMenuItem(
                    SR.DuplicateActionMenuText,
                    PermissionActionCommands.DuplicateAction.ToString(),
                    this,
                    Keys.Control | Keys.D,
                    SR.DuplicateActionStatusBarText,
                    InsertionPoint.Command,
                    canDuplicateAction));

            if (canAddAction)
            {
                this.MenuItems.Add(
                    new NodeMenuItem(
                        SR.CheckActionsMenuText,
                        PermissionActionCommands.CheckActionsAction.ToString(),
                        this,
                        Keys.None,
                        SR.CheckActionsStatusBarText,
                        InsertionPoint.Command,
                        this.grantedActions.Count > 0));
            }

            if (this.Application.ApplicationType == VGApplicationType.PBApp)
            {
                this.MenuItems.Add(
                    new NodeMenuItem(
                        SR.NewPBAction,
                        PermissionActionCommands.AddPBAction.ToString(),
                        this,
                        Keys.None,
                        SR.NewPBActionStatus,
                        InsertionPoint.Command,
                        this.CanCreateAction,
                        null,
                        true));
                this.MenuItems.Add(
                    new NodeMenuItem(
                        PermissionResources.NewPBServerSecurity,
                        PermissionActionCommands.AddPBServerSecurityAction.ToString(),
                        this,
                        Keys.None,
                        PermissionResources.NewPBServerSecurityStatusBar,
                        InsertionPoint.Command,
                        this.CanCreatePBServerSecurity));
            }
            else
            {
                var assemblyList = Application.GetSecurityActionList();
                if (assemblyList != null && assemblyList.Count > 0)
                {
                    MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.Command));
                    foreach (var item in assemblyList.ToList())
                    {
                        // Exception items in the action list are not offered as actions to add.
                        if (item.Key.StartsWith(VGExceptionItem.KEY))
                        {
                            continue;
                        }

                        // The command is the AddActionAction prefix followed by the action-type
                        // key; MenuAction strips the prefix and passes the key to AddAction.
                        MenuItems.Add(new NodeMenuItem(
                            SR.NewActionMenuText(item.Value),
                            AddActionAction + item.Key,
                            this,
                            Keys.None,
                            SR.AddActionStatusBarText,
                            InsertionPoint.Command,
                            canAddAction));
                    }
                }
            }
        }

        #region actions

        /// <summary>Handle the command for the node.</summary>
        /// <param name="command">The command.</param>
        public override void MenuAction(string command)
        {
            try
            {
                // Refresh is empty on this class, so the disposal check normally does not trip
                // here unless a derived node overrides it.
                this.Refresh();

                // node can be refreshed and dispose
                if (this.IsDisposed)
                {
                    return;
                }

                if (command.StartsWith(AddActionAction)) // add adding action action
                {
                    // The secured assembly file is required only for application types other than
                    // NetCustom and NetFramework.
                    if (this.Application.ApplicationType != VGApplicationType.NetCustom &&
                        this.Application.ApplicationType != VGApplicationType.NetFramework
                        && !File.Exists(this.Application.SecuredAssemblyPath.Path))
                    {
                        MessageBox.Show(
                            SR.FileNotFound(this.Application.SecuredAssemblyPath.Path),
                            SR.AddActionMenuText,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }

                    this.AddAction(command.Substring(AddActionAction.Length));
                }
                else if (Enum.TryParse(command, true, out PermissionActionCommands eCommand))
                {
                    switch (eCommand)
                    {
                        case PermissionActionCommands.ChangeAttributesAction:
                            this.ChangeAttributes();
                            break;
                        case PermissionActionCommands.AddPBAction:
                            this.AddPBAction();
                            break;
                        case PermissionActionCommands.AddPBServerSecurityAction:
                            this.AddPbServerSecurity();
                            break;
                        case PermissionActionCommands.RefreshAction:
                            this.RefreshPermission();
                            break;
                        case PermissionActionCommands.CheckActionsAction:
                            if (this.CheckActions(true))
                            {
                                this.ShowMessage(SR.AllActionsAreValid, SR.CheckActionCaption);
                            }

                            break;

                        case PermissionActionCommands.DuplicateAction:
                            this.Duplicate();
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
            catch (Exception ex)
            {
                // Any failure from a command is shown to the user instead of escaping to the
                // caller.
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// Adds a new pb server security.
        /// </summary>
        private void AddPbServerSecurity()
        {
            try
            {
                var node = new PowerServerSecurityNode(this);
                this.AddNode(node, false);

                // We call an add pb server security
                node.AddPowerServerSecurity();
                node.SelectNode();

                // We refresh the copy editor in case that the user open it before we refresh the data
                node.GetEditor().Refresh();
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        /// <summary>
        /// Adds a granted pb action to the permission.
        /// </summary>
        private void AddPBAction()
        {
            try
            {
                if (!File.Exists(this.Application.SecuredAssemblyPath.Path))
                {
                    MessageBox.Show(
                        SR.FileNotFound(this.Application.SecuredAssemblyPath.Path),
                        SR.NewPBAction,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }

                var action = new VGPBGrantedAction
                {
                    Action = string.Empty,
                    ActionCondition = string.Empty,
                    ActionParam = string.Empty,
                    ActionType = string.Empty,
                    CallingEvent = "open",
                    CallingObj = string.Empty,
                    Target = string.Empty,
                    Tag = string.Empty
                };
                var form = new Security.Tools.PBSecurityEditor.VGPBSecurityForm(
                    this.Application.SecuredAssemblyPath.Path, action);
                form.StartPosition = FormStartPosition.CenterParent;
                // The null check is always true here, since form was created above.
                if (form.ShowDialog() == DialogResult.OK && form is not null)
                {
                    var result = form.GetEditorInfo();
                    // The new action's index is one past the current count, so indexes start at 1.
                    var UIaction = new ActionNode(
                        Runtime.Actions.AddActionToPermission(this.objVGPermission, result),
                        this.grantedActions.Count + 1);
                    this.grantedActions.Add(UIaction);
                    this.AddNode(UIaction, false);
                }
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                // Rethrowing with throw ex resets the stack trace; MenuAction then shows the
                // exception.
                throw ex;
            }
        }

        /// <summary>Refreshes the permission.</summary>
        internal void RefreshPermission()
        {
            // Replaces the local data with a fresh copy from the repository before the children
            // are rebuilt.
            this.objVGPermission = Runtime.Permissions.GetPermission(objVGPermission.Id);
            GetEditor();
            this.ReloadData(this.objVGPermission, true);
        }
        #endregion actions

        /// <summary>Removes the permission from its parents.</summary>
        public override void RemoveFromMenuAction()
        {
            Delete();
            RemoveNode(true, false);
        }

        /// <summary>Show an editing interface to the current permission</summary>
        /// <returns>the editor</returns>
        public override VGEditor GetEditor()
        {
            // A new editor is built when none exists or the node is disposed; otherwise the cached
            // editor is refreshed and reused.
            if (_editor is null || this.IsDisposed)
            {
                _editor = new PermissionEditor(this);
            }
            else
            {
                _editor.Refresh();
            }

            return _editor;
        }

        /// <summary>Generates the documentation.</summary>
        /// <param name="filepath">The filepath.</param>
        /// <param name="Pagesize">The pagesize.</param>
        /// <param name="DocumentationOptions">The documentation options.</param>
        public override void GenerateDocumentationUsingAPI(
            string filepath,
            PageSize Pagesize,
            VGDocumentationItem DocumentationOptions)
        {
            if (this.IsPrintable)
            {
                // The Permissions flag is always added so the permission section is printed
                // whatever options were passed.
                DocumentationOptions |= VGDocumentationItem.Permissions;

                CommonUIHelperFunctions.GenerateDocumentation(
                    Repository.Runtime,
                    filepath,
                    Pagesize,
                    DocumentationOptions,
                    objVGPermission);
            }
        }

        /// <summary>Resolve links inside nodes</summary>
        protected override void ResolveNodeReferences()
        {
            this.RefreshGrantedActionsForPermission();
            base.ResolveNodeReferences();
        }

        /// <summary>Since permission are instantiated only under folders, override this method in order to do no action at all.</summary>
        public override void Refresh()
        {
        }

        /// <summary>Gets a value indicating whether this node is marked for refresh.</summary>
        public override bool MustBeRefreshed
        {
            get
            {
                // A node not yet under a permission folder has no repository and is never marked
                // for refresh.
                var rep = this.Repository;
                return rep != null && rep.MustBeRefreshed;
            }
        }

        /// <summary>When disposing, unlink event handlers, but keep node intact</summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (this)
                {
                    this.UnWireFolder(this.Folder);

                    // Clearing objVGPermission makes members that read it, such as DisplayName,
                    // throw after disposal; FullName and LastModification guard against this.
                    objVGPermission = null;
                    if (this.grantedActions is not null)
                    {
                        foreach (var action in this.grantedActions)
                        {
                            this.UnWireGrantedAction(action);
                        }
                    }

                    this.grantedActions = null;
                    this.grantedPermission = null;
                    this.permFolder = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>Gets the list view item.</summary>
        /// <returns>Return a listview item representing the current node.</returns>
        public override VGListViewItem GetListViewItem()
        {
            return new PermissionListViewItem(this);
        }

        /// <summary>Gets the tree node.</summary>
        /// <returns>Return a treenode representing the current node.</returns>
        public override VGTreeNode GetTreeNode()
        {
            return new PermissionTreeNode(this);
        }

        /// <summary>Called when [parent changed].</summary>
        /// <param name="e">The <see cref="NodeChangedEventArgs" /> instance containing the event data.</param>
        protected override void OnParentChanged(NodeChangedEventArgs e)
        {
            if (e.SaveData)
            {
                base.OnParentChanged(e);

                // Only a save-data move is written to the repository; a move into a sub-folder
                // records that folder, a move to the root permission folder records no folder.
                if (e.ParentNode is PermissionSubFolderNode)
                {
                    Runtime.Permissions.MovePermissionToFolder(
                        objVGPermission, ((PermissionSubFolderNode)e.ParentNode).folderInfo.objVGPermissionFolder);
                }
                else if (e.ParentNode is PermissionFolderNode)
                {
                    Runtime.Permissions.MovePermissionToFolder(objVGPermission, null);
                }
            }
            else
            {
                base.OnParentChanged(e);
            }
        }

        /// <summary>Sets the property descriptor.</summary>
        /// <param name="prop">The prop.</param>
        protected override void SetPropertyDescriptor(SRPropertyDescriptor prop)
        {
            base.SetPropertyDescriptor(prop);

            if (prop.Name.StartsWith("Attribute"))
            {
                // Property names have the form "Attribute" followed by an index, for example
                // "Attribute2"; a name with a non-numeric suffix makes Convert.ToInt16 throw.
                var index = Convert.ToInt16(prop.Name.Substring("Attribute".Length));
                // Indexes past the attribute count of the origin permission are hidden so unused
                // attribute slots never appear.
                if (objVGPermission.Origin.Attributes is not null && index < objVGPermission.Origin.Attributes.Count)
                {
                    prop.SetBrowsable(true);
                    var attribute = objVGPermission.Origin.Attributes.GetAllAttributes()[index];
                    prop.SetDisplayName(attribute.Name);
                    prop.SetDescription(attribute.Description);
                    prop.SetCategory(SR.PermissionAttributePropertyCategory);
                    // The offset of AttributeMax places attributes after the fixed properties, for
                    // example index 2 sorts at 12.
                    prop.SortPrefix = index + AttributeMax;
                    prop.SetConverter(TypeDescriptor.GetConverter(attribute.ValueType));
                }
                else
                {
                    prop.SetBrowsable(false);
                }
            }
        }

        /// <summary>Sets the parent.</summary>
        /// <param name="parent">The parent.</param>
        /// <param name="saveData">if set to <c>true</c> [save data].</param>
        protected override void SetParent(Node parent, bool saveData)
        {
            // Handlers are moved from the old folder to the new one so only the current folder's
            // rename or path change updates this permission.
            if (Folder is not null)
            {
                Folder.PathChanged -= OnFolderPathChanged;
                Folder.Renamed -= OnFolderPathChanged;
            }

            base.SetParent(parent, saveData);
            if (Folder is not null)
            {
                Folder.PathChanged += OnFolderPathChanged;
                Folder.Renamed += OnFolderPathChanged;
            }
        }

        /// <summary>Called when [renamed].</summary>
        /// <param name="e">The <see cref="NodeChangedEventArgs" /> instance containing the event data.</param>
        protected override void OnRenamed(NodeChangedEventArgs e)
        {
            this.fullName = null;
            base.OnRenamed(e);
        }

        /// <summary>
        /// Called when [removed].
        /// </summary>
        /// <param name="e">The <see cref="NodeChangedEventArgs" /> instance containing the event data.</param>
        protected override void OnRemoved(NodeChangedEventArgs e)
        {
            // A save-data removal deletes the permission in the repository instead of calling
            // base.OnRemoved.
            if (e.SaveData && Repository is not null)
            {
                Delete();
            }
            else
            {
                base.OnRemoved(e);
            }

            UnWireFolder(Folder);
        }

        /// <summary>Determines whether this node can receive other in drag-n-drop operations</summary>
        /// <param name="dragItem">The drag item.</param>
        /// <param name="e">The <see cref="DragEventArgs" /> instance containing the event data.</param>
        /// <returns>
        /// <c>true</c> if this node can receive <c>dragNode</c> as some child item indentation; <c>false</c> otherwise.
        /// </returns>
        /// <remarks>
        /// By default, nodes exposes dynamic endrag properties, but you may wish to customize wirting
        /// of this method if some business rules must be applied first
        /// </remarks>
        public override bool CanReceiveDragDrop(DraggedItem dragItem, DragEventArgs e)
        {
            if (Repository is not null)
            {
                // Rights are re-read at drag time because they may have changed since the node was
                // built.
                IsReadOnly = !Repository.Runtime.Administration.CanUpdatePermission(objVGPermission);
            }

            if (IsReadOnly)
            {
                return false;
            }

            Node dragNode = null;
            if (dragItem.Node is LinkNode)
            {
                e.Effect = DragDropEffects.None;
                return false;
            }

            dragNode = dragItem.Node;

            // Only actions from another node of the same application are accepted; the drop is
            // offered as a copy.
            if (dragNode is ActionNode && dragNode.Parent != this)
            {
                e.Effect = DragDropEffects.Copy;
                return (dragNode as ActionNode).Application == Application;
            }

            return false;
        }

        /// <summary>Do D-N-D operation for current node, on behalf on this node. Default <c>EndDrag</c>
        /// implementation calls this method when user release the mouse button while over this node.</summary>
        /// <param name="dragItem">The drag item.</param>
        /// <param name="effect">The effect.</param>
        public override void DragDropAction(DraggedItem dragItem, DragDropEffects effect)
        {
            if (effect == DragDropEffects.None)
            {
                return;
            }

            Node dragNode = null;
            if (dragItem.Node is LinkNode)
            {
                return;
            }

            dragNode = dragItem.Node;

            if (dragNode is ActionNode && dragNode.Parent != this)
            {
                // The dragged action is added to this permission first; the source is removed only
                // for a non-copy drop, and the new action is then checked and selected.
                VGAction result = Runtime.Actions.AddActionToPermission(
                    objVGPermission, ((ActionNode)dragNode).objVGAction.InternalAction);

                var newNode = AddNewGrantedActionUINode(result);
                if (effect != DragDropEffects.Copy)
                {
                    dragNode.Remove();
                }

                newNode.CheckAction(true);
                newNode.SelectNode();
            }
        }

        /// <summary>Deletes this permission.</summary>
        protected void Delete()
        {
            // Marks the node deleted before the repository call, so the flag is set even if the
            // call fails.
            this.deleted = true;
            this.Runtime.Permissions.DeletePermission(this.objVGPermission);
        }

        /// <summary>
        /// Adds a new save granted action on the permission.
        /// </summary>
        /// <param name="actionType">Type of the action.</param>
        public void AddGrantedAction(string actionType)
        {
            if (Application.ApplicationType == VGApplicationType.WindevApp)
            {
                return;
            }

            var assemblyLoader = Application.GetAssemblyLoader(false, true);
            if (assemblyLoader == null || assemblyLoader.IsDefault())
            {
                return;
            }

            // Verifying in the list of asseblies if the value is a value found with no AssemblyManagedMemberConfiguration
            // action type id is composed as follow
            // classname, assemblyname$member
            // if the assembly manager member configuration could not be found the value of the
            // member is overided with the empty member
            var assemblyList = Application.GetSecurityActionList();

            // An error while getting assemblies
            if (assemblyList == null)
            {
                return;
            }

            if (!assemblyList.ContainsKey(actionType))
            {
                // we test if it is a known assembly
                var assemblyNameLimit = actionType.Substring(0, actionType.IndexOf(',') + 1);
                string realKey = null;
                foreach (var enumerator in assemblyList.Keys)
                {
                    if (enumerator.StartsWith(assemblyNameLimit))
                    {
                        realKey = enumerator;
                        break;
                    }
                }

                if (realKey == null)
                {
                    return;
                }

                actionType = realKey;
            }

            VGGrantedAction eFolder = null;
            try
            {
                var action = new VGGrantedAction(actionType);
                this.SetGrantedPermission(action);
                assemblyLoader.SetApplicatioNameInDomain(this.Application.DisplayName);
                // The loader edits the action; only a returned action marked complete is saved and
                // shown.
                eFolder = assemblyLoader.EditAction(action, objVGPermission, this.Application.Language);
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);

                if (ex is TargetInvocationException && ex.InnerException is not null)
                {
                    ex = ex.InnerException;
                }

                // The key is certain to be in the list here, since it was either found directly or
                // replaced by a matching key above.
                var value = assemblyList[actionType];
                this.ShowException(ex, false, true, SR.UnableToCreateAction(value, ex.Message));
                eFolder = null;
            }

            if (eFolder is not null && eFolder.IsComplete)
            {
                var UIAction = new ActionNode(
                    Runtime.Actions.AddActionToPermission(this.objVGPermission, eFolder),
                    this.grantedActions.Count + 1);
                this.grantedActions.Add(UIAction);
                this.AddNode(UIAction, false);
            }
        }

        /// <summary>
        /// Inherited methods.
        /// </summary>
        /// <param name="resolveNode">if set to <c>true</c> [resolve node].</param>
        internal void ReloadData(bool resolveNode)
        {
            if (this.objVGPermission is null)
            {
                throw new Exception();
            }

            this.ReloadData(this.objVGPermission, resolveNode);
        }

        /// <summary>
        /// Reloads the node from the given permission.
        /// </summary>
        /// <param name="permission">The permission.</param>
        /// <param name="resolveNode">if set to <c>true</c> [resolve node].</param>
        internal void ReloadData(VGPermission permission, bool resolveNode)
        {
            // To not save permission when do a reload data
            this.doNotSave = true;
            try
            {
                this.objVGPermission = permission;
                this.displayName = null;
                this.RenameWithoutChecking(permission.Name, false);

                base.Description = permission.Description;
                this.ChangeId(permission.Id);

                if (resolveNode)
                {
                    // Remove Actions
                    var nodes = this.grantedActions.ToArray();
                    foreach (var actionUI in nodes)
                    {
                        // Now Remove the Node
                        this.RemoveGrantedActionUINode(actionUI);
                    }

                    this.RefreshGrantedActionsForPermission();

                    this.RefreshPowerServerSecurityForPermission();
                }

                this.RefreshProperties(true);

                this.OnChanged(
                    new NodeChangedEventArgs(
                        NodeChangedAction.Reload,
                        this,
                        this.Parent,
                        false));
            }
            finally
            {
                this.doNotSave = false;
            }
        }

        /// <summary>
        /// Adds a VGAction to the view repository between the PermissionNode an the LinkNode.
        /// </summary>
        /// <param name="newAction">VG action in the data repository.</param>
        /// <returns>The new instance.</returns>
        public ActionNode AddNewGrantedActionUINode(VGAction newAction)
        {
            // The node is added to the tree before it is tracked and wired; its index is one past
            // the current count.
            var action = new ActionNode(newAction, this.grantedActions.Count + 1);
            this.AddNode(action, false);
            this.grantedActions.Add(action);
            action.Changed += OnGrantedActionChanged;

            // To help have display the action property
            action.Disposed += this.OnGrantedActionDisposed;
            return action;
        }

        /// <summary>
        /// Deletes a VGAction from the repository and removes it from the view.
        /// </summary>
        /// <param name="actionNode">Permission node to delete.</param>
        /// <returns>A boolean to inform if the action has been deleted.</returns>
        public bool RemoveGrantedActionFromDB(ActionNode actionNode)
        {
            // Only actions belonging to this permission may be deleted; any other throws an
            // ArgumentException.
            if (actionNode.Permission.Id != Id)
            {
                throw VGTrace.TraceException(
                    new ArgumentException("action to remove is not an action of the permission", "action"));
            }

            // Now, removes it
            this.Runtime.Actions.DeleteAction(this.objVGPermission, actionNode.objVGAction);
            this.grantedActions.Remove(actionNode);

            // To unlink events
            this.UnWireGrantedAction(actionNode);
            actionNode.RemoveNode(false);
            return true;
        }

        /// <summary>
        /// Removes the VGAction from the view, not the repository.
        /// </summary>
        /// <param name="actionNode">VG action node in the data repository.</param>
        /// <returns>The new instance.</returns>
        public bool RemoveGrantedActionUINode(ActionNode actionNode)
        {
            if (actionNode.Permission == null)
            {
                MessageBox.Show("action's permission object is null");
                return false;
            }

            if (actionNode.Permission.Id != Id)
            {
                throw VGTrace.TraceException(
                    new ArgumentException("action to remove is not an action of the permission", "action"));
            }

            this.grantedActions.Remove(actionNode);

            // To unlink events
            this.UnWireGrantedAction(actionNode);
            actionNode.RemoveNode(false);
            return true;
        }

        /// <summary>Refreshes the granted actions of the permission.</summary>
        internal void RefreshGrantedActionsForPermission()
        {
            // The rights are read again now that the node sits under its application (the
            // constructor read them before), so its actions' menus are right from the start.
            this.InitializeAuthorizationVariables();

            // All action children are copied before removal so the tree can change while looping;
            // actions are then rebuilt from the repository, skipping null entries.
            var enumerator = this.Nodes.OfType<ActionNode>();
            var actions = new List<ActionNode>();
            foreach (var actionNode in enumerator.ToList())
            {
                actions.Add(actionNode);
            }

            // Remove them from the tree
            foreach (var toRemove in actions)
            {
                this.Nodes.Remove(toRemove, false);
            }

            var grantedActions = Runtime.Actions.GetAllActionFromPermission(objVGPermission);
            foreach (var action in grantedActions)
            {
                if (action is not null)
                {
                    this.AddNewGrantedActionUINode(action);
                }
            }
        }

        private void RefreshPermissionSetLinkNodesForPermission()
        {
            foreach (var permissionSetToPermissionLink in this.Nodes.OfType<PermissionSetToPermissionLinkNode>().ToList())
            {
                // Links already being removed are skipped to avoid refreshing nodes that are being
                // torn down.
                if (!permissionSetToPermissionLink.IsRemoving)
                {
                    permissionSetToPermissionLink.Refresh();
                }
            }
        }

        /// <summary>Adds the type of the granted permission node with a given permission granted to.</summary>
        /// <param name="node">The node.</param>
        public void AddGrantedPermissionNode(GrantedPermissionNode node)
        {
            node.Removed += OnGrantedPermissionNodeRemoved;
            node.AddedToParent += OnGrantedPermissionAdded;

            // To help have display the action property
            node.Disposed += this.OnGrantedPermissionDisposed;
        }

        /// <summary>Called when the path of a permission changed. Update the data repository.</summary>
        /// <param name="e">The <see cref="NodeChangedEventArgs" /> instance containing the event data.</param>
        /// <param name="save">if set to <c>true</c> [save].</param>
        public void OnPathChanged(NodeChangedEventArgs e, bool save)
        {
            if (this.IsDisposed)
            {
                return;
            }

            this.fullName = null;
            if (save)
            {
                this.Runtime.Permissions.UpdatePermission(this.objVGPermission);
            }

            if (this.PathChanged is not null)
            {
                this.PathChanged(this, e);
            }
        }

        /// <summary>
        /// Called when the folder containing the permission changed.
        /// </summary>
        /// <param name="sender">the folder.</param>
        /// <param name="e">The <see cref="NodeChangedEventArgs" /> instance containing the event data.</param>
        protected void OnFolderPathChanged(object sender, NodeChangedEventArgs e)
        {
            // Only save-data folder changes are passed on, and they then save this permission.
            if (!e.SaveData)
            {
                return;
            }

            this.OnPathChanged(
                new NodeChangedEventArgs(
                    e.Action,
                    this,
                    Parent,
                    e.SaveData),
                true);
        }

        /// <summary>Adds the action.</summary>
        /// <param name="command">The command.</param>
        private void AddAction(string command)
        {
            // A deployed license blocks adding actions.
            if (Repository.License.IsDeployedLicense)
            {
                this.ShowMessage(SR.UnableToCreateActionLicenseDeployedText);
                return;
            }

            var type = command;

            this.AddGrantedAction(type);
        }

        /// <summary>Changes the attributes.</summary>
        public void ChangeAttributes()
        {
            if (Repository is not null)
            {
                IsReadOnly = !Repository.Runtime.Administration.CanUpdatePermission(objVGPermission);
            }

            if (IsReadOnly)
            {
                return;
            }

            using (var attform = new ChangePermissionAttributesForm())
            {
                attform.Text = string.Format(attform.Text, Name);
                attform.Attributes = objVGPermission.Attributes.ToArray();
                if (attform.ShowDialog() == DialogResult.OK)
                {
                    var service = this.ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;
                    if (service is not null)
                    {
                        service.Clear();
                    }

                    // Attributes are replaced as a whole collection built from the form's result,
                    // then saved before the display name is reset.
                    var attribute = new VGPermissionAttributeCollection(attform.Attributes.ToList());
                    this.objVGPermission.Attributes = attribute;
                    this.Runtime.Permissions.UpdatePermission(this.objVGPermission);
                    this.displayName = null;

                    this.RefreshProperties();

                    this.OnRenamed(
                        new NodeChangedEventArgs(
                            NodeChangedAction.Update,
                            this,
                            this.Parent,
                            false));

                    // This code is use to update permission name in link node
                    foreach (var link in this.Nodes.OfType<PermissionSetToPermissionLinkNode>())
                    {
                        link.RefreshGrantedPermissionNodeName();
                    }

                    // Actions are refreshed only for assembly-based applications that have a
                    // loader, since attribute changes can affect them.
                    if (this.Application.ApplicationType != VGApplicationType.WindevApp
                        && this.Application.ApplicationType != VGApplicationType.PBApp
                        && this.Application.GetAssemblyLoader(true, true) is not null)
                    {
                        foreach (var action in this.grantedActions)
                        {
                            action.RefreshAction(false);
                        }
                    }
                }
            }
        }

        /// <summary>Checks the actions.</summary>
        /// <param name="clearLog">if set to <c>true</c> [clear log].</param>
        /// <returns>the result of action check.</returns>
        public bool CheckActions(bool clearLog)
        {
            var service = this.ServiceProvider.GetService(typeof(IDisplayLogService)) as IDisplayLogService;
            if (clearLog && service is not null)
            {
                service.Clear();
            }

            var problem = false;
            foreach (var action in this.grantedActions)
            {
                // Actions without a permission are skipped and do not count as a problem.
                if (action.Permission == null)
                {
                    continue;
                }

                if (!action.CheckAction(false))
                {
                    problem = true;
                }
            }

            return !problem;
        }

        /// <summary>Duplicates this permission.</summary>
        public void Duplicate()
        {
            if (this.Application.ApplicationType == VGApplicationType.WindevApp)
            {
                return;
            }

            if (this.Application.ApplicationType != VGApplicationType.PBApp)
            {
                // An application without a loader (no secured assembly) duplicates all the same.
                var assemblyLoader = this.Application.GetAssemblyLoader(true, true);
                if (assemblyLoader is not null && assemblyLoader.IsDefault())
                {
                    return;
                }
            }

            // The copy is renamed to a name free in the same folder, saved, then added to the tree
            // under the same folder with its actions, the roles that grant this permission show
            // their grant of the copy, and the copy is selected.
            var permission = Runtime.Permissions.Duplicate(objVGPermission, true);
            permission.Name = Application.GetDuplicatedPermissionName(this.Name, this.Folder, "3");

            Runtime.Permissions.UpdatePermission(permission);
            var copy = this.Application.Add(permission, Folder);
            copy.RefreshGrantedActionsForPermission();
            foreach (var role in this.Nodes.OfType<RoleAssignedToPermission_LinkNode>().Select(l => (RoleNode)l.GetReferencedNode()).ToList())
            {
                role.RefreshGrantedPermissionsLinkNodesForRole();
                role.PermissionNodeArraryRefreshNeeded();
            }

            copy.SelectNode();
        }

        /// <summary>Sets the granted permission.</summary>
        /// <param name="action">The action.</param>
        public void SetGrantedPermission(VGGrantedAction action)
        {
            // Created once on first use and reused for later actions.
            if (this.grantedPermission is null)
            {
                this.grantedPermission =
                    new VGGrantedPermission(objVGPermission.BeforeUpdate, objVGPermission.IsBuiltIn);
            }
        }

        IContainerFolder IContainedInFolder.Folder => this.Folder;

        public VGIGrantedPermission CreateGrantedPermission(PermissionSetNode permSet)
        {
            return null;
        }

        public event NodeChangedEventHandler PathChanged;

        /// <summary>
        /// This enumeration contains the types of command available in this node.
        /// </summary>
        internal enum PermissionActionCommands
        {
            /// <summary>
            /// For refreshing this node
            /// </summary>
            RefreshAction = 0,

            /// <summary>
            /// For adding a new action to the permission.
            /// </summary>
            AddActionAction = 1,

            /// <summary>
            /// For duplication this permission.
            /// </summary>
            DuplicateAction = 2,

            /// <summary>
            /// For changing the permission's parameters.
            /// </summary>
            ChangeAttributesAction = 3,

            /// <summary>
            /// For checking all the permission's actions.
            /// </summary>
            CheckActionsAction = 4,

            /// <summary>
            /// Adding a new action in an assembly.
            /// </summary>
            AddPBAction = 5,

            /// <summary>
            /// Adding a new action in an assembly.
            /// </summary>
            AddPBServerSecurityAction = 6,
        }
    }
}
