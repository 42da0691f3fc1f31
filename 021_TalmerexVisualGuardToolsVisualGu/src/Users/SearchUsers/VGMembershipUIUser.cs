using System;
using System.Drawing;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers
{
    /// <summary>
    /// A user of the repository as a row of the user search grids: the user's own fields, read from
    /// the runtime's user (EngineMembershipUser), plus the selection state and the images of the
    /// action columns.
    /// </summary>
    public class VGMembershipUIUser
    {
        private readonly VGSecurityRuntime runtime;

        public VGMembershipUIUser(VGMembershipUser user, VGSecurityRuntime runtime)
        {
            EngineMembershipUser = user;
            this.runtime = runtime;
        }

        public VGMembershipUser EngineMembershipUser { get; }

        public string RepositoryID => EngineMembershipUser.RepositoryID;

        public string RepositoryId => EngineMembershipUser.RepositoryId;

        public string UserName => EngineMembershipUser.UserName;

        public string FirstName => EngineMembershipUser.FirstName;

        public string LastName => EngineMembershipUser.LastName;

        public string Email => EngineMembershipUser.Email;

        public bool IsApproved => EngineMembershipUser.IsApproved;

        public bool IsLockedOut => EngineMembershipUser.IsLockedOut;

        public DateTime CreationDate => EngineMembershipUser.CreationDate;

        public DateTime LastModificationDate => EngineMembershipUser.LastModificationDate;

        public VGAuthenticationMode AuthenticationMode => EngineMembershipUser.AuthenticationMode;

        /// <summary>The icon of the kind of account (its identity module, administrator or not),
        /// shown in the "Type" column; the column sorts by AuthenticationMode.</summary>
        public Image Type => UserImageCollectionFromAPI.GetUserImageByModuleName(runtime, EngineMembershipUser);

        public bool IsSelected { get; set; }

        /// <summary>True when the user holds the administrator role of the repository.</summary>
        public bool IsAdmin => runtime.Administration.HasAdminRole(EngineMembershipUser);

        public Image ImgViewPermissions => Properties.Resources.Search_16x16;

        public Image Deselect => Properties.Resources._282_user_delete;

        public override string ToString()
        {
            return UserName;
        }
    }
}
