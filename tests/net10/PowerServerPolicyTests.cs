/*
 * Starts the PowerServer example host, fetches password-grant bearer tokens for sample users from
 * its identity endpoint, and posts DataWindow retrieve and update requests to the data service.
 * Each test checks that the returned status code follows the caller's token and permissions. Each
 * test builds its own host and client and fetches tokens before the posts that use them.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Program.AspNetCore.Tests
{
    public class PowerServerPolicyTests
    {
        /// <summary>
        /// Blocks on the send and returns only the status code; a null token sends no Authorization
        /// header.
        /// </summary>
        private static HttpStatusCode Post(HttpClient client, ExampleHost host, string token, string action, string body)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, host.BaseAddress + "/api/DataService/" + action) { Content = new StringContent(body, Encoding.UTF8, "application/json") };
            if (token != null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
            return client.SendAsync(request).Result.StatusCode;
        }

        /// <summary>
        /// Every user is asked for with the password "pwd"; a given address replaces the host's
        /// base address for the token endpoint only.
        /// </summary>
        private static string Token(HttpClient client, ExampleHost host, string userName, string address = null)
        {
            FormUrlEncodedContent form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "password", ["client_id"] = "powerbuilder-client", ["client_secret"] = "powerbuilder-secret", ["username"] = userName, ["password"] = "pwd"
            });
            return (string)JObject.Parse(client.PostAsync((address ?? host.BaseAddress) + "/identity/connect/token", form).Result.Content.ReadAsStringAsync().Result)["access_token"];
        }

        [Fact]
        public void ADataWindowIsRetrievedOrUpdatedOnlyWithTheRightsOfTheUsersPermissions()
        {
            // The service's identity server setting is built from the lambda's argument plus
            // "/identity", so tokens come from this same host.
            using (ExampleHost host = new ExampleHost("026_TalmerexVisualGuardSecurityPower", "Talmerex.VisualGuard.Security.PowerServer.Example", b => new[] { "--VGPSConfiguration:IdentityServerUrl=" + b + "/identity" }))
            using (HttpClient client = new HttpClient())
            {
                const string retrieveOrders = "{\"content\":{\"retrieves\":[{\"properties\":[\"ds_1\",\"0\",\"d_orders\"]}]}}";
                // One changed primary row and no deleted rows for d_products.
                const string updateProducts = "{\"content\":{\"properties\":[\"d_products\"],\"data\":{\"deleterows\":[],\"primaryrows\":[[7,1,\"changed\"]]}}}";
                string jsmith = Token(client, host, "jsmith");
                string rbrown = Token(client, host, "rbrown");

                // Without a token the request is refused as unauthenticated (401), before any
                // permission check.
                Assert.Equal(HttpStatusCode.Unauthorized, Post(client, host, null, "RetrieveWithParm", retrieveOrders));
                Assert.Equal(HttpStatusCode.OK, Post(client, host, jsmith, "RetrieveWithParm", retrieveOrders));
                // rbrown is authenticated but lacks the right on d_orders, so the answer is 403
                // rather than 401.
                Assert.Equal(HttpStatusCode.Forbidden, Post(client, host, rbrown, "RetrieveWithParm", retrieveOrders));
                Assert.Equal(HttpStatusCode.OK, Post(client, host, rbrown, "RetrieveWithParm", "{\"content\":{\"retrieves\":[{\"properties\":[\"ds_2\",\"0\",\"d_products\"]}]}}"));
                // rbrown may retrieve d_products yet not update it, so retrieve and update rights
                // are checked separately.
                Assert.Equal(HttpStatusCode.Forbidden, Post(client, host, rbrown, "DataStoreUpdate", updateProducts));
            }
        }

        [Fact]
        public void ATokenOfAnotherIssuerIsNotAccepted()
        {
            using (ExampleHost host = new ExampleHost("026_TalmerexVisualGuardSecurityPower", "Talmerex.VisualGuard.Security.PowerServer.Example", b => new[] { "--VGPSConfiguration:IdentityServerUrl=" + b + "/identity" }))
            using (HttpClient client = new HttpClient())
            {
                // The identity server names itself after the address it is called at, so a token
                // taken at localhost has another issuer than the service's 127.0.0.1 authority.
                string jsmith = Token(client, host, "jsmith", host.BaseAddress.Replace("127.0.0.1", "localhost"));

                // The issuer mismatch fails authentication itself, giving 401 even for a user
                // allowed to retrieve d_orders.
                Assert.Equal(HttpStatusCode.Unauthorized, Post(client, host, jsmith, "RetrieveWithParm", "{\"content\":{\"retrieves\":[{\"properties\":[\"ds_1\",\"0\",\"d_orders\"]}]}}"));
            }
        }
    }
}
