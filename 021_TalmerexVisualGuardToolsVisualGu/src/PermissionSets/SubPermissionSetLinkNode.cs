/*
 * Shows one permission set contained in another as a link node. The parent node is the containing
 * set, and the linked node is the contained one. The icon is built once and cached, with a link
 * overlay and a bullet overlay for built-in nodes. Read-only state and the delete flag follow the
 * parent. Removal refreshes both sets and then asks the parent to revoke the sub-set and remove
 * this link.
 */
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Metadata;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
	/// <summary>
	/// Summary description for SubPermissionSetLinkNode.
	/// </summary>	
	[ObjectsRepository(typeof(PermissionSetRepository))]
	[UINode(Name="SubPermissionSetLinkNode", NameID= "SubPermissionSetLinkNodeID", Icon="SubPermissionSetLinkNode.ico", Category=NodeCategory.Link)]
	class SubPermissionSetLinkNode : LinkNode
	{		
		public SubPermissionSetLinkNode(PermissionSetNode subPermSetNode)
			: base(subPermSetNode)
		{			
		}
		public PermissionSetNode PermissionSet
		{
			get { return (PermissionSetNode)this.Parent; }
		}
		public PermissionSetNode SubPermissionSet
		{
			get { return (PermissionSetNode)this.LinkedNode; }
			set 
			{ 
				base.SetLinkNode(value);
			}
		}
		private NamedImage	image;
		[UINodeProperty(Visible=false)]
		public override NamedImage Image
		{
			get
			{
				// IsBuiltIn is read only when the image is first built; the cached image is reused
				// until Dispose clears it.
				if (image == null)
				{
					NamedImage.SubIcons subIcons = NamedImage.SubIcons.Link;
					if (IsBuiltIn)
						subIcons |= NamedImage.SubIcons.Bullet;
					image = NamedImage.CreateImage(this.GetType(), "SubPermissionSetNode.ico", subIcons);
				}
				return image;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				image	= null;
			base.Dispose (disposing);
		}
		#region ISecurable Members

		public override bool IsReadOnly
		{
			get
			{
				// Read-only whenever there is no parent or the parent is read-only, whatever was
				// set on this node.
				return (Parent == null) || Parent.IsReadOnly || base.IsReadOnly;
			}
			set
			{
				base.IsReadOnly = value;
			}
		}
		#endregion
		public override void RemoveFromMenuAction()
		{			
			if (IsDisposed)
				return;
			// Both sets are refreshed before the revoke call.
			if (SubPermissionSet != null)
				SubPermissionSet.RefreshPermissionSet();
			if (PermissionSet != null)
				PermissionSet.RefreshPermissionSet();
			PermissionSetNode	tmpPermissionSet	= PermissionSet;		
			if (tmpPermissionSet == null)
				return;
			// The revoke is skipped when the containing set has no repository.
			if (tmpPermissionSet.Repository == null)
				return;
			tmpPermissionSet.RevokeSubPermissionSetAndRemoveLinkNode(this);
		}

		protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
		{
			if (PermissionSet != null)			
			{
				// Deletion is allowed only when the containing set allows its sub-sets to be
				// edited.
				this.IsDeletable		= PermissionSet.CanEditSubPermissionSet;
				this.IsPrintable		= this.SubPermissionSet.IsPrintable;
			}
			
			base.OnAddMenuItems (allowsToRename, enablesGotoDefinition);
		}
	}
}
