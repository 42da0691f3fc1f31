using System;
using System.Text;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
  /// <summary>
  /// Sub PermSetsArray.
  /// Used to edits Subpermissionsets property in propertyGrid.
  /// </summary>
  public class SubPermissionSetsArray
  {
    #region Attributes
    private PermissionSetNode permSet;
    private PermissionSetNode[] permissionSets;
    #endregion
    #region Constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="SubPermissionSetsArray"/> class.
    /// </summary>
    /// <param name="permSet">The perm set.</param>
    /// <param name="permissionSets">The permission sets.</param>
    public SubPermissionSetsArray(PermissionSetNode permSet, PermissionSetNode[] permissionSets)
    {
      this.permSet = permSet;
      this.permissionSets = permissionSets;

    }
    #endregion
    #region Properties
    /// <summary>
    /// Gets or sets the permission sets.
    /// </summary>
    /// <value>The permission sets.</value>
    public PermissionSetNode[] PermissionSets
    {
      get
      {
        return this.permissionSets;
      }
      set
      {

        this.permissionSets = value;
      }
    }

    /// <summary>
    /// Gets the permission set node associated to this property.
    /// </summary>
    /// <value>The permission set.</value>
    public PermissionSetNode PermissionSet
    {
      get
      {
        return this.permSet;
      }
    }
    #endregion
    #region Overrides
    /// <summary>
    /// Returns a <see cref="System.String"/> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String"/> that represents this instance.
    /// </returns>
    public override string ToString()
    {
      // A disposed owning set yields null, so the grid shows no text for a set that no longer
      // exists.
      if (this.permSet.IsDisposed)
      {
        return (null);
      }
      else if (this.permissionSets == null || this.permissionSets.Length == 0)
      {
        // Null and zero-length arrays both show the none text.
        return (SR.NoneText);
      }
      else
      {
        StringBuilder builder = new StringBuilder();
        foreach (PermissionSetNode set in this.permissionSets)
        {
          // Disposed sub-sets are left out of the text; unlike the roles list, this one uses Name
          // rather than DisplayName.
          if (!set.IsDisposed)
          {
            builder.Append(set.Name);
            builder.Append(",");
          }
        }
        if (builder.Length > 0)
        {
          // Removes the final separator, e.g. "X,Y," becomes "X,Y"; it is guarded so an
          // all-disposed list stays empty.
          builder.Remove(builder.Length - 1, 1);
        }
        return (SR.SubPermissionSetsPropertyText(builder.ToString()));
      }
    }
    #endregion
  }
}
