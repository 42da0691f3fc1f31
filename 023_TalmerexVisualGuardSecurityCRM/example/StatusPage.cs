/*
 * Answers every .aspx request of the example site, which web.config maps here. It writes the name
 * and role names of the runtime's current principal, or "none" when there is no principal or its
 * name is empty.
 */
using System.Linq;
using System.Web.UI;

namespace Talmerex.VisualGuard.Security.CRM.Example
{
    /// <summary>The site's page: who the request's VisualGuard principal is.</summary>
    public class StatusPage : Page
    {
        protected override void Render(HtmlTextWriter writer)
        {
            VGIPrincipal principal = VGSecurityManager.Runtime.Principal;
            if (principal == null || string.IsNullOrEmpty(principal.Identity.Name))
            {
                writer.WriteLine("VisualGuard principal: none");
            }
            else
            {
                writer.WriteLine("VisualGuard principal: " + principal.Identity.Name + " (roles: " + string.Join(", ", principal.Roles.Select(r => r.Name)) + ")");
            }
        }
    }
}
