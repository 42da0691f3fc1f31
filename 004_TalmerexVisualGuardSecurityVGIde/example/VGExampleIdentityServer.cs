using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission.Extension.PowerServer;

namespace Talmerex.VisualGuard.Security.Examples
{
    /// <summary>
    /// The identity server of the example hosts, on the repository of the program's runtime
    /// configuration: an OpenID Connect provider (discovery, keys, authorize with a login form,
    /// token for an authorization code or a password, user info) whose users are the repository's
    /// users, and the PowerBuilder permission details the PowerServer policy reads. Tokens carry
    /// the user's VisualGuard session token (claim vgtoken).
    /// </summary>
    public sealed class VGExampleIdentityServer
    {
        /// <summary>
        /// What an authorization code stands for until the token endpoint redeems it.
        /// </summary>
        private sealed class CodeGrant
        {
            public string ClientId;
            public string RedirectUri;
            public string Nonce;
            public string UserName;
            public VGToken Token;
            public DateTime Expires;
        }

        private readonly string prefix;
        private readonly string configurationFile;
        private readonly IDictionary<string, string> clients;
        private readonly RsaSecurityKey signingKey;
        /// <summary>
        /// Keyed by code. Redeeming removes the entry, so a code is accepted at most once.
        /// </summary>
        private readonly ConcurrentDictionary<string, CodeGrant> codes = new ConcurrentDictionary<string, CodeGrant>();

        /// <param name="prefix">Path of the server in the host (its issuer is the host's address with it).</param>
        /// <param name="configurationFile">The runtime configuration naming the repository.</param>
        /// <param name="clients">Client ids and their secrets.</param>
        public VGExampleIdentityServer(string prefix, string configurationFile, IDictionary<string, string> clients)
        {
            this.prefix = prefix.TrimEnd('/');
            this.configurationFile = configurationFile;
            this.clients = clients;
            // A new key is made for each instance, so tokens signed before a restart no longer
            // validate.
            signingKey = new RsaSecurityKey(RSA.Create(2048)) { KeyId = Guid.NewGuid().ToString("N") };
        }

        public void Map(WebApplication app)
        {
            app.MapGet(prefix + "/.well-known/openid-configuration", (HttpContext context) => Json(context, Discovery(Issuer(context))));
            app.MapGet(prefix + "/jwks", (HttpContext context) =>
            {
                // Built from the public parameters only, so the published key holds no private
                // part.
                JsonWebKey key = JsonWebKeyConverter.ConvertFromRSASecurityKey(new RsaSecurityKey(signingKey.Rsa.ExportParameters(false)) { KeyId = signingKey.KeyId });
                return Json(context, new { keys = new[] { new { kty = key.Kty, use = "sig", alg = SecurityAlgorithms.RsaSha256, kid = key.Kid, n = key.N, e = key.E } } });
            });
            // The query becomes hidden fields of the form, so the POST brings the client's request
            // back with the credentials.
            app.MapGet(prefix + "/connect/authorize", (HttpContext context) => LoginForm(context, context.Request.Query.ToDictionary(q => q.Key, q => q.Value.ToString()), null));
            app.MapPost(prefix + "/connect/authorize", Authorize);
            app.MapPost(prefix + "/connect/token", Token);
            app.MapGet(prefix + "/connect/userinfo", UserInfo);
            app.MapGet(prefix + "/vgapi/PowerBuilder/GetPowerbuilderPermissionDetailsById", PermissionDetails);
        }

        /// <summary>
        /// Depends on the request's scheme, host and base path. A token issued under one host name
        /// fails issuer validation when it is presented under another.
        /// </summary>
        private string Issuer(HttpContext context) => context.Request.Scheme + "://" + context.Request.Host + context.Request.PathBase + prefix;

