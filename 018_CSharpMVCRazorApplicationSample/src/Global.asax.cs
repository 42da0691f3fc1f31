/*
 * Application startup for the MVC site. It registers areas, adds a global HandleErrorAttribute
 * filter, and maps the default controller/action/id route with Home/Index as defaults.
 */
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Talmerex.VisualGuard.Security.WebForm;
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace CSharpMVCRazorApplicationSample
{
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            // Requests for .axd handlers bypass MVC routing.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            routes.MapRoute(
                "Default", // Route name
                "{controller}/{action}/{id}", // URL with parameters
                new { controller = "Home", action = "Index", id = UrlParameter.Optional } // Parameter defaults
            );

        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);

            // Any exception from constructing VGHttpModule is discarded so that startup continues.
            try
            {
                new VGHttpModule();
            }
            catch { }
        }
    }
}
