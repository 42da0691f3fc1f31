using Talmerex.VisualGuard.Security.Membership;
using System.Drawing;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
  /// <summary>
  /// Represent relation between group and role
  /// </summary>
  public class Group_Role_RelationEntity
  {
    /// <summary>
    /// Role that belongs to group 
    /// </summary>
    private VGRole _role;

    /// <summary>
    /// Application name
    /// </summary>
    private string _appName;

    /// <summary>
    /// If true, is inherited from ancestor
    /// </summary>
    private bool _isInherited;
    
    /// <summary>
    /// If true, role is assigned to descendant groups
    /// </summary>
    private bool _IsRoleAssignedToDescendantGroups;

    /// <summary>
    /// Constructor that initialize role, application name and inheritance information
    /// </summary>
    /// <param name="role">Role</param>
    /// <param name="appName">Application name</param>
    /// <param name="isInherited">If yes, role is inherited from ancestors</param>
    /// <param name="isRoleAssignedToDescendantGroups">If yes, role is assigned to descendant groups</param>
    public Group_Role_RelationEntity(VGRole role, string appName, bool isInherited, bool isRoleAssignedToDescendantGroups)
    {
      _role = role;
      _appName = appName;
      _isInherited = isInherited;
      _IsRoleAssignedToDescendantGroups = isRoleAssignedToDescendantGroups;
    }

    /// <summary>
    /// Get  Role
    /// </summary>
    internal VGRole Role
    {
      get
      {
        return _role;
      }
    }

    /// <summary>
    /// Get role name 
    /// </summary>
    public string RoleName
    {
      get
      {
        return _role.Name;
      }
    }
    /// <summary>
    /// Get application name 
    /// </summary>
    public string ApplicationName
    {
      get
      {
        return _appName;
      }
    }
    /// <summary>
    /// Get role description
    /// </summary>
    public string Description
    {
      get
      {
        return _role.Comment;
      }
    }

    /// <summary>
    /// If true, role was inherited from ancestors
    /// </summary>
    public bool IsInherited
    {
      get
      {
        return _isInherited;
      }
    }

    /// <summary>
    /// Get image for the role
    /// </summary>
    public Image RoleImage
    {
      get
      {
        // Checks run in a fixed order. A role that is both shared and built-in gets the shared
        // icon, because the first match wins.
        if (_role.IsSharedRole)
        {
          // A new Bitmap is made on every read, and the caller receives a fresh image each time.
          return new Bitmap(ImageResource.SharedRoleNode.ToBitmap());
        }

        if (_role.IsMembershipManagerRole)
        {
          return new Bitmap(ImageResource.MembershipRoleNode.ToBitmap());
        }

        if (_role.IsBuiltIn)
        {
          return Talmerex.VisualGuard.Common.UI.Nodes.NamedImage.CreateImage
            (typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.RoleNode), Common.UI.Nodes.NamedImage.SubIcons.OpenState).Bitmap;
        }

        return ImageResource.RoleNode.ToBitmap();
      }
    }
    /// <summary>
    /// Get image to indicate if the role is assigned to appropriate group and the subscendant groups or not
    /// </summary>
    public object IsCascadeImage
    {
      get
      {
        // The value is either an image or the plain string "(Inherited)", so any column bound to
        // it must accept both types.
        if (!IsInherited)
        {
          if(_IsRoleAssignedToDescendantGroups)
            return ImageResource.unlink_symbol;
          else return ImageResource.link_symbol;
        }
        return "(Inherited)";
      }
    }
    /// <summary>
    /// Return if the role is assigned to descendant groups or not
    /// </summary>
    public string AllowDeny_RoleToDescendantGroups
    {
      get
      {
        // Inherited relations always give NAText, whatever the stored descendant flag holds.
        if (!IsInherited)
        {
          if (_IsRoleAssignedToDescendantGroups)
          {
            return ResourceFiles.GroupResources.DenyText;
          }
          else
          {
            return ResourceFiles.GroupResources.AllowText;
          }
        }
        return ResourceFiles.GroupResources.NAText;
      }
    }

    /// <summary>
    /// Get if the role is assigned to descendant groups or not
    /// </summary>
    public bool IsRoleAssignedToDescendantGroups
    {
      // An inherited relation reports false even when the flag passed to the constructor was true.
      get { return !this.IsInherited && _IsRoleAssignedToDescendantGroups; }
    }
  }
}
