/*
 * Is the persisted form of a log entry. Opt-in serialization writes only the JsonProperty members,
 * so a member added without the attribute is neither saved nor read back.
 */
using System;
using System.Diagnostics;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Logging
{
    /// <summary>A log entry as kept in the repository (one line of log.jsonl), its placeholders filled.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGLogRecord
    {
        [JsonProperty]
        public DateTime TimeStamp { get; set; }

        [JsonProperty]
        public int EventId { get; set; }

        [JsonProperty]
        public TraceEventType Severity { get; set; }

        [JsonProperty]
        public string Title { get; set; }

        [JsonProperty]
        public string Message { get; set; }

        [JsonProperty]
        public string UserName { get; set; }

        [JsonProperty]
        public Guid UserId { get; set; }

        [JsonProperty]
        public Guid ApplicationId { get; set; }

        [JsonProperty]
        public string MachineName { get; set; }

        /// <summary>
        /// The "s" format gives a yyyy-MM-ddTHH:mm:ss stamp with no time zone, so these strings
        /// sort in time order.
        /// </summary>
        public override string ToString() => TimeStamp.ToString("s") + " " + EventId + " " + Title;
    }
}
