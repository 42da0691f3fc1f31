using System;
using System.Collections.Specialized;
using System.Diagnostics;

namespace Talmerex.VisualGuard.Security.Logging
{
    /// <summary>
    /// An event to write to the repository's log. Title and message may hold placeholders filled
    /// when the entry is written: [username], [userid], [tab], [newline] and [p:Name] (the value of
    /// Name in <see cref="Parameters"/>).
    /// </summary>
    public class VGLogEntry
    {
        /// <summary>An informational entry with no text yet, stamped now.</summary>
        public VGLogEntry() : this(0, null, null)
        {
        }

        public VGLogEntry(int eventId, string title, string message)
            : this(eventId, title, message, TraceEventType.Information, null)
        {
        }

        public VGLogEntry(int eventId, string title, string message, TraceEventType severity)
            : this(eventId, title, message, severity, null)
        {
        }

        public VGLogEntry(int eventId, string title, string message, TraceEventType severity, StringDictionary parameters)
        {
            EventId = eventId;
            Title = title;
            Message = message;
            Severity = severity;
            Parameters = parameters ?? new StringDictionary();
            TimeStamp = DateTime.Now;
        }

        /// <summary>
        /// An entry written for an account (userId, else principalId: ids as text) of an application
        /// on a machine at a given time, as a monitoring sample is.
        /// </summary>
        public VGLogEntry(string userId, string principalId, string applicationId, string machineName, DateTime timeStamp, int eventId, string title, string message,
            TraceEventType severity, StringDictionary parameters, VGEventLogData eventData)
            : this(eventId, title, message, severity, parameters)
        {
            Guid id;
            if (Guid.TryParse(userId ?? principalId, out id))
            {
                UserId = id;
            }
            if (Guid.TryParse(applicationId, out id))
            {
                ApplicationId = id;
            }
            MachineName = machineName;
            TimeStamp = timeStamp;
            EventData = eventData;
        }

        /// <summary>The predefined event the entry records (null when none).</summary>
        public VGEventLogData EventData { get; }

        public int EventId { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public TraceEventType Severity { get; set; }
        public StringDictionary Parameters { get; }
        public DateTime TimeStamp { get; set; }

        /// <summary>The account the entry is about, when given (else the runtime's principal is written).</summary>
        public string UserName { get; private set; }
        public Guid UserId { get; private set; }

        /// <summary>The application the entry is about, when given (else the runtime's application is written).</summary>
        public Guid ApplicationId { get; private set; }

        /// <summary>The machine the entry comes from, when given (else this machine is written).</summary>
        public string MachineName { get; private set; }

        public void SetUserName(string userName) => UserName = userName;
        public void SetUserId(Guid userId) => UserId = userId;
        public void SetApplicationId(Guid applicationId) => ApplicationId = applicationId;
        public void SetMachineName(string machineName) => MachineName = machineName;

        public override string ToString() => EventId + " " + Title;
    }
}
