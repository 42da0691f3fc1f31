using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Metadata;
using Talmerex.VisualGuard.Security.Tools.Documentation;
using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// A node of the console's tree. A node holds its children, creates its editor and its context
    /// menu, runs the menu commands, and raises change events (add, remove, rename, change) that
    /// its parent, the tree and the editors follow.
    /// </summary>
    public abstract class Node : Component
    {
        public const string GoToReferenceAction = "GoToReferenceAction";
        public const string RemoveNodeAction = "RemoveNodeAction";
        public const string RenameAction = "RenameAction";
        public const string GenerateDocAction = "GenerateDocAction";
        public const string RefreshAction = "RefreshAction";

        private static readonly object changedEvent = new object();
        private static readonly object removedEvent = new object();
        private static readonly object renamedEvent = new object();
        private static readonly object childAddedEvent = new object();
        private static readonly object childRemovedEvent = new object();
        private static readonly object propertyAttributesChangedEvent = new object();
        private static readonly object addedToParentEvent = new object();

        private static IServiceProvider commonServiceProvider;

        /// <summary>
        /// The longest name a node takes unless it says otherwise.
        /// </summary>
        public const int DefaultMaxLengthForName = 255;

        /// <summary>
        /// The characters a name can't contain unless the node says otherwise.
        /// </summary>
        public static readonly char[] DefaultInvalidCharsForName = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        /// <summary>
        /// Orders nodes by their internal name (kind prefix, then name), ignoring case.
        /// </summary>
        public static readonly System.Collections.IComparer NodeComparer = new InternalNameComparer();

        private sealed class InternalNameComparer : System.Collections.IComparer, IComparer<Node>
        {
            public int Compare(object x, object y)
            {
                return Compare(x as Node, y as Node);
            }

            public int Compare(Node x, Node y)
            {
                if (x == y)
                {
                    return 0;
                }
                if (x == null)
                {
                    return -1;
                }
                if (y == null)
                {
                    return 1;
                }
                return string.Compare(x.InternalName, y.InternalName, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// Checks a name: not empty (when checkEmpty), not longer than maxLength (0: no limit), without
        /// any of invalidChars. Throws an ArgumentException whose message names the field.
        /// </summary>
        public static void CheckNameValidity(string name, int maxLength, char[] invalidChars, bool checkEmpty, string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                fieldName = Properties.Resources.DefaultFieldName;
            }
            if (checkEmpty && (name == null || name.Trim().Length == 0))
            {
                throw new ArgumentException(string.Format(Properties.Resources.EmptyNameError, fieldName));
            }
            if (name == null)
            {
                return;
            }
            if (maxLength > 0 && name.Length > maxLength)
            {
                throw new ArgumentException(string.Format(Properties.Resources.NameTooLongError, fieldName, maxLength));
            }
            if (invalidChars != null && invalidChars.Length > 0 && name.IndexOfAny(invalidChars) >= 0)
            {
                throw new ArgumentException(string.Format(Properties.Resources.InvalidCharsInNameError, fieldName, new string(invalidChars)));
            }
        }

        private readonly string internalPrefix;
        private readonly NodeCollection nodes;
        private readonly List<NodeMenuItem> menuItems = new List<NodeMenuItem>();
        private readonly List<LinkNode> links = new List<LinkNode>();
        private Node parent;
        private string name = string.Empty;
        private string description = string.Empty;
        private Guid id;
        private bool isReadOnly;
        private bool isDeletable = true;
        private bool isPrintable = true;
        private bool removeConfirmation = true;
        private bool autoExpand = true;
        private bool isDisposed;
        private bool menuItemsLoaded;
        private string defaultAction = GoToReferenceAction;
        private DesignerVerbCollection verbs;
        private NodeSite nodeSite;
        private bool isRemoving;
        private bool isRenamable = true;
        private bool isVisible = true;
        private bool isBuiltIn;
        private char[] invalidCharsForName = DefaultInvalidCharsForName;
        private int maxLengthForName = DefaultMaxLengthForName;
        private readonly object syncRoot = new object();

        protected Node()
            : this(string.Empty)
        {
        }

        protected Node(string internalPrefix)
        {
            this.internalPrefix = internalPrefix ?? string.Empty;
            this.nodes = new NodeCollection(this);
        }

        #region Services

        /// <summary>
        /// The services of the window that shows the tree (selection, rename, refresh, help, ...),
        /// shared by every node.
        /// </summary>
        public static IServiceProvider CommonServiceProvider
        {
            get { return commonServiceProvider; }
            set { commonServiceProvider = value; }
        }

        [Browsable(false)]
        public virtual IServiceProvider ServiceProvider
        {
            get { return commonServiceProvider ?? EmptyServiceProvider.Instance; }
        }

        protected T GetService<T>() where T : class
        {
            return ServiceProvider.GetService(typeof(T)) as T;
        }

        private sealed class EmptyServiceProvider : IServiceProvider
        {
            internal static readonly EmptyServiceProvider Instance = new EmptyServiceProvider();

            public object GetService(Type serviceType)
            {
                return null;
            }
        }

        #endregion

        #region Identity

        public virtual string Name
        {
            get { return this.name; }
            set
            {
                value = value ?? string.Empty;
                if (this.name == value)
                {
                    return;
                }
                this.name = value;
                if (!this.isDisposed)
                {
                    OnRenamed(new NodeChangedEventArgs(NodeChangedAction.Rename, this, this.parent, false));
                }
            }
        }

        /// <summary>
        /// The text shown in the tree; the name unless a node shows more.
        /// </summary>
        [Browsable(false)]
        public virtual string DisplayName
        {
            get { return this.Name; }
        }

        /// <summary>
        /// The name used to sort and to keep names unique: the prefix of the node's kind and its name.
        /// </summary>
        [Browsable(false)]
        public virtual string InternalName
        {
            get { return this.internalPrefix + this.DisplayName; }
        }

        [Browsable(false)]
        public string InternalPrefix
        {
            get { return this.internalPrefix; }
        }

        public virtual string Description
        {
            get { return this.description; }
            set
            {
                value = value ?? string.Empty;
                if (this.description == value)
                {
                    return;
                }
                this.description = value;
                if (!this.isDisposed)
                {
                    OnChanged(new NodeChangedEventArgs(NodeChangedAction.DisplayChanged, this, this.parent, false));
                }
            }
        }

        public virtual Guid Id
        {
            get { return this.id; }
        }

        protected void ChangeId(Guid newId)
        {
            this.id = newId;
        }

        public override string ToString()
        {
            return this.DisplayName;
        }

        #endregion

        #region State

        [Browsable(false)]
        public bool IsDisposed
        {
            get { return this.isDisposed; }
        }

        [Browsable(false)]
        public virtual bool IsReadOnly
        {
            get { return this.isReadOnly || GetReadOnly(); }
            set
            {
                if (this.isReadOnly == value)
                {
                    return;
                }
                this.isReadOnly = value;
                if (!this.isDisposed)
                {
                    OnChanged(new NodeChangedEventArgs(NodeChangedAction.UI, this, this.parent, false));
                }
            }
        }

        /// <summary>
        /// Lets a node compute its read-only state (for instance from the rights of the user).
        /// </summary>
        protected virtual bool GetReadOnly()
        {
            return false;
        }

        [Browsable(false)]
        public virtual bool IsDeletable
        {
            get { return this.isDeletable && !this.IsReadOnly; }
            set { this.isDeletable = value; }
        }

        [Browsable(false)]
        public virtual bool IsRenamable
        {
            get { return this.isRenamable && !this.IsReadOnly; }
            set { this.isRenamable = value; }
        }

        [Browsable(false)]
        public virtual bool IsPrintable
        {
            get { return this.isPrintable; }
            set { this.isPrintable = value; }
        }

        [Browsable(false)]
        public virtual bool IsDraggable
        {
            get { return !this.IsReadOnly; }
        }

        [Browsable(false)]
        public virtual bool IsVisible
        {
            get { return this.isVisible; }
            set
            {
                if (this.isVisible == value)
                {
                    return;
                }
                this.isVisible = value;
                if (!this.isDisposed)
                {
                    NodeChangedEventArgs e = new NodeChangedEventArgs(NodeChangedAction.UI, this, this.parent, false);
                    OnChanged(e);
                    if (this.parent != null)
                    {
                        this.parent.OnChanged(e);
                    }
                }
            }
        }

        [Browsable(false)]
        public virtual bool IsBuiltIn
        {
            get { return this.isBuiltIn; }
            set { this.isBuiltIn = value; }
        }

        /// <summary>
        /// When true, removing the node asks the user first.
        /// </summary>
        [Browsable(false)]
        public bool RemoveConfirmation
        {
            get { return this.removeConfirmation; }
            set { this.removeConfirmation = value; }
        }

        /// <summary>
        /// When true, the tree expands the node as soon as it shows it.
        /// </summary>
        [Browsable(false)]
        public bool AutoExpand
        {
            get { return this.autoExpand; }
            set { this.autoExpand = value; }
        }

        /// <summary>
        /// When true, the node is refreshed each time it is selected.
        /// </summary>
        [Browsable(false)]
        public virtual bool MustBeRefreshed
        {
            get { return false; }
        }

        /// <summary>
        /// The command run on a double click or on Enter.
        /// </summary>
        [Browsable(false)]
        public string DefaultAction
        {
            get { return this.defaultAction; }
            set { this.defaultAction = value; }
        }

        [Browsable(false)]
        public virtual NamedImage Image
        {
            get
            {
                UINodeAttribute description = (UINodeAttribute)Attribute.GetCustomAttribute(GetType(), typeof(UINodeAttribute), false);
                if (description != null && !string.IsNullOrEmpty(description.Icon))
                {
                    return NamedImage.CreateImage(GetType(), description.Icon);
                }
                return NamedImage.CreateImage(GetType());
            }
        }

        /// <summary>
        /// When true (during a bulk change), the tree and the editors don't follow the node's changes.
        /// </summary>
        [Browsable(false)]
        public bool DoNotRefreshUI { get; set; }

        /// <summary>
        /// When true, the node's image carries the shortcut arrow.
        /// </summary>
        [Browsable(false)]
        public bool DisplayImageAsShortCut { get; set; }

        /// <summary>
        /// When true, removing the node asks the user to type a code shown in the confirmation.
        /// </summary>
        [Browsable(false)]
        public bool AskCodeConfirmationBeforeDelete { get; set; }

        /// <summary>
        /// True while the node is being removed.
        /// </summary>
        [Browsable(false)]
        public bool IsRemoving
        {
            get { return this.isRemoving; }
        }

        /// <summary>
        /// The object to lock on while the node is used from another thread.
        /// </summary>
        [Browsable(false)]
        public object SyncRoot
        {
            get { return this.syncRoot; }
        }

        [Browsable(false)]
        public virtual char[] InvalidCharsForName
        {
            get { return this.invalidCharsForName; }
            set { this.invalidCharsForName = value ?? new char[0]; }
        }

        [Browsable(false)]
        public virtual int MaxLengthForName
        {
            get { return this.maxLengthForName; }
            set { this.maxLengthForName = value; }
        }

        #endregion

        #region Tree

        [Browsable(false)]
        public Node Parent
        {
            get { return this.parent; }
        }

        [Browsable(false)]
        public NodeCollection Nodes
        {
            get { return this.nodes; }
        }

        /// <summary>
        /// The first child, or null.
        /// </summary>
        [Browsable(false)]
        public Node FirstNode
        {
            get { return this.nodes.Count == 0 ? null : this.nodes[0]; }
        }

        /// <summary>
        /// The children ordered by name (internal name, case ignored).
        /// </summary>
        public Node[] GetNodesByName()
        {
            Node[] sorted = this.nodes.ToArray();
            Array.Sort(sorted, NodeComparer);
            return sorted;
        }

        /// <summary>
        /// The name of the kind of item the node shows: the name of its first class outside the
        /// framework without the "Node" ending (RepositoryNode and its kinds give "Repository").
        /// </summary>
        [Browsable(false)]
        public virtual string ItemTypeName
        {
            get
            {
                Type type = GetType();
                while (type.BaseType != null && type.BaseType.Assembly != typeof(Node).Assembly)
                {
                    type = type.BaseType;
                }
                string name = type.Name;
                return name.EndsWith("Node", StringComparison.Ordinal) && name.Length > 4 ? name.Substring(0, name.Length - 4) : name;
            }
        }

        /// <summary>
        /// Moves the node under another parent (it keeps its children); the change is saved.
        /// </summary>
        public virtual void MoveTo(Node newParent)
        {
            if (newParent == null || newParent == this.parent || newParent == this)
            {
                return;
            }
            for (Node ancestor = newParent; ancestor != null; ancestor = ancestor.parent)
            {
                if (ancestor == this)
                {
                    throw new InvalidOperationException(Properties.Resources.MoveIntoItselfError);
                }
            }
            newParent.AddNode(this, true);
        }

        [Browsable(false)]
        public NodeCollection ChildNodes
        {
            get { return this.nodes; }
        }

        [Browsable(false)]
        public int ChildCount
        {
            get { return this.nodes.Count; }
        }

        /// <summary>
        /// The internal name a node of this kind would have with the given name.
        /// </summary>
        protected string CalculateInternalName(string name)
        {
            return this.internalPrefix + name;
        }

        /// <summary>
        /// The nodes from the root down to this node.
        /// </summary>
        [Browsable(false)]
        public string FullPath
        {
            get { return this.parent == null ? this.DisplayName : this.parent.FullPath + "\\" + this.DisplayName; }
        }

        /// <summary>
        /// Adds a child and saves the change.
        /// </summary>
        public virtual void AddNode(Node node)
        {
            AddNode(node, true);
        }

        /// <summary>
        /// Adds a child: it gets this node as parent, then the child, this node and the tree are told.
        /// </summary>
        public virtual void AddNode(Node node, bool saveData)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
            if (node.parent == this && this.nodes.Contains(node))
            {
                return;
            }
            if (node.parent != null)
            {
                node.parent.RemoveChild(node, false);
            }
            this.nodes.AddInternal(node);
            node.SetParent(this, saveData);
            NodeChangedEventArgs e = new NodeChangedEventArgs(NodeChangedAction.Add, node, this, saveData);
            node.OnAddedToParent(e);
            OnChildAdded(e);
        }

        /// <summary>
        /// Sets the parent of the node without adding it to the parent's children.
        /// </summary>
        protected virtual void SetParent(Node parent, bool saveData)
        {
            if (this.parent == parent)
            {
                return;
            }
            this.parent = parent;
            OnParentChanged(new NodeChangedEventArgs(NodeChangedAction.ParentChanged, this, parent, saveData));
        }

        private void RemoveChild(Node node, bool saveData)
        {
            if (!this.nodes.RemoveInternal(node))
            {
                return;
            }
            NodeChangedEventArgs e = new NodeChangedEventArgs(NodeChangedAction.Remove, node, this, saveData);
            node.parent = null;
            OnChildRemoved(e);
        }

        /// <summary>
        /// Removes the node from its parent (saving the change) and disposes it.
        /// </summary>
        public void RemoveNode(bool saveData)
        {
            RemoveNode(true, saveData);
        }

        /// <summary>
        /// Removes the node: its children first, then itself from its parent when notifyParent,
        /// raises Removed, and disposes the node.
        /// </summary>
        protected virtual void RemoveNode(bool notifyParent, bool saveData)
        {
            if (this.isDisposed || this.isRemoving)
            {
                return;
            }
            this.isRemoving = true;
            foreach (Node child in this.nodes.ToArray())
            {
                child.RemoveNode(false, false);
            }
            this.nodes.ClearInternal();

            Node oldParent = this.parent;
            NodeChangedEventArgs e = new NodeChangedEventArgs(NodeChangedAction.Remove, this, oldParent, saveData);
            if (notifyParent && oldParent != null)
            {
                oldParent.RemoveChild(this, saveData);
            }
            else if (oldParent != null)
            {
                oldParent.nodes.RemoveInternal(this);
            }
            this.parent = null;
            OnRemoved(e);
            Dispose();
        }

        /// <summary>
        /// Removes the node the way its command "Remove" does, without asking.
        /// </summary>
        public virtual void Remove()
        {
            if (!this.IsDeletable)
            {
                return;
            }
            RemoveFromMenuAction();
        }

        /// <summary>
        /// The command "Remove" of the context menu, once the user confirmed: removes the node,
        /// saving the change.
        /// </summary>
        public virtual void RemoveFromMenuAction()
        {
            RemoveNode(true, true);
        }

        /// <summary>
        /// The warning shown when the user is asked to confirm the removal.
        /// </summary>
        protected virtual string GetDeleteConfirmationMsg()
        {
            return string.Empty;
        }

        protected virtual DeleteNodeConfirmationForm CreateDeletionConfirmationForm()
        {
            return new DeleteNodeConfirmationForm(GetDeleteConfirmationMsg(), this.DisplayName);
        }

        /// <summary>
        /// Shows the confirmation form; true when the user accepts.
        /// </summary>
        protected virtual bool AskRemoveConfirmation()
        {
            using (DeleteNodeConfirmationForm form = CreateDeletionConfirmationForm())
            {
                if (this.AskCodeConfirmationBeforeDelete)
                {
                    form.ConfirmationCode = new Random().Next(1000, 10000).ToString();
                }
                IShowDialog showDialog = GetService<IShowDialog>();
                DialogResult result = showDialog != null ? showDialog.ShowDialog(form) : form.ShowDialog();
                return result == DialogResult.OK || result == DialogResult.Yes;
            }
        }

        /// <summary>
        /// Finds a child by its name.
        /// </summary>
        public Node FindChild(string name)
        {
            foreach (Node node in this.nodes)
            {
                if (string.Equals(node.Name, name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns baseName, or baseName followed by the first free number, so that no child of this
        /// node with the same prefix bears it.
        /// </summary>
        public string GetDuplicatedName(string baseName, string prefix)
        {
            return GetNewName(baseName, prefix);
        }

        public string GetNewName(string baseName, string prefix)
        {
            prefix = prefix ?? string.Empty;
            string newName = baseName;
            int index = 1;
            while (ChildNameExists(prefix + newName))
            {
                index++;
                newName = baseName + " " + index;
            }
            return newName;
        }

        private bool ChildNameExists(string internalName)
        {
            foreach (Node node in this.nodes)
            {
                if (string.Equals(node.internalPrefix + node.Name, internalName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The node this one stands for (a link returns its target).
        /// </summary>
        public virtual Node GetReferencedNode()
        {
            return this;
        }

        /// <summary>
        /// Lets a node resolve what it refers to once the whole tree is loaded.
        /// </summary>
        protected virtual void ResolveNodeReferences()
        {
        }

        #endregion

        #region Rename

        /// <summary>
        /// Checks a new name: not empty, within the maximum length, without invalid characters, and
        /// not the name of a sibling of the same kind. Shows why when showMessage.
        /// </summary>
        public virtual bool IsNewNameValid(string newName, bool showMessage)
        {
            string error = null;
            try
            {
                CheckNameValidity(newName, this.MaxLengthForName, this.InvalidCharsForName, true, null);
            }
            catch (ArgumentException e)
            {
                error = e.Message;
            }
            if (error == null && this.parent != null)
            {
                foreach (Node sibling in this.parent.nodes)
                {
                    if (sibling != this && sibling.internalPrefix == this.internalPrefix
                        && string.Equals(sibling.Name, newName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        error = string.Format(Properties.Resources.NameAlreadyExistsError, newName);
                        break;
                    }
                }
            }

            if (error != null && showMessage)
            {
                ShowMessage(error);
            }
            return error == null;
        }

        /// <summary>
        /// Renames the node when it can be renamed and the new name is valid, through its Name (whose
        /// setter a node overrides to store the name where it keeps it); saves the change.
        /// </summary>
        public virtual bool Rename(string newName)
        {
            if (!this.IsRenamable)
            {
                return false;
            }
            if (newName == this.Name)
            {
                return true;
            }
            if (!IsNewNameValid(newName, true))
            {
                return false;
            }
            this.Name = newName;
            Save();
            return true;
        }

        /// <summary>
        /// Renames the node without saving: checks the new name first when checkName, and raises
        /// Renamed when notify. False when the name was refused.
        /// </summary>
        public bool Rename(string newName, bool notify, bool checkName)
        {
            if (checkName && newName != this.Name && !IsNewNameValid(newName, true))
            {
                return false;
            }
            newName = newName ?? string.Empty;
            if (this.name == newName)
            {
                return true;
            }
            this.name = newName;
            if (notify && !this.isDisposed)
            {
                OnRenamed(new NodeChangedEventArgs(NodeChangedAction.Rename, this, this.parent, false));
            }
            return true;
        }

        /// <summary>
        /// Sets the name without checking it and raises Renamed.
        /// </summary>
        public void RenameWithoutChecking(string newName, bool saveData)
        {
            newName = newName ?? string.Empty;
            if (this.name == newName)
            {
                return;
            }
            this.name = newName;
            if (!this.isDisposed)
            {
                OnRenamed(new NodeChangedEventArgs(NodeChangedAction.Rename, this, this.parent, saveData));
            }
        }

        /// <summary>
        /// Starts editing the node's label in the tree.
        /// </summary>
        public void BeginEditName()
        {
            IRenameNodeService renameService = GetService<IRenameNodeService>();
            if (renameService != null)
            {
                renameService.BeginEdit(this);
            }
        }

        #endregion

        #region Events

        public event NodeChangedEventHandler Changed
        {
            add { Events.AddHandler(changedEvent, value); }
            remove { Events.RemoveHandler(changedEvent, value); }
        }

        public event NodeChangedEventHandler Removed
        {
            add { Events.AddHandler(removedEvent, value); }
            remove { Events.RemoveHandler(removedEvent, value); }
        }

        public event NodeChangedEventHandler Renamed
        {
            add { Events.AddHandler(renamedEvent, value); }
            remove { Events.RemoveHandler(renamedEvent, value); }
        }

        public event NodeChangedEventHandler ChildAdded
        {
            add { Events.AddHandler(childAddedEvent, value); }
            remove { Events.RemoveHandler(childAddedEvent, value); }
        }

        /// <summary>
        /// Raised when the properties the grid shows changed (read-only state, visibility, values).
        /// </summary>
        public event NodeChangedEventHandler PropertyAttributesChanged
        {
            add { Events.AddHandler(propertyAttributesChangedEvent, value); }
            remove { Events.RemoveHandler(propertyAttributesChangedEvent, value); }
        }

        /// <summary>
        /// Asks the property grids showing the node to read its properties again.
        /// </summary>
        public void RefreshProperties()
        {
            RefreshProperties(false);
        }

        public void RefreshProperties(bool saveData)
        {
            if (this.DoNotRefreshUI)
            {
                return;
            }
            Raise(propertyAttributesChangedEvent, new NodeChangedEventArgs(NodeChangedAction.Refresh, this, this.parent, saveData));
        }

        public event NodeChangedEventHandler ChildRemoved
        {
            add { Events.AddHandler(childRemovedEvent, value); }
            remove { Events.RemoveHandler(childRemovedEvent, value); }
        }

        private void Raise(object key, NodeChangedEventArgs e)
        {
            if (this.isDisposed && key != removedEvent)
            {
                return;
            }
            NodeChangedEventHandler handler = (NodeChangedEventHandler)Events[key];
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises Changed; the tree and the editors of the node follow it.
        /// </summary>
        protected virtual void OnChanged(NodeChangedEventArgs e)
        {
            Raise(changedEvent, e);
        }

        /// <summary>
        /// Called when the node was renamed: raises Renamed and Changed, and saves when asked.
        /// </summary>
        protected virtual void OnRenamed(NodeChangedEventArgs e)
        {
            Raise(renamedEvent, e);
            OnChanged(e);
            if (e.SaveData)
            {
                Save();
            }
        }

        /// <summary>
        /// Raised on a node once it is added to a parent.
        /// </summary>
        public event NodeChangedEventHandler AddedToParent
        {
            add { Events.AddHandler(addedToParentEvent, value); }
            remove { Events.RemoveHandler(addedToParentEvent, value); }
        }

        /// <summary>
        /// Called on the child once it is added to its parent: raises AddedToParent.
        /// </summary>
        protected virtual void OnAddedToParent(NodeChangedEventArgs e)
        {
            Raise(addedToParentEvent, e);
        }

        /// <summary>
        /// Called when the node got another parent.
        /// </summary>
        protected virtual void OnParentChanged(NodeChangedEventArgs e)
        {
        }

        /// <summary>
        /// Called on the parent when a child was added: raises ChildAdded and Changed.
        /// </summary>
        protected virtual void OnChildAdded(NodeChangedEventArgs e)
        {
            Raise(childAddedEvent, e);
            OnChanged(e);
        }

        /// <summary>
        /// Called on the parent when a child was removed: raises ChildRemoved and Changed.
        /// </summary>
        protected virtual void OnChildRemoved(NodeChangedEventArgs e)
        {
            Raise(childRemovedEvent, e);
            OnChanged(e);
        }

        /// <summary>
        /// Called when the node was removed: raises Removed, and removes the links that point at it.
        /// </summary>
        protected virtual void OnRemoved(NodeChangedEventArgs e)
        {
            Raise(removedEvent, e);
            foreach (LinkNode link in this.links.ToArray())
            {
                if (!link.IsDisposed)
                {
                    link.RemoveNode(true, false);
                }
            }
            this.links.Clear();
        }

        /// <summary>
        /// Records a link placed in the tree that points at this node. The node may then say
        /// whether the link can be deleted and printed (blnIsAllowedToDelete, blnIsAllowedToGenerateDoc).
        /// </summary>
        internal void AddLink(LinkNode link)
        {
            if (!this.links.Contains(link))
            {
                this.links.Add(link);
                NodeChangedEventArgs e = new NodeChangedEventArgs(NodeChangedAction.Add, link, link.Parent, false);
                OnLinkAdded(link, e);
                link.IsDeletable = e.blnIsAllowedToDelete;
                link.IsPrintable = e.blnIsAllowedToGenerateDoc;
            }
        }

        internal void RemoveLink(LinkNode link, Node linkParent)
        {
            if (this.links.Remove(link))
            {
                OnLinkRemoved(link, new NodeChangedEventArgs(NodeChangedAction.Remove, link, linkParent, false));
            }
        }

        /// <summary>
        /// The links that point at this node.
        /// </summary>
        [Browsable(false)]
        public LinkNode[] Links
        {
            get { return this.links.ToArray(); }
        }

        protected virtual void OnLinkAdded(object sender, NodeChangedEventArgs e)
        {
        }

        protected virtual void OnLinkRemoved(object sender, NodeChangedEventArgs e)
        {
        }

        #endregion

        #region Editor, refresh, save

        /// <summary>
        /// The editor shown in the right-hand pane when the node is selected.
        /// </summary>
        public virtual VGEditor GetEditor()
        {
            return null;
        }

        /// <summary>
        /// The tree item that shows the node.
        /// </summary>
        public virtual VGTreeNode GetTreeNode()
        {
            return new VGTreeNode(this);
        }

        /// <summary>
        /// The list item that shows the node.
        /// </summary>
        public virtual VGListViewItem GetListViewItem()
        {
            return new VGListViewItem(this);
        }

        /// <summary>
        /// Reloads the node's data.
        /// </summary>
        public virtual void Refresh()
        {
        }

        /// <summary>
        /// Asks the tree and the editor to show the node again.
        /// </summary>
        public virtual void RefreshUI()
        {
            if (this.isDisposed)
            {
                return;
            }
            OnChanged(new NodeChangedEventArgs(NodeChangedAction.UI, this, this.parent, false));
            IRefreshFormService refreshService = GetService<IRefreshFormService>();
            if (refreshService != null)
            {
                refreshService.Refresh();
            }
        }

        /// <summary>
        /// Saves the node's data.
        /// </summary>
        public virtual void Save()
        {
        }

        /// <summary>
        /// Selects the node in the tree (scrolled into view).
        /// </summary>
        public void SelectNode()
        {
            SelectNode(true);
        }

        public void SelectNode(bool ensureVisible)
        {
            ISelectNodeService selectService = GetService<ISelectNodeService>();
            if (selectService != null)
            {
                selectService.Select(this, ensureVisible);
            }
        }

        /// <summary>
        /// Shows the help page keyword for the control, through the window of the tree.
        /// </summary>
        public void ShowHelp(Control control, string keyword)
        {
            IShowHelpService helpService = GetService<IShowHelpService>();
            if (helpService != null)
            {
                helpService.ShowHelp(control, keyword);
            }
        }

        #endregion

        #region Dialogs

        /// <summary>
        /// Shows a message owned by the window of the tree.
        /// </summary>
        public DialogResult ShowMessage(string text)
        {
            return ShowMessage(text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public DialogResult ShowMessage(string text, string caption)
        {
            return ShowMessage(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons)
        {
            return ShowMessage(text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessage(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            IShowDialog showDialog = GetService<IShowDialog>();
            if (showDialog != null)
            {
                return showDialog.ShowMessage(text, caption, buttons, icon, defaultButton);
            }
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Shows a dialog owned by the window of the tree.
        /// </summary>
        public DialogResult ShowDialog(Form form)
        {
            IShowDialog showDialog = GetService<IShowDialog>();
            return showDialog != null ? showDialog.ShowDialog(form) : form.ShowDialog();
        }

        public DialogResult ShowDialog(CommonDialog dialog)
        {
            IShowDialog showDialog = GetService<IShowDialog>();
            return showDialog != null ? showDialog.ShowDialog(dialog) : dialog.ShowDialog();
        }

        /// <summary>
        /// The window of the tree, to own dialogs; null without one.
        /// </summary>
        public IWin32Window GetOwner()
        {
            IShowDialog showDialog = GetService<IShowDialog>();
            return showDialog == null ? null : showDialog.GetOwner();
        }

        /// <summary>
        /// Runs the work while a waiting window shows the message; without a window, runs it directly.
        /// </summary>
        public void ShowWaitingFor(WaitingForDelegate start, string message)
        {
            IShowDialog showDialog = GetService<IShowDialog>();
            if (showDialog != null)
            {
                showDialog.ShowWaitingFor(start, message);
            }
            else
            {
                start();
            }
        }

        /// <summary>
        /// Shows an error with its details.
        /// </summary>
        public DialogResult ShowException(Exception e, bool allowsToQuit, bool allowsToContinue, string message)
        {
            return ShowException(e, allowsToQuit, allowsToContinue, message, null);
        }

        public DialogResult ShowException(Exception e, bool allowsToQuit, bool allowsToContinue, string message, string caption)
        {
            return UnhandledExceptionForm.ShowException(GetOwner(), e, allowsToQuit, allowsToContinue, message, caption);
        }

        #endregion

        #region Context menu

        /// <summary>
        /// When true, the context menu is built again each time it is asked for.
        /// </summary>
        [Browsable(false)]
        public bool IsRefreshContextMenuOnDemand { get; set; }

        /// <summary>
        /// The items of the node's context menu.
        /// </summary>
        [Browsable(false)]
        public List<NodeMenuItem> MenuItems
        {
            get { return this.menuItems; }
        }

        public void AddMenuItem(NodeMenuItem item)
        {
            this.menuItems.Add(item);
        }

        /// <summary>
        /// Builds the context menu (once, or again when it is refreshed) and returns its items.
        /// </summary>
        public List<NodeMenuItem> GetMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            if (!this.menuItemsLoaded || this.IsRefreshContextMenuOnDemand)
            {
                this.menuItems.Clear();
                OnAddMenuItems(allowsToRename, enablesGotoDefinition);
                this.menuItemsLoaded = true;
            }
            return this.menuItems;
        }

        /// <summary>
        /// Builds the context menu again and asks the window to show it.
        /// </summary>
        public void RefreshContextMenu()
        {
            this.menuItemsLoaded = false;
            IRefreshFormService refreshService = GetService<IRefreshFormService>();
            if (refreshService != null)
            {
                refreshService.RefreshMenu();
            }
        }

        /// <summary>
        /// Adds the items every node has: go to definition, rename, remove, and generate documentation.
        /// </summary>
        protected virtual void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            if (enablesGotoDefinition && GetReferencedNode() != this)
            {
                AddMenuItem(NodeMenuItem.CreateGoToDefinitionCommand(this, true));
            }
            if (allowsToRename)
            {
                AddMenuItem(NodeMenuItem.CreateRenameNodeCommand(this, true));
            }
            OnAddRemoveMenuItem();
            if (this.IsPrintable)
            {
                AddMenuItem(NodeMenuItem.CreateGenerateReportCommand(this));
            }
        }

        /// <summary>
        /// Adds the remove item; a node that removes itself otherwise replaces it.
        /// </summary>
        protected virtual void OnAddRemoveMenuItem()
        {
            AddMenuItem(NodeMenuItem.CreateRemoveNodeCommand(this));
        }

        /// <summary>
        /// Runs a command of the context menu.
        /// </summary>
        public virtual void MenuAction(string command)
        {
            if (this.isDisposed)
            {
                return;
            }
            switch (command)
            {
                case GoToReferenceAction:
                    Node referenced = GetReferencedNode();
                    if (referenced != null && referenced != this && !referenced.IsDisposed)
                    {
                        referenced.SelectNode();
                    }
                    break;
                case RenameAction:
                    if (this.IsRenamable)
                    {
                        BeginEditName();
                    }
                    break;
                case RemoveNodeAction:
                    if (this.IsDeletable && (!this.RemoveConfirmation || AskRemoveConfirmation()))
                    {
                        RemoveFromMenuAction();
                    }
                    break;
                case GenerateDocAction:
                    IGenerateReportService reportService = GetService<IGenerateReportService>();
                    if (reportService != null)
                    {
                        reportService.GenerateReport(this);
                    }
                    break;
                case RefreshAction:
                    Refresh();
                    RefreshUI();
                    break;
            }
        }

        /// <summary>
        /// Runs the default command (double click, Enter).
        /// </summary>
        public void DoDefaultAction()
        {
            if (!string.IsNullOrEmpty(this.defaultAction))
            {
                MenuAction(this.defaultAction);
            }
        }

        #endregion

        #region Designer verbs

        /// <summary>
        /// The commands shown under the property grid.
        /// </summary>
        protected virtual DesignerVerbCollection Verbs
        {
            get
            {
                if (this.verbs == null)
                {
                    this.verbs = new DesignerVerbCollection();
                }
                return this.verbs;
            }
        }

        [Browsable(false)]
        public DesignerVerbCollection DesignerVerbs
        {
            get { return this.Verbs; }
        }

        /// <summary>
        /// While the node offers verbs and has no other site, its site is the one through which the
        /// property grid shows them.
        /// </summary>
        [Browsable(false)]
        public override ISite Site
        {
            get
            {
                ISite site = base.Site;
                if (site != null || this.isDisposed)
                {
                    return site;
                }
                if (this.Verbs.Count == 0)
                {
                    return null;
                }
                if (this.nodeSite == null)
                {
                    this.nodeSite = new NodeSite(this);
                }
                return this.nodeSite;
            }
            set { base.Site = value; }
        }

        public void AddVerb(DesignerVerb verb)
        {
            if (!this.Verbs.Contains(verb))
            {
                this.Verbs.Add(verb);
            }
        }

        public void RemoveVerb(DesignerVerb verb)
        {
            if (this.Verbs.Contains(verb))
            {
                this.Verbs.Remove(verb);
            }
        }

        #endregion

        #region Drag and drop

        public virtual bool CanReceiveDragDrop(DraggedItem dragItem, DragEventArgs e)
        {
            return false;
        }

        public virtual bool CanReceiveDragDrop(DraggedItemList dragItems, DragEventArgs e)
        {
            if (dragItems == null || dragItems.Count == 0)
            {
                return false;
            }
            foreach (DraggedItem item in dragItems)
            {
                if (!CanReceiveDragDrop(item, e))
                {
                    return false;
                }
            }
            return true;
        }

        public virtual bool CanReceiveDragDrop(DraggedUsers draggedUsers, DragEventArgs e)
        {
            return false;
        }

        public virtual void DragDropAction(DraggedItem dragItem, DragDropEffects effect)
        {
        }

        public virtual void DragDropAction(DraggedUsers users, DragDropEffects effect)
        {
        }

        public virtual void DragDropAction(DraggedItemList dragItems, DragDropEffects effect)
        {
            foreach (DraggedItem item in dragItems)
            {
                DragDropAction(item, effect);
            }
        }

        #endregion

        #region Documentation

        /// <summary>
        /// Writes the documentation of the node (and what it holds) to filepath; the nodes that can
        /// be printed write it.
        /// </summary>
        public virtual void GenerateDocumentationUsingAPI(string filepath, PageSize Pagesize, VGDocumentationItem DocumentationOptions)
        {
            throw new NotSupportedException(string.Format(Properties.Resources.NoDocumentationError, this.DisplayName));
        }

        #endregion

        #region Find

        /// <summary>
        /// True when the node's name (or the properties named in the options) matches the value.
        /// </summary>
        public virtual bool IsMatch(string value, FindOptions option)
        {
            if (this.isDisposed || !this.IsVisible || string.IsNullOrEmpty(value))
            {
                return false;
            }
            option = option ?? new FindOptions();
            if (option.OnlyInName)
            {
                return TextMatches(this.DisplayName, value, option);
            }
            foreach (string propertyName in option.PropertyNames)
            {
                PropertyInfo property = GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || property.GetIndexParameters().Length != 0)
                {
                    continue;
                }
                object propertyValue = property.GetValue(this, null);
                if (propertyValue != null && TextMatches(propertyValue.ToString(), value, option))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool TextMatches(string text, string value, FindOptions option)
        {
            if (text == null)
            {
                return false;
            }
            TreeSearchOption flags = option.SearchOption;
            if (flags.Has(TreeSearchOption.RegularExpression))
            {
                try
                {
                    RegexOptions regexOptions = flags.Has(TreeSearchOption.IgnoreCase) ? RegexOptions.IgnoreCase : RegexOptions.None;
                    if (flags.Has(TreeSearchOption.ContainsAnyWord))
                    {
                        foreach (string word in value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            if (Regex.IsMatch(text, word, regexOptions))
                            {
                                return true;
                            }
                        }
                        return false;
                    }
                    return Regex.IsMatch(text, value, regexOptions);
                }
                catch (ArgumentException)
                {
                    // Not a valid expression: compared as plain text below.
                }
            }
            if (flags.Has(TreeSearchOption.ContainsAnyWord))
            {
                foreach (string word in value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (text.IndexOf(word, option.ComparisonType) >= 0)
                    {
                        return true;
                    }
                }
                return false;
            }
            if (option.StartWith)
            {
                return text.StartsWith(value, option.ComparisonType);
            }
            return text.IndexOf(value, option.ComparisonType) >= 0;
        }

        /// <summary>
        /// The next matching node in tree order (depth first), from the root back to this node.
        /// </summary>
        public Node FindNext(string value, FindOptions option)
        {
            List<Node> all = GetTreeOrder();
            int start = all.IndexOf(this);
            bool excludeCurrent = option == null || option.ExcludeCurrentNode;
            for (int i = 0; i < all.Count; i++)
            {
                int index = (start + (excludeCurrent ? 1 : 0) + i) % all.Count;
                if (all[index].IsMatch(value, option))
                {
                    return all[index];
                }
            }
            return null;
        }

        /// <summary>
        /// The previous matching node in tree order.
        /// </summary>
        public Node FindPrevious(string value, FindOptions option)
        {
            List<Node> all = GetTreeOrder();
            int start = all.IndexOf(this);
            bool excludeCurrent = option == null || option.ExcludeCurrentNode;
            for (int i = 0; i < all.Count; i++)
            {
                int index = ((start - (excludeCurrent ? 1 : 0) - i) % all.Count + all.Count) % all.Count;
                if (all[index].IsMatch(value, option))
                {
                    return all[index];
                }
            }
            return null;
        }

        private List<Node> GetTreeOrder()
        {
            Node root = this;
            while (root.parent != null)
            {
                root = root.parent;
            }
            List<Node> all = new List<Node>();
            AddInTreeOrder(root, all);
            return all;
        }

        private static void AddInTreeOrder(Node node, List<Node> all)
        {
            all.Add(node);
            foreach (Node child in node.nodes)
            {
                AddInTreeOrder(child, all);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && !this.isDisposed)
            {
                this.isDisposed = true;
                this.menuItems.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
