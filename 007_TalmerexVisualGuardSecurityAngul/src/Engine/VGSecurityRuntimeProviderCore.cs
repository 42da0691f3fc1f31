using System;
using System.Security.Claims;
using System.Text;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.WebForm.Core;

namespace Talmerex.VisualGuard.Security.Angular.Engine
{
    /// <summary>
    /// Gives VGSecurityManager the runtime of the user of the current request: the client sends
    /// its session token (the principal's VGToken as JSON, Base64-encoded) in the VGToken header;
    /// the runtime loaded for a token is kept for the next requests with it.
    /// </summary>
    public class VGSecurityRuntimeProviderCore : VGIRuntimeProvider
    {
        public const string TokenHeader = "VGToken";

        private readonly IHttpContextAccessor httpContextAccessor;
        private readonly VGSessionRuntimeCache cache;

        public VGSecurityRuntimeProviderCore(IHttpContextAccessor httpContextAccessor)
        {
            this.httpContextAccessor = httpContextAccessor ?? throw new ArgumentNullException("httpContextAccessor");
            // One cache per provider instance, so runtimes are shared only by requests served
            // through this provider.
            cache = new VGSessionRuntimeCache(TimeSpan.FromMinutes(20));
        }

        public VGSecurityRuntime GetSecurityRuntime()
        {
            HttpContext context = httpContextAccessor.HttpContext;
            return context == null ? null : GetRuntime(context);
        }

        /// <summary>The header value a client sends for the principal (null when it has no token).</summary>
        public static string GetTokenText(VGIPrincipal principal)
        {
            VGToken token = principal == null ? null : principal.Token;
            if (token == null)
            {
                return null;
            }
            // This must stay the exact inverse of ReadToken (JSON, then UTF-8, then Base64), or
            // clients' headers will not decode.
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(token)));
        }

        internal VGSecurityRuntime GetRuntime(HttpContext context)
        {
            string token = context.Request.Headers[TokenHeader];
            if (string.IsNullOrEmpty(token))
            {
                return null;
            }
            // The cache is keyed by the raw header text, so a cached token is returned without
            // being decoded or reloaded again.
            VGSecurityRuntime runtime = cache.Get(token);
            if (runtime != null)
            {
                return runtime;
            }

            VGToken vgToken = ReadToken(token);
            if (vgToken == null || string.IsNullOrEmpty(vgToken.Data))
            {
                return null;
            }

            // A runtime of its own for the user, on the repository of the site's default runtime.
            runtime = new VGSecurityRuntime(VGSecurityManager.DefaultRuntime.ConfigurationFile);
            // A refused token is never cached, so every request that sends it loads the security
            // again.
            if (runtime.LoadSecurity(vgToken).IsFailed || runtime.Principal == null)
            {
                VGTrace.WriteVerbose("VGSecurityRuntimeProviderCore > the session token of '" + vgToken.UserName + "' was refused.");
                // The runtime is disposed here because nothing else holds it once it is refused.
                runtime.Dispose();
                return null;
            }
            SetInCache(token, runtime);
            return runtime;
        }

        /// <summary>Keeps the runtime for the requests with the token, until the session token expires.</summary>
        internal void SetInCache(string token, VGSecurityRuntime runtime)
        {
            // The token is decoded again only to read its expiry. A header that will not decode is
            // stored with DateTime.MinValue as its expiry.
            VGToken vgToken = ReadToken(token);
            cache.Set(token, runtime, vgToken == null ? DateTime.MinValue : VGAuthenticationToken.GetExpiry(vgToken.Data));
        }

        private static VGToken ReadToken(string token)
        {
            try
            {
                return JsonConvert.DeserializeObject<VGToken>(Encoding.UTF8.GetString(Convert.FromBase64String(token)));
            }
            catch (Exception ex)
            {
                // A malformed header is traced and handled like a missing token instead of failing
                // the request.
                VGTrace.TraceException(new InvalidOperationException("VGSecurityRuntimeProviderCore > the VGToken header is not a session token", ex));
                return null;
            }
        }
    }
}
