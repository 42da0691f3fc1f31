using System;
using System.Security.Principal;
using System.Web;
using Microsoft.IdentityModel.Claims;

namespace Talmerex.VisualGuard.Security.SharePoint.Example
{
    /// <summary>
    /// SharePoint's claims sign-in as the host does it before the VisualGuard module runs: the request's
    /// user (here given by the header X-SharePoint-User, an encoded claim) becomes a claims identity.
    /// </summary>
    public class ClaimsUserModule : IHttpModule
    {
        public const string UserHeader = "X-SharePoint-User";

        public void Init(HttpApplication context)
        {
            context.AuthenticateRequest += (sender, e) =>
            {
                HttpContext httpContext = ((HttpApplication)sender).Context;
                string user = httpContext.Request.Headers[UserHeader];
                if (!string.IsNullOrEmpty(user))
                {
                    httpContext.User = new GenericPrincipal(new ClaimsIdentity(user, "Forms"), new string[0]);
                }
            };
        }

        public void Dispose()
        {
        }
    }
}
