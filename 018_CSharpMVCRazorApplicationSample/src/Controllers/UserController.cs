/*
 * Lists, creates and edits membership users through VGSecurityManager.Runtime. When a Create or
 * Edit POST fails, it puts a message in the static errorMessage and redirects to the matching GET,
 * which shows it once as a model error and clears it. Edit GET builds two select lists with
 * GetUserRolesByID and GetRolesToGrant. Edit POST replaces the user's shared and
 * current-application roles with the posted selection, then updates the user's own fields.
 */
using CSharpMVCRazorApplicationSample.Models;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace CSharpMVCRazorApplicationSample.Controllers
{
    public class UserController : Controller
    {
        /// <summary>
        /// This field is static, so one value is shared by every request to this controller. It
        /// carries a message across a redirect to Create or Edit.
        /// </summary>
        private static string errorMessage = string.Empty;

        #region Membership sample

        public ActionResult Index()
        {
            IEnumerable<VGMembershipUser> users = VGSecurityManager.Runtime.Membership.GetAllUsers().AsEnumerable();
            return View(users);
        }

        public ActionResult Create()
        {
            // Shows a message left by a failed POST once, then clears it so a later visit starts
            // clean.
            if (!string.IsNullOrEmpty(errorMessage))
            {
                ModelState.AddModelError(string.Empty, errorMessage);
                errorMessage = string.Empty;
            }

            return View();
        }

        [HttpPost]
        public ActionResult Create(UserModel model)
        {
            string userName;
            string password;
            string email;

            // Starts at Success and is passed by ref, so CreateUser reports its outcome through
            // it.
            VGMembershipCreateStatus createStatus = VGMembershipCreateStatus.Success;

            try
            {
                if (ModelState.IsValid)
                {
                    userName = model.UserName;
                    password = model.Password;
                    email = model.Email;

                    VGSecurityManager.Runtime.Membership.CreateUser(userName, password, email, string.Empty, string.Empty, true, string.Empty, ref createStatus);

                    if (createStatus != VGMembershipCreateStatus.Success)
                    {
                        errorMessage = GetMessageFromStatusCode(createStatus);
                        return RedirectToAction("Create", "User");
                    }

                    return RedirectToAction("Index");
                }

                // An invalid model redisplays the form without a model. An exception from
                // CreateUser does the same and records no message.
                return View();
            }
            catch (Exception)
            {
                return View();
            }
        }

        /// <summary>
        /// Turns a failed create status into text. Success, or any status not listed, yields an
        /// empty string, which Create GET treats as no error.
        /// </summary>
        private string GetMessageFromStatusCode(VGMembershipCreateStatus statusCode)
        {
            switch (statusCode)
            {
                case VGMembershipCreateStatus.InvalidUserName:
                    return "The username supplied is invalid.";

                case VGMembershipCreateStatus.InvalidPassword:
                    return "The password supplied is invalid. The password must supplied to the password policy requirements.";

                case VGMembershipCreateStatus.InvalidQuestion:
                    return "The password-question supplied is invalid.";

                case VGMembershipCreateStatus.InvalidAnswer:
                    return "The password-answer supplied is invalid.";

                case VGMembershipCreateStatus.InvalidEmail:
                    return "The email address supplied is invalid.";

                case VGMembershipCreateStatus.InvalidComment:
                    return "The comment supplied is invalid.";

                case VGMembershipCreateStatus.DuplicateUserName:
                    return "The username is already in use.";

                case VGMembershipCreateStatus.DuplicateEmail:
                    return "The email address is already in use.";

                case VGMembershipCreateStatus.Rejected:
                    return "The user was rejected.";

                case VGMembershipCreateStatus.RepositoryValidationFailed:
                    return "The user was rejected. Too many users in the repository. You must change your license.";

                case VGMembershipCreateStatus.InvalidWindowsAccount:
                    return "Invalid windows account.";
            }
            return string.Empty;
        }

        public ActionResult Edit(string id)
        {
            if (!string.IsNullOrEmpty(errorMessage))
            {
                ModelState.AddModelError(string.Empty, errorMessage);
                errorMessage = string.Empty;
            }

            VGMembershipUser user = VGSecurityManager.Runtime.Membership.GetUserById(id);

            UserModel model = new UserModel
            {
                Id = user.RepositoryId,
                UserName = user.UserName,
                Comment = user.Comment,
                Email = user.Email,
                IsApproved = user.IsApproved,
                IsLockedOut = user.IsLockedOut
            };

            List<VGRole> rolesToGranted = GetRolesToGrant(id);
            List<VGRole> grantedRoles = GetUserRolesByID(id);

            // Both lists use RepositoryId as the option value and Name as the text; Edit POST
            // parses the posted lstGrantedRoles values as Guids.
            model.RolesToGranted = new SelectList(rolesToGranted, "RepositoryId", "Name");
            model.GrantedRoles = new SelectList(grantedRoles, "RepositoryId", "Name");

            return View(model);
        }

        /// <summary>
        /// Returns the roles the user could still be given: every role of the current application
        /// plus shared roles, minus membership-manager roles and those already returned by
        /// GetUserRolesByID. For example, with application roles A and B, shared role S and a user
        /// holding B, the result is A and S. A null id returns null.
        /// </summary>
        public List<VGRole> GetRolesToGrant(string repositoryID)
        {
            if (repositoryID == null)
            {
                return null;
            }

            List<VGRole> rolesToGet = new List<VGRole>();
            List<VGRole> rolesNotToGet = GetUserRolesByID(repositoryID);
            VGApplication application = VGSecurityManager.Runtime.Application.GetCurrentApplication();
            // The cast requires the runtime to return a List<VGRole>; any other collection type
            // throws InvalidCastException.
            List<VGRole> roles = (List<VGRole>)VGSecurityManager.Runtime.Roles.GetAllRolesAsCollection(application);
            roles.AddRange(VGSecurityManager.Runtime.Roles.GetAllSharedRolesAsCollection());

            bool isAlreadyGranted = false;

            foreach (VGRole role in roles)
            {
                if (!role.IsMembershipManagerRole)
                {
                    // Despite its name, the flag stays true only while the role matches none of
                    // the user's roles, and it is reset after each add.
                    isAlreadyGranted = true;
                    foreach (VGRole roleDelete in rolesNotToGet)
                    {
                        if (role.RepositoryId.Equals(roleDelete.RepositoryId))
                        {
                            isAlreadyGranted = false;
                            break;
                        }
                    }
                    if (isAlreadyGranted)
                    {
                        rolesToGet.Add(role);
                        isAlreadyGranted = false;
                    }
                }
            }

            return rolesToGet;
        }

        /// <summary>
        /// Keeps the user's roles that are not membership-manager roles and are either shared or
        /// belong to the current application. A null id returns null.
        /// </summary>
        public List<VGRole> GetUserRolesByID(string repositoryID)
        {
            if (repositoryID == null)
            {
                return null;
            }

            List<VGRole> roles = new List<VGRole>();

            VGApplication application = VGSecurityManager.Runtime.Application.GetCurrentApplication();

            foreach (VGRole role in (List<VGRole>)VGSecurityManager.Runtime.Roles.GetRolesForUserById(repositoryID))
            {
                if (!role.IsMembershipManagerRole)
                {
                    // The double negative reduces to: the role is shared, or its ApplicationId
                    // equals the current application's ApplicationId.
                    if (role.IsSharedRole || !(role.ApplicationId != application.ApplicationId))
                    {
                        roles.Add(role);
                    }
                }
            }
            return roles;
        }

        [HttpPost]
        public ActionResult Edit(UserModel model, FormCollection collection)
        {
            try
            {
                // The hidden field carries the user id passed to GetUserById, not a user name.
                string userId = collection["hdnUserName"];
                string email = collection["Email"];
                string comment = collection["Comment"];

                bool isApproved = false;
                bool isLockedOut = false;

                // A checked MVC CheckBox helper posts "true,false" and an unchecked one posts
                // "false", so Contains("true") detects a tick. A missing field makes this line
                // throw, which lands in the catch.
                if (collection["chkIsApproved"].Contains("true"))
                {
                    isApproved = true;
                }

                if (collection["chkIsLockedOut"].Contains("true"))
                {
                    isLockedOut = true;
                }

                VGMembershipUser user = VGSecurityManager.Runtime.Membership.GetUserById(userId);
                string[] grantedRoles = null;
                VGRole roleRemove = null;

                if (collection["lstGrantedRoles"] != null)
                {
                    // Multiple posted values arrive comma-joined; empty pieces are dropped.
                    grantedRoles = collection["lstGrantedRoles"].Split(",".ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
                }

                VGRoleCollection rolesNotToGet = VGSecurityManager.Runtime.Roles.GetRolesForUser(user);

                VGApplication application = VGSecurityManager.Runtime.Application.GetCurrentApplication();

                // Removes the user from every non-manager role that is shared or whose
                // ApplicationId equals the current application's RepositoryId, so the posted list
                // becomes the full set of those roles.
                foreach (VGRole rl in (List<VGRole>)rolesNotToGet)
                {
                    if (rl.IsMembershipManagerRole)
                    {
                        continue;
                    }
                    if (rl.IsSharedRole)
                    {
                        VGSecurityManager.Runtime.Roles.RemoveUserFromRole(user, rl);
                    }
                    else if (rl.ApplicationId.Equals(application.RepositoryId))
                    {
                        VGSecurityManager.Runtime.Roles.RemoveUserFromRole(user, rl);
                    }
                }

                // Removal has already happened. A value that is not a Guid throws FormatException
                // here and leaves the user without the removed roles.
                if (grantedRoles != null)
                {
                    for (int i = 0; i < grantedRoles.Length; i++)
                    {
                        roleRemove = VGSecurityManager.Runtime.Roles.GetRole(new Guid(grantedRoles[i]));
                        VGSecurityManager.Runtime.Roles.AddUserToRole(user, roleRemove);
                    }
                }

                // Approval, lock, email and comment are saved only for repository-mode users; for
                // other modes only the role changes apply.
                if (user.AuthenticationMode == VGAuthenticationMode.Repository)
                {
                    user.IsApproved = isApproved;
                    user.IsLockedOut = isLockedOut;
                    user.Email = email;
                    user.Comment = comment;

                    VGSecurityManager.Runtime.Membership.UpdateUser(user);
                }

                return RedirectToAction("Index");
            }
            catch (Exception ex)
            {
                // Stores the message for Edit GET, which displays it once after the redirect to
                // the same id.
                errorMessage = ex.Message;
                return RedirectToAction("Edit", new { id = collection["hdnUserName"] });
            }
        }

        #endregion Membership sample
    }
}
