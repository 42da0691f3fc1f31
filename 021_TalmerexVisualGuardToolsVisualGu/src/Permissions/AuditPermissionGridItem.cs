namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    using DevExpress.XtraEditors;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;

    using Talmerex.VisualGuard.Security.Membership;
    using Talmerex.VisualGuard.Common.UI.Nodes;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.ResourceFiles;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.ResourceFiles;

    /// <summary>
    /// One row of the permission audit grid; every value is read from the wrapped VGPermissionAudit
    /// each time a property is read, so a row shows the audit's current state rather than a
    /// snapshot.
    /// </summary>
    internal class AuditPermissionGridItem
    {
        private VGPermissionAudit _permissionAudit;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuditPermissionGridItem"/> class.
        /// </summary>
        /// <param name="permissionAudit">The permission audit.</param>
        public AuditPermissionGridItem(VGPermissionAudit permissionAudit)
        {
            _permissionAudit = permissionAudit;
        }

        /// <summary>
        /// Gets the permission audit.
        /// </summary>
        /// <value>The permission audit.</value>
        public VGPermissionAudit PermissionAudit
        {
            get
            {
                return _permissionAudit;
            }
        }

        /// <summary>
        /// Gets the img.
        /// </summary>
        /// <value>The img.</value>
        public System.Drawing.Image PermissionImage
        {
            get
            {
                // Built-in permissions get the group overlay on the permission icon so they stand
                // apart from user-defined ones.
                if (_permissionAudit.IsBuiltIn)
                {
                    // A new image is created on every read; the grid may read this often while
                    // painting.
                    return NamedImage.CreateImage(typeof(PermissionNode), NamedImage.SubIcons.OverlayGroup).Bitmap;
                }
                else
                {
                    return NamedImage.CreateImage(typeof(PermissionNode)).Bitmap;
                }
            }
        }

        internal System.Drawing.Image ApplicationImage
        {
            get
            {
                // The application icon follows the permission's IsBuiltIn flag, not any flag on
                // the application, so both icons in a row carry the overlay together.
                if (_permissionAudit.IsBuiltIn)
                {
                    return NamedImage.CreateImage(typeof(ApplicationNode), NamedImage.SubIcons.OverlayGroup).Bitmap;
                }
                else
                {
                    return NamedImage.CreateImage(typeof(ApplicationNode)).Bitmap;
                }
            }
        }

        /// <summary>
        /// Gets the name of the permission.
        /// </summary>
        /// <value>The name of the permission.</value>
        public string PermissionName
        {
            get
            {
                return _permissionAudit.PermissionName;
            }
        }

        /// <summary>
        /// Gets the id of the permission application.
        /// </summary>
        /// <value>The id of the permission application.</value>
        public Guid ApplicationId
        {
            get
            {
                // Goes through two levels of Permission, so it fails with a null reference if the
                // audit has no permission object, unlike the name properties beside it.
                return _permissionAudit.Permission.Permission.Application;
            }
        }

        /// <summary>
        /// Gets the name of the permission application
        /// </summary>
        /// <value>The name of the permission application.</value>
        public string ApplicationName
        {
            get
            {
                return _permissionAudit.ApplicationName;
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get
            {
                return _permissionAudit.Description;
            }
        }

        /// <summary>
        /// Gets the granted to.
        /// </summary>
        /// <value>The granted to.</value>
        public string GrantedTo
        {
            get
            {
                string grantedTo = string.Empty;
                // UserGroup is tested first because it can carry the User and Group flags as well;
                // testing User or Group first would show a permission granted through both as only
                // one of them. Keep this order if flags are added.
                if (_permissionAudit.GrantedToType.HasFlag(VGPermissionAuditGrantedToType.UserGroup))
                {
                    grantedTo = UserResources.GrantedToUserGroup;
                }
                else if (_permissionAudit.GrantedToType.HasFlag(VGPermissionAuditGrantedToType.User))
                {
                    grantedTo = UserResources.GrantedToUser;
                }
                else if (_permissionAudit.GrantedToType.HasFlag(VGPermissionAuditGrantedToType.Group))
                {
                    grantedTo = UserResources.GrantedToGroup;
                }
                // Stays empty when none of the three flags is set, so the cell is blank rather
                // than showing an error.
                return grantedTo;
            }
        }

        /// <summary>
        /// Gets the granted via.
        /// </summary>
        /// <value>The granted via.</value>
        public string GrantedVia
        {
            get
            {
                // Always empty, so the column shows nothing.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is inherited.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is inherited; otherwise, <c>false</c>.
        /// </value>
        public bool IsInherited
        {
            get
            {
                // The explicit comparison with true keeps this working if IsInherited is a
                // nullable bool, in which case null counts as direct.
                if (_permissionAudit.IsInherited == true)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the hierarchical information.
        /// </summary>
        /// <value>The hierarchical information.</value>
        public Image HierarchicalInformation
        {
            get
            {
                // Every row returns the same shared resource image for the hierarchy column.
                return ImageResource.hierarchicalInformation;
            }
        }

        /// <summary>
        /// Gets the inherited or direct.
        /// </summary>
        /// <value>The inherited or direct.</value>
        public string InheritedOrDirect
        {
            get
            {
                // Read through the IsInherited property so the text and the flag column always
                // agree.
                if (this.IsInherited)
                {
                    return PermissionResources.Inherited;
                }
                return PermissionResources.Direct;
            }
        }
    }
}
