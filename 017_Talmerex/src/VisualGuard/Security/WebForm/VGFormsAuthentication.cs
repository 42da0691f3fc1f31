using System;
using System.Security.Principal;
using System.Web;
using System.Web.Security;

namespace Talmerex.VisualGuard.Security.WebForm
{
    /// <summary>
    /// Forms sign-in of a secured site: the forms ticket follows the runtime's principal, and a request
    /// without one is sent to the login page.
    /// </summary>
    public static class VGFormsAuthentication
    {
        /// <summary>
        /// With an authenticated principal in the current runtime: issues its forms ticket (the caller
        /// then shows its page or sends the browser on). Without one: sends the browser to the login
        /// page (unless it is there already).
        /// </summary>
        public static void SignIn()
        {
            HttpContext context = HttpContext.Current;
            if (context == null)
            {
                return;
            }
            VGIPrincipal principal = VGSecurityManager.Runtime.Principal;
            if (principal != null && principal.Identity != null && principal.Identity.IsAuthenticated)
            {
                SignIn(principal, false);
                return;
            }
            string loginUrl = VirtualPathUtility.ToAbsolute(FormsAuthentication.LoginUrl);
            if (string.Equals(context.Request.Path, loginUrl, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            Redirect(context, loginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(context.Request.RawUrl));
        }

        /// <summary>Issues the forms ticket of the principal (a cookie that outlives the session when persistent).</summary>
        public static void SignIn(IPrincipal principal, bool createPersistentCookie)
        {
            if (principal == null || principal.Identity == null || string.IsNullOrEmpty(principal.Identity.Name))
            {
                throw new ArgumentException("the principal has no name to sign in with", "principal");
            }
            FormsAuthentication.SetAuthCookie(principal.Identity.Name, createPersistentCookie);
        }

        /// <summary>Logs the current runtime off, removes the forms ticket and the session token's cookie.</summary>
        public static void SignOut()
        {
            VGSecurityManager.Runtime.Logout();
            HttpContext context = HttpContext.Current;
            if (context == null)
            {
                return;
            }
            FormsAuthentication.SignOut();
            if (context.Request.Cookies[VGHttpModule.TokenCookieName] != null)
            {
                HttpCookie cookie = new HttpCookie(VGHttpModule.TokenCookieName, string.Empty);
                cookie.Expires = DateTime.UtcNow.AddYears(-1);
                cookie.Path = context.Request.ApplicationPath;
                context.Response.Cookies.Set(cookie);
            }
        }

        private static void Redirect(HttpContext context, string url)
        {
            context.Response.Redirect(url, false);
            if (context.ApplicationInstance != null)
            {
                context.ApplicationInstance.CompleteRequest();
            }
        }
    }
}
