/*
 * Wraps one VGRole so its name, comment, id, grant flags, last modification time and an icon can
 * be read as plain properties, for example by a list or grid bound to RoleItem objects. Each
 * getter reads the wrapped role at the moment it is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    internal class RoleItem
    {
        #region Member variables
        /// <summary>
        /// Set once by the constructor and read by every property; no property checks it for null.
        /// </summary>
        internal VGRole _role;
        #endregion

        #region Display properties
        public string Name
        {
            get
            {
                return _role.Name;
            }
        }

        public string Description
        {
            get
            {
                return _role.Comment;
            }
        }

        public string Id
        {
            get
            {
                return _role.Id.ToString();
            }
        }

        public bool CanBeGrantedToUser
        {
            get
            {
                return _role.CanBeGrantedToUser;
            }
        }
        public bool CanBeGrantedToGroup
        {
            get
            {
                return _role.CanBeGrantedToGroup;
            }
        }

        public DateTime LastModificationLT
        {
            get
            {
                // If reading the role's local modification time throws
                // ArgumentOutOfRangeException, the getter returns DateTime.MinValue instead of
                // passing the exception to the caller.
                try { return _role.LastModificationLT; }
                catch (ArgumentOutOfRangeException) { return DateTime.MinValue; }
            }
        }
        public Image ImgViewPermissions
        {
            get
            {
                return VGConsoleImageHelper.ImgViewPermissions;
            }
        }

        public Image ImgRole
        {
            get
            {
                // The checks run in a fixed order, so a role that is both shared and built-in gets
                // the shared-role image. Only a role that matches none of them gets the plain role
                // image.
                if (_role.IsSharedRole)
                    return VGConsoleImageHelper.ImgSharedRole;
                if (_role.IsMembershipManagerRole)
                    return VGConsoleImageHelper.ImgMembershipRole;
                if (_role.IsBuiltIn)
                    return VGConsoleImageHelper.ImgBuiltinRole;
                return VGConsoleImageHelper.ImgRole;
            }
        }
        #endregion

        internal RoleItem(VGRole role)
        {
            _role = role;
        }
    }
}
