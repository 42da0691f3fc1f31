/*
 * Handles application events for a web app secured with VisualGuard. When permissions load, it
 * picks the single role that applies to a user who holds several, using a role id from a cookie
 * under Forms authentication. Once security loads, it writes a user-specific value into a
 * permission attribute. Each request re-subscribes a password validator to the static
 * ValidatingPassword event, and application end unsubscribes it. The validator rejects passwords
 * that contain any of a fixed set of substrings or the user name.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.SessionState;
using Talmerex.VisualGuard.Security;

namespace CSharpWebApplicationSample
{
    public class Global : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets e.Status only in the branches below. A single role, or several roles under a
        /// non-Forms authentication mode, leaves the roles and status as they arrived. Under Forms
        /// mode with several roles, a missing cookie or an id matching no role ends in
        /// MultipleRoleDefinitionFailure.
        /// </summary>
        void VGModule_PermissionLoading(object sender, VGPermissionsLoadingEventArgs e)
        {
            if (e.Roles.Length == 0)
            {
                e.Status = VGAuthorizationStatus.NoRolesFound;
            }
            else if (e.Roles.Length > 1 
                && ((AuthenticationSection)ConfigurationManager.GetSection("system.web/authentication")).Mode == AuthenticationMode.Forms)
            {
                HttpCookie httpCookie = HttpContext.Current.Request.Cookies["CurrentRole"];
                if (httpCookie != null)
                {
                    Guid currentRoleId;
                    try
                    {
                        // The Guid constructor throws on text that is not in a Guid format, so a
                        // malformed cookie ends in MultipleRoleDefinitionFailure rather than an
                        // exception.
                        currentRoleId = new Guid(httpCookie.Value);
                    }
                    catch
                    {
                        e.Status = VGAuthorizationStatus.MultipleRoleDefinitionFailure;
                        return;
                    }

                    foreach (VGGrantedRole role in e.Roles)
                    {
                        if (role.Id == currentRoleId)
                        {
                            // Narrows the role list to the one granted role whose Id equals the
                            // cookie value, so later checks see only that role.
                            e.Roles = new Talmerex.VisualGuard.Security.Membership.VGRole[] { (Talmerex.VisualGuard.Security.Membership.VGRole)role };
                            e.Status = VGAuthorizationStatus.UsingDefaultRole;
                            return;
                        }
                    }
                }

                e.Status = VGAuthorizationStatus.MultipleRoleDefinitionFailure;
            }
        }

        void VGModule_SecurityLoaded(object sender, VGSecurityLoadedEventArgs e)
        {
            // Without a principal nothing is written. Otherwise the attribute value ends with the
            // current identity's name.
            if (e.Principal == null)
            {
                return;
            }
            VGIPermission permission;
            if (e.Principal.TryGetPermission(@"\Samples\Permission with argument", out permission))
            {
                permission.Attributes.GetAttributeByName("My Argument").Value = "Argument for the user: " + e.Principal.Identity.Name;
            }
        }

        protected void Session_Start(object sender, EventArgs e)
        {
        }

        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
            // Removing before adding keeps at most one subscription of this application instance's
            // handler on the static event, however many requests the instance serves.
            VGSecurityManager.ValidatingPassword -= new VGValidatePasswordEventHandler(OnValidatingPassword);
            VGSecurityManager.ValidatingPassword += new VGValidatePasswordEventHandler(OnValidatingPassword);
        }

        void OnValidatingPassword(object sender, VGValidatePasswordEventArgs e)
        {
           string[] deniedPartOfPassword = 
            {
                "password",
                "examplesoft",
                "aaa",
                "bbb",
                "ccc",
                e.UserName
            };

            foreach (string deniedString in deniedPartOfPassword)
            {
                // Matching is a case-insensitive substring test under the current culture, and the
                // first hit cancels the validation. For user bob, the password Bob77 contains bob
                // and is rejected, and so is xaaay because it contains aaa.
                if (e.Password.IndexOf(deniedString, 0, StringComparison.CurrentCultureIgnoreCase)>=0)
                {
                    e.Cancel = true;
                    e.FailureInformation = new Exception("The password supplied is invalid. The password must supplied to the password policy requirements. \\r\\n " 
                            + "Invalid Passwords are : 'password', 'examplesoft', 'aaa', 'bbb','ccc','"+ e.UserName + "'");

                    return;
                }
            }
        }

        protected void Application_AuthenticateRequest(Object sender, EventArgs e)
        {
        }

        protected void Application_Error(Object sender, EventArgs e)
        {
        }

        protected void Session_End(Object sender, EventArgs e)
        {
        }

        protected void Application_End(Object sender, EventArgs e)
        {
            // Detaches the handler so the static event no longer refers to this application
            // instance.
            VGSecurityManager.ValidatingPassword -= new VGValidatePasswordEventHandler(OnValidatingPassword);
        }
    }
}
