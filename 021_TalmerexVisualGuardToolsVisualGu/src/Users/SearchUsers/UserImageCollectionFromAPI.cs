namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Talmerex.VisualGuard.Security;
    using Talmerex.VisualGuard.Security.Common;
    using Talmerex.VisualGuard.Security.Identity;
    using Talmerex.VisualGuard.Security.Membership;
    using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.ResourceFiles;
    using Talmerex.VisualGuard.Security.Role;

    /// <summary>
    /// class to cache the user images fetched from the identity modules
    /// </summary>
    static class UserImageCollectionFromAPI {

        #region Private members

        /// <summary>
        /// Cache keyed by module name and admin flag, shared by all callers for the life of the
        /// process. Entries are never removed and nothing locks it.
        /// </summary>
        static Dictionary<string, Image> lstUserImagesFromAPI = new Dictionary<string, Image>();

        #endregion

        #region Private methods

        /// <summary>
        /// Return only a unique key as a combination of properties which can't duplicated
        /// </summary>
        /// <param name="principal"></param>
        /// <param name="isAdmin"></param>
        /// <returns></returns>
        static string GetImageKey(VGIPrincipalInformation principal, bool isAdmin) {
            // One image is shared by every principal of a module with the same admin state. For
            // example, a module "ModA" with an admin user gives the key "ModA,True".
            string imageKey = String.Format("{0},{1}", principal.Claims.ModuleName, isAdmin);
            // AD group accounts get their own key, such as "ModAADGroup,False", so their icon
            // never collides with ordinary users of the same module.
            if (VGUserCommonShared.IsVGADGroupAccount(principal))
                imageKey = String.Format("{0}ADGroup,{1}", principal.Claims.ModuleName, isAdmin);
            return imageKey;
        }

        /// <summary>
        /// Fetches user image form respective module
        /// </summary>
        /// <param name="runtime"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public static Image GetUserImageByModuleName(VGSecurityRuntime runtime, VGMembershipUser user) {
            //Fetch user image according module
            bool isAdmin = runtime.Administration.HasAdminRole(user);
            string ModuleName = user.IdentityInformation.ModuleName;
            VGIPrincipalInformation principal = user.Principal;
            Image userImage = null;
            string imageKey = GetImageKey(principal, isAdmin);
            // On a hit the identity module is not called again, and this includes a cached warning
            // icon from an earlier failure.
            if (lstUserImagesFromAPI.ContainsKey(imageKey)) {
                userImage = lstUserImagesFromAPI[imageKey];
            } else {
                Icon userIcon = null;
                try {
                    //For Users
                    userIcon = runtime.IdentityModules.GetUserImage(principal, ModuleName, isAdmin);
                    if (userIcon != null) {
                        // The icon is resized to 16 by 16 before conversion so every cached image
                        // has the small list size.
                        Icon icon = new Icon(userIcon, new Size(16, 16));
                        userImage = icon.ToBitmap();
                    } else {
                        //For type of Module API not found; Back to previous Logic
                        userIcon = runtime.IdentityModules.GetIdentityModule(ModuleName).GetImage(principal, isAdmin);
                        var icon = new Icon(userIcon, new Size(16, 16));
                        userImage = icon.ToBitmap();
                    }
                } catch {
                    try {
                        //For Groups
                        userIcon = runtime.IdentityModules.GetIdentityModule(ModuleName).GetImage(principal, isAdmin);
                        var icon = new Icon(userIcon, new Size(16, 16));
                        userImage = icon.ToBitmap();
                    } catch {
                        // When both lookups throw, the warning icon is what gets cached. Later
                        // requests with this key keep returning it until the process restarts.
                        userImage = ImageResource.warning_16;
                    }
                }
                //Add new user image stuff
                lstUserImagesFromAPI.Add(imageKey, userImage);
            }

            return userImage;
        }
        #endregion
    }
}
