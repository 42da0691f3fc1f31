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

        public int EventId { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public TraceEventType Severity { get; set; }
        public StringDictionary Parameters { get; }
        public DateTime TimeStamp { get; set; }

        public override string ToString() => EventId + " " + Title;
    }
}
