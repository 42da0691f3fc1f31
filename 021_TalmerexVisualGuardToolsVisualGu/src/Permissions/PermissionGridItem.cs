/*
 * Adapts a permission into a row for the permission list grid, whose columns bind by field name to
 * ImgPermission, ApplicationName, Name, Id and Description. The owning application's name and
 * built-in flag are supplied by the caller at construction rather than looked up here. The grid's
 * group-row drawing reads them to label and decorate each application group.
 */
using System.Drawing;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    /// <summary>
    /// Grid item wrapper for Permission.
    /// </summary>
    internal class PermissionGridItem
    {
        internal VGPermission _permission;
        private string _applicationName;
        private bool _isAppBuiltIn;

        public PermissionGridItem(VGPermission permission, string applicationName, bool isAppBuiltIn)
        {
            _permission = permission;
            _applicationName = applicationName;
            _isAppBuiltIn = isAppBuiltIn;
        }

        /// <summary>
        /// Used for rows that are not grouped by application: the name is empty and the application
        /// counts as not built in.
        /// </summary>
        public PermissionGridItem(VGPermission permission) : this(permission, string.Empty, false)
        {

        }

        /// <summary>
        /// This icon reflects the permission's own IsBuiltIn flag, unlike IsApplicationBuiltIn,
        /// which describes the owning application.
        /// </summary>
        public Image ImgPermission
        {
            get
            {
                if (_permission.IsBuiltIn)
                {
                    return VGConsoleImageHelper.ImgPermissionBuiltIn;
                }
                else
                {
                    return VGConsoleImageHelper.ImgPermission;
                }
            }
        }
        public string ApplicationName
        {
            get { return _applicationName; }
        }
        internal bool IsApplicationBuiltIn { get { return _isAppBuiltIn; } }
        public string Id { get { return _permission.Id.ToString(); } }
        public string Name { get { return _permission.Name; } }
        public string Description { get { return _permission.Description; } }
        public Image ImgViewPermissions
        {
            get 
            {
                return VGConsoleImageHelper.ImgViewPermissions;
            }
        }
        /// <summary>
        /// Returns a fixed image and does not depend on the wrapped permission.
        /// </summary>
        public Image Deselect
        {
            get
            {
                return ImageResource.unselect;
            }
        }
    }

    
}
