/*
 * Acts as the tree node for a repository's Groups folder, with one GroupNode child for each root
 * group. The constructor takes the runtime from the repository node, works out the permission
 * flags and loads the root groups. Refresh reconciles the children with the repository's current
 * root groups, then refreshes the cached editor and the UI. Menu commands come back through
 * MenuAction as enum names. A drop accepts a childless GroupNode from the same repository and
 * makes it a root group by clearing its parent. LastUpdate holds the repository storage time of
 * the last load, and the initial load uses it to skip reloading within two seconds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Tools.Documentation;
using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using System.Collections.Generic;
using System.ComponentModel;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
	internal class GroupFolderNode : FolderNode
	{
		#region Private static Fields

        /// <summary>
        /// MenuAction parses the menu command strings back into these names, ignoring case.
        /// DeleteGroupAction has no case there, so it goes to the base handler.
        /// </summary>
        internal enum GroupFolderActionCommands
        {
			/// <summary>
			/// Refresh the view 
			/// </summary>
			RefreshAction,

			/// <summary>
			/// Add a new group
			/// </summary>
			AddGroupAction,

			/// <summary>
			/// Delete a group
			/// </summary>
			DeleteGroupAction
		}
		#endregion

		#region Fields

        private static string GroupPrefix = "1";

		/// <summary>
		/// Runtime used to retrieve the folder content
		/// </summary>
		private VGSecurityRuntime _runtime;

        /// <summary>
        /// Created on the first GetEditor call and reused after that.
        /// </summary>
        GroupFolderEditor _groupFolderEditor;

        RepositoryNode _repositoryNode;
		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the GroupFolderNode class.
		/// </summary>
        /// <param name="repositoryNode">root repository</param>
        /// <param name="runtime">The VisualGuard security runtime.</param>
		public GroupFolderNode(RepositoryNode repositoryNode,
            VGSecurityRuntime runtime)
            : base(new VGFolderUIInformationHolder(SR.Groups, "", Guid.Empty,null),GroupFolderNode.GroupPrefix)
		{
			this.Description = "Description VGGroup";
            _repositoryNode = repositoryNode;
			this._runtime = _repositoryNode.Runtime;
			this.IsReadOnly = false;
			this.IsRenamable = false;
			this.IsDeletable = false;
           
			// The flags are set before the first load, and OnAddMenuItems sets them again each
			// time the menu is built.
			this.InitializeAuthorizationVariables();
			// LastUpdate still holds DateTime.MinValue at this point, so the two-second check in
			// CanBeRefresh passes and the root groups are loaded.
			this.LoadOnlyRootGroups();
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets a value indicating whether CanCreateGroupNode.
        /// 
		/// </summary>
		internal bool CanCreateGroupNode { get; set; }
		internal bool CanRemoveGroupNode { get; set; }
		/// <summary>
		/// Storage time of the last load or reconcile; the two-second check compares against it.
		/// </summary>
		private DateTime LastUpdate {get; set;}
		/// <summary>
		/// Runtime associated to the folder node
		/// </summary>
		public VGSecurityRuntime Runtime
		{
			get
			{
				return this._runtime;
			}
		}

		#endregion

		#region Private methods

		private void InitializeAuthorizationVariables()
		{
			// Creating needs both the create right and the right to read all groups.
			this.CanCreateGroupNode = this.Runtime.Administration.CanCreateGroup() && this.Runtime.Administration.CanReadAllGroups();
            this.CanRemoveGroupNode = this.Runtime.Administration.CanDeleteGroup();

            // GenerateDocumentationUsingAPI checks this flag and produces nothing when it is
            // false.
            this.IsPrintable = this.Runtime.Administration.CanGenerateDocumentation() && this.Runtime.Administration.CanReadGroup();
		}

        List<VGGroup> GetRootGroups()
        {
            return _runtime.Groups.GetRootGroups();
        }
        void DeleteGroup(VGGroup group)
        {
            _runtime.Groups.DeleteGroup(group);
        }

		internal void AddNewGroup()
		{
			// The user does not have the permission to add a new group. Nothing to do here.
			if (!this.CanCreateGroupNode)
			{
				return;
			}

            // Returns without creating anything when the repository license is not valid at the
            // repository's UTC time.
            if (!CommonUIHelperFunctions.IsLicenseValid(Repository.License, Repository.UtcNow))
                return;

            List<VGGroup> rootGroups = GetRootGroups();

            string NewGroupName = "New group";
            
            // Picks the first "New group N", for N from 0 to 99, that matches no root group name,
            // using a case-sensitive comparison. For example, if "New group 0" and "New group 1"
            // exist, the result is "New group 2". The starting value is always replaced because
            // the loop runs at least once. If all hundred names are taken, the loop ends with "New
            // group 99".
            for (int i = 0; i < 100;i++)
            {
                NewGroupName = String.Format("New group {0}", i);
                bool bFind = false;
                foreach(VGGroup group in rootGroups)
                {
                    if (group.Name.Equals(NewGroupName))
                    {
                        bFind = true;
                        break;
                    }
                }
                if ( !bFind )
                {
                    break;
                }
            }
            
            // The group is stored in the repository first; the tree node is then built around the
            // returned object.
            VGGroup newGroup = _runtime.Groups.CreateGroup(NewGroupName);

            GroupNode childGroupNode = new GroupNode(this,newGroup);
            this.Nodes.Add(childGroupNode);

            if (childGroupNode != null)
            {
                // Starts in-place renaming so the user can replace the generated name. MenuAction
                // refreshes the folder after this returns.
                childGroupNode.BeginEditName();
            }
		}

		/// <summary>
		/// Loads only the folder Root Group without any child node
		/// </summary>
		private void LoadOnlyRootGroups()
		{
            // Skips the load when the last one was less than two seconds ago in storage time.
            if (!this.CanBeRefresh())
            {
                return;
            }
			this.LastUpdate = this.Runtime.Repository.GetStorageTime();

            List<VGGroup> listRootGroup = this._runtime.Groups.GetRootGroups();

            foreach (VGGroup newGroup in listRootGroup)
            {
                GroupNode groupNode = new GroupNode(this, newGroup);
                this.AddNode(groupNode);
            }
		}

		private void RefreshGroupTreeNodes(bool useCache)
		{
			// Unlike LoadOnlyRootGroups, this does not check CanBeRefresh, so an explicit refresh
			// always reads the repository again.
			this.LastUpdate = Repository.Runtime.Repository.GetStorageTime();

            List<VGGroup> listRootGroup = this._runtime.Groups.GetRootGroups();

            // The reconcile runs in three passes. First it drops children whose group is no longer
            // a root group, then it reloads the descendants of the children it keeps, and finally
            // it adds nodes for new root groups. For example, with children A and B and repository
            // roots B and C, A is removed, B is reloaded and C is added.
            List<GroupNode> removeGroupNodeList = new List<GroupNode>();
            List<Guid> keepGroupIds = new List<Guid>();
			// Removals are collected and applied in a separate loop, because removing from Nodes
			// while enumerating it would break the enumeration.
			foreach(GroupNode groupNode in this.Nodes)
			{
				if ( !ContainsList(listRootGroup,groupNode.objVGGroup.Id) )
				{
					removeGroupNodeList.Add(groupNode);
				}
				else
				{
					keepGroupIds.Add(groupNode.objVGGroup.Id);
				}
			}

			foreach (GroupNode groupNode in removeGroupNodeList)
			{
				this.Nodes.Remove(groupNode);
			}

            // A snapshot of the remaining children, searched by Id in the next loop.
            List<GroupNode> updateExistingGroupNodeList = new List<GroupNode>();
			foreach (Node groupNode in this.Nodes)
			{
                updateExistingGroupNodeList.Add((GroupNode)groupNode);
			}

            foreach (VGGroup group in listRootGroup)
            {
                if (keepGroupIds.Contains(group.Id)) // update rootNode
                {
                    GroupNode updateGroupNode = updateExistingGroupNodeList.Find(delegate(GroupNode g)
                    {
                        return g.Id == group.Id;
                    });
                    // When no kept node matches, control falls through and a new node is created
                    // for the group.
                    if (updateGroupNode != null)
                    {
                        updateGroupNode.LoadDescendentChildGroupOnly();
                        continue;
                    }
                }

                // add new root group node
                GroupNode newGroupNode = new GroupNode(this, group);
                this.AddNode(newGroupNode);
                // A newly added root node loads its descendants straight away, just as the kept
                // nodes do.
                newGroupNode.LoadDescendentChildGroupOnly();
            }
		}

        private bool ContainsList(List<VGGroup> list,VGGroup group)
        {
            return ContainsList(list, group.Id);
        }

        /// <summary>
        /// A linear scan comparing Ids; it returns false for an empty list.
        /// </summary>
        private bool ContainsList(List<VGGroup> list, Guid groupId)
        {
            foreach (VGGroup g in list)
            {
                if (g.Id == groupId)
                    return true;
            }
            return false;
        }


		private bool CanBeRefresh()
		{
			// True only when LastUpdate is more than two seconds before the current storage time.
			// For example, with LastUpdate at second 10 and storage time at second 11, the test is
			// 10 < 9, which is false, so nothing is reloaded.
			return this.LastUpdate < this.Runtime.Repository.GetStorageTime() - TimeSpan.FromSeconds(2);
		}

		/// <summary>
		/// Gets the TreeNode's editor.
		/// </summary>
		/// <returns>
		/// A GroupFolderEditor instance.
		/// </returns>		
		public override VGEditor GetEditor()
		{
			// Refresh casts this result to GroupFolderEditor, so calling Refresh also creates the
			// editor if it does not exist yet.
			if (this._groupFolderEditor == null)
			{
				this._groupFolderEditor = new GroupFolderEditor(this);
			} 

			return this._groupFolderEditor;
		}

		#endregion

		#region Protected methods	
		/// <summary>
		/// Adds menu items to the context menu.
		/// </summary>
		protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
		{
			// Permissions are re-read each time the menu is built, so the Add item's enabled state
			// follows the user's current rights.
			this.InitializeAuthorizationVariables();
			base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);

			// Forced to refresh the node         
			this.MenuItems.Add(new NodeMenuItem(SR.RefreshMenuText, GroupFolderActionCommands.RefreshAction.ToString(), this, Keys.F5, SR.RefreshStatusBarText, InsertionPoint.ActionVisit, true, NamedImage.CreateImage(new System.Drawing.Bitmap(ImageResource.Refresh), "Refresh")));
			
            // Add the seperator
			this.MenuItems.Add(NodeMenuItem.CreateMenuSeparator(InsertionPoint.ActionVisit));

			// To add a new group
            this.MenuItems.Add(new NodeMenuItem(SR.AddGroupAction, GroupFolderActionCommands.AddGroupAction.ToString(), this, (Keys.Control | Keys.G), SR.AddGroupAction, InsertionPoint.ActionVisit, this.CanCreateGroupNode, NamedImage.CreateImage(typeof(GroupFolderNode), NamedImage.SubIcons.Add)));
		}


		/// <summary>
		/// Applies the action specified by the command name.
		/// </summary>
		/// <param name="commandAction">
		/// The name of the command to apply.
		/// </param>
		public override void MenuAction(string commandAction)
		{
		    GroupFolderActionCommands outAction;
            // Command names that do not parse, and parsed commands without a case below, both go
            // to the base handler.
            if (Enum.TryParse<GroupFolderActionCommands>(commandAction, true, out outAction ))
            {
				switch(outAction)
				{
				case GroupFolderActionCommands.RefreshAction:
					{
						this.Refresh();
						return;
					}
				case GroupFolderActionCommands.AddGroupAction:
					{
						this.AddNewGroup();
						// The refresh runs even when AddNewGroup returned early without creating a
						// group.
						this.Refresh();
						return;
					}
				}
				base.MenuAction(commandAction);
				return;
            }
            base.MenuAction(commandAction);
		}
		#endregion

		#region ITreeNode Implementation

		/// <summary>
		/// Refresh the group tree node
		/// </summary>
		public override void Refresh()
		{
            // The tree is reconciled first, then the editor's list and then the UI.
            this.RefreshGroupTreeNodes(true);
            ((GroupFolderEditor)this.GetEditor()).RefreshGroupsList();
		    this.RefreshUI();
		}

        public override void RefreshUI()
        {
            base.RefreshUI();
        }
		/// <summary>
		/// Indicates whether it is necessary to refresh the node
		/// </summary>
		public override bool MustBeRefreshed
		{
			get
			{
				return base.MustBeRefreshed ;
			}
		}


        /// <summary>
        /// Generates the documentation of the repository groups.
        /// </summary>
        public override void GenerateDocumentationUsingAPI(string filepath, PageSize Pagesize, VGDocumentationItem DocumentationOptions)
        {
            if (this.IsPrintable)
            {
                CommonUIHelperFunctions.GenerateDocumentation(Runtime, filepath, Pagesize, DocumentationOptions);
            }
        }

        /// <summary>
        /// Only a GroupNode without child nodes is accepted, as a Move; anything else gets
        /// DragDropEffects.None.
        /// </summary>
        public override bool CanFolderReceiveDragDrop(Talmerex.VisualGuard.Common.UI.DraggedItem dragItem, DragEventArgs e, FolderNode target)
        {
            if (dragItem.Node is GroupNode)
            {
                if (((GroupNode)dragItem.Node).Nodes.Count > 0)
                {
                    e.Effect = DragDropEffects.None;
                    return false;
                }
                e.Effect = DragDropEffects.Move;
                return true;
            }

            e.Effect = DragDropEffects.None;
            return false;
        }

        /// <summary>
        /// Dropping several items at once is always refused.
        /// </summary>
        public override bool CanFolderReceiveDragDrop(Talmerex.VisualGuard.Common.UI.DraggedItemList dragItems, DragEventArgs e, FolderNode target)
        {
            e.Effect = DragDropEffects.None;
            return false;
        }
        public override bool CanReceiveDragDrop(Talmerex.VisualGuard.Common.UI.DraggedItem dragItem, DragEventArgs e)
        {
            if (dragItem.Node is GroupNode)
            {
                GroupNode groupNode = (GroupNode)dragItem.Node;
                // A group from another repository is refused before the child count is checked.
                if (Repository.Id != groupNode.Repository.Id)
                {
                    e.Effect = DragDropEffects.None;
                    return false;
                }
                if (((GroupNode)dragItem.Node).Nodes.Count > 0) // only group child.
                {
                    e.Effect = DragDropEffects.None;
                    return false;
                }
                e.Effect = DragDropEffects.Move;
                return true;
            }

            e.Effect = DragDropEffects.None;
            return false;
        }
        
        public override bool CanReceiveDragDrop(Talmerex.VisualGuard.Common.UI.DraggedItemList dragItems, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            return false;
        }

        public override void DragDropAction(Talmerex.VisualGuard.Common.UI.DraggedItem dragItem, DragDropEffects effect)
        {
            if (effect == DragDropEffects.None)
                return;

            Talmerex.VisualGuard.Common.UI.Nodes.Node node = dragItem.Node;
            if (node is GroupNode)
            {
                GroupNode groupNode = (GroupNode)node;
                // The group is re-read from the node before it is changed.
                VGGroup group = groupNode.GetRefreshedGroupObject();
                try
                {
                    string newInternalName = CalculateInternalName(group.Name);
                    // Refuses the drop when a child of this folder already has the internal name
                    // computed from the group's name.
                    if (this.Nodes.ContainsInternalName(newInternalName))
                    {
                        throw new ArgumentException(SR.ExceptionNodeNameAlreadyExists(group.Name));
                    }
                    // A null parent makes the group a root group, and UpdateGroup stores that in
                    // the repository before the base drop step runs.
                    group.Parent = null;
                    this.Repository.Runtime.Groups.UpdateGroup(group);
                    groupNode.RefreshUI();
                    base.DragDropAction(dragItem, effect);
                }
                catch (Exception ex)
                {
                    // Any failure, including a name clash, is shown in a message box, and the base
                    // drop step is skipped.
                    effect = DragDropEffects.None;
                    MessageBox.Show(ex.Message);
                }
                return;
            }
        }

        public override void DragDropAction(Talmerex.VisualGuard.Common.UI.DraggedItemList dragItems, DragDropEffects effect)
        {
            base.DragDropAction(dragItems, effect);
        }

        public override void FolderDragDropAction(Talmerex.VisualGuard.Common.UI.DraggedItem dragItem, DragDropEffects effect, FolderNode target)
        {
            base.FolderDragDropAction(dragItem, effect, target);
        }

        public override void FolderDragDropAction(Talmerex.VisualGuard.Common.UI.DraggedItemList dragItems, DragDropEffects effect, FolderNode target)
        {
            base.FolderDragDropAction(dragItems, effect, target);
        }
		#endregion
	}
}
