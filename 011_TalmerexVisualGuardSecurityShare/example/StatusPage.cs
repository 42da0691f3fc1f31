using System.Linq;
using System.Web.UI;
using Microsoft.SharePoint;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.SharePoint.Example
{
    /// <summary>The site's page: who the request's VisualGuard principal is and what SharePoint knows of the user.</summary>
    public class StatusPage : Page
    {
        protected override void Render(HtmlTextWriter writer)
        {
            VGIPrincipal principal = VGSecurityManager.Runtime.Principal;
            // A principal with an empty name is reported as none.
            if (principal == null || string.IsNullOrEmpty(principal.Identity.Name))
            {
                writer.WriteLine("VisualGuard principal: none");
            }
            else
            {
                writer.WriteLine("VisualGuard principal: " + principal.Identity.Name + " (roles: " + string.Join(", ", principal.Roles.Select(r => r.Name)) + ")");
                VGToken token = principal.Token;
                // Program's regex reads this line; changing its format breaks the token-only
                // request.
                writer.WriteLine("session token: " + (token == null ? "none" : token.Data));
            }
            // Needs a current SharePoint context for the request.
            SPWeb web = SPContext.Current.Web;
            foreach (SPUser user in web.AllUsers)
            {
                writer.WriteLine("SharePoint user: " + user.LoginName + " (levels: " + string.Join(", ", user.Roles.Cast<SPRole>().Select(r => r.Type)) + ")");
            }
        }
    }
}
