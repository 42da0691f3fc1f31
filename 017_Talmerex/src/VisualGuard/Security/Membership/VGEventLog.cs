/*
 * Holds one log record as read-only values. The caller supplies the application name and the
 * category, because the record only carries the application id. Date, Username and TimeStampLT are
 * derived views of the stored values.
 */
using System;
using System.Diagnostics;
using Talmerex.VisualGuard.Security.Logging;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A log event read from the repository.</summary>
    public class VGEventLog
    {
        internal VGEventLog(VGLogRecord record, VGLogCategory category, string applicationName)
        {
            EventId = record.EventId;
            TimeStamp = record.TimeStamp;
            Title = record.Title;
            Message = record.Message;
            Severity = record.Severity;
            UserName = record.UserName;
            UserId = record.UserId;
            ApplicationId = record.ApplicationId;
            ApplicationName = applicationName;
            MachineName = record.MachineName;
            Category = category;
        }

        public int EventId { get; }
        public DateTime TimeStamp { get; }
        public DateTime Date => TimeStamp;
        /// <summary>
        /// ToLocalTime leaves a Local value unchanged and treats an Unspecified one as universal
        /// time.
        /// </summary>
        public DateTime TimeStampLT => TimeStamp.ToLocalTime();
        public string Title { get; }
        public string Message { get; }
        public TraceEventType Severity { get; }
        public string UserName { get; }
        public string Username => UserName;
        public Guid UserId { get; }
        public Guid ApplicationId { get; }
        public string ApplicationName { get; }
        public string MachineName { get; }
        public VGLogCategory Category { get; }

        /// <summary>
        /// The "s" format is sortable and carries no time zone, so the stamp shows as stored.
        /// </summary>
        public override string ToString() => TimeStamp.ToString("s") + " " + EventId + " " + Title;
    }
}
