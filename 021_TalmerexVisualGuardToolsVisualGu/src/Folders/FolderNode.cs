using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.Editor;
using System.ComponentModel;
using Talmerex.VisualGuard.Common.UI.PropertyGrid;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders
{
    /// <summary>
    /// Tree node for a folder of roles, permissions or permission sets. Live instances are cached
    /// per repository and item id in a static registry, so the same folder is handed back rather
    /// than built twice.
    /// </summary>
    public class FolderNode : SRNode, IContainerFolder, IContainedInFolder, IRepositoryContainedNode
    {
        public const string FolderPrefix = " ";
        private const string AddFolderAction = "AddFolderAction";

        /// <summary>
        /// FolderNode Constructor.
        /// </summary>
        /// <param name="objVGFolderUIInformationHolder">VGFolderUIInformationHolder instance for the 
        /// folder you want to create the FolderNode.</param>
        public FolderNode(VGFolderUIInformationHolder objVGFolderUIInformationHolder)
            : this(objVGFolderUIInformationHolder, FolderPrefix)
        {
        }

        /// <summary>
        /// FolderNode Constructor.
        /// </summary>
        /// <param name="objVGFolderUIInformationHolder">VGFolderUIInformationHolder instance for the 
        /// folder you want to create the FolderNode.</param>
        public FolderNode(RepositoryNode repository, VGFolderUIInformationHolder objVGFolderUIInformationHolder, string internalPrefix)
            : this(objVGFolderUIInformationHolder, internalPrefix)
        {
        }

        protected FolderNode(VGFolderUIInformationHolder objVGFolderUIInformationHolder, string internalPrefix)
            : base(internalPrefix)
        {
            // The holder is assigned before ReloadData runs, because ReloadData reads from it and
            // replaces it.
            this.objVGFolderUIInformationHolder = objVGFolderUIInformationHolder;
            this.DefaultAction = "GoToReferenceAction";
            AutoExpand = false;
            // resolveNode is passed as false here; ReloadData as shown never reads it.
            ReloadData(objVGFolderUIInformationHolder, false);
        }

        private VGFolderUIInformationHolder objVGFolderUIInformationHolder;
        private static Dictionary<int, FolderNode> folderNodes = new Dictionary<int, FolderNode>();
        private Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.RepositoryItemId internalId;
        private VGEditor _editor = null;
        private static readonly object pathChangedEvent = new object();
        private bool canCreateFolder = true;

        /// <summary>
        /// Reloads that data of the folder.
        /// </summary>
        /// <param name="folderInfo">Folder information.</param>
        public virtual void ReloadData(VGFolderUIInformationHolder folderInfo, bool resolveNode)
        {
            objVGFolderUIInformationHolder = folderInfo;

            // Renames, sets the description and changes the id in that order, then raises a single
            // DisplayChanged so listeners repaint once.
            RenameWithoutChecking(folderInfo.Name, false);
            Description = folderInfo.Description;
            ChangeId(folderInfo.Id);

            OnChanged(new NodeChangedEventArgs(NodeChangedAction.DisplayChanged, this, Parent, false));
        }

        /// <summary>
        /// Returns the editor that is connected to this node. 
        /// </summary>
        /// <returns>The VGEditor that is connected to this node.</returns>
        public override VGEditor GetEditor()
        {
            if (IsDisposed) 
                return null;

            // The editor is made lazily and only once per node. The concrete node type picks the
            // editor, and any type not listed gets a plain FolderEditor.
            if (_editor == null)
            {
                // SharedRoleFolderNode is checked alongside RoleFolderNode, so both share
                // RoleFolderEditor.
                if (this is SharedRoleFolderNode || this is RoleFolderNode)
                {
                    _editor = new RoleFolderEditor(this);
                }
                else if (this is PermissionSetFolderNode)
                {
                    _editor = new PermissionSetFolderEditor(this);
                }
                else if (this is PermissionFolderNode || this is PermissionSubFolderNode)
                {
                    _editor = new PermissionFolderEditor(this);
                }
                else
                {
                    _editor = new FolderEditor(this);
                }
            }

            return _editor;
        }

        /// <summary>
        /// Deletes this folder.
        /// </summary>
        public virtual void Delete()
        {
        }

        /// <summary>
        /// Gets the flag used to indicate that the treeview has to refreshed when this node is visited or not.
        /// The flag is inherited from the repository node.
        /// </summary>
        public override bool MustBeRefreshed
        {
            get
            {
                // Uses Repository rather than Parent, so a folder nested below other folders still
                // takes the flag from its repository. With no repository the result is false.
                Node repository = Repository;
                return repository != null && repository.MustBeRefreshed;
            }
        }

        /// <summary>
        /// Return the repository node.
        /// </summary>
        [Browsable(false)]
        public virtual RepositoryNode Repository
        {
            get
            {
                Node p = this.Parent;

                // The direct parent wins when it is a RepositoryNode. Otherwise the node stored by
                // Create is used, and that is null if none was set.
                if (p is RepositoryNode && p != null)
                {
                    return (RepositoryNode)p;
                }

                return _objRepositoryNode;
            }
            set
            {
                _objRepositoryNode = value;
            }
        }

        private RepositoryNode _objRepositoryNode = null;

        public override void MenuAction(string command)
        {
            if (this.IsDisposed)
                return;

            switch (command)
            {
                // The command is ignored when folder creation is turned off or the repository
                // licence check fails. The check reads Repository, so the node must have one.
                case AddFolderAction:
                    if (!CanCreateFolder)
                        return;

                    if (!(CommonUIHelperFunctions.IsLicenseValid(this.Repository.License, this.Repository.UtcNow)))
                        return;

                    FolderNode folder = null;
                    // The base implementation returns null, so nothing is renamed unless a
                    // subclass creates a folder.
                    folder = CreateNewPermissionFolderAndAddNode();
                    if (folder != null)
                    {
                        folder.BeginEditName();
                    }
                    break;
                // Go to reference, remove and rename are the base node's. For role and
                // permission-set folders generating documentation goes through their editor and
                // returns; other folders pass it to the base node.
                case "GoToReferenceAction":
                case "RemoveNodeAction":
                case "RenameAction":
                    base.MenuAction(command);
                    break;
                case "GenerateDocAction":
                    if (this is RoleFolderNode)
                    {
                        ((RoleFolderEditor)((RoleFolderNode)this).GetEditor()).GenerateDocumentation();
                        return;
                    }

                    if (this is PermissionSetFolderNode)
                    {
                        ((PermissionSetFolderEditor)(((PermissionSetFolderNode)this).GetEditor())).GenerateDocumentation();
                        return;
                    }

                    base.MenuAction(command);
                    break;
                default:
                    // Commands this node does not handle go up to the parent container through
                    // FolderMenuAction.
                    FolderMenuAction(command, this);
                    break;
            }
        }

        /// <summary>
        /// Add a folder node 
        /// </summary>
        /// <returns></returns>
        internal virtual FolderNode CreateNewPermissionFolderAndAddNode()
        {
            return null;
        }

        public override void Save()
        {
        }

        #region IContainerFolder Members

        public void FolderMenuAction(string command, IContainerFolder folder)
        {
            ((IContainerFolder)this.Parent).FolderMenuAction(command, folder);
        }

        public virtual List<NodeMenuItem> GetFolderMenuItems(FolderNode folder, bool allowsToRename, bool enablesGotoDefinition)
        {
            return Folder.GetFolderMenuItems(folder, allowsToRename, enablesGotoDefinition);
        }

        public virtual FolderNode AddFolder()
        {
            // The new folder gets an empty description and Guid.Empty as its id. Its parent is
            // this folder.
            VGFolderUIInformationHolder newFolder = new VGFolderUIInformationHolder(GetNewName(SR.DefaultNewFolderName, FolderPrefix),
                "", Guid.Empty, null);
            newFolder.Parent = this.Id;
            return AddFolder(Repository, newFolder);
        }

        public virtual bool CanFolderReceiveDragDrop(DraggedItem dragItem,
            DragEventArgs e, FolderNode target)
        {
            // Permission sub-folders can never be dropped onto a folder, whichever override of the
            // check is used.
            if (dragItem.Node is PermissionSubFolderNode)
                return false;
            return Folder.CanFolderReceiveDragDrop(dragItem, e, target);
        }

        public override bool CanReceiveDragDrop(DraggedItem dragItem, DragEventArgs e)
        {
            if (dragItem.Node is PermissionSubFolderNode)
                return false;
            return CanFolderReceiveDragDrop(dragItem, e, this);
        }

        public override void DragDropAction(DraggedItem dragItem, DragDropEffects effect)
        {
            // Group nodes reject roles and permission sub-folders. Every other target takes any
            // dragged node. A moved permission is told its path changed so its stored path is
            // updated.
            if ((!(this is Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.GroupNode)) || ((!(dragItem.Node is RoleNode)) && (!(dragItem.Node is PermissionSubFolderNode))))
            {
                dragItem.Node.MoveTo(this);
                if (dragItem.Node is PermissionNode)
                    ((PermissionNode)dragItem.Node).OnPathChanged(null, true);
            }
        }

        public virtual bool CanFolderReceiveDragDrop(DraggedItemList dragItems,
            DragEventArgs e, FolderNode target)
        {
            return Folder.CanFolderReceiveDragDrop(dragItems, e, target);
        }

        public virtual void FolderDragDropAction(DraggedItem dragItem,
            DragDropEffects effect, FolderNode target)
        {
            Folder.FolderDragDropAction(dragItem, effect, target);
        }

        public virtual void FolderDragDropAction(DraggedItemList dragItems,
            DragDropEffects effect, FolderNode target)
        {
            Folder.FolderDragDropAction(dragItems, effect, target);
        }

        [Browsable(false)]
        public virtual FolderNode[] Folders
        {
            get
            {
                // Filled to the child count first, then trimmed to the number of FolderNode
                // children. With 5 children of which 2 are folders, the result has length 2.
                FolderNode[] folders = new FolderNode[Nodes.Count];

                int nbFolders = 0;
                foreach (Node n in Nodes)
                {
                    if (n is FolderNode)
                    {
                        folders[nbFolders] = (FolderNode)n;
                        nbFolders++;
                    }
                }
                FolderNode[] returnedFolders = new FolderNode[nbFolders];
                Array.Copy(folders, returnedFolders, nbFolders);
                return returnedFolders;
            }
        }

        /// <summary>
        /// Event raised when the node's path changed.
        /// </summary>
        public event NodeChangedEventHandler PathChanged
        {
            add
            {
                // Handlers are stored in the component's Events list under a static key, not in a
                // delegate field.
                Events.AddHandler(pathChangedEvent, value);
            }
            remove
            {
                Events.RemoveHandler(pathChangedEvent, value);
            }
        }

        /// <summary>
        /// Call the PathChanged event handlers. This is the only way that
        /// child classes can handle the PathChanged event. They are not supposed
        /// to call base.OnPathChanged(e), but in this case, inform the base class that the 
        /// path is changed, thus simply call base.OnPathChanged(e).
        /// </summary>
        /// <param name="e">NodeChangedEventArgs instance.</param>
        protected virtual void OnPathChanged(NodeChangedEventArgs e)
        {
            // Events can be null, so the null check guards against raising before the list exists.
            if (Events != null)
            {
                NodeChangedEventHandler pathChanged = (NodeChangedEventHandler)Events[pathChangedEvent];
                if (pathChanged != null)
                {
                    pathChanged(this, e);
                }
            }
        }

        /// <summary>
        /// Notifies the VGEditor that the folders, the folder contains, have changed.
        /// </summary>
        /// <param name="sender">Object raising the event.</param>
        /// <param name="e">Event data.</param>
        protected virtual void OnFolderPathChanged(object sender, NodeChangedEventArgs e)
        {
            // Sends the parent's change on as a change of this node, keeping the action and
            // SaveData, so the notice cascades down to every descendant.
            OnPathChanged(new NodeChangedEventArgs(e.Action, this, Parent, e.SaveData));
        }
        #endregion

        #region IContainedInFolder Members

        [Browsable(false)]
        public IContainerFolder Folder
        {
            get { return (IContainerFolder)Parent; }
        }

        protected override void SetParent(Node parent, bool saveData)
        {
            // Unsubscribes from the old parent before reparenting and subscribes to the new one
            // afterwards. Without this, a moved folder would keep hearing its old parent's rename
            // and path events.
            if (Folder is FolderNode)
            {
                ((FolderNode)Folder).PathChanged -= new NodeChangedEventHandler(OnFolderPathChanged);
                ((FolderNode)Folder).Renamed -= new NodeChangedEventHandler(OnFolderPathChanged);
            }
            base.SetParent(parent, saveData);
            if (Folder is FolderNode)
            {
                ((FolderNode)Folder).PathChanged += new NodeChangedEventHandler(OnFolderPathChanged);
                ((FolderNode)Folder).Renamed += new NodeChangedEventHandler(OnFolderPathChanged);
            }

            // This is always raised after the parent changes, even when the new parent is not a
            // folder.
            OnPathChanged(new NodeChangedEventArgs(NodeChangedAction.DisplayChanged, this, Parent, saveData));
        }

        #endregion

        /// <summary>
        /// Find the specified FolderNode linked to the databaseItem in the FolderNodes dictionary.
        /// If the item is not registered with the supplied information, it will be created and referenced
        /// in the dictionary.
        /// </summary>
        /// <param name="repository">Repository node linked to the element.</param>
        /// <param name="folder">VGFolderUIInformationHolder instance.</param>
        /// <param name="folderType">Type of the FolderNode you want to create.</param>
        /// <returns>FolderNode instance.</returns>
        public static FolderNode Create(RepositoryNode repository, VGFolderUIInformationHolder folder, Type folderType)
        {
            return Create(repository, folder, FolderPrefix, folderType);
        }

        /// <summary>
        /// Find the specified FolderNode linked to the databaseItem in the FolderNodes dictionary.
        /// If the item is not registered with the supplied information, it will be created and referenced
        /// in the dictionary.
        /// </summary>
        /// <param name="repository">Repository node linked to the element.</param>
        /// <param name="folder">VGFolderUIInformationHolder instance.</param>
        /// <returns>FolderNode instance.</returns>
        public static FolderNode Create(RepositoryNode repository,
            VGFolderUIInformationHolder folder, string internalPrefix, System.Type folderType)
        {
            // The registry key comes from the repository id plus the folder id, so the same folder
            // id in two repositories gives two distinct entries.
            RepositoryItemId repUniqueId =
                new RepositoryItemId(repository.InternalId, folder.Id);

            FolderNode rep = null;
            // A cached node is returned only while it is alive. A disposed entry is dropped and a
            // fresh node is built.
            if (folderNodes.TryGetValue(repUniqueId.Id, out rep))
            {
                if (!rep.IsDisposed)
                    return rep;
                folderNodes.Remove(repUniqueId.Id);
            }

            // folderType needs a constructor taking (RepositoryNode, VGFolderUIInformationHolder,
            // string).
            rep = (FolderNode)Activator.CreateInstance(folderType, new object[] { repository, folder, internalPrefix });
            rep.SetRepositoryNode(repository);
            rep.internalId = repUniqueId;
            // Add throws on a duplicate key. That cannot happen here because any existing entry
            // was returned or removed above.
            folderNodes.Add(repUniqueId.Id, rep);
            // Removal or disposal takes the node out of the registry. Otherwise the static
            // dictionary would keep dead nodes and hand them out.
            rep.Removed += new NodeChangedEventHandler(OnFolderNodeRemoved);
            rep.Disposed += new EventHandler(OnFolderNodeDisposed);

            return rep;
        }

        private void SetRepositoryNode(RepositoryNode repo)
        {
            Repository = repo;
        }

        /// <summary>
        /// Remove the node from the readonly node dictionary and removes the event handlers.
        /// </summary>
        /// <param name="sender">Object raising the event.</param>
        /// <param name="e">Event data.</param>
        static void OnFolderNodeDisposed(object sender, EventArgs e)
        {
            FolderNode node = (FolderNode)sender;

            folderNodes.Remove(node.internalId.Id);
            node.Removed -= new NodeChangedEventHandler(OnFolderNodeRemoved);
            node.Disposed -= new EventHandler(OnFolderNodeDisposed);
        }

        /// <summary>
        /// Find a folder node that has the corresponding id for the provided information.
        /// </summary>
        /// <param name="rep">Id of the repository linked to the node.</param>
        /// <param name="id">Unique id of the object.</param>
        /// <returns>The repository node if it exists, null otherwise.</returns>
        public static FolderNode Find(Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.RepositoryNode rep, Guid id)
        {
            return Find(new RepositoryItemId(rep.InternalId, id));
        }

        /// <summary>
        /// Find a folder node that has the corresponding id for the provided information.
        /// </summary>
        /// <param name="id"></param>
        /// <returns>The repository node if it exists, null otherwise..</returns>
        private static FolderNode Find(RepositoryItemId id)
        {
            FolderNode rep = null;

            // Stale disposed entries are cleaned up on lookup as well. A missing entry gives null.
            if (folderNodes.TryGetValue(id.Id, out rep) &&
                rep.IsDisposed)
            {
                folderNodes.Remove(id.Id);
                return null;
            }

            return rep;
        }

        /// <summary>
        /// Add a folder node to the list of nodes.
        /// </summary>
        /// <param name="repository">Repository the folders have to be added to.</param>
        /// <param name="folder">VGFolderUIInformationHolder instance.</param>
        /// <returns>FolderNode instance.</returns>
        public virtual FolderNode AddFolder(RepositoryNode repository, VGFolderUIInformationHolder folder)
        {
            // Uses this node's Repository, not the repository argument.
            FolderNode folderNode = FolderNode.Create(Repository, folder, FolderPrefix, typeof(FolderNode));
            AddNode(folderNode);

            return folderNode;
        }

        /// <summary>
        /// Remove the node from the readonly node dictionary and removes the event handlers.
        /// </summary>
        /// <param name="sender">Object raising the event.</param>
        /// <param name="e">Event data.</param>
        static void OnFolderNodeRemoved(object sender, NodeChangedEventArgs e)
        {
            FolderNode objSender = (FolderNode)e.Node;
            folderNodes.Remove(objSender.internalId.Id);
            e.Node.Removed -= new NodeChangedEventHandler(OnFolderNodeRemoved);
            e.Node.Disposed -= new EventHandler(OnFolderNodeDisposed);
        }

        /// <summary>
        /// Append some items to the popup menu of the folder node.
        /// </summary>
        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);
            // The parent container supplies the folder-specific menu items. They are added after
            // the base items.
            foreach (NodeMenuItem menuItem in Folder.GetFolderMenuItems(this, allowsToRename, enablesGotoDefinition))
            {
                this.MenuItems.Add(menuItem);
            }
        }

        /// <summary>
        /// Gets or sets the name of the folder.
        /// </summary>
        public override string Name
        {
            set
            {
                // Assigning the current name is a no-op, so rename notices fire only on a real
                // change.
                if (value == Name)
                    return;

                base.Name = value;
            }
            get { return base.Name; }
        }

        protected override void OnRemoved(NodeChangedEventArgs e)
        {
            // The backing data is deleted only when the removal is saved. The parent subscriptions
            // are always undone.
            if (e.SaveData)
            {
                Delete();
            }
            if (this.Folder is FolderNode)
            {
                ((FolderNode)this.Folder).PathChanged -= new NodeChangedEventHandler(OnFolderPathChanged);
                ((FolderNode)this.Folder).Renamed -= new NodeChangedEventHandler(OnFolderPathChanged);
            }
            base.OnRemoved(e);
        }

        [VGEditorBrowsable(VGEditorBrowsableState.Never)]
        public virtual bool CanCreateFolder
        {
            get { return canCreateFolder; }
            set { canCreateFolder = value; }
        }

        #region IContainerFolder Members
        [VGEditorBrowsable(VGEditorBrowsableState.Never)]
        bool IContainerFolder.IsReadOnly
        {
            get
            {
                // A folder with no parent is never read-only, even if its own flag is set.
                // Otherwise it is read-only when its own flag or any ancestor folder's flag is
                // set.
                if (Folder == null)
                    return false;
                return base.IsReadOnly || Folder.IsReadOnly;
            }
            set
            {
                base.IsReadOnly = value;
            }
        }
        #endregion

        [VGEditorBrowsable(VGEditorBrowsableState.Never)]
        public override bool IsReadOnly
        {
            get
            {
                // Routes through the interface so the inherited read-only rule applies.
                return ((IContainerFolder)this).IsReadOnly;
            }
            set
            {
                base.IsReadOnly = value;
            }
        }

        public override void Refresh()
        {
            // Creates the editor if needed. After disposal GetEditor returns null, so this throws.
            GetEditor().Refresh();
        }

        [Browsable(false)]
        internal Guid ParentId
        {
            get
            {
                // Before the node is attached, the parent id comes from the folder information.
                if (this.Parent != null)
                    return Parent.Id;
                return objVGFolderUIInformationHolder.Parent;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The holder is cleared here, so members that read it after disposal (ParentId,
                // FolderInformation) see null.
                lock (this)
                {
                    objVGFolderUIInformationHolder = null;
                    FolderNode folderParent = Folder as FolderNode;
                    if (folderParent != null)
                    {
                        folderParent.PathChanged -= new NodeChangedEventHandler(OnFolderPathChanged);
                        folderParent.Renamed -= new NodeChangedEventHandler(OnFolderPathChanged);
                    }
                }
            }
            base.Dispose(disposing);
        }

        [Browsable(false)]
        public override Guid Id
        {
            get
            {
                return base.Id;
            }
        }

        [SRProperty("IdPropertyName", Description = "IdPropertyDescription", SortPrefix = 999)]
        internal VGFolderUIInformationHolder FolderInformation
        {
            get
            {
                return objVGFolderUIInformationHolder;
            }
            set
            {
                objVGFolderUIInformationHolder = value;
            }
        }
    }

    /// <summary>
    /// Throws a FolderNotFoundException.
    /// </summary>
    [Serializable]
    public class FolderNotFoundException : Exception
    {
        public FolderNotFoundException(string errorMessage)
            : this(errorMessage, null)
        {
        }
        public FolderNotFoundException(string errorMessage, Exception innerException)
            : base(errorMessage, innerException)
        {
        }
        public FolderNotFoundException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
