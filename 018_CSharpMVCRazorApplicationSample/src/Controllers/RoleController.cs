/*
 * Lets a signed-in user pick one of their roles and reloads security with that choice. GET Index
 * renders a role dropdown once a choice is stored in session. POST Index stores the chosen role
 * Guid, hooks OnPermissionsLoading around one LoadSecurity call to narrow the loaded roles, then
 * signs in, writes a role cookie and redirects home. The session keys SelectedRole and UserName
 * link these steps.
 */
using System.Web.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.WebForm;
using CSharpMVCRazorApplicationSample.Models;

namespace CSharpMVCRazorApplicationSample.Controllers
{
    public class RoleController : Controller
    {
        public ActionResult Index()
        {
            // A null return makes MVC produce an empty result, so nothing renders when there is no
            // principal or no stored role.
            if (VGSecurityManager.Principal != null)
            {
                if (Session["SelectedRole"]!=null)
                {
                    List<SelectItemModel> roles = new List<SelectItemModel>();
                    VGMembershipUser currentUser = VGSecurityManager.Runtime.Membership.GetUser();
                    foreach(VGRole role in VGSecurityManager.Runtime.Roles.GetRolesForUser(currentUser))
                    {
                        // Only roles shared across applications or owned by the running
                        // application are offered, and membership manager roles are left out.
                        if(role.IsSharedRole || role.ApplicationId == VGSecurityManager.Runtime.ApplicationId)
                        {
                            if (!role.IsMembershipManagerRole)
                            {
                                roles.Add(new SelectItemModel() { Id = role.RepositoryId.ToString(), Name = role.Name });
                            }
                        }
                    }
                    // Session holds a Guid, so its string form matches the RepositoryId strings
                    // used as item Ids, which lets the dropdown preselect the stored role.
                    ViewBag.SelectedValue = Session["SelectedRole"].ToString();
                    return PartialView("~/Views/Shared/_rolesListPartial.cshtml", roles.AsEnumerable());
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Retrieves the shared and own roles of the sample application, without the membership manager roles.
        /// </summary>
        /// <returns>
        /// The roles of the sample application.
        /// </returns>
        VGRoleCollection GetRoles()
        {
            var applicationGuid = new Guid("982a23d1-dcdb-4d52-bf98-07360ef0775e");
            VGApplication application = VGSecurityManager.Runtime.Application.GetApplication(applicationGuid); ;

            // Shared roles are fetched even when the application lookup returns null. Own roles
            // are added and membership manager roles removed only when the application is found.
            VGRoleCollection managedRoles = VGSecurityManager.Runtime.Roles.GetAllSharedRolesAsCollection(application);

            if (application != null)
            {
                VGRoleCollection roles = VGSecurityManager.Runtime.Roles.GetAllRolesAsCollection(application);
                managedRoles.AddRange(roles);
                managedRoles.RemoveAll(role => role.IsMembershipManagerRole);
            }

            return managedRoles;
        }

        [HttpPost]
        public ActionResult Index(FormCollection collection)
        {      
            string selectedValue = collection["ddlRoles"];

            //we save in session the current role selected
            if (!string.IsNullOrEmpty(selectedValue))
            {
                // The Guid constructor throws FormatException if the posted value is not a Guid.
                // An empty value keeps any earlier selection in session.
                var selectedRoleGUID = new Guid(selectedValue);
                //used to remember the last role selected after login
                Session["SelectedRole"] = selectedRoleGUID;
            }
            
            // Session must already hold UserName, or ToString throws NullReferenceException.
            string userName =  Session["UserName"].ToString();
            // The handler is attached only around this one LoadSecurity call. Removing a new
            // delegate instance works because delegates compare by target and method.
            VGSecurityManager.Runtime.PermissionsLoading += new VGPermissionsLoadingEventHandler(OnPermissionsLoading);
            VGAuthorizationState authenticationState = VGSecurityManager.LoadSecurity(userName, VGAuthenticationMode.Explicit, true);
            VGSecurityManager.Runtime.PermissionsLoading -= new VGPermissionsLoadingEventHandler(OnPermissionsLoading);

            if (!authenticationState.IsFailed)
            {
                // After sign-in, the CurrentRole cookie stores the Id of the principal's first
                // role. Indexing [0] needs at least one loaded role.
                VGFormsAuthentication.SignIn();

                //used to change the current role selected list           
                HttpCookie rememberCurrentRoleCookie = new HttpCookie("CurrentRole", VGSecurityManager.Principal.Roles[0].Id.ToString());
                Response.Cookies.Add(rememberCurrentRoleCookie);
            }
            
            // The redirect is written straight to the response, so the null return carries no
            // view. Failed loads also land on Home/Index.
            ControllerContext.HttpContext.Response.Redirect("~/Home/Index");
            return null;
        }
        /// <summary>
        /// Called when permissions loading.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Talmerex.VisualGuard.Security.VGPermissionsLoadingEventArgs"/> instance containing the event data.</param>
        private void OnPermissionsLoading(object sender, VGPermissionsLoadingEventArgs e)
        {
            // Convert.ToString maps a missing session entry to an empty string. Example: if the
            // stored Guid matches the second of three roles, e.Roles becomes a one-element array
            // holding that role; with no match, the roles stay as loaded.
            string selectedRole = Convert.ToString(Session["SelectedRole"]);
            if (!string.IsNullOrEmpty(selectedRole))
            {
                var selectedRoleGUID = new Guid(selectedRole);
                foreach (VGRole role in e.Roles)
                {
                    if (role.RepositoryId == selectedRoleGUID)
                    {
                        e.Roles = new VGRole[1] { role };
                        break;
                    }
                }
            }
            else
                e.Status = VGAuthorizationStatus.UserRolesNotSelected;
        }
    }
}
