/*
 * Wraps either a permission or a permission folder so both can appear as rows of one grid with the
 * same Name, Description, Id, modification time and icon. Each constructor sets the _isFolder
 * flag, and every property checks it to pick which wrapped object to read. Only the field that
 * matches the flag is assigned; the other stays null.
 */
using System;
using System.Drawing;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    internal class PermissionFolderGridItem
    {
        internal VGPermission _permission;
        internal VGPermissionFolder _permissionFolder;
        /// <summary>
        /// Set once by the constructor. When true only _permissionFolder is assigned, when false
        /// only _permission, and every getter reads the matching one.
        /// </summary>
        internal bool _isFolder;

        public string Name
        {
            get
            {
                if (_isFolder)
                {
                    return _permissionFolder.Name;
                }
                else
                {
                    return _permission.Name;
                }
            }
        }

        public string Description
        {
            get
            {
                if (_isFolder)
                {
                    return _permissionFolder.Description;
                }
                else
                {
                    return _permission.Description;
                }
            }
        }

        /// <summary>
        /// Returns the wrapped object's Id as text, so folder and permission ids share one
        /// string-typed value.
        /// </summary>
        public string Id
        {
            get
            {
                if (_isFolder)
                {
                    return _permissionFolder.Id.ToString();
                }
                else
                {
                    return _permission.Id.ToString();
                }
            }
        }

        public DateTime LastModificationLT
        {
            get
            {
                if (_isFolder)
                {
                    return _permissionFolder.LastModificationLT;
                }
                else
                {
                    return _permission.LastModificationLT;
                }
            }
        }

        /// <summary>
        /// The icon depends only on the kind of row: folders get the sub-folder image and
        /// permissions the plain permission image.
        /// </summary>
        public Image ImgItem
        {
            get
            {
                if (_isFolder)
                {
                    return VGConsoleImageHelper.ImgSubPermissionFolder;
                }
                else
                {
                    return VGConsoleImageHelper.ImgPermission;
                }
            }
        }

        internal PermissionFolderGridItem(VGPermission permission)
        {
            _isFolder = false;
            _permission = permission;
        }

        internal PermissionFolderGridItem(VGPermissionFolder permissionFolder)
        {
            _isFolder = true;
            _permissionFolder = permissionFolder;
        }
    }
}