        private static object Discovery(string issuer)
        {
            return new Dictionary<string, object>
            {
                ["issuer"] = issuer,
                ["authorization_endpoint"] = issuer + "/connect/authorize",
                ["token_endpoint"] = issuer + "/connect/token",
                ["userinfo_endpoint"] = issuer + "/connect/userinfo",
                ["jwks_uri"] = issuer + "/jwks",
                ["response_types_supported"] = new[] { "code id_token" },
                ["response_modes_supported"] = new[] { "form_post" },
                ["grant_types_supported"] = new[] { "authorization_code", "password" },
                ["subject_types_supported"] = new[] { "public" },
                ["id_token_signing_alg_values_supported"] = new[] { SecurityAlgorithms.RsaSha256 },
                ["scopes_supported"] = new[] { "openid", "profile", "vgtoken" },
                ["token_endpoint_auth_methods_supported"] = new[] { "client_secret_post" }
            };
        }

        private static Task Json(HttpContext context, object value, int status = 200)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            return context.Response.WriteAsync(JsonConvert.SerializeObject(value));
        }

        private static Task Html(HttpContext context, string html, int status = 200)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/html; charset=utf-8";
            return context.Response.WriteAsync(html);
        }

        /// <summary>
        /// Leaves out username and password, so a form shown again after a refusal never echoes the
        /// password.
        /// </summary>
        private static string Hidden(IDictionary<string, string> fields)
        {
            return string.Concat(fields.Where(f => f.Key != "username" && f.Key != "password")
                .Select(f => "<input type=\"hidden\" name=\"" + WebUtility.HtmlEncode(f.Key) + "\" value=\"" + WebUtility.HtmlEncode(f.Value) + "\"/>"));
        }

        private Task LoginForm(HttpContext context, IDictionary<string, string> request, string message)
        {
            string html = "<html><body><form method=\"post\" action=\"" + WebUtility.HtmlEncode(Issuer(context) + "/connect/authorize") + "\">"
                + (message == null ? string.Empty : "<p>" + WebUtility.HtmlEncode(message) + "</p>")
                + Hidden(request)
                + "User <input name=\"username\"/> Password <input type=\"password\" name=\"password\"/> <input type=\"submit\" value=\"Log in\"/></form></body></html>";
            // A form shown again with a reason answers 401.
            return Html(context, html, message == null ? 200 : 401);
        }

        /// <summary>Logs the user on to the repository; its principal, or null with the reason.</summary>
        private VGIPrincipal LogOn(string userName, string password, out string message)
        {
            // Uses a new runtime for each call and disposes of it afterwards. A null name or
            // password is authenticated as an empty string.
            using (VGSecurityRuntime runtime = new VGSecurityRuntime(configurationFile))
            {
                VGAuthenticationState state = runtime.Authenticate(userName ?? string.Empty, password ?? string.Empty);
                message = state.IsFailed || runtime.Principal == null ? "Log-in refused (" + state.Status + ")" : null;
                return message == null ? runtime.Principal : null;
            }
        }

        private async Task Authorize(HttpContext context)
        {
            IFormCollection form = await context.Request.ReadFormAsync();
            Dictionary<string, string> request = form.ToDictionary(f => f.Key, f => f.Value.ToString());
            string clientId = Get(request, "client_id");
            string redirectUri = Get(request, "redirect_uri");
            // The client secret is not checked here; it is checked only at the token endpoint.
            if (clientId == null || !clients.ContainsKey(clientId) || redirectUri == null)
            {
                await Json(context, new { error = "invalid_client" }, 400);
                return;
            }
            // Only the hybrid "code id_token" type is accepted, matching the discovery document.
            if (Get(request, "response_type") != "code id_token")
            {
                await Json(context, new { error = "unsupported_response_type" }, 400);
                return;
            }
            string message;
            VGIPrincipal principal = LogOn(Get(request, "username"), Get(request, "password"), out message);
            if (principal == null)
            {
                await LoginForm(context, request, message);
                return;
            }

            // 32 random bytes give a 43-character base64url code.
            string code = Base64UrlEncoder.Encode(RandomNumberGenerator.GetBytes(32));
            CodeGrant grant = new CodeGrant
            {
                ClientId = clientId,
                RedirectUri = redirectUri,
                Nonce = Get(request, "nonce"),
                UserName = principal.Identity.Name,
                Token = principal.Token,
                Expires = DateTime.UtcNow.AddMinutes(5)
            };
            codes[code] = grant;
            // c_hash binds this ID token to the code it travels with.
            string idToken = CreateIdToken(context, principal, grant, "c_hash", code);

            Dictionary<string, string> response = new Dictionary<string, string> { ["code"] = code, ["id_token"] = idToken };
            if (Get(request, "state") != null)
            {
                response["state"] = Get(request, "state");
            }
            // form_post: the page posts code, ID token and state to the redirect URI as soon as it
            // loads.
            await Html(context, "<html><body onload=\"document.forms[0].submit()\"><form method=\"post\" action=\"" + WebUtility.HtmlEncode(redirectUri) + "\">" + Hidden(response) + "</form></body></html>");
        }

        private async Task Token(HttpContext context)
        {
            IFormCollection form = await context.Request.ReadFormAsync();
            string clientId = form["client_id"];
            string secret;
            // The client is authenticated by the client_secret form field, as discovery advertises
            // with client_secret_post.
            if (clientId == null || !clients.TryGetValue(clientId, out secret) || secret != form["client_secret"])
            {
                await Json(context, new { error = "invalid_client" }, 401);
                return;
            }
            string grantType = form["grant_type"];
            if (grantType == "authorization_code")
            {
                CodeGrant grant;
                // The code is removed before the other checks, so a request that fails them still
                // uses it up. redirect_uri must equal the one given at authorize.
                if (!codes.TryRemove(form["code"].ToString() ?? string.Empty, out grant) || grant.Expires < DateTime.UtcNow || grant.ClientId != clientId || grant.RedirectUri != form["redirect_uri"])
                {
                    await Json(context, new { error = "invalid_grant" }, 400);
                    return;
                }
                // The session is reloaded from the stored session token, so a session that has
                // ended since log-in yields invalid_grant.
                VGIPrincipal principal = LoadPrincipal(grant.Token);
                if (principal == null)
                {
                    await Json(context, new { error = "invalid_grant" }, 400);
                    return;
                }
                string accessToken = CreateAccessToken(context, principal, clientId);
                // Tokens last one hour (see Sign), which matches expires_in = 3600.
                await Json(context, new
                {
                    id_token = CreateIdToken(context, principal, grant, "at_hash", accessToken),
                    access_token = accessToken,
                    token_type = "Bearer",
                    expires_in = 3600
                });
            }
            else if (grantType == "password")
            {
                string message;
                VGIPrincipal principal = LogOn(form["username"], form["password"], out message);
                if (principal == null)
                {
                    await Json(context, new { error = "invalid_grant", error_description = message }, 400);
                    return;
                }
                // The password grant returns no ID token.
                await Json(context, new { access_token = CreateAccessToken(context, principal, clientId), token_type = "Bearer", expires_in = 3600 });
            }
            else
            {
                await Json(context, new { error = "unsupported_grant_type" }, 400);
            }
        }

        private async Task UserInfo(HttpContext context)
        {
            VGIPrincipal principal = await Authenticate(context);
            if (principal == null)
            {
                context.Response.StatusCode = 401;
                return;
            }
            // A permission that is not a VGPermission is given an empty FolderId and a null
            // Description.
            var permissions = principal.Permissions.Select(p =>
            {
                VGPermission permission = p as VGPermission;
                return new
                {
                    Id = p.Id,
                    FolderId = permission == null ? Guid.Empty : permission.FolderId,
                    Name = p.Name,
                    FullName = p.FullName,
                    Description = permission == null ? null : permission.Description,
                    Attributes = p.Attributes.GetAllAttributes().Select(a => (object)new { a.Name, a.Value }).ToArray()
                };
            }).ToArray();
            await Json(context, new Dictionary<string, object>
            {
                ["sub"] = ((VGIdentity)principal.Identity).UserId.ToString(),
                ["name"] = principal.Identity.Name,
                ["vgtoken"] = principal.Token.Data,
                ["vgdevpermissions"] = JsonConvert.SerializeObject(permissions)
            });
        }

        private async Task PermissionDetails(HttpContext context)
        {
            if (await Authenticate(context) == null)
            {
                context.Response.StatusCode = 401;
                return;
            }
            Guid permissionId;
            // A missing or malformed id answers 400.
            if (!Guid.TryParse(context.Request.Query["permissionId"], out permissionId))
            {
                await Json(context, new { error = "permissionId" }, 400);
                return;
            }
            using (VGSecurityRuntime runtime = new VGSecurityRuntime(configurationFile))
            {
                VGPermission permission = runtime.Permissions.GetPermission(permissionId);
                if (permission == null)
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                await Json(context, new
                {
                    Id = permission.Id,
                    PermissionExtensions = permission.Extensions.OfType<VGPermissionExtPowerServerInformation>().Select(e => new
                    {
                        Id = e.Id,
                        Name = e.Name,
                        Type = "VGPSDWCRUD",
                        CrudMatrix = e.CRUDMatrix
                    }).ToArray()
                });
            }
        }

        /// <summary>The principal of the request's bearer token (signed here, not expired, its session token still valid).</summary>
        private async Task<VGIPrincipal> Authenticate(HttpContext context)
        {
            string header = context.Request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            // 7 is the length of "Bearer ". The audience is not checked because access tokens
            // carry none.
            TokenValidationResult result = await new JsonWebTokenHandler().ValidateTokenAsync(header.Substring(7).Trim(), new TokenValidationParameters
            {
                ValidIssuer = Issuer(context),
                ValidateAudience = false,
                IssuerSigningKey = signingKey
            });
            if (!result.IsValid)
            {
                return null;
            }
            object userName, vgToken;
            result.Claims.TryGetValue("name", out userName);
            result.Claims.TryGetValue("vgtoken", out vgToken);
            // Both the name and the session token claims are needed to rebuild the principal.
            return userName == null || vgToken == null ? null : LoadPrincipal(new VGToken(userName.ToString(), vgToken.ToString()));
        }

        private VGIPrincipal LoadPrincipal(VGToken token)
        {
            using (VGSecurityRuntime runtime = new VGSecurityRuntime(configurationFile))
            {
                return runtime.LoadSecurity(token).IsFailed ? null : runtime.Principal;
            }
        }

        private string CreateIdToken(HttpContext context, VGIPrincipal principal, CodeGrant grant, string hashClaim, string hashed)
        {
            Dictionary<string, object> claims = new Dictionary<string, object>
            {
                ["sub"] = ((VGIdentity)principal.Identity).UserId.ToString(),
                ["name"] = principal.Identity.Name,
                [hashClaim] = LeftHalfHash(hashed)
            };
            if (grant.Nonce != null)
            {
                claims["nonce"] = grant.Nonce;
            }
            // The ID token's audience is the client id.
            return Sign(context, grant.ClientId, claims);
        }

        private string CreateAccessToken(HttpContext context, VGIPrincipal principal, string clientId)
        {
            // A null audience: access tokens carry no aud claim.
            return Sign(context, null, new Dictionary<string, object>
            {
                ["sub"] = ((VGIdentity)principal.Identity).UserId.ToString(),
                ["name"] = principal.Identity.Name,
                ["client_id"] = clientId,
                ["scope"] = "openid profile vgtoken",
                ["vgtoken"] = principal.Token.Data
            });
        }

        private string Sign(HttpContext context, string audience, IDictionary<string, object> claims)
        {
            return new JsonWebTokenHandler().CreateToken(new SecurityTokenDescriptor
            {
                Issuer = Issuer(context),
                Audience = audience,
                Claims = claims,
                Expires = DateTime.UtcNow.AddHours(1),
                SigningCredentials = new SigningCredentials(signingKey, SecurityAlgorithms.RsaSha256)
            });
        }

        /// <summary>
        /// The left half of the SHA-256 hash of the value, base64url-encoded: 16 of 32 bytes give
        /// 22 characters. c_hash and at_hash both use this.
        /// </summary>
        private static string LeftHalfHash(string value)
        {
            byte[] hash = SHA256.HashData(Encoding.ASCII.GetBytes(value));
            return Base64UrlEncoder.Encode(hash, 0, hash.Length / 2);
        }

        private static string Get(IDictionary<string, string> values, string key)
        {
            string value;
            // An empty value counts as absent.
            return values.TryGetValue(key, out value) && !string.IsNullOrEmpty(value) ? value : null;
        }
    }
}
