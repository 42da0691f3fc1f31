/*
 * Wraps a role and its application name as one grid row, turning role flags into images and
 * display text. ImgRole chooses an icon by role kind, and GrantedTo turns the GrantedToType flags
 * into a label. The inherited flag and the flag for assignment to descendant groups together drive
 * three members: the cascade image, the Allow/Deny text and IsRoleAssignedToDescendantGroups. For
 * an inherited role, those members show the already-propagated image, the not-applicable text and
 * false, whatever the descendant flag holds.
 */
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using System.Drawing;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.ResourceFiles;
using Talmerex.VisualGuard.Security.WinForm;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.ResourceFiles;
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    internal class RoleGridItem
    {
        private VGRole _role;
        private string _appName;
        private bool _isInherited;
        private bool _IsRoleAssignedToDescendantGroups;

        /// <summary>
        /// This constructor leaves both flags false, so the row counts as not inherited and not
        /// assigned to descendant groups.
        /// </summary>
        public RoleGridItem(VGRole role, string appName)
        {
            _role = role;
            _appName = appName;
        }

        public RoleGridItem(VGRole role, string appName, bool isInherited, bool isRoleAssignedToDescendantGroups)
        {
            _role = role;
            _appName = appName;
            _IsRoleAssignedToDescendantGroups = isRoleAssignedToDescendantGroups;
            _isInherited = isInherited;
        }

        internal VGRole Role { get { return _role; } }
        public string RoleName { get { return _role.Name; } }
        public string ApplicationName { get { return _appName; } }
        public string Description { get { return _role.Comment; } }
        public Image ImgRole
        {
            get
            {
                // The checks run in order, so a role that is both shared and built-in gets the
                // shared icon.
                if (_role.IsSharedRole)
                    return VGConsoleImageHelper.ImgSharedRole;
                else if (_role.IsMembershipManagerRole)
                    return VGConsoleImageHelper.ImgMembershipRole;
                else if (_role.IsBuiltIn)
                    return VGConsoleImageHelper.ImgBuiltinRole;
                else
                    return VGConsoleImageHelper.ImgRole;
            }
        }

        public Image ImgViewPermissions
        {
            get
            {
                return VGConsoleImageHelper.ImgViewPermissions;
            }
        }

        public string GrantedTo
        {
            get
            {
                string result = string.Empty;
                // HasFlag with the combined value is true only when both bits are set: User|Group
                // gives the user-and-group text, and User alone fails here and falls through to
                // the next branch.
                if (GrantedToType.HasFlag(RoleGrantedToType.User | RoleGrantedToType.Group))
                {
                    result = UserResources.GrantedToUserGroup;
                }
                else if (GrantedToType.HasFlag(RoleGrantedToType.User))
                {
                    result = UserResources.GrantedToUser;
                }
                else if (GrantedToType.HasFlag(RoleGrantedToType.Group))
                {
                    result = UserResources.GrantedToGroup;
                } 
                // This is empty when GrantedToType has neither flag, which is the case for a row
                // whose GrantedToType was never set.
                return result;
            }
        }

        public bool IsInherited { get { return _isInherited; } }

        public object IsCascadeImage
        {
            get
            {
                if (IsInherited == false)
                {
                    // The image follows the current state: assigned to descendants shows the
                    // unlink symbol, not assigned shows the link symbol.
                    if (_IsRoleAssignedToDescendantGroups == true)
                    {
                        return ImageResource.unlink_symbol;
                    }
                    else
                    {
                        return ImageResource.link_symbol;
                    }
                }
                else
                {
                    return GroupResources.RoleAlreadyPropagated;
                }
            }
        }

        public string AllowDeny_RoleToDescendantGroups
        {
            get
            {
                if (IsInherited == false)
                {
                    // The text is the opposite of the current state: Deny when the role is already
                    // assigned to descendant groups, and Allow when it is not.
                    if (_IsRoleAssignedToDescendantGroups == true)
                    {
                        return GroupResources.DenyText;
                    }
                    else
                    {
                        return GroupResources.AllowText;
                    }
                }
                else
                {    //Need to show NA when role is inherited.
                    return GroupResources.NAText;
                }
            }
        }
        public bool IsRoleAssignedToDescendantGroups
        {
            get
            {
                // This is false for inherited rows even when the descendant flag was passed in as
                // true.
                return IsInherited == false && _IsRoleAssignedToDescendantGroups == true;
            }
        }


        /// <summary>
        /// This is not set by either constructor, so the caller assigns it before GrantedTo is
        /// read.
        /// </summary>
        internal RoleGrantedToType GrantedToType { get; set; }


    }
}
