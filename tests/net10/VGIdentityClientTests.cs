/*
 * Plays a browser through the OpenID Connect sign-in of the identity-client example, with the same
 * host acting as its own identity server under /identity. Redirects are not followed, so each step
 * is checked, and a cookie container carries cookies between requests. The flow goes from the
 * challenge redirect to the authorize endpoint with a wrong and then a right password, posts the
 * returned form to /signin-oidc, and finally reads the signed-in home page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Program.AspNetCore.Tests
{
    public class VGIdentityClientTests
    {
        [Fact]
        public void AVisitorIsSentToTheIdentityServerAndComesBackLoggedOnWithItsTokens()
        {
            using (ExampleHost host = new ExampleHost("004_TalmerexVisualGuardSecurityVGIde", "Talmerex.VisualGuard.Security.VGIdentityClient.Example", b => new[] { "--VisualGuard:Authority=" + b + "/identity" }))
            using (HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() }))
            {
                // An anonymous visit must be answered with a 302 redirect to the authorize
                // endpoint.
                HttpResponseMessage challenge = client.GetAsync(host.BaseAddress + "/").Result;
                Assert.Equal(HttpStatusCode.Found, challenge.StatusCode);
                // The redirect's query is split into name and value pairs and URL-decoded. Each
                // pair is split on '=' and only its second part is kept, which holds because the
                // values stay URL-encoded until decoded.
                Dictionary<string, string> request = challenge.Headers.Location.Query.TrimStart('?').Split('&')
                    .Select(p => p.Split('=')).ToDictionary(p => p[0], p => WebUtility.UrlDecode(p[1]));
                // "code id_token" is the OpenID Connect hybrid response type.
                Assert.Equal("code id_token", request["response_type"]);

                string authorize = host.BaseAddress + "/identity/connect/authorize";
                // The authorize parameters from the redirect are posted back as a form with
                // credentials added. A wrong password gets 401.
                request["username"] = "jsmith";
                request["password"] = "wrong";
                Assert.Equal(HttpStatusCode.Unauthorized, client.PostAsync(authorize, new FormUrlEncodedContent(request)).Result.StatusCode);
                request["password"] = "pwd";
                string form = client.PostAsync(authorize, new FormUrlEncodedContent(request)).Result.Content.ReadAsStringAsync().Result;

                // The regex collects each name="..." value="..." pair from the returned HTML form
                // and HTML-decodes the values. This rebuilds the callback post a browser would
                // send automatically.
                Dictionary<string, string> callback = Regex.Matches(form, "name=\"([^\"]+)\" value=\"([^\"]*)\"").ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
                HttpResponseMessage signedIn = client.PostAsync(host.BaseAddress + "/signin-oidc", new FormUrlEncodedContent(callback)).Result;
                // A 302 from /signin-oidc means the callback was accepted and the sign-in cookie
                // was set.
                Assert.Equal(HttpStatusCode.Found, signedIn.StatusCode);

                // The home page answers with JSON that names the signed-in user and reports
                // whether the access token was saved.
                JObject home = JObject.Parse(client.GetStringAsync(host.BaseAddress + "/").Result);
                Assert.Equal("jsmith", (string)home["user"]);
                Assert.True((bool)home["accessTokenSaved"]);
            }
        }
    }
}
