/*
 * Runs a two-step domain logon against VGSecurityManager. The credentials POST authenticates and
 * stores the user name in session. If the principal has roles, it also sets
 * Session["IsRoleSelected"] and returns the view with a role list. The next POST sees that flag
 * and passes the chosen role id to Login. Login keeps the role as a Guid in
 * Session["SelectedRole"] and loads security with OnPermissionsLoading attached, which cuts the
 * loaded roles down to that one. The credentials POST must come first, because Login reads
 * Session["UserName"].
 */
using CSharpMVCRazorApplicationSample.Models;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.WebForm;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace CSharpMVCRazorApplicationSample.Controllers
{
    public class AccountController : Controller
    {
        private static bool _isRoleSelected = false;

        // GET: /Account/LogOn
        public ActionResult LogOn()
        {
            // Starts in the credentials step; the POST sets this true only when it returns the
            // role list.
            ViewBag.IsRoleSelection = false;
            return View();
        }

        /// <summary>
        /// Completes the second step. It requires Session["UserName"] from a successful
        /// authenticate, otherwise ToString throws. A null or empty roleId leaves any earlier
        /// SelectedRole in session untouched.
        /// </summary>
        private void Login(string roleId)
        {
            string selectedRoleId = roleId;
            if (!string.IsNullOrEmpty(selectedRoleId))
            {
                // new Guid throws FormatException when the posted value is not a GUID string.
                Guid roleKey = new Guid(selectedRoleId);
                Session["SelectedRole"] = roleKey;
            }
            string userName = Session["UserName"].ToString();

            // The handler is attached only around this one LoadSecurity call and removed right
            // after, so later loads on the shared runtime are not filtered.
            VGSecurityManager.Runtime.PermissionsLoading += new VGPermissionsLoadingEventHandler(OnPermissionsLoading);
            VGAuthorizationState state = VGSecurityManager.LoadSecurity(userName, VGAuthenticationMode.Domain, true);
            VGSecurityManager.Runtime.PermissionsLoading -= new VGPermissionsLoadingEventHandler(OnPermissionsLoading);

            // On failure the role step is reset and the user is sent back to LogOn. Redirect with
            // false does not end the response, hence the explicit return.
            if (state.IsFailed)
            {
                Session["IsRoleSelected"] = false;
                VGFormsAuthentication.SignOut();
                Response.Redirect(Url.Action("LogOn", "Account"), false);
                return;
            }
            // Clearing the flag makes the next POST to LogOn be treated as a credentials
            // submission again.
            Session["IsRoleSelected"] = false;
            VGFormsAuthentication.SignIn();

            Response.Redirect(Url.Action("Index", "Home"), false);
        }

        // POST: /Account/LogOn
        [HttpPost]
        public ActionResult LogOn(LogOnModel model, FormCollection collection)
        {
            // Get the selected role
            if (Convert.ToBoolean(Session["IsRoleSelected"]))
            {
                // The form field lstRolesToGranted carries the chosen role's value. An EmptyResult
                // is returned because Login has already issued the redirect.
                string selectedRoleIdToBeGrant = collection["lstRolesToGranted"];
                Login(selectedRoleIdToBeGrant);
                return new EmptyResult();
            }
            ViewBag.IsRoleSelection = false;
            string userName = model.UserName;
            string password = model.Password;

            if (!ModelState.IsValid)
            {
                return View(model);
            }
            if (ModelState.IsValid)
            {
                VGAuthenticationState state = VGSecurityManager.Authenticate(userName, password, VGAuthenticationMode.Domain);


                if (state.IsFailed)
                {
                    // Bad login.
                    VGFormsAuthentication.SignOut();
                    // When a password change is required, no model error is added and control
                    // falls through to the redirect to Home.
                    if (state.MustChangePasswordAtNextLogon)
                    {
                        VGFormsAuthentication.SignOut();
                    }
                    else
                    {
                        // Try to get the failure message.
                        string failureMessage = GetFailureMessage(state);
                        ModelState.AddModelError("", failureMessage);

                        return View();
                    }
                }
                else
                {
                    // Kept for Login and ChangePassword on later requests.
                    Session["UserName"] = userName;
                    Session["Password"] = password;
                    // Get the granted roles
                    var roles = VGSecurityManager.Principal.Roles;
                    // With one or more roles, the role list is shown. Sign-in is only held while
                    // the list is built and is signed out again before the view returns.
                    if (roles.Length >= 1)
                    {
                        ViewBag.IsRoleSelection = true;
                        Session["IsRoleSelected"] = true;
                        VGFormsAuthentication.SignIn();
                        LogOnModel viewModel = new LogOnModel();
                        var listOfRoles = VGSecurityManager.Principal.Roles;
                        string idRoleSelected = listOfRoles[0].Id.ToString();

                        // Item values are RepositoryId, the key OnPermissionsLoading compares
                        // against the selected role.
                        viewModel.Roles = new SelectList(listOfRoles, "RepositoryId", "Name", idRoleSelected);
                        VGFormsAuthentication.SignOut();
                        return View(viewModel);
                    }

                    // With no roles the user is signed in directly and redirected to Home.
                    VGFormsAuthentication.SignIn();
                }
            }
            return RedirectToAction("Index", "Home");
        }

        /// <summary>
        /// Get the message obtained from authorization state.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <returns>The message.</returns>
        private string GetFailureMessage(VGAuthenticationState state)
        {
            // Checks run in order and the first match wins. For example, an invalid credential
            // that is not the last bad login matches nothing and gets the generic message.
            if (state.IsCredentialInvalid && state.IsLastBadLogin)
            {
                return "Invalid user or password. The next bad login will lock your account.";
            }
            else if (state.IsUserNotAuthorized)
            {
                return "You are not authorized to log on to this application.";
            }
            else if (state.IsUserAccountExpired)
            {
                return "Your account is no more valid. Contact your administrator.";
            }
            else if (state.IsUserAccountNotYetAvailable)
            {
                return "Your account is not yet available.";
            }
            else if (state.IsUserAccountLockedOut)
            {
                return "Your account is locked. Contact your administrator.";
            }
            else if (state.IsNotApproved)
            {
                return "Your account is not approved. Contact your administrator.";
            }
            else if (state.MustChangePasswordAtNextLogon)
            {
                return "Must change password at next logon";
            }

            return "Invalid user or password.";
        }

        // GET: /Account/LogOut
        public ActionResult LogOut()
        {
            VGFormsAuthentication.SignOut();

            return RedirectToAction("Index", "Home");
        }

        // GET: /Account/ChangePassword
        public ActionResult ChangePassword()
        {
            return View();
        }

        // POST: /Account/ChangePassword
        [HttpPost]
        public ActionResult ChangePassword(ChangePasswordModel model)
        {
            // Convert.ToString yields an empty string when no user name is in session.
            string userName = Convert.ToString(Session["UserName"]);
            string oldPassword = model.Password;
            string newPassword = model.NewPassword;

            VGSecurityManager.Runtime.Membership.ChangePassword(userName, oldPassword, newPassword);
            return View();
        }

        /// <summary>
        /// When a role is selected, e.Roles is replaced by a one-element array holding the role
        /// whose RepositoryId matches. If none matches, the roles stay unchanged. With no
        /// selection, the status becomes RestrictedAccess.
        /// </summary>
        private void OnPermissionsLoading(Object sender, VGPermissionsLoadingEventArgs e)
        {
            string selectedRoleId = Convert.ToString(Session["SelectedRole"]);
            Guid selectedRoleKey;
            if (!string.IsNullOrEmpty(selectedRoleId))
            {
                selectedRoleKey = new Guid(selectedRoleId);

                foreach (Talmerex.VisualGuard.Security.Membership.VGRole item in e.Roles)
                {
                    if (item.RepositoryId == selectedRoleKey)
                    {
                        Talmerex.VisualGuard.Security.Membership.VGRole[] index = { item };
                        e.Roles = index;
                        break;
                    }
                }
            }
            else
            {
                e.Status = VGAuthorizationStatus.RestrictedAccess;
            }
        }
    }
}
