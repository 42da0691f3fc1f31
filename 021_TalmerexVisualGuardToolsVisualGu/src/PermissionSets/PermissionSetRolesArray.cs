using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;
using System;
using System.Text;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
  /// <summary>
  /// Used to edit roles property in browser property.
  /// </summary>
  public class PermissionSetRolesArray
  {
    #region Attributes

    private PermissionSetNode permSet;
    private RoleNode[] roles;

    #endregion
    #region Constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="PermissionSetRolesArray"/> class.
    /// </summary>
    /// <param name="permSet">The permission set.</param>
    /// <param name="roles">The roles.</param>
    public PermissionSetRolesArray(PermissionSetNode permSet, RoleNode[] roles)
    {
      this.permSet = permSet;
      this.roles = roles;
    }
    #endregion
    #region Properties

    /// <summary>
    /// Gets or sets the roles.
    /// </summary>
    /// <value>The roles.</value>
    public RoleNode[] Roles
    {
      get
      {
        return this.roles;
      }
      set
      {
        this.roles = value;
      }
    }

    /// <summary>
    /// Gets the permission set node.
    /// </summary>
    /// <value>The permission set.</value>
    public PermissionSetNode PermissionSet
    {
      get
      {
        return this.permSet;
      }
    }

    /// <summary>
    /// to String.
    /// </summary>
    /// <returns>variable string</returns>
    public override string ToString()
    {
      // Once the owning permission set is disposed, the grid gets null rather than text, so no
      // stale role names are shown.
      if (this.permSet.IsDisposed)
      {
        return (null);
      }
      else if (this.roles == null || this.roles.Length == 0)
      {
        // A null array and an empty array both display as the none text.
        return (SR.NoneText);
      }
      else
      {
        StringBuilder builder = new StringBuilder();
        foreach (RoleNode r in this.roles)
        {
          // Disposed roles are skipped, so the list can be shorter than the array, or empty if all
          // are disposed.
          if (!r.IsDisposed)
          {
            builder.Append(r.DisplayName);
            builder.Append(",");
          }
        }
        if (builder.Length > 0)
        {
          // Drops the trailing comma, e.g. "A,B," becomes "A,B"; the length check keeps an
          // all-disposed list from failing.
          builder.Remove(builder.Length - 1, 1);
        }
        return (SR.PermissionSetRolesPropertyText(builder.ToString()));
      }
    }
    #endregion
  }
}
