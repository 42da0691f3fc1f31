/*
 * Guards the API under /api/vgangularsecurity/ as an MVC authorization filter, and leaves all
 * other paths alone. A request with the VGAnonymous header passes unless it targets one of the two
 * getdata test endpoints. Otherwise a 401 result is set when neither the ASP.NET user nor the
 * principal of VisualGuard's current runtime is authenticated. Any exception during these checks
 * becomes a 500 result.
 */
using System;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.Angular
{
    /// <summary>
    /// The VGAnonymous attribute prevents anonymous requests
    /// </summary>
    public class VGAnonymousAttribute : Attribute, IAuthorizationFilter
    {
        private const string API_URL = "/api/vgangularsecurity/";
        private const string TestAPI_URL = "/api/vgangularsecurity/getdata";
        private const string TestAPI_URL2 = "/api/vgangularsecurity/getdata2";
        private const string AnonymousRequestHeader = "VGAnonymous";

        /// <summary>
        /// OnAuthorization event
        /// </summary>
        /// <param name="filterContext">The filter context</param>
        public void OnAuthorization(AuthorizationFilterContext filterContext)
        {
            try
            {
                var context = filterContext.HttpContext;
                if (context == null || context.Request == null)
                {
                    VGTrace.WriteVerbose("VGAnonymous > OnAuthorization returns as context or context.request is null.");
                    return;
                }

                if (context.Request.Path.HasValue)
                {
                    // The prefix match ignores case, so "/API/VGAngularSecurity/x" is checked too.
                    // A path such as "/api/other" leaves Result unset, so the request proceeds.
                    if (context.Request.Path.Value.StartsWith(API_URL, StringComparison.OrdinalIgnoreCase))
                    {
                        // Only the header's presence counts, and its value is never read. The
                        // getdata and getdata2 endpoints still need an authenticated user even
                        // when the header is sent.
                        if (HasAnonymousRequestHeader(context) && !IsTestAPI(context))
                        {
                            VGTrace.WriteVerbose("VGAnonymous > OnAuthorization HasAnonymousRequestHeader() found true.");
                            return;
                        }

                        var runtime = VGSecurityManager.Runtime;
                        // Either identity is enough to pass: the request's ASP.NET user or the
                        // authenticated principal of the VisualGuard runtime.
                        if (!context.User.Identity.IsAuthenticated && !(runtime.Principal != null && runtime.Principal.Identity != null && runtime.Principal.Identity.IsAuthenticated))
                        {
                            filterContext.Result = new StatusCodeResult(401);
                            VGTrace.WriteVerbose("VGAnonymous > OnAuthorization context.User.Identity.IsAuthenticated is false, 401 StatusCodeResult is set.");
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // A failure in the checks denies the request instead of letting it through
                // unfiltered.
                filterContext.Result = new StatusCodeResult(500);
                VGTrace.TraceException(new Exception("VGAnonymous > OnAuthorization exception", Ex));
            }
        }

        private bool HasAnonymousRequestHeader(HttpContext context)
        {
            if (context.Request.Headers == null)
            {
                return false;
            }

            if (!context.Request.Headers.ContainsKey(AnonymousRequestHeader))
            {
                return false;
            }

            return true;
        }

        private bool IsTestAPI(HttpContext context)
        {
            if (context.Request.Headers == null)
            {
                return false;
            }

            // Trailing slashes are trimmed first, so ".../getdata/" matches. Because EndsWith is
            // used, a longer path ending in either URL matches as well.
            if (!context.Request.Path.Value.TrimEnd('/').EndsWith(TestAPI_URL, StringComparison.OrdinalIgnoreCase) &&
                !context.Request.Path.Value.TrimEnd('/').EndsWith(TestAPI_URL2, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            return true;
        }
    }
}
