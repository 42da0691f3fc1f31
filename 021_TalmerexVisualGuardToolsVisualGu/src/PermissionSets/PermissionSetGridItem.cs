/*
 * Wraps one permission set as a row object for a grid. It exposes the set's name, comment and id
 * as text, along with icons taken from the shared image helpers. The owning application's name and
 * built-in flag are fixed when the row is built. The one-argument constructor leaves the name
 * empty and the flag false. Deselect and ImgViewPermissions return the same image for every row.
 */
using Talmerex.VisualGuard.Security.Membership;
using DevExpress.Utils;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using DevExpress.XtraGrid.Columns;
using System.Drawing;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
    class PermissionSetGridItem
    {
        /// <summary>
        /// Read on each property access rather than copied, so it must be non-null before Name, Id,
        /// Description or ImgPermissionSet are read.
        /// </summary>
        internal VGPermissionSet _permissionSet;

        private string _applicationName;
        private bool _isAppBuiltIn;

        public PermissionSetGridItem(VGPermissionSet permissionSet, string applicationName, bool isAppBuiltIn)
        {
            _permissionSet = permissionSet;
            _applicationName = applicationName;
            _isAppBuiltIn = isAppBuiltIn;
        }

        public PermissionSetGridItem(VGPermissionSet permissionSet)
            : this(permissionSet, string.Empty, false)
        {
        }

        public System.Drawing.Image ImgPermissionSet
        {
            get
            {
                // Built-in sets get a separate icon from all other sets.
                if (_permissionSet.IsBuiltin)
                {
                    return VGConsoleImageHelper.ImgPSBuiltIn;
                }
                else
                {
                    return VGConsoleImageHelper.ImgPS;
                }
            }
        }
        public string ApplicationName
        {
            get
            {
                return _applicationName;
            }
        }
        internal bool IsApplicationBuiltIn
        {
            get
            {
                return _isAppBuiltIn;
            }
        }
        public string Id
        {
            // The id is turned into text with ToString.
            get { return _permissionSet.Id.ToString(); }
        }
        public string Name
        {
            get { return _permissionSet.Name; }
        }
        public string Description
        {
            get { return _permissionSet.Comment; }
        }
        public System.Drawing.Image ImgViewPermissions
        {
            get
            {
                return VGConsoleImageHelper.ImgViewPermissions;
            }
        }

        public System.Drawing.Image Deselect
        {
            get
            {
                return ImageResource.unselect;
            }
        }

    }
}
