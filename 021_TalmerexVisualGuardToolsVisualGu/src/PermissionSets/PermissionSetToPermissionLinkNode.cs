using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
  /// <summary>
  /// Represents a link between a PermissionSet node and its contained
  /// permissions nodes.
  /// </summary>
  internal class PermissionSetToPermissionLinkNode : Common.UI.Nodes.LinkNode
  {
    #region Attributes
    internal GrantedPermissionNode _GrantedPermNode;
    #endregion
    #region Constructor
    /// <summary>
    /// The granted permission node must not be null here, because its permission set is read before
    /// the body runs.
    /// </summary>
    public PermissionSetToPermissionLinkNode(GrantedPermissionNode grantedPermNode)
      : base(grantedPermNode.PermissionSet)
    {
      this._GrantedPermNode = grantedPermNode;
    }
    #endregion
    #region Override
    /// <summary>
    /// Gets the referenced node.
    /// </summary>
    public override Common.UI.Nodes.Node GetReferencedNode()
    {
      return this._GrantedPermNode.PermissionSet;
    }

    /// <summary>
    /// Gets the delete confirmation MSG.
    /// </summary>
    protected override string GetDeleteConfirmationMsg()
    {
      return SR.DoYouWantToRemovePermissionFromPermissionSet(this._GrantedPermNode.DisplayName, this._GrantedPermNode.PermissionSet.DisplayName);
    }

    /// <summary>
    /// Called when [add menu items].
    /// </summary>
    /// <param name="allowsToRename">if set to <c>true</c> [allows to rename].</param>
    /// <param name="enablesGotoDefinition">if set to <c>true</c> [enables goto definition].</param>
    protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
    {
      // Deletable and printable follow the permission set's own flags and are set before the base
      // builds the menu items.
      if (this._GrantedPermNode.PermissionSet != null)
      {
        this.IsDeletable = this._GrantedPermNode.PermissionSet.CanEditPermission;
        this.IsPrintable = this._GrantedPermNode.PermissionSet.IsPrintable;
      }
      base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);
    }

    /// <summary>
    /// Refreshes this instance.
    /// </summary>
    public override void Refresh()
    {
      // Skipped while the permission set is being removed, so the permission array is not
      // refreshed on a set that is going away.
      if (this._GrantedPermNode != null && this._GrantedPermNode.PermissionSet != null && !this._GrantedPermNode.PermissionSet.IsRemoving)
      {
        this._GrantedPermNode.PermissionSet.PermissionNodeArraryRefreshNeeded();
      }
    }
    #endregion

    public void RefreshGrantedPermissionNodeName()
    {
      if (this._GrantedPermNode != null)
      {
        // Unlike Refresh, this does not check for a null permission set or a removal in progress;
        // the set's array is marked for refresh before the granted node redraws its name.
        this._GrantedPermNode.PermissionSet.PermissionNodeArraryRefreshNeeded();
        this._GrantedPermNode.Refresh();
      }
    }
  }
}
