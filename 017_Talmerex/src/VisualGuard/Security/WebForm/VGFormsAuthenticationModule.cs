using System;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.WebForm
{
    /// <summary>
    /// HTTP module of a Web Forms site signed in with forms authentication: each request gets a runtime
    /// of its own on the site's repository (VisualGuardConfiguration.config in the site's folder);
    /// the forms ticket's user gets his roles and permissions in it, as the request's user, and the
    /// security actions are applied to the page. The roles chosen at sign-in are kept in a cookie, so
    /// that the next requests load the same ones.
    /// </summary>
    public class VGFormsAuthenticationModule : IHttpModule
    {
        /// <summary>Name of the cookie that keeps the ids of the roles chosen at sign-in.</summary>
        public const string RolesCookieName = "VGRoles";

        private const string RuntimeKey = "#VGRUNTIME#";
        private static readonly object syncRoot = new object();
        private static bool providerAdded;

        /// <summary>Raised before the permissions of the request's user are loaded: a handler may narrow the roles or refuse.</summary>
        public event VGPermissionsLoadingEventHandler PermissionLoading;

        /// <summary>Raised once the request's user has his roles and permissions.</summary>
        public event VGSecurityLoadedEventHandler SecurityLoaded;

        public void Init(HttpApplication application)
        {
            VGHttpModule.AttachTraceListener();
            lock (syncRoot)
            {
                if (!providerAdded)
                {
                    VGHttpModule.LoadInitializeConfig(VGSecurityManager.DefaultRuntime);
                    VGSecurityManager.AddRuntimeProvider(new RequestRuntimeProvider(), int.MaxValue);
                    providerAdded = true;
                }
            }
            application.PostAuthenticateRequest += OnPostAuthenticateRequest;
            application.PreRequestHandlerExecute += OnPreRequestHandlerExecute;
            application.EndRequest += OnEndRequest;
        }

        public void Dispose()
        {
        }

        /// <summary>The runtime of the request (created on first use), or null outside a request.</summary>
        public static VGSecurityRuntime GetSecurityRuntime(HttpContext context)
        {
            if (context == null)
            {
                return null;
            }
            VGSecurityRuntime runtime = context.Items[RuntimeKey] as VGSecurityRuntime;
            if (runtime == null)
            {
                runtime = new VGSecurityRuntime(VGSecurityManager.DefaultRuntime);
                context.Items[RuntimeKey] = runtime;
            }
            return runtime;
        }

        private void OnPostAuthenticateRequest(object sender, EventArgs e)
        {
            HttpContext context = ((HttpApplication)sender).Context;
            IPrincipal user = context.User;
            if (user == null || user.Identity == null || !user.Identity.IsAuthenticated || !(user.Identity is FormsIdentity))
            {
                return;
            }
            VGSecurityRuntime runtime = GetSecurityRuntime(context);
            Guid[] chosenRoles = ReadChosenRoles(context);
            VGPermissionsLoadingEventHandler handler = delegate (object s, VGPermissionsLoadingEventArgs args)
            {
                if (chosenRoles.Length > 0 && args.Roles != null)
                {
                    VGRole[] kept = args.Roles.Where(r => chosenRoles.Contains(r.RepositoryId)).ToArray();
                    if (kept.Length > 0)
                    {
                        args.Roles = kept;
                    }
                }
                PermissionLoading?.Invoke(this, args);
            };
            runtime.PermissionsLoading += handler;
            VGAuthorizationState state;
            try
            {
                state = runtime.LoadSecurity(user.Identity.Name, VGAuthenticationMode.Hashed, true);
            }
            finally
            {
                runtime.PermissionsLoading -= handler;
            }
            if (state.IsFailed || runtime.Principal == null)
            {
                // The ticket's user is refused here: the request goes on as an anonymous one.
                context.User = new GenericPrincipal(new GenericIdentity(string.Empty), new string[0]);
                Thread.CurrentPrincipal = context.User;
                return;
            }
            context.User = runtime.Principal;
            Thread.CurrentPrincipal = runtime.Principal;
            SecurityLoaded?.Invoke(this, new VGSecurityLoadedEventArgs(runtime.Principal));
        }

        private void OnPreRequestHandlerExecute(object sender, EventArgs e)
        {
            HttpContext context = ((HttpApplication)sender).Context;
            Page page = context.Handler as Page;
            if (page == null || !VGSecurityManager.AllowAutomaticInterception)
            {
                return;
            }
            VGSecurityRuntime runtime = GetSecurityRuntime(context);
            page.InitComplete += delegate
            {
                if (runtime.Principal != null)
                {
                    VGHttpModule.SetSecurityPage(runtime, page);
                }
            };
        }

        private void OnEndRequest(object sender, EventArgs e)
        {
            HttpContext context = ((HttpApplication)sender).Context;
            if (Array.IndexOf(context.Response.Cookies.AllKeys, FormsAuthentication.FormsCookieName) < 0)
            {
                return;
            }
            HttpCookie ticket = context.Response.Cookies[FormsAuthentication.FormsCookieName];
            VGSecurityRuntime runtime = context.Items[RuntimeKey] as VGSecurityRuntime;
            HttpCookie roles = new HttpCookie(RolesCookieName);
            roles.HttpOnly = true;
            roles.Path = ticket.Path;
            if (!string.IsNullOrEmpty(ticket.Value) && runtime != null && runtime.Principal != null)
            {
                // Signed in: keep the roles the user is signed in with.
                roles.Value = string.Join(",", runtime.Principal.Roles.Select(r => r.RepositoryId.ToString()));
            }
            else
            {
                roles.Expires = DateTime.UtcNow.AddYears(-1);
            }
            context.Response.Cookies.Set(roles);
        }

        private static Guid[] ReadChosenRoles(HttpContext context)
        {
            HttpCookie cookie = context.Request.Cookies[RolesCookieName];
            if (cookie == null || string.IsNullOrEmpty(cookie.Value))
            {
                return new Guid[0];
            }
            return cookie.Value.Split(',').Select(v => { Guid id; return Guid.TryParse(v, out id) ? id : Guid.Empty; }).Where(id => id != Guid.Empty).ToArray();
        }

        private sealed class RequestRuntimeProvider : VGIRuntimeProvider
        {
            public VGSecurityRuntime GetSecurityRuntime()
            {
                return VGFormsAuthenticationModule.GetSecurityRuntime(HttpContext.Current);
            }
        }
    }
}
