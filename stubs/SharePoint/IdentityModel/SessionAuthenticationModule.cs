// Stand-in for Windows Identity Foundation 3.5 (Microsoft.IdentityModel), which SharePoint builds on: only the members the SharePoint module calls.
using System;
using System.Web;

namespace Microsoft.IdentityModel.Web
{
    /// <summary>Keeps a claims user's session in the "FedAuth" cookie.</summary>
    public class SessionAuthenticationModule
    {
        public const string CookieName = "FedAuth";

        /// <summary>Ends the session: the response removes the session cookie.</summary>
        public void SignOut()
        {
            HttpContext context = HttpContext.Current;
            if (context == null)
            {
                return;
            }
            HttpCookie cookie = new HttpCookie(CookieName, string.Empty);
            cookie.Expires = DateTime.UtcNow.AddYears(-1);
            context.Response.Cookies.Set(cookie);
        }
    }
}
