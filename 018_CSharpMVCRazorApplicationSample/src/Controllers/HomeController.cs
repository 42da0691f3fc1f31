/*
 * Serves the home page only to authenticated users: the Authorize attribute makes MVC return an
 * unauthorized result instead of the view for anonymous requests.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Talmerex.VisualGuard.Security;
using System.Web.Security;
using System.Linq.Expressions;
using System.Web.UI;
using Talmerex.VisualGuard.Security.WebForm;
using Talmerex.VisualGuard.Security.Membership;
using CSharpMVCRazorApplicationSample.Models;

namespace CSharpMVCRazorApplicationSample.Controllers
{
    public class HomeController : Controller
    {
        [Authorize]
        public ActionResult Index()
        {
            return View();
        }
    }
}
