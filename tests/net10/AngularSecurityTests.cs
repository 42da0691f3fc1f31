/*
 * Starts the Angular example host and calls its security API over HTTP. Data requests without a
 * token are refused even when they carry the anonymous header. A log-on posted as JSON returns a
 * token, and that token, sent in the VGToken header, is accepted and answered with the user's name
 * and roles.
 */
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Program.AspNetCore.Tests
{
    public class AngularSecurityTests
    {
        [Fact]
        public void TheSecurityApiAnswersOnlyARequestWithTheSessionTokenOfALogOn()
        {
            using (ExampleHost host = new ExampleHost("007_TalmerexVisualGuardSecurityAngul", "Talmerex.VisualGuard.Security.Angular.Example"))
            using (HttpClient client = new HttpClient())
            {
                string api = host.BaseAddress + "/api/vgangularsecurity/";
                // A request with no header at all is answered with 401.
                Assert.Equal(HttpStatusCode.Unauthorized, client.GetAsync(api + "getdata").Result.StatusCode);
                HttpRequestMessage anonymous = new HttpRequestMessage(HttpMethod.Get, api + "getdata");
                // The VGAnonymous header alone does not open the data endpoint.
                anonymous.Headers.Add("VGAnonymous", "1");
                Assert.Equal(HttpStatusCode.Unauthorized, client.SendAsync(anonymous).Result.StatusCode);

                HttpRequestMessage login = new HttpRequestMessage(HttpMethod.Post, api + "login") { Content = new StringContent("{\"userName\":\"rbrown\",\"password\":\"pwd\"}", Encoding.UTF8, "application/json") };
                // The log-on request also carries the VGAnonymous header.
                login.Headers.Add("VGAnonymous", "1");
                // The token is read from the "token" field of the JSON log-on response.
                string token = (string)JObject.Parse(client.SendAsync(login).Result.Content.ReadAsStringAsync().Result)["token"];

                HttpRequestMessage getData = new HttpRequestMessage(HttpMethod.Get, api + "getdata");
                getData.Headers.Add("VGToken", token);
                HttpResponseMessage response = client.SendAsync(getData).Result;
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                JObject data = JObject.Parse(response.Content.ReadAsStringAsync().Result);
                Assert.Equal("rbrown", (string)data["user"]);
                // The user's roles must be exactly ["Sales"].
                Assert.Equal(new[] { "Sales" }, data["roles"].ToObject<string[]>());
            }
        }
    }
}
