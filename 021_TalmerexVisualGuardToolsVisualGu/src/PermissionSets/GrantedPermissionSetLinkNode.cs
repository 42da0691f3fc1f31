/*
 * Shows a permission set granted to a role as a link node in the tree. The node keeps the linked
 * set and subscribes to its Renamed event, re-raising it as a change to itself so this node
 * refreshes too. Removing it through the menu revokes the grant via the parent role. Menu flags,
 * display name and read-only state all depend on the parent, which is always cast to RoleNode.
 */
using System;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Metadata;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
	/// <summary>
	/// Summary description for GrantedPermissionSetLinkNode.
	/// </summary>
	[ObjectsRepository(typeof(PermissionSetRepository))]
	[UINode(Name="Granted-PermissionSet", NameID= "GrantedPermissionSetID", Icon="GrantedPermissionSetLinkNode.ico", Category=NodeCategory.Link)]
	class GrantedPermissionSetLinkNode : LinkNode
	{
		#region Constructor

		public GrantedPermissionSetLinkNode(PermissionSetNode linkedPSet)
			: base(linkedPSet)
		{
			this.linkedPSet		= linkedPSet;
			// Any rename of the linked set is re-raised through Parent_Renamed as a Modified
			// change of this node.
			linkedPSet.Renamed	+= new NodeChangedEventHandler(Parent_Renamed);
		}

		#endregion

		#region Overriden methods

		protected override void OnAddedToParent(NodeChangedEventArgs e)
		{
			base.OnAddedToParent (e);
		}
		public override void RemoveFromMenuAction()
		{
			if (this.Parent == null)
				return;
			RoleNode			role	= (RoleNode)this.Parent; 			
			Dictionary<Guid, PermissionSetEntity>	dict	= new Dictionary<Guid, PermissionSetEntity>();
			// A single-entry map keyed by the set's RepositoryId and marked Revoked, so only this
			// one grant is changed.
			dict.Add(this.LinkedPermissionSet.objVGPermissionSet.RepositoryId
            , new PermissionSetEntity(this.LinkedPermissionSet.objVGPermissionSet,GrantRevokeStatus.Revoked));
			role.SetPermissionSetsForRole(dict);
		}
		protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
		{
			if (this.Parent !=null)
			{
				// Deletion follows the role's right to grant or revoke permission sets.
				this.IsDeletable		= ((RoleNode)this.Parent).CanGrantRevokePermissionSet;
				this.IsPrintable		= this.linkedPSet.IsPrintable;
			}
			base.OnAddMenuItems (allowsToRename, enablesGotoDefinition);
		}		
		public override string DisplayName
		{
			get
			{
				if (this.Parent != null)
				{
					RoleNode	role = (RoleNode)this.Parent;
					// For a shared role the owning application's name is added in front, e.g.
					// application "Sales" and set "Read" give "Sales.Read".
					if ((role != null) && role.IsSharedRole)
						return role.Repository.Runtime.Application.GetApplication(linkedPSet.objVGPermissionSet.ApplicationId).Name + "." + linkedPSet.DisplayName;
				}
				return linkedPSet.DisplayName;
			}
		}
		public override string InternalName
		{
			get
			{
				// Built from DisplayName, so the shared-role application prefix also appears in
				// the internal name.
				return this.InternalPrefix + this.DisplayName;
			}
		}

		#endregion
		#region Events

		private void Parent_Renamed(object sender, NodeChangedEventArgs e)
		{
			this.OnRenamed(new NodeChangedEventArgs(NodeChangedAction.Modified, this, this.Parent, e.SaveData));
		}		

		#endregion

		#region Properties

		public PermissionSetNode LinkedPermissionSet
		{
			get
			{
				return this.linkedPSet;
			}
		}
		protected override bool GetReadOnly()
		{
			if (base.GetReadOnly())
				return true;
			
			// With no parent, or a disposed parent, the node is always read-only.
			if ((this.Parent == null) || this.Parent.IsDisposed)
				return true;
			
			return this.Parent.IsReadOnly;
		}
		#endregion
		#region Fields

		private PermissionSetNode linkedPSet;

		#endregion
	}
}
