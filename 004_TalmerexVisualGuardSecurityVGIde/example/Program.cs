using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Authentication.OpenIdConnect;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Talmerex.VisualGuard.Security.Examples;
using Talmerex.VisualGuard.Security.VGIdentityClient.Extension;

namespace Talmerex.VisualGuard.Security.VGIdentityClient.Example
{
    public static class Program
    {
        private const string Scheme = "visualguard.identityserver";

        public static void Main(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            IConfigurationSection settings = builder.Configuration.GetSection("VisualGuard");

            builder.Services.AddAuthentication(options =>
            {
                // Requests with no cookie are challenged by the VisualGuard scheme, so an
                // anonymous request to "/" is sent to the identity server's log-in form.
                options.DefaultScheme = CookieAuthenticationDefaults.AuthenticationScheme;
                options.DefaultChallengeScheme = Scheme;
            })
            .AddCookie(CookieAuthenticationDefaults.AuthenticationScheme)
            .AddVisualGuard(new VGClientAuthenticationOptions
            {
                Authority = settings["Authority"],
                ClientId = settings["ClientId"],
                ClientSecret = settings["ClientSecret"],
                RequireHttpsMetadata = false,
                GetClaimsFromUserInfoEndpoint = true,
                Scope = settings.GetSection("Scope").Get<List<string>>(),
                SignedOutRedirectUri = "/"
            });
            // The site is served over plain HTTP on the loopback address: the protocol's cookies
            // are marked secure only on HTTPS requests.
            builder.Services.PostConfigure<OpenIdConnectOptions>(Scheme, options =>
            {
                // Each nonce and correlation cookie takes the same policy, so that it is still
                // sent back on the plain-HTTP callback.
                options.NonceCookie.SecurePolicy = Microsoft.AspNetCore.Http.CookieSecurePolicy.SameAsRequest;
                options.CorrelationCookie.SecurePolicy = Microsoft.AspNetCore.Http.CookieSecurePolicy.SameAsRequest;
            });
            builder.Services.AddAuthorization();

            WebApplication app = builder.Build();
            // The client id and secret given here are the ones the client sends, so the token
            // endpoint accepts the client only while both read the same settings.
            new VGExampleIdentityServer("/identity", VGSecurityManager.DefaultRuntime.ConfigurationFile,
                new Dictionary<string, string> { [settings["ClientId"]] = settings["ClientSecret"] }).Map(app);

            app.UseAuthentication();
            app.UseAuthorization();

            app.MapGet("/", async (HttpContext context) =>
            {
                // Reads the token kept in the authentication cookie's properties; it is empty when
                // none was stored.
                string accessToken = await context.GetTokenAsync("access_token");
                return Results.Json(new
                {
                    user = context.User.FindFirst("name")?.Value,
                    claims = context.User.Claims.Select(c => c.Type + "=" + c.Value).ToArray(),
                    accessTokenSaved = !string.IsNullOrEmpty(accessToken),
                    repository = VGSecurityManager.Runtime.RepositoryName
                });
            }).RequireAuthorization();
            // Signs out of the cookie scheme only. The identity server keeps no log-in session, so
            // the next visit shows its form again.
            app.MapGet("/logout", () => Results.SignOut(null, new[] { CookieAuthenticationDefaults.AuthenticationScheme }));

            app.Run();
        }
    }
}
