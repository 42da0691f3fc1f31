/*
 * Mail server settings for Json.NET. With opt-in serialization, only members marked [JsonProperty]
 * are written and read, and here that is all five.
 */
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>The mail server the repository sends its messages through.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGSmtpData
    {
        [JsonProperty]
        public string Host { get; set; }

        [JsonProperty]
        public int Port { get; set; }

        [JsonProperty]
        public bool EnableSsl { get; set; }

        [JsonProperty]
        public string UserName { get; set; }

        [JsonProperty]
        public string From { get; set; }
    }
}
