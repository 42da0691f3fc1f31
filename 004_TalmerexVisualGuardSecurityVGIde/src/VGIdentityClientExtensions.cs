using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.OpenIdConnect;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Talmerex.VisualGuard.Security.VGIdentityClient.Extension
{
	/// <summary>
	/// The VGClientAuthenticationOptions
	/// </summary>
	public class VGClientAuthenticationOptions
    {
        public VGClientAuthenticationOptions()
        {
        }

        /// <summary>
        /// Gets or sets the client secret.
        /// </summary>
        /// <value>The client secret.</value>
        public string ClientSecret { get; set; }

        /// <summary>
        /// Gets or sets the client id.
        /// </summary>
        /// <value>The client id.</value>
        public string ClientId { get; set; }

        /// <summary>
        /// Gets or sets the authority.
        /// </summary>
        /// <value>The authority.</value>
        public string Authority { get; set; }

        /// <summary>
        ///     Gets or sets if HTTPS is required for the metadata address or authority.
        /// </summary>
        public bool RequireHttpsMetadata { get; set; }

        /// <summary>
        ///     Gets or sets the discovery endpoint for obtaining metadata
        /// </summary>
        public string MetadataAddress { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether [get claims from user information endpoint].
        /// </summary>
        /// <value><c>true</c> if [get claims from user information endpoint]; otherwise, <c>false</c>.</value>
        public bool GetClaimsFromUserInfoEndpoint { get; set; }

        /// <summary>
        /// Gets or sets the scope.
        /// </summary>
        /// <value>The scope.</value>
        public ICollection<string> Scope { get; set; }

        /// <summary>
        /// Gets or sets the type of the response.
        /// </summary>
        /// <value>The type of the response.</value>
        public string ResponseType { get; set; }

        /// <summary>
        /// 
        ///     The request path within the application's base path where the user-agent will be returned.
        ///     The user agent is redirected from the IdentityProvider back to the application at this path. 
        ///     This must match the redirect URI in the identity server 
        /// </summary>
        public PathString SignedOutCallbackPath { get; set; }

        /// <summary>
        /// Gets or sets the sign out scheme.
        /// </summary>
        /// <value>The sign out scheme.</value>
        public string SignOutScheme { get; set; }

        /// <summary>
        ///     Gets or sets the request path for a logout request from an identity provider.
        /// </summary>
        public PathString RemoteSignOutPath { get; set; }

        /// <summary>
        /// 
        ///     Gets or sets the Uri that the middleware will redirect to after the remote provider sends the _signedout callback.
        ///     The given value is used as the redirect_url query parameter on a redirect to the remote provider's sign-out service endpoint end_session_endpoint.
        /// </summary>
        public string SignedOutRedirectUri { get; set; }

        /// <summary>
        /// 
        ///     Determines the settings used to create the nonce cookie before the user is directed to the identity provider. 
        ///     The nonce cookie is temporary for the duration of the login protocol. 
        /// </summary>
        public CookieBuilder NonceCookie { get; set; }
    }

    /// <summary>
    /// VGIdentityClientExtensions 
    /// </summary>
    public static class VGIdentityClientExtensions
    {
        /// <summary>
        /// Adds the VG security configuration.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="configureOptions">The configure options.</param>
        /// <returns>AuthenticationBuilder.</returns>
        public static AuthenticationBuilder AddVisualGuard(this AuthenticationBuilder builder, VGClientAuthenticationOptions configureOptions)
        {
            // Registers the handler under a fixed scheme name, which callers use to challenge or
            // sign out through this provider.
            return builder.AddOpenIdConnect("visualguard.identityserver", options =>
            {
                options.ClientId = configureOptions.ClientId;
                options.ClientSecret = configureOptions.ClientSecret;
                options.Authority = configureOptions.Authority;

                //Always save token for signed user in cookie !!!!
                options.SaveTokens = true;

                options.RequireHttpsMetadata = configureOptions.RequireHttpsMetadata;
                options.MetadataAddress = configureOptions.MetadataAddress;
                options.GetClaimsFromUserInfoEndpoint = configureOptions.GetClaimsFromUserInfoEndpoint;

                // Hybrid flow: the ID token comes back on the front channel and the code is
                // redeemed with the client secret. ResponseType from the options object is
                // ignored.
                options.ResponseType = "code id_token";

                // Must match the name of a cookie scheme the application registers; otherwise the
                // sign-in after the callback has no handler.
                options.SignInScheme = "Cookies";

                // Copied even when null, so a null value replaces the handler's own sign-out
                // scheme.
                options.SignOutScheme = configureOptions.SignOutScheme;
                // Only a set path overrides the handler default, so an empty PathString keeps the
                // built-in callback path.
                if (configureOptions.SignedOutCallbackPath.HasValue)
                {
                    options.SignedOutCallbackPath = configureOptions.SignedOutCallbackPath;
                }
                // Null or empty keeps the handler default redirect after sign-out.
                if (!string.IsNullOrEmpty(configureOptions.SignedOutRedirectUri))
                {
                    options.SignedOutRedirectUri = configureOptions.SignedOutRedirectUri;
                }
                if (configureOptions.RemoteSignOutPath.HasValue)
                {
                    options.RemoteSignOutPath = configureOptions.RemoteSignOutPath;
                }

                #region "SameSite"
                // Unspecified leaves the SameSite attribute off the nonce cookie, so browsers that
                // reject or mishandle an explicit None value still send it back on the cross-site
                // return from the identity server.
                options.NonceCookie.SameSite = SameSiteMode.Unspecified;

                // The correlation cookie is checked on the same cross-site callback, so it gets
                // the same SameSite setting as the nonce cookie.
                options.CorrelationCookie.SameSite = SameSiteMode.Unspecified;
                #endregion

                // The openid scope is required for an OpenID Connect sign-in; profile is always
                // requested as well.
                options.Scope.Add("openid");
                options.Scope.Add("profile");
                // A null scope collection is allowed and means only the two default scopes are
                // requested.
                if (configureOptions.Scope != null)
                {
                    foreach (string scope in configureOptions.Scope)
                    {
                        // Skips scopes already present, so passing "openid" or "profile" again
                        // does not put a duplicate into the request.
                        if (!options.Scope.Contains(scope))
                        {
                            options.Scope.Add(scope);
                        }
                    }
                }

                #region "Events"

                #region "Sécurité VisualGuard"

                options.Events.OnTokenValidated = ctx =>
                {
                    // Reading the runtime property forces it to initialize once a token has been
                    // validated; the value is discarded, so only the access itself matters.
                    _ = VGSecurityManager.Runtime;
                    return Task.CompletedTask;
                };

                #endregion

                #endregion
            });
        }

    }
}
