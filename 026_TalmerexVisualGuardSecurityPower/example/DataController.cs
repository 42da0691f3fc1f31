using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json.Linq;

namespace Talmerex.VisualGuard.Security.PowerServer.Example
{
    /// <summary>
    /// The data actions a PowerBuilder client calls through PowerServer, under the VisualGuard
    /// policy: a data window is retrieved or updated only with the rights the user's permissions
    /// give on it.
    /// </summary>
    [ApiController]
    [Route("api/DataService/[action]")]
    [Authorize(Policy = "VGPowerServer")]
    public class DataController : ControllerBase
    {
        [HttpPost]
        public IActionResult CreateSession() => Content(new JObject { ["code"] = 0, ["content"] = new JObject { ["sessionid"] = System.Guid.NewGuid().ToString("N") } }.ToString(), "application/json");

        [HttpPost]
        public IActionResult RetrieveWithParm([FromBody] JObject request)
        {
            JArray rows = new JArray();
            foreach (JToken retrieve in (JArray)request["content"]["retrieves"])
            {
                rows.Add(new JObject { ["dataobject"] = retrieve["properties"][2], ["rows"] = new JArray(new JArray(1, "first row"), new JArray(2, "second row")) });
            }
            return Content(new JObject { ["code"] = 0, ["content"] = new JObject { ["retrieves"] = rows } }.ToString(), "application/json");
        }

        [HttpPost]
        public IActionResult DataStoreUpdate([FromBody] JObject request) => Content(new JObject { ["code"] = 0, ["content"] = new JObject { ["updated"] = request["content"]["properties"][0] } }.ToString(), "application/json");

        [HttpPost]
        public IActionResult Disconnect() => Content(new JObject { ["code"] = 0 }.ToString(), "application/json");
    }
}
