using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.CraftSystem.Cache.SubCache;

namespace Talmerex.VisualGuard.Security.WebForm
{
    /// <summary>
    /// What the site modules share (SharePoint, CRM): the site's settings, the session token's cookie,
    /// the details of the client's request, the runtime's trace file and the security of a page.
    /// </summary>
    public class VGHttpModule
    {
        /// <summary>Name of the cookie (and query-string value "vgtoken") that carries a session token.</summary>
        public const string TokenCookieName = "VGToken";

        private const string TokenQueryName = "vgtoken";
        private static readonly object syncRoot = new object();

        /// <summary>The site's VGWebConfiguration section (its defaults until LoadInitializeConfig reads it).</summary>
        public static VGWebConfiguration _vgWebConfig = new VGWebConfiguration();

        /// <summary>Sends the runtime's trace to the site's trace file (traceFile of the section), once.</summary>
        public static void AttachTraceListener()
        {
            lock (syncRoot)
            {
                if (VGTrace.DefaultListener != null)
                {
                    return;
                }
                VGWebConfiguration config = ReadSection();
                if (config == null || string.IsNullOrEmpty(config.TraceFile))
                {
                    return;
                }
                string path = Path.IsPathRooted(config.TraceFile) ? config.TraceFile : Path.Combine(HttpRuntime.AppDomainAppPath ?? string.Empty, config.TraceFile);
                TextWriterTraceListener listener = new TextWriterTraceListener(path, "VGTrace");
                Trace.AutoFlush = true;
                VGTrace.DefaultListener = listener;
            }
        }

        /// <summary>
        /// Reads the site's VGWebConfiguration section and puts its excluded pages into the runtime's
        /// web cache (as patterns over app-relative paths, case ignored), once per runtime.
        /// </summary>
        public static void LoadInitializeConfig(VGSecurityRuntime runtime)
        {
            if (runtime == null)
            {
                throw new ArgumentNullException("runtime");
            }
            lock (syncRoot)
            {
                VGWebConfiguration config = ReadSection();
                if (config != null)
                {
                    _vgWebConfig = config;
                }
                VGCraftWebCache cache = runtime.Cache.WebCache;
                if (cache.ExcludePages.Count == 0)
                {
                    foreach (string page in _vgWebConfig.GetExcludePages())
                    {
                        cache.ExcludePages.Add(ToPattern(page));
                    }
                }
            }
        }

        /// <summary>The session token the request carries (query string "vgtoken", else the cookie), or null.</summary>
        public static string GetVGToken(HttpContext context)
        {
            if (context == null || context.Request == null)
            {
                return null;
            }
            string token = context.Request.QueryString[TokenQueryName];
            if (string.IsNullOrEmpty(token))
            {
                HttpCookie cookie = context.Request.Cookies[TokenCookieName];
                token = cookie == null ? null : cookie.Value;
            }
            return string.IsNullOrEmpty(token) ? null : token;
        }

        /// <summary>Keeps the session token in the response's cookie, so the next requests sign in with it.</summary>
        public static void SetVGTokenToCookie(HttpContext context, string token)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }
            HttpCookie cookie = new HttpCookie(TokenCookieName, token);
            cookie.HttpOnly = true;
            cookie.Path = context.Request.ApplicationPath;
            context.Response.Cookies.Set(cookie);
        }

        /// <summary>The details of the client's request given to the runtime with its identity: address and browser.</summary>
        public static string GetDetailsToken(HttpContext context)
        {
            if (context == null || context.Request == null)
            {
                return null;
            }
            return context.Request.UserHostAddress + "|" + context.Request.UserAgent;
        }

        /// <summary>Makes the module's runtime the one VGSecurityManager gives outside a request.</summary>
        public static void SetDefaultRuntime(VGSecurityRuntime runtime)
        {
            VGSecurityManager.DefaultRuntime = runtime;
        }

        /// <summary>Applies the security actions of the runtime's principal to the page.</summary>
        public static void SetSecurityPage(VGSecurityRuntime runtime, Page page)
        {
            if (runtime == null)
            {
                throw new ArgumentNullException("runtime");
            }
            if (page == null)
            {
                throw new ArgumentNullException("page");
            }
            runtime.SetSecurity(page);
        }

        private static VGWebConfiguration ReadSection()
        {
            return WebConfigurationManager.GetSection("VGWebConfiguration") as VGWebConfiguration;
        }

        private static Regex ToPattern(string page)
        {
            string pattern = "^" + Regex.Escape(page).Replace("\\*", ".*") + "$";
            return new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        }
    }
}
