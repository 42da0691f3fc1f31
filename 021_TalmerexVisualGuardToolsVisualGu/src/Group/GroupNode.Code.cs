namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Talmerex.VisualGuard.Common.UI;
    using Talmerex.VisualGuard.Common.UI.Editor;
    using Talmerex.VisualGuard.Common.UI.Nodes;
    using Talmerex.VisualGuard.Security.Membership;
    using Talmerex.VisualGuard.Security.Tools.Documentation;
    using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;

    /// <summary>
    /// Node representing a group in the application.
    /// </summary>
    partial class GroupNode
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the GroupNode class.
        /// </summary>
        /// <param name="groupFolderNode">The parent repository.</param>
        /// <param name="group">The group represented by this node.</param>
        public GroupNode(GroupFolderNode groupFolderNode, VGGroup group) : base(new VGFolderUIInformationHolder(group.Name, "", group.Id))

        {
            // The base constructor receives the group's name and Id, so the node Id matches the
            // group Id that Refresh uses as a dictionary key.
            this.Description = group.Description;
            this.IsReadOnly = false;
            this.IsDeletable = true;
            _groupFolderNode = groupFolderNode;
            _objVGGroup = group;
            // Runs after _groupFolderNode and _objVGGroup are assigned, because the checks read
            // Runtime and objVGGroup.
            this.InitialieAuthorizationVariables();
        }
        #endregion

        #region Method

        /// <summary>
        /// Add specific menus (Refresh, Add, etc...).
        /// </summary>
        protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
        {
            // Permissions are recomputed each time the menu is built, so enabled states follow the
            // current child count and rights rather than those at construction.
            InitialieAuthorizationVariables();
            base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);

            this.MenuItems.Add(new NodeMenuItem(SR.RefreshMenuText, GroupActionCommands.RefreshAction.ToString(), this, Keys.F5, SR.RefreshStatusBarText, InsertionPoint.File, true, NamedImage.CreateImage(new Bitmap(ImageResource.Refresh), "Refresh")));

            this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.File));

            this.MenuItems.Add(new NodeMenuItem(SR.ChangeRolesMenuText, GroupActionCommands.EditRolesAction.ToString(), this, Keys.None, SR.EditRolesForGroupStatusBarText, InsertionPoint.File, CanEditListOfRoles, NamedImage.CreateImage(typeof(RoleNode))));

            this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.File));

            this.MenuItems.Add(new NodeMenuItem(SR.AddGroupAction, GroupActionCommands.AddGroupAction.ToString(), this, Keys.Control | Keys.G, SR.AddGroupAction, InsertionPoint.File, this.CanCreateGroup, NamedImage.CreateImage(typeof(GroupFolderNode), NamedImage.SubIcons.Plus)));
        }

        /// <summary>
        /// Method called when a menu action has been selected on the current node.
        /// </summary>
        /// <param name="commandName">Name of the selected command.</param>
        /// <remarks>
        /// This method is an override of the one defined in Node class.
        /// </remarks>
        public override void MenuAction(string commandName)
        {
            GroupActionCommands action;

            if (Enum.TryParse(commandName, true, out action))
            {
                switch (action)
                {
                    // Recognised but does nothing here.
                    case GroupActionCommands.EditUsersAction:
                        break;

                    case GroupActionCommands.AddGroupAction:
                        this.AddGroup();
                        break;

                    case GroupActionCommands.RefreshAction:
                        this.Refresh();
                        break;

                    case GroupActionCommands.EditRolesAction:
                        ((GroupEditor)GetEditor()).EditRolesList();
                        break;

                    default:
                        base.MenuAction(commandName);
                        break;
                }
            }
            else
            {
                // Commands that are not group commands go to the base node unchanged.
                base.MenuAction(commandName);
            }
        }

        /// <summary>
        /// Deletes the group represented by this node.
        /// </summary>
        public override void RemoveFromMenuAction()
        {
            this.DeleteVGGroup();
        }

        /// <summary>
        /// Initialize the UI editor.
        /// </summary>
        /// <returns>The editor associated to this repository.</returns>
        public override VGEditor GetEditor()
        {
            if (this._editor == null)
            {
                this._editor = new GroupEditor(this);
            }
            else
            {
                // A reused editor is refreshed on every request, so each menu action that opens it
                // reloads its contents.
                this._editor.Refresh();
            }

            return this._editor;
        }

        /// <summary>
        /// Refresh the UI.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            try
            {
                // Only groups returned here survive as child nodes; nodes for any other group are
                // removed below.
                List<VGGroup> lstChildGroup = _groupFolderNode.Repository.Runtime.Groups.GetDescendantGroupsFromGroup(this.objVGGroup);

                List<Guid> lstOldGuidChildGroup = new List<Guid>();
                List<GroupNode> lstGroupNodeToBeRemoved = new List<GroupNode>();
                List<Guid> lstChildGUIDs = new List<Guid>();

                foreach (VGGroup item in lstChildGroup)
                {
                    lstChildGUIDs.Add(item.Id);
                }

                //Rafraichir ici les fils de cette classe Groupe
                foreach (GroupNode nd in this.Nodes)
                {
                    // Every child node is treated as a GroupNode; a node of another type would
                    // make this loop throw.
                    if (lstChildGUIDs.Contains(nd.objVGGroup.Id))
                    {
                        lstOldGuidChildGroup.Add(nd.objVGGroup.Id);
                    }
                    else
                    {
                        lstGroupNodeToBeRemoved.Add(nd);
                    }
                }

                //Remove Node which deleted
                foreach (GroupNode nd in lstGroupNodeToBeRemoved)
                {
                    // Removal happens after the scan because the collection cannot be modified
                    // while it is being enumerated.
                    this.Nodes.Remove(nd);
                }

                //Insert New Group Node
                foreach (VGGroup childGrpNode in lstChildGroup)
                {
                    // Existing children are reloaded one level below; new children are built and
                    // loaded fresh.
                    if (lstOldGuidChildGroup.Contains(childGrpNode.Id))
                    {
                        //Already Exists
                        if (this.lstChildGroupNodes.ContainsKey(childGrpNode.Id))
                        {
                            GroupNode nd = this.lstChildGroupNodes[childGrpNode.Id];
                            if (nd != null)
                            {
                                // A child present in the tree but absent from the dictionary is
                                // left as it is.
                                nd.LoadDescendentChildGroupOnly();
                            }
                        }
                    }
                    else
                    {
                        //It is new Node
                        GroupNode groupNode = new GroupNode(this._groupFolderNode, childGrpNode);
                        groupNode.LoadDescendentChildGroupOnly();
                        // The new child's own children were just loaded, so it is marked as
                        // loaded.
                        groupNode.isChildGroupsAlreadyLoaded = true;
                        this.AddNode(groupNode);
                        //Adding New Group to the list object of the child GroupNodes
                        if (!this.lstChildGroupNodes.ContainsKey(childGrpNode.Id))
                        {
                            // The dictionary keeps one node per group Id, so the same group never
                            // gets two nodes at one level.
                            this.lstChildGroupNodes.Add(groupNode.Id, groupNode);
                        }
                    }
                }

                // Runs after the children sync; any exception in the whole refresh is swallowed,
                // leaving the tree as far as it got.
                VGGroup refreshedGroup = this.GetRefreshedGroupObject();
                this.ReLoadData(refreshedGroup);
            }
            catch (Exception) 
            { 
            }
        }

        /// <summary>
        /// Reload data.
        /// </summary>
        /// <param name="refreshedGroup">The group to refresh.</param>
        private void ReLoadData(VGGroup refreshedGroup)
        {
            this.objVGGroup = refreshedGroup;
            // The label takes the repository's name without the usual rename checks.
            this.RenameWithoutChecking(objVGGroup.Name, false);
        }

        /// <summary>
        /// Same sync as Refresh but one level only: new children get no grandchildren loaded, and
        /// this node's own data is not reloaded.
        /// </summary>
        internal void LoadDescendentChildGroupOnly()
        {
            List<VGGroup> lstChildGroup = _groupFolderNode.Runtime.Groups.GetDescendantGroupsFromGroup(this.objVGGroup);

            List<Guid> lstOldGuidChildGroup = new List<Guid>();
            List<GroupNode> lstGroupNodeToBeRemoved = new List<GroupNode>();
            List<Guid> lstChildGUIDs = new List<Guid>();

            foreach (VGGroup item in lstChildGroup)
            {
                lstChildGUIDs.Add(item.Id);
            }

            //Rafraichir ici les fils de cette classe Groupe
            foreach (GroupNode nd in this.Nodes)
            {
                if (lstChildGUIDs.Contains(nd.objVGGroup.Id))
                {
                    lstOldGuidChildGroup.Add(nd.objVGGroup.Id);
                }
                else
                {
                    lstGroupNodeToBeRemoved.Add(nd);
                }
            }

            //Remove Node which deleted
            foreach (GroupNode nd in lstGroupNodeToBeRemoved)
            {
                this.Nodes.Remove(nd);
            }

            //Insert New Group Node
            foreach (VGGroup childGrpNode in lstChildGroup)
            {
                if (!lstOldGuidChildGroup.Contains(childGrpNode.Id))
                {
                    //It is new Node
                    GroupNode groupNode = new GroupNode(this._groupFolderNode, childGrpNode);
                    // Marked as loaded although its children were not read here.
                    groupNode.isChildGroupsAlreadyLoaded = true;
                    this.AddNode(groupNode);
                    //Adding New Group to the list object of the child GroupNodes
                    if (!this.lstChildGroupNodes.ContainsKey(childGrpNode.Id))
                    {
                        this.lstChildGroupNodes.Add(groupNode.Id, groupNode);
                    }
                }
            }
        }

        /// <summary>
        /// Refresh only the tree. 
        /// </summary>
        /// <remarks>
        /// <para>To be used when performances are important.</para>
        /// </remarks>
        public override void RefreshUI()
        {
        }

        /// <summary>
        /// Perform the drag and drop.
        /// </summary>
        /// <param name="dragItem">The dragged item.</param>
        /// <param name="effect">The effect.</param>
        public override void DragDropAction(DraggedItem dragItem, DragDropEffects effect)
        {
            // A drop already rejected by CanReceiveDragDrop does nothing.
            if (effect == DragDropEffects.None)
            {
                return;
            }

            // if the user wants to move a group
            Node toDropNode = dragItem.Node;

            if (toDropNode is GroupNode)
            {
                GroupNode groupNode = (GroupNode)toDropNode;
                VGGroup refreshedGroup = groupNode.GetRefreshedGroupObject();
                try
                {
                    // A same-named sibling makes the move fail before the parent is changed, so
                    // the repository is not updated.
                    string nodeInternalName = this.CalculateInternalName(refreshedGroup.Name);

                    if (this.Nodes.ContainsInternalName(nodeInternalName))
                    {
                        throw new ArgumentException(SR.ExceptionNodeNameAlreadyExists(refreshedGroup.Name));
                    }

                    // The parent changes only on the refreshed copy, which UpdateGroup then saves.
                    refreshedGroup.Parent = this.objVGGroup;

                    this.Runtime.Groups.UpdateGroup(refreshedGroup);       

                    effect = DragDropEffects.Move;

                    groupNode.RefreshUI();
                }
                catch (Exception ex)
                {
                    // On failure the effect becomes None, so the base drop handling below is
                    // skipped and the node stays where it was.
                    effect = DragDropEffects.None;
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // if the user wants to move a role
            if (toDropNode is RoleNode)
            {
                RoleNode roleNode = (RoleNode)toDropNode;
                // Roles are granted and the tree refreshed, but the effect is kept as passed, so
                // the base handling still runs.
                this.Runtime.Groups.AddRoleToGroup(roleNode.objVGRole, this.objVGGroup);
                this.Refresh();
                this.SelectNode();
            }

            if (effect != DragDropEffects.None)
            {
                base.DragDropAction(dragItem, effect);
            }
        }

        /// <summary>
        /// Perform the adding a list of User to the current group (drop a set of user).
        /// </summary>
        /// <param name="users">Dragged users.</param>
        /// <param name="effect">Drop effect.</param>
        public override void DragDropAction(DraggedUsers users, DragDropEffects effect)
        {
            if (effect == DragDropEffects.None)
            {
                return;
            }

            var lstVGmember = from u in users.lstUsers                                  
                              select u.objUser;

            // An empty selection makes no repository call.
            if (lstVGmember.ToList().Count > 0)
            {
                this.Runtime.Groups.AddUsersToGroup(lstVGmember.ToList(), objVGGroup);
            }
        }

        /// <summary>
        /// Checks whether the node can receives dropped nodes or not.
        /// </summary>
        /// <param name="dragItem">The dragged item as DraggedItem.</param>
        /// <param name="e">The drag event arguments.</param>
        /// <returns>True if the node can receive the dropped node. otherwise, false.</returns>
        public override bool CanReceiveDragDrop(DraggedItem dragItem, DragEventArgs e)
        {
            // the user wants to move a group
            Node toDropNode = dragItem.Node;

            if (toDropNode is GroupNode)
            {
                GroupNode groupNode = (GroupNode)toDropNode;

                // Only groups without child nodes can be moved; a group with loaded children is
                // rejected.
                if (toDropNode.Nodes.Count > 0)
                {
                    e.Effect = DragDropEffects.None;
                    return false;
                }

                // Can't drag a group on itself.
                if (this.objVGGroup.Id == groupNode.objVGGroup.Id)
                {
                    e.Effect = DragDropEffects.None;
                    return false;
                }

                // Cannot move an object outside its repository
                if (this.Repository.Id != groupNode.Repository.Id)
                {
                    e.Effect = DragDropEffects.None;
                    return false;
                }

                e.Effect = DragDropEffects.Move;
                return true;
            }

            // The user wants to attach a role to this group
            if (toDropNode is RoleNode)
            {
                RoleNode roleNode = (RoleNode)toDropNode;

                if (!this.Runtime.Administration.CanGrantRevokeRoleToGroup(roleNode.objVGRole, objVGGroup))
                {
                    e.Effect = DragDropEffects.None;
                    return false;
                }

                // Copy, not Move: the role stays where it is and is only granted to this group.
                e.Effect = DragDropEffects.Copy;
                return true;
            }

            // Any other node type is refused, and e.Effect is left unchanged.
            return false;
        }

        /// <summary>
        /// Checks whether the node can receives a list of drag users or not.
        /// </summary>
        /// <param name="draggedUsers">The dragged users (a list of users).</param>
        /// <param name="e">The drag event arguments.</param>
        /// <returns>True if the node can receive the dropped users. otherwise, false.</returns>
        public override bool CanReceiveDragDrop(DraggedUsers draggedUsers, DragEventArgs e)
        {
            // Needs the assign right and at least one user; an empty drag is refused.
            if (this.CanEditListOfUsers && draggedUsers.lstUsers.Count > 0)
            {
                e.Effect = DragDropEffects.Copy;
                return true;
            }

            e.Effect = DragDropEffects.None;
            return false;
        }

        /// <summary>
        /// Generate the documentation.
        /// </summary>
        /// <param name="filepath">The path in which we will write the generated documentation.</param>
        /// <param name="Pagesize">The page size that will be used to generate the documentation.</param>
        /// <param name="DocumentationOptions">The options chosen by the use to generate the documentation.</param>
        public override void GenerateDocumentationUsingAPI(string filepath, PageSize Pagesize, VGDocumentationItem DocumentationOptions)
        {
            if (this.IsPrintable)
            {
                CommonUIHelperFunctions.GenerateDocumentation(this.Runtime, filepath, Pagesize, DocumentationOptions, this.objVGGroup);
            }
        }

        /// <summary>
        /// Initialize the authorization variable.
        /// </summary>
        private void InitialieAuthorizationVariables()
        {
            this.IsRenamable = Runtime.Administration.CanUpdateGroup(this.objVGGroup);
            this.CanCreateGroup = Runtime.Administration.CanCreateGroup(this.objVGGroup);

            // The node is read-only exactly when the group cannot be updated.
            this.IsReadOnly = !this.IsRenamable;

            // A node with children is never deletable, whatever the rights; DeleteVGGroup repeats
            // the check.
            if (this.ChildCount > 0)
            {
                this.IsDeletable = false;
            }
            else
            {
                this.IsDeletable = Runtime.Administration.CanDeleteGroup(this.objVGGroup);
            }

            this.CanEditListOfRoles = Runtime.Administration.CanGrantRevokeRoleToGroup();
            this.CanEditListOfUsers = Runtime.Administration.CanAssignRemoveUsersToGroups();

            // Printing needs both the documentation right and read access to groups.
            this.IsPrintable = Runtime.Administration.CanGenerateDocumentation() && Runtime.Administration.CanReadGroup();
        }

        /// <summary>
        /// Add a group.
        /// </summary>
        private void AddGroup()
        {
            // Presumably asks for the context menu to be rebuilt so enabled states follow the new
            // child.
            IsRefreshContextMenuOnDemand = true;
            this.AddNewVGGroupObject();
            this.Refresh();
            this.RefreshUI();
        }

        /// <summary>
        /// Adds a new group object.
        /// </summary>
        private void AddNewVGGroupObject()
        {
            List<VGGroup> lstGrpVGGroup = new List<VGGroup>();

            VGGroup refreshedLoadingGroup = null;
            
            // Name uniqueness is checked against the groups under this node's group, where the new
            // group is created (root groups when there is no group).
            if (this.objVGGroup != null)
            {
                refreshedLoadingGroup = this.objVGGroup;
            }

            if (refreshedLoadingGroup == null)
            {
                lstGrpVGGroup = this.Runtime.Groups.GetRootGroups();
            }
            else
            {
                lstGrpVGGroup = this.Runtime.Groups.GetAllDescendantGroupsFromGroup(refreshedLoadingGroup);
            }

            string newGrpName = "New group";
            // Tries "New group 0" to "New group 99"; if all exist the loop ends and "New group 99"
            // is still used. The comparison is case-sensitive.
            for (int Cnt = 0; Cnt < 100; Cnt++)
            {
                newGrpName = string.Format("New group {0}", Cnt);

                bool isNameExists = false;
                foreach (VGGroup grpData in lstGrpVGGroup)
                {
                    if (grpData.Name.Equals(newGrpName))
                    {
                        isNameExists = true;
                        break;
                    }
                }

                if (!isNameExists)
                {
                    break;
                }
            }

            // The new group is created under this node's group, then its node is put straight into
            // rename mode.
            VGGroup objNewVGGroup = this.Runtime.Groups.CreateGroup(newGrpName, "", this.objVGGroup);
            GroupNode nvGrpNode = new GroupNode(this._groupFolderNode, objNewVGGroup);
            this.AddNode(nvGrpNode);

            if (nvGrpNode != null)
            {
                nvGrpNode.BeginEditName();
            }
        }

        /// <summary>
        /// Delete a VGGroup.
        /// </summary>
        private void DeleteVGGroup()
        {
            // Deletes only when the node has no children; otherwise the menu action does nothing.
            if (this.ChildCount <= 0)
            {
                this.Runtime.Groups.DeleteGroup(this.objVGGroup);
                // The node leaves the tree only after the repository delete returns; if it throws,
                // the node stays.
                this.RemoveNode(true, false);
            }
        }

        /// <summary>
        /// Gets the refreshed group object.
        /// </summary>
        /// <returns>The refreshed group object * occurred in the repository so as the underlying membershipuser is also refreshed.</returns>
        public VGGroup GetRefreshedGroupObject()
        {
            try
            {
                // If the refresh fails, the exception is swallowed and the last known object is
                // returned, so callers may get stale data.
                this.objVGGroup = this.Runtime.Groups.RefreshGroup(this.objVGGroup);
            }
            catch (Exception)
            {
            }

            return this.objVGGroup;
        }
        #endregion
    }
}
